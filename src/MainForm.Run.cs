using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace MPNetv1._04
{
    public partial class MainForm
    {
        #region run a session

        /// <summary>
        /// Checks the settings, builds the networks and the model, and runs the chosen mode.
        /// Simulation runs on the session thread; every other mode runs on the window's thread,
        /// as the model methods that take the progress bar expect.
        /// </summary>
        private void startbutton_Click(object sender, EventArgs e)
        {
            string error = startError();
            if (error != null)
            {
                MessageBox.Show(this, error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // output files beside the session file, named from the session name
            string output = sessionFolder + "\\" + sessionName;
            string file_sim = output + "_sim.txt";
            string file_gof = output + "_gof.txt";
            string file_est = output + "_est.txt";
            string file_posterior = output + "_posterior.txt";
            string file_gcd = output + "_gcd.txt";

            int burn_in = (int)burninnumericUpDown.Value;
            int num_iteration = (int)iterationnumericUpDown.Value;
            int num_samples = (int)samplenumericUpDown.Value;
            bool sample_net = sampleNetcheckBox.Checked;
            bool sample_degree = sampleDegreecheckBox.Checked;
            int r = (int)multinumericUpDown.Value;
            int num_subp = (int)subphasenumericUpDown.Value;
            int phase3iter = (int)phase3numericUpDown.Value;
            double a = (double)gainnumericUpDown.Value;
            int runs = (int)estrunnumericUpDown.Value;
            int maxLag = (int)maxlagNumericUpDown.Value;
            int num_gof_sample = (int)numGofSampleNumericUpDown.Value;
            ToolStripProgressBar pB = toolStripProgressBar;
            ToolStripStatusLabel lb = toolStripStatusLabel;

            double[] obs = buildModel();

            if (is_sim())
            {
                if (alaam != null) alaam.spss(output + "_sim.sps", file_sim);
                else ergm.spss(output + "_sim.sps", file_sim);
                // one step per sample; simThread runs the model and gives the window back
                pB.Minimum = 0;
                pB.Maximum = num_samples;
                pB.Step = 1;
                pB.Value = 0;
                stopbutton.Enabled = true;
                session = new System.Threading.Thread(simThread);
                statusForm = new StatusForm(session, this);
                statusForm.Show();
            }
            else if (is_est() && snowball())
            {
                // one estimate per seed set, each from the starting values in the forms
                int num_sets = ZonefileYradioButton.Checked ? 1 : (int)YNumseedsetnumericUpDown.Value;
                for (int s = 0; s < num_sets; s++)
                {
                    if (s > 0) obs = buildModel();
                    setWaves();
                    bool conv = alaam != null ? alaam.snowballEstimate(gm, obs, r, num_subp, phase3iter, a, 0)
                        : ergm.snowballEstimate(gm, obs, r, num_subp, phase3iter, a, 0);
                    StreamWriter sw = new StreamWriter(file_est, true);
                    sw.WriteLine("Snowball estimation, seed set {0}: {1}", s + 1, conv ? "converged" : "not converged");
                    if (alaam != null) alaam.write2file(sw);
                    else ergm.write2file(sw);
                    sw.Close();
                }
                writeUpdate();
                MessageBox.Show("Snowball estimation finished!");
            }
            else if (is_est())
            {
                // each run goes on from the parameters the model holds
                bool conv = false;
                for (int k = 0; k < runs && !conv; k++)
                    conv = alaam != null ? alaam.estimate(gm, obs, file_est, r, num_subp, phase3iter, a, pB, lb)
                        : ergm.estimate(gm, obs, file_est, r, num_subp, phase3iter, a, pB, lb);
                writeUpdate();
                MessageBox.Show(conv ? "Estimation converged!" : "Estimation did not converge!");
                bool gcd = conv && estGCDCheckBox.Checked && ergm != null;
                // the inverse covariance of the statistics at the estimates, kept for GCD
                double[,] cov = ergm != null ? ergm.varcov : null;
                // GOF and GCD run on the observed networks with the estimates put in the forms
                if (conv && (gofcheckBox.Checked || gcd))
                    Updatebutton_Click(sender, e);
                if (conv && gofcheckBox.Checked)
                {
                    obs = buildModel();
                    if (alaam != null) alaam.gof(gm, obs, file_sim, file_gof, sessionFolder, sessionName, burn_in, num_iteration, num_gof_sample, sample_net, sample_degree, pB, lb);
                    else ergm.gof(gm, obs, file_sim, file_gof, sessionFolder, sessionName, burn_in, num_iteration, num_gof_sample, sample_net, sample_degree, pB, lb);
                }
                if (gcd)
                {
                    obs = buildModel();
                    ergm.simulateGCD(gm, obs, cov, file_gcd, sessionFolder, sessionName, num_iteration, num_samples, sample_net, sample_degree, pB, lb);
                }
            }
            else if (is_gof())
            {
                if (alaam != null)
                    alaam.gof(gm, obs, file_sim, file_gof, sessionFolder, sessionName, burn_in, num_iteration, num_samples, sample_net, sample_degree, pB, lb);
                else if (snowball())
                {
                    setWaves();
                    ergm.snowballGof(gm, obs, file_sim, file_gof, sessionFolder, sessionName, burn_in, num_iteration, num_samples, sample_net, sample_degree, pB, lb);
                }
                else
                    ergm.gof(gm, obs, file_sim, file_gof, sessionFolder, sessionName, burn_in, num_iteration, num_samples, sample_net, sample_degree, pB, lb);
                if (alaam != null) alaam.spss(output + "_sim.sps", file_sim);
                else ergm.spss(output + "_sim.sps", file_sim);
                if (gofGCDCheckBox.Checked && ergm != null)
                {
                    obs = buildModel();
                    ergm.simulateGCD(gm, obs, file_gcd, sessionFolder, sessionName, num_iteration, num_samples, sample_net, sample_degree, pB, lb);
                }
            }
            else if (is_bayEst())
            {
                // burn-in, proposals and scaling constant are the subphase, phase 3 and gain counters
                bool missing = missingA() || missingB() || missingX();
                int option = bayesianEstOption();
                string file_covariance = estcovTextBox.Text;
                // every run starts from the observed networks; a later run reuses the covariance
                // of the previous posterior
                MLgraph observed = new MLgraph(gm.num_vA, gm.num_vB, gm.gA.isNonDirected, gm.gB.isNonDirected);
                observed.copyFrom(gm);
                for (int k = 0; k < runs; k++)
                {
                    if (k > 0)
                    {
                        gm.copyFrom(observed);
                        if (alaam != null) alaam.statistics = (double[])obs.Clone();
                        else ergm.statistics = (double[])obs.Clone();
                    }
                    if (gofcheckBox.Checked)
                    {
                        if (alaam != null) alaam.estimateBayesianGOF(gm, obs, file_est, file_posterior, r, num_subp, phase3iter, a, maxLag, missing, k, pB, lb, option, file_covariance, num_gof_sample);
                        else ergm.estimateBayesianGOF(gm, obs, file_est, file_posterior, r, num_subp, phase3iter, a, maxLag, missing, k, pB, lb, option, file_covariance, num_gof_sample);
                    }
                    else
                    {
                        if (alaam != null) alaam.estimateBayesian(gm, obs, file_est, file_posterior, r, num_subp, phase3iter, a, maxLag, missing, k, pB, lb, option, file_covariance);
                        else ergm.estimateBayesian(gm, obs, file_est, file_posterior, r, num_subp, phase3iter, a, maxLag, missing, k, pB, lb, option, file_covariance);
                    }
                }
                // posterior means for Update; the posterior covariance is the Bayesian GOF input
                writeUpdate();
                if (alaam != null) alaam.writeVarcov2file(output + "_cov.txt");
                else ergm.writeVarcov2file(output + "_cov.txt");
                MessageBox.Show("Bayesian estimation finished!");
            }
            else if (is_bayGof())
            {
                if (alaam != null) alaam.gofBayesian(gm, obs, textBox1.Text, file_sim, file_gof, sessionFolder, sessionName, burn_in, num_samples, sample_net, sample_degree, pB, lb);
                else ergm.gofBayesian(gm, obs, textBox1.Text, file_sim, file_gof, sessionFolder, sessionName, burn_in, num_samples, sample_net, sample_degree, pB, lb);
            }
        }

        /// <summary>
        /// Returns what is wrong with the settings, or null when a run can start. These are
        /// mistakes that would otherwise fail inside the model.
        /// </summary>
        private string startError()
        {
            if (!includeA() && !includeB() && !includeX())
                return "No network is included.";
            if ((includeA() || includeX()) && NetAnumericUpDown.Value == 0 || (includeB() || includeX()) && NetPnumericUpDown.Value == 0)
                return "An included network has no nodes.";
            if ((is_sim() || is_gof() || is_bayGof() || is_est() && estGCDCheckBox.Checked)
                && (samplenumericUpDown.Value == 0 || samplenumericUpDown.Value > iterationnumericUpDown.Value))
                return "The number of samples must be between 1 and the number of iterations.";
            if (is_est() && gofcheckBox.Checked && numGofSampleNumericUpDown.Value > iterationnumericUpDown.Value)
                return "The number of GOF samples must not be above the number of iterations.";
            if (is_bayEst() && gofcheckBox.Checked && numGofSampleNumericUpDown.Value > phase3numericUpDown.Value)
                return "The number of GOF samples must not be above the number of proposals.";

            // every file the run reads must exist
            string missing = null;
            void need(bool read, string file, string what)
            {
                if (missing == null && read && !File.Exists(file))
                    missing = "The " + what + " file was not found: \"" + file + "\"";
            }
            bool netFiles = AlaamCB.Checked || !is_sim();
            need(netFiles && includeA(), fileAtextBox.Text, "network A");
            need(netFiles && includeB(), fileBtextBox.Text, "network B");
            need(netFiles && includeX(), fileXtextBox.Text, "network X");
            need(includeA() && BinAcheckBox.Checked && BinAnumericUpDown.Value > 0, BinAtextBox.Text, "binary attribute A");
            need(includeA() && ContAcheckBox.Checked && ContAnumericUpDown.Value > 0, ContAtextBox.Text, "continuous attribute A");
            need(includeA() && CatAcheckBox.Checked && CatAnumericUpDown.Value > 0, CatAtextBox.Text, "categorical attribute A");
            need(includeA() && DyAcheckBox.Checked && DyAnumericUpDown.Value > 0, DyAtextBox.Text, "dyadic attribute A");
            need(includeB() && BinBcheckBox.Checked && BinBnumericUpDown.Value > 0, BinBtextBox.Text, "binary attribute B");
            need(includeB() && ContBcheckBox.Checked && ContBnumericUpDown.Value > 0, ContBtextBox.Text, "continuous attribute B");
            need(includeB() && CatBcheckBox.Checked && CatBnumericUpDown.Value > 0, CatBtextBox.Text, "categorical attribute B");
            need(includeB() && DyBcheckBox.Checked && DyBnumericUpDown.Value > 0, DyBtextBox.Text, "dyadic attribute B");
            need(includeX() && BinXcheckBox.Checked && BinXnumericUpDown.Value > 0, BinXtextBox.Text, "binary attribute X");
            need(includeX() && ContXcheckBox.Checked && ContXnumericUpDown.Value > 0, ContXtextBox.Text, "continuous attribute X");
            need(includeX() && CatXcheckBox.Checked && CatXnumericUpDown.Value > 0, CatXtextBox.Text, "categorical attribute X");
            need(includeX() && DyXcheckBox.Checked && DyXnumericUpDown.Value > 0, DyXtextBox.Text, "dyadic attribute X");
            // AX and AXB attribute effects exist for directed A, BX ones for directed B
            bool ax = includeAX() && directedA(), bx = includeBX() && directedB(), axb = includeAXB() && directedA();
            need((ax && BinAXcheckBox.Checked || bx && BinBXcheckBox.Checked || axb && BinAXBcheckBox.Checked)
                && BinAXBnumericUpDown.Value > 0, BinAXBtextBox.Text, "binary attribute covariate");
            need((ax && ContAXcheckBox.Checked || bx && ContBXcheckBox.Checked || axb && ContAXBcheckBox.Checked)
                && ContAXBnumericUpDown.Value > 0, ContAXBtextBox.Text, "continuous attribute covariate");
            need((ax && CatAXcheckBox.Checked || bx && CatBXcheckBox.Checked || axb && CatAXBcheckBox.Checked)
                && CatAXBnumericUpDown.Value > 0, CatAXBtextBox.Text, "categorical attribute covariate");
            need(s0A(), AS0textBox.Text, "S0 (A)");
            need(s0B(), BS0textBox.Text, "S0 (B)");
            need(s0X(), XS0textBox.Text, "S0 (X)");
            need(missingA(), missingAtextBox.Text, "missing data (A)");
            need(missingB(), missingBtextBox.Text, "missing data (B)");
            need(missingX(), missingXtextBox.Text, "missing data (X)");
            need(AlaamCB.Checked && AlaamTextBox.Text != "", AlaamTextBox.Text, "attribute (outcome)");
            need(is_bayEst() && covFileRadioButton.Checked, estcovTextBox.Text, "covariance");
            need(is_bayGof(), textBox1.Text, "covariance");
            need(snowball() && ZonefileYradioButton.Checked, XZonefiletextBox.Text, "zone");
            return missing;
        }

        /// <summary>
        /// Builds gm from the window and the model on it, and returns the observed statistics.
        /// </summary>
        private double[] buildModel()
        {
            buildGraph();
            if (AlaamCB.Checked)
            {
                ergm = null;
                alaam = new ALAAM(this, gm);
                return (double[])alaam.statistics.Clone();
            }
            alaam = null;
            ergm = new ERGM(this, gm);
            return (double[])ergm.statistics.Clone();
        }

        /// <summary>
        /// Builds gm: each layer from its network file, or for ERGM simulation at its starting
        /// density, and empty when it is not included; then the attributes, the ALAAM outcome
        /// (random at the starting densities without a file), and the S0 and missing-data files
        /// where ticked.
        /// </summary>
        private void buildGraph()
        {
            int nA = (int)NetAnumericUpDown.Value;
            int nB = (int)NetPnumericUpDown.Value;
            bool random = is_sim() && !AlaamCB.Checked;

            gA = includeA() && !random ? new Graph(nA, !directedA(), 0, fileAtextBox.Text)
                : new Graph(nA, !directedA(), 0, includeA() ? (double)densityAnumericUpDown.Value : 0);
            gA.assignAttr(attrCount(BinAnumericUpDown, BinAtextBox), attrCount(ContAnumericUpDown, ContAtextBox),
                attrCount(CatAnumericUpDown, CatAtextBox), attrCount(DyAnumericUpDown, DyAtextBox),
                BinAtextBox.Text, ContAtextBox.Text, CatAtextBox.Text, DyAtextBox.Text);
            gB = includeB() && !random ? new Graph(nB, !directedB(), 0, fileBtextBox.Text)
                : new Graph(nB, !directedB(), 0, includeB() ? (double)densityBnumericUpDown.Value : 0);
            gB.assignAttr(attrCount(BinBnumericUpDown, BinBtextBox), attrCount(ContBnumericUpDown, ContBtextBox),
                attrCount(CatBnumericUpDown, CatBtextBox), attrCount(DyBnumericUpDown, DyBtextBox),
                BinBtextBox.Text, ContBtextBox.Text, CatBtextBox.Text, DyBtextBox.Text);
            gX = includeX() && !random ? new Bigraph(nA, nB, fileXtextBox.Text)
                : new Bigraph(nA, nB, includeX() ? (double)densityXnumericUpDown.Value : 0);
            gX.assignAttr(attrCount(BinXnumericUpDown, BinXtextBox), attrCount(ContXnumericUpDown, ContXtextBox),
                attrCount(CatXnumericUpDown, CatXtextBox), attrCount(DyXnumericUpDown, DyXtextBox),
                BinXtextBox.Text, ContXtextBox.Text, CatXtextBox.Text, DyXtextBox.Text);

            if (AlaamCB.Checked)
                gm = new MLgraph(gA, gX, gB, AlaamTextBox.Text, (double)densityAnumericUpDown.Value, (double)densityBnumericUpDown.Value);
            else
                gm = new MLgraph(gA, gX, gB);
            // the AX, BX and AXB attribute effects read these
            gm.readAttrFile(attrCount(BinAXBnumericUpDown, BinAXBtextBox), attrCount(ContAXBnumericUpDown, ContAXBtextBox),
                attrCount(CatAXBnumericUpDown, CatAXBtextBox), BinAXBtextBox.Text, ContAXBtextBox.Text, CatAXBtextBox.Text);

            if (AlaamCB.Checked)
            {
                // one S0 vector over all vertices: the first ticked of the X, A and B S0 files
                if (s0X()) gm.assignAlaamS0(XS0textBox.Text);
                else if (s0A()) gm.assignAlaamS0(AS0textBox.Text);
                else if (s0B()) gm.assignAlaamS0(BS0textBox.Text);
            }
            else
            {
                if (s0A()) gm.gA.assignS0(AS0textBox.Text);
                if (s0B()) gm.gB.assignS0(BS0textBox.Text);
                if (s0X()) gm.gX.assignS0(XS0textBox.Text);
            }
            if (missingA()) gm.gA.assignMissing(missingAtextBox.Text);
            if (missingB()) gm.gB.assignMissing(missingBtextBox.Text);
            if (missingX()) gm.gX.assignMissing(missingXtextBox.Text);
        }

        /// <summary>
        /// The attribute count given to a reader: the count in the window when its file exists,
        /// else 0.
        /// </summary>
        private int attrCount(NumericUpDown count, TextBox file)
        {
            return File.Exists(file.Text) ? (int)count.Value : 0;
        }

        /// <summary>
        /// Snowball sampling of X applies to estimation, and for ERGM also to GOF.
        /// </summary>
        private bool snowball()
        {
            return snowballCheckBox.Checked && includeX() && (is_est() || is_gof() && !AlaamCB.Checked);
        }

        /// <summary>
        /// Sets the snowball waves of X: from the zone file, from seed sets of the given sizes in
        /// A and B, or from one seed set of the given size drawn over all vertices.
        /// </summary>
        private void setWaves()
        {
            int w = (int)WaveNumericUpDown.Value;
            if (ZonefileYradioButton.Checked)
                gm.gX.readZoneFile(XZonefiletextBox.Text, w);
            else if (RandomYAbyBSnowradioButton.Checked)
                gm.gX.seedGen((int)YAseedsetnumericUpDown.Value, (int)YBseedsetnumericUpDown.Value, w);
            else
            {
                // draws the seeds one vertex at a time and counts those that fall in A
                Random rand = new Random();
                int num_seeds = Math.Min((int)AXBseedsetnumericUpDown.Value, gm.num_vertices);
                int seedsA = 0;
                for (int i = 0; i < gm.num_vA; i++)
                    if (rand.Next(gm.num_vertices - i) < num_seeds - seedsA)
                        seedsA++;
                gm.gX.seedGen(seedsA, num_seeds - seedsA, w);
            }
        }

        /// <summary>
        /// Writes the model's parameters to the update file and enables Update.
        /// </summary>
        private void writeUpdate()
        {
            if (alaam != null) alaam.write2file(file_update);
            else ergm.write2file(file_update);
            Updatebutton.Enabled = true;
        }

        /// <summary>
        /// Gives the window back when the session thread ends, normally, by an exception (shown
        /// here) or aborted.
        /// </summary>
        private void endSession(Exception error)
        {
            Enabled = true;
            if (!statusForm.IsDisposed)
                statusForm.Close();
            stopbutton.Enabled = false;
            toolStripProgressBar.Value = 0;
            if (error is System.Threading.ThreadAbortException)
                toolStripStatusLabel.Text = "Stopped";
            else if (error != null)
                MessageBox.Show(this, error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Ends a running session thread; simThread then gives the window back.
        /// </summary>
        private void stopbutton_Click(object sender, EventArgs e)
        {
            if (session != null && session.IsAlive)
                session.Abort();
        }

        /// <summary>
        /// Loads the update file (label, λ and value per parameter) into the active forms.
        /// </summary>
        private void Updatebutton_Click(object sender, EventArgs e)
        {
            if (!File.Exists(file_update))
            {
                MessageBox.Show(this, "Update file not found!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (ParameterForm pf in activeForms())
                pf.parameterUpdate(file_update);
        }
        #endregion

        #region enable states

        /// <summary>
        /// Applies the enable states for the current mode. It changes no values, so it also suits
        /// a window just loaded from a session file.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            enableControls();
            Updatebutton.Enabled = File.Exists(file_update);
            stopbutton.Enabled = false;
        }

        /// <summary>
        /// Enables what the checked mode and options need.
        /// </summary>
        private void enableControls()
        {
            // network files: ERGM simulation starts from random networks, every other run reads
            // the observed ones
            bool netFiles = AlaamCB.Checked || !simradioButton.Checked;
            fileAtextBox.Enabled = fileAbutton.Enabled = netFiles;
            fileBtextBox.Enabled = fileBbutton.Enabled = netFiles;
            fileXtextBox.Enabled = fileXbutton.Enabled = netFiles;
            // covariance files of Bayesian estimation (phase 1) and Bayesian GOF
            estcovTextBox.Enabled = estcovButton.Enabled = BaysianEstradioButton.Checked;
            textBox1.Enabled = button1.Enabled = BaysianGofradioButton.Checked;
            // outcome file for ALAAM, which has no GCD
            AlaamTextBox.Enabled = AlaamButton.Enabled = AlaamCB.Checked;
            gofGCDCheckBox.Enabled = estGCDCheckBox.Enabled = !AlaamCB.Checked;
            // snowball seeds
            XZonefiletextBox.Enabled = Yzonfilebutton.Enabled = ZonefileYradioButton.Checked;
            YAseedsetnumericUpDown.Enabled = YBseedsetnumericUpDown.Enabled = RandomYAbyBSnowradioButton.Checked;
            AXBseedsetnumericUpDown.Enabled = RandomYSnowradiobutton.Checked;
            // AX and AXB attribute effects exist only for directed A, BX ones for directed B
            BinAXParabutton.Enabled = ContAXParabutton.Enabled = CatAXParabutton.Enabled = directedA();
            BinAXcheckBox.Enabled = ContAXcheckBox.Enabled = CatAXcheckBox.Enabled = directedA();
            BinAXBParabutton.Enabled = ContAXBParabutton.Enabled = CatAXBParabutton.Enabled = directedA();
            BinAXBcheckBox.Enabled = ContAXBcheckBox.Enabled = CatAXBcheckBox.Enabled = directedA();
            BinBXParabutton.Enabled = ContBXParabutton.Enabled = CatBXParabutton.Enabled = directedB();
            BinBXcheckBox.Enabled = ContBXcheckBox.Enabled = CatBXcheckBox.Enabled = directedB();
        }

        private void simradioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (simradioButton.Checked) modeltabControl.SelectedTab = simtabPage;
            enableControls();
        }

        private void estradioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (estradioButton.Checked) modeltabControl.SelectedTab = esttabPage;
            enableControls();
        }

        // GOF reads burn-in, iterations and samples from the simulation tab
        private void gofradioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (gofradioButton.Checked) modeltabControl.SelectedTab = simtabPage;
            enableControls();
        }

        private void BaysianEstradioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (BaysianEstradioButton.Checked) modeltabControl.SelectedTab = esttabPage;
            enableControls();
        }

        private void BaysianGofradioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (BaysianGofradioButton.Checked) modeltabControl.SelectedTab = simtabPage;
            enableControls();
        }

        private void AlaamACB_CheckedChanged(object sender, EventArgs e)
        {
            enableControls();
        }

        private void directedAcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            enableControls();
        }

        private void directedBcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            enableControls();
        }

        private void RandomYAbyBSnowradioButton_CheckedChanged(object sender, EventArgs e)
        {
            enableControls();
        }

        private void RandomYSnowradiobutton_CheckedChanged(object sender, EventArgs e)
        {
            enableControls();
        }

        private void ZonefileYradioButton_CheckedChanged(object sender, EventArgs e)
        {
            enableControls();
        }
        #endregion

        #region file buttons

        private void fileAbutton_Click(object sender, EventArgs e)
        {
            if (netAopenFileDialog.ShowDialog() == DialogResult.OK)
                fileAtextBox.Text = netAopenFileDialog.FileName;
        }

        private void filePbutton_Click(object sender, EventArgs e)
        {
            if (netBopenFileDialog.ShowDialog() == DialogResult.OK)
                fileBtextBox.Text = netBopenFileDialog.FileName;
        }

        private void fileYbutton_Click(object sender, EventArgs e)
        {
            if (netYopenFileDialog.ShowDialog() == DialogResult.OK)
                fileXtextBox.Text = netYopenFileDialog.FileName;
        }

        private void AS0button_Click(object sender, EventArgs e)
        {
            if (AS0openFileDialog.ShowDialog() == DialogResult.OK)
                AS0textBox.Text = AS0openFileDialog.FileName;
        }

        private void BS0button_Click(object sender, EventArgs e)
        {
            if (BS0openFileDialog.ShowDialog() == DialogResult.OK)
                BS0textBox.Text = BS0openFileDialog.FileName;
        }

        private void XS0button_Click(object sender, EventArgs e)
        {
            if (XS0openFileDialog.ShowDialog() == DialogResult.OK)
                XS0textBox.Text = XS0openFileDialog.FileName;
        }

        private void missingAFilebutton_Click(object sender, EventArgs e)
        {
            if (missingAopenFileDialog.ShowDialog() == DialogResult.OK)
                missingAtextBox.Text = missingAopenFileDialog.FileName;
        }

        private void missingBbutton_Click(object sender, EventArgs e)
        {
            if (missingBopenFileDialog.ShowDialog() == DialogResult.OK)
                missingBtextBox.Text = missingBopenFileDialog.FileName;
        }

        private void missingXbutton_Click(object sender, EventArgs e)
        {
            if (missingXopenFileDialog.ShowDialog() == DialogResult.OK)
                missingXtextBox.Text = missingXopenFileDialog.FileName;
        }

        private void Yzonfilebutton_Click(object sender, EventArgs e)
        {
            if (ZoneXopenFileDialog.ShowDialog() == DialogResult.OK)
                XZonefiletextBox.Text = ZoneXopenFileDialog.FileName;
        }

        private void ALAAMbutton_Click(object sender, EventArgs e)
        {
            if (AlaamAopenFileDialog.ShowDialog() == DialogResult.OK)
                AlaamTextBox.Text = AlaamAopenFileDialog.FileName;
        }

        private void covButton_Click(object sender, EventArgs e)
        {
            if (covopenFileDialog.ShowDialog() == DialogResult.OK)
                estcovTextBox.Text = covopenFileDialog.FileName;
        }

        // covariance file of Bayesian GOF
        private void button1_Click(object sender, EventArgs e)
        {
            if (covopenFileDialog.ShowDialog() == DialogResult.OK)
                textBox1.Text = covopenFileDialog.FileName;
        }
        #endregion
    }
}
