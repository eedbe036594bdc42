using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace MPNetv1._04
{
    public partial class MainForm
    {
        #region session file and File menu

        /// <summary>
        /// The controls a run reads. The session file stores each one under its name.
        /// </summary>
        private Control[] sessionControls()
        {
            return new Control[] {
                // mode
                simradioButton, estradioButton, gofradioButton, BaysianEstradioButton, BaysianGofradioButton,
                AlaamCB, AlaamTextBox,
                // nodes
                NetAnumericUpDown, NetPnumericUpDown,
                // A tab
                netAcheckBox, directedAcheckBox, fixnetAcheckBox, fixdensNetAcheckBox, densityAnumericUpDown,
                fileAtextBox, AS0checkBox, AS0textBox, missingAcheckBox, missingAtextBox,
                BinAcheckBox, BinAnumericUpDown, BinAtextBox, ContAcheckBox, ContAnumericUpDown, ContAtextBox,
                CatAcheckBox, CatAnumericUpDown, CatAtextBox, DyAcheckBox, DyAnumericUpDown, DyAtextBox,
                // B tab
                netBcheckBox, directedBcheckBox, fixnetBcheckBox, fixdensNetBcheckBox, densityBnumericUpDown,
                fileBtextBox, BS0checkBox, BS0textBox, missingBcheckBox, missingBtextBox,
                BinBcheckBox, BinBnumericUpDown, BinBtextBox, ContBcheckBox, ContBnumericUpDown, ContBtextBox,
                CatBcheckBox, CatBnumericUpDown, CatBtextBox, DyBcheckBox, DyBnumericUpDown, DyBtextBox,
                // X tab
                netXcheckBox, fixnetXcheckBox, fixdensNetXcheckBox, degree1CheckBox, densityXnumericUpDown,
                fileXtextBox, XS0checkBox, XS0textBox, missingXcheckBox, missingXtextBox,
                BinXcheckBox, BinXnumericUpDown, BinXtextBox, ContXcheckBox, ContXnumericUpDown, ContXtextBox,
                CatXcheckBox, CatXnumericUpDown, CatXtextBox, DyXcheckBox, DyXnumericUpDown, DyXtextBox,
                snowballCheckBox, RandomYAbyBSnowradioButton, RandomYSnowradiobutton, ZonefileYradioButton,
                YAseedsetnumericUpDown, YBseedsetnumericUpDown, AXBseedsetnumericUpDown, XZonefiletextBox,
                YNumseedsetnumericUpDown, WaveNumericUpDown,
                // AXB tab
                netAXcheckBox, netBXcheckBox, netAXBcheckBox,
                BinAXcheckBox, ContAXcheckBox, CatAXcheckBox, BinBXcheckBox, ContBXcheckBox, CatBXcheckBox,
                BinAXBcheckBox, ContAXBcheckBox, CatAXBcheckBox,
                BinAXBnumericUpDown, BinAXBtextBox, ContAXBnumericUpDown, ContAXBtextBox,
                CatAXBnumericUpDown, CatAXBtextBox,
                // sim tab
                burninnumericUpDown, iterationnumericUpDown, samplenumericUpDown, sampleNetcheckBox,
                sampleDegreecheckBox, gofGCDCheckBox, radioButton1, textBox1, radioButton2, textBox2,
                // est tab
                subphasenumericUpDown, gainnumericUpDown, multinumericUpDown, phase3numericUpDown,
                estrunnumericUpDown, gofcheckBox, numGofSampleNumericUpDown, estGCDCheckBox, maxlagNumericUpDown,
                scaledIdRadioButton, combinedSimRadioButton, nonconditionalRadioButton, covFileRadioButton,
                estcovTextBox
            };
        }

        /// <summary>
        /// Writes a first line, one "name\tvalue" line per control of sessionControls(), then
        /// "[forms]" and, for every parameter form that exists, "#fieldName\tnumparameter" followed
        /// by its parameterSelection() text. Numbers are written in the invariant culture.
        /// </summary>
        public void writeSessionFile(string path)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                using (StreamWriter sw = new StreamWriter(path))
                {
                    sw.WriteLine("SessionFile\t1");
                    foreach (Control c in sessionControls())
                    {
                        if (c is NumericUpDown)
                            sw.WriteLine(c.Name + "\t" + ((NumericUpDown)c).Value);
                        else if (c is CheckBox)
                            sw.WriteLine(c.Name + "\t" + ((CheckBox)c).Checked);
                        else if (c is RadioButton)
                            sw.WriteLine(c.Name + "\t" + ((RadioButton)c).Checked);
                        else
                            sw.WriteLine(c.Name + "\t" + c.Text);
                    }
                    sw.WriteLine("[forms]");
                    foreach (FieldInfo f in typeof(MainForm).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                    {
                        ParameterForm pf = f.GetValue(this) as ParameterForm;
                        if (pf != null)
                        {
                            sw.WriteLine("#" + f.Name + "\t" + pf.numparameter);
                            sw.Write(pf.parameterSelection());
                        }
                    }
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Reads a file written by writeSessionFile into this window. Text boxes are set first (the
        /// attribute files), then the counts, then check boxes and radios; the attribute forms are
        /// then rebuilt, and each form block is read when that form exists with the same number of
        /// rows, otherwise skipped. Unknown names are ignored.
        /// </summary>
        public void loadSessionFile(string path)
        {
            using (StreamReader sr = new StreamReader(path))
            {
                Dictionary<string, string> values = new Dictionary<string, string>();
                string line;
                while ((line = sr.ReadLine()) != null && line != "[forms]")
                {
                    string[] kv = line.Split(new char[] { '\t' }, 2);
                    values[kv[0]] = kv[1];
                }

                Control[] controls = sessionControls();
                foreach (Control c in controls)
                    if (c is TextBox && values.ContainsKey(c.Name))
                        c.Text = values[c.Name];
                foreach (Control c in controls)
                    if (c is NumericUpDown && values.ContainsKey(c.Name))
                        ((NumericUpDown)c).Value = decimal.Parse(values[c.Name], CultureInfo.InvariantCulture);
                foreach (Control c in controls)
                    if (c is CheckBox && values.ContainsKey(c.Name))
                        ((CheckBox)c).Checked = bool.Parse(values[c.Name]);
                    else if (c is RadioButton && values.ContainsKey(c.Name))
                        ((RadioButton)c).Checked = bool.Parse(values[c.Name]);
                rebuildAttrForms();

                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                try
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        string[] kv = line.Substring(1).Split('\t');
                        FieldInfo f = typeof(MainForm).GetField(kv[0], BindingFlags.NonPublic | BindingFlags.Instance);
                        ParameterForm pf = f == null ? null : f.GetValue(this) as ParameterForm;
                        int n = int.Parse(kv[1]);
                        if (pf != null && pf.numparameter == n)
                            pf.parameterSelection(sr);
                        else
                            for (int i = 0; i < 5 * n; i++)
                                sr.ReadLine();
                    }
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            }
        }

        /// <summary>
        /// Binds this window to a session file as the constructor does: file name, session name
        /// and folder, title and update file.
        /// </summary>
        private void bindSessionFile(string path)
        {
            // the title keeps the constructor's prefix and takes the new session name
            this.Text = this.Text.Remove(this.Text.Length - sessionName.Length) + Path.GetFileNameWithoutExtension(path);
            sessionFileName = path;
            sessionName = Path.GetFileNameWithoutExtension(path);
            sessionFolder = Path.GetDirectoryName(path);
            file_update = sessionFolder + "\\" + sessionName + "_update.txt";
        }

        // a new session in a new main window, as StartForm does; this window closes
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (newSessionSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                MainForm mainWindow = new MainForm(startForm, newSessionSaveFileDialog.FileName);
                mainWindow.writeSessionFile(newSessionSaveFileDialog.FileName);
                mainWindow.Show();
                this.Close();
            }
        }

        // save as: write the session and take the new name for outputs and title
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveSessionSaveFileDialo.ShowDialog() == DialogResult.OK)
            {
                writeSessionFile(saveSessionSaveFileDialo.FileName);
                bindSessionFile(saveSessionSaveFileDialo.FileName);
            }
        }

        // load a session into this window
        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openSessionOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                bindSessionFile(openSessionOpenFileDialog.FileName);
                loadSessionFile(openSessionOpenFileDialog.FileName);
            }
        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        // the hidden start window would keep the program running: exit when no other main window is open
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            foreach (Form f in Application.OpenForms)
                if (f is MainForm && f != this)
                    return;
            Application.Exit();
        }
        #endregion
    }
}
