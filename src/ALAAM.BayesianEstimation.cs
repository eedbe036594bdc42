/*
 * Estimates the included parameters by Markov chain sampling on a multilayer graph. Each method
 * sets a number of propose calls per step from graph size and density, and builds a proposal
 * matrix D. It then runs a burn-in and a kept chain. Each proposed parameter vector is accepted or
 * rejected by comparing simulated statistics with observed ones. The methods share state with the
 * rest of the partial class: parameters seeds the chain and ends as the posterior mean, statistics
 * is read after each batch of propose calls, and varcov ends as the chain's covariance. Output
 * goes to an appended log file and an overwritten tab-separated posterior file.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace MPNetv1._04
{
    partial class ALAAM
    {
        /// <summary>
        /// Returns false only when Utility.gaussj rejects D; otherwise it writes the chain and its
        /// summary and returns true. r scales the number of propose calls per step, burn_in steps
        /// are discarded, num_proposal states are kept, scaling_const scales D, maxLag is passed on
        /// to write2fileBayesian, and missing turns on restoring the observed graph after every
        /// step. pB and lb only report progress.
        /// </summary>
        public bool estimateBayesian(MLgraph gm, double[] obs, string file_est, string file_posterior, int r,
            int burn_in, int num_proposal, double scaling_const, int maxLag, bool missing, ToolStripProgressBar pB, ToolStripStatusLabel lb)
        {
            // Snapshot of the input graph taken before any proposals; the missing-data branches
            // copy it back into gm so that later steps restart from the observed graph rather than
            // from the state propose left behind.
            MLgraph gm_obs = new MLgraph(gm.num_vA, gm.num_vB, gm.gA.isNonDirected, gm.gB.isNonDirected);
            gm_obs.copyFrom(gm);
            // Working copy of the observed statistics, used as the reference vector in the
            // acceptance sum; only the missing-data branches rewrite it, and they set it back to
            // obs.
            double[] obs_copy = new double[(int)num_included_parameters];
            double[,] D;                                         // D matrix
            StreamWriter file_est_obj;
            int r_no_edge;
            // Fixed number of phase-1 samples, and also the divisor for the means and for D, so D
            // is a divide-by-n covariance.
            int iter_aux = 1000;
            double[] mean_phase1_stat;                           // mean statistics
            double[,] phase1_stat;                       // phase1 stats minus means                            
            double[] mean_phase1_stat_missing;                   // mean statistics in missing data case
            double[,] phase1_stat_missing;               // phase1 stats minus means in missing data case                                   
            StreamWriter file_posterior_obj;

            int j, k, f1;
            double r_value;
            for (k = 0; k < (int)num_included_parameters; k++)
            {
                obs_copy[k] = obs[k];
            }

            // Zero-filled on creation, which the += accumulation in phase 1 depends on.
            D = new double[(int)num_included_parameters, (int)num_included_parameters];
                                                                                                                           
            // Opened in append mode, so each run adds its report after whatever the log already
            // holds.
            file_est_obj = new StreamWriter(file_est, true);
            file_est_obj.WriteLine("Bayesian estimation");

            file_est_obj.WriteLine("Observed graph statistics:");
            for (j = 0; j < (int)num_included_parameters; j++)
                file_est_obj.Write("{0:0.00}\t", obs[j]);
            file_est_obj.Write("\r\n");

            // r_no_edge is the number of propose calls made between two recorded states. For the
            // multilayer cases it is r times (nA+nB)² · p(1−p), where p is the total edge count
            // over nA(nA−1)/2 + nB(nB−1)/2 + nA·nB. Example: nA = nB = 10 with 57 edges gives p =
            // 57/190 = 0.3, then 400 · 0.3 · 0.7 = 84, and r = 2 yields 168. The int cast
            // truncates the product before it is multiplied by r.
            r_no_edge = r;
            if (mf.includeA() && mf.includeX() && mf.includeB())
                r_no_edge = r * (int)((double)(gm.num_vA + gm.num_vB) * (gm.num_vA + gm.num_vB) * ((double)((int)gm.gA.num_edges + (int)gm.gX.num_edges + (int)gm.gB.num_edges)
                    / ((gm.num_vA * (gm.num_vA - 1) / 2) + (gm.num_vB * (gm.num_vB - 1) / 2) + (gm.num_vA * gm.num_vB))) * (1 - (double)((int)gm.gA.num_edges
                    + (int)gm.gX.num_edges + (int)gm.gB.num_edges) / ((gm.num_vA * (gm.num_vA - 1) / 2) + (gm.num_vB * (gm.num_vB - 1) / 2) + (gm.num_vA * gm.num_vB))));
            else if ((mf.includeA() && mf.includeX()) || (mf.includeX() && mf.includeB()))
                r_no_edge = r * (int)((double)(gm.num_vA + gm.num_vB) * (gm.num_vA + gm.num_vB) * ((double)((int)gm.gA.num_edges + (int)gm.gX.num_edges + (int)gm.gB.num_edges)
                    / ((gm.num_vA * (gm.num_vA - 1) / 2) + (gm.num_vB * (gm.num_vB - 1) / 2) + (gm.num_vA * gm.num_vB))) * (1 - (double)((int)gm.gA.num_edges
                    + (int)gm.gX.num_edges + (int)gm.gB.num_edges) / ((gm.num_vA * (gm.num_vA - 1) / 2) + (gm.num_vB * (gm.num_vB - 1) / 2) + (gm.num_vA * gm.num_vB))));
            else if (mf.includeA())
            {
                // Single-layer case uses that layer's density d: nA² · d(1−d). For example nA = 20
                // and d = 0.1 give 400 · 0.09 = 36, so 36·r proposals per step. A density of 0 or
                // 1 makes the product 0, so no propose call runs between samples.
                r_no_edge = r * (int)((gm.num_vA * gm.num_vA) * gm.gA.density() * (1 - gm.gA.density()));
            }
            else if (mf.includeB())
            {
                r_no_edge = r * (int)((gm.num_vB * gm.num_vB) * gm.gB.density() * (1 - gm.gB.density()));
            }
            else if (mf.includeX())
            {
                r_no_edge = r * (int)((gm.num_vA * gm.num_vB) * gm.gX.density() * (1 - gm.gX.density()));
            }
            else
                r_no_edge = 100000;

            mean_phase1_stat = new double[(int)num_included_parameters];
            phase1_stat = new double[iter_aux, (int)num_included_parameters];
            mean_phase1_stat_missing = new double[(int)num_included_parameters];
            phase1_stat_missing = new double[iter_aux, (int)num_included_parameters];
            lb.Text = "Phase1 running";
            mf.Update();
            
            pB.Minimum = 0;
            pB.Maximum = iter_aux;
            pB.Step = 1;
            // Phase 1 keeps the current parameters fixed and carries gm forward from one sample to
            // the next. Each sample is the statistics array as it stands after r_no_edge propose
            // calls. gm is changed here, which is why the snapshot was taken first.
            for (f1 = 0; f1 < iter_aux; f1++)     //f1 iterator for phase 1 iteration
            {
                for (int z = 0; z < r_no_edge; z++)
                    propose(gm);
     
                for (int i = 0; i < (int)num_included_parameters; i++)
                {
                    // The means start at zero from allocation, so this accumulates sums that are
                    // divided after the loop.
                    mean_phase1_stat[i] += statistics[i];
                    phase1_stat[f1, i] = statistics[i];
                }

                pB.PerformStep();
            }

            file_est_obj.WriteLine("Phase1 simulation:");
            file_est_obj.WriteLine("number of iterations within steps: {0}", r_no_edge);
            file_est_obj.WriteLine("Mean statistics:");
            for (int a = 0; a < (int)num_included_parameters; a++)
            {
                // The division happens inside the logging loop, so the log shows the means and the
                // array holds means from here on.
                mean_phase1_stat[a] /= iter_aux;
                file_est_obj.Write("{0:0.00}\t", mean_phase1_stat[a]);
            }
                
            file_est_obj.WriteLine();
            // Centring each row before the outer-product sum makes D[i,j] the average of centred
            // products. For example, two samples of 3 and 5 have mean 4 and centred values −1 and
            // +1, so D = (1 + 1)/2 = 1.
            for (f1 = 0; f1 < iter_aux; f1++)
                for (int i = 0; i < (int)num_included_parameters; i++)
                    phase1_stat[f1, i] -= mean_phase1_stat[i];
            for (f1 = 0; f1 < iter_aux; f1++)
            {
                for (int i = 0; i < (int)num_included_parameters; i++)
                {
                    for (int j1 = 0; j1 < (int)num_included_parameters; j1++)
                    {
                        D[i, j1] += ((phase1_stat[f1, i] * phase1_stat[f1, j1]) / iter_aux);
                    }
                }
            }

            //Starting missing data case
            if (missing == true)
            {
                // Restores the observed graph and puts the observed statistics back into the
                // shared statistics array before the conditional pass records its samples.
                gm.copyFrom(gm_obs);
                for (int c1 = 0; c1 < (int)num_included_parameters; c1++)
                    statistics[c1] = obs[c1];

                for (f1 = 0; f1 < iter_aux; f1++)     //f1 iterator for phase 1 iteration
                {
                    for (int i = 0; i < (int)num_included_parameters; i++)
                    {
                        mean_phase1_stat_missing[i] += statistics[i];
                        phase1_stat_missing[f1, i] = statistics[i];
                    }

                    pB.PerformStep();
                }

                file_est_obj.WriteLine("Phase1 conditional simulation:");
                file_est_obj.WriteLine("number of iterations within steps: {0}", r_no_edge);
                file_est_obj.WriteLine("Mean statistics:");
                for (int a = 0; a < (int)num_included_parameters; a++)
                {
                    // Same averaging as the unconditional pass, applied to the conditional
                    // samples.
                    mean_phase1_stat_missing[a] /= iter_aux;
                    file_est_obj.Write("{0:0.00}\t", mean_phase1_stat_missing[a]);
                }

                file_est_obj.WriteLine();
                for (f1 = 0; f1 < iter_aux; f1++)
                    for (int i = 0; i < (int)num_included_parameters; i++)
                        phase1_stat_missing[f1, i] -= mean_phase1_stat_missing[i];
                for (f1 = 0; f1 < iter_aux; f1++)
                {
                    for (int i = 0; i < (int)num_included_parameters; i++)
                    {
                        for (int j1 = 0; j1 < (int)num_included_parameters; j1++)
                        {
                            // Accumulates into the shared varcov field with +=, so whatever varcov
                            // already holds is included. The same field is overwritten with the
                            // posterior covariance at the end of the method.
                            varcov[i, j1] += ((phase1_stat_missing[f1, i] * phase1_stat_missing[f1, j1])) / iter_aux;
                        }
                    }
                }

                // The conditional covariance is subtracted from the unconditional one, and this
                // difference is what gaussj receives.
                for (int i = 0; i < (int)num_included_parameters; i++)
                    for (int j1 = 0; j1 < (int)num_included_parameters; j1++)
                        D[i, j1] -= varcov[i, j1];

            }
            //end of missing data case

            if (!Utility.gaussj(D, (int)num_included_parameters))
            {
                // gaussj returning false stops the run before any sampling: the message is logged,
                // the log is closed, and false is returned. The posterior file is not written,
                // parameters are unchanged, and gm keeps whatever state phase 1 left it in.
                file_est_obj.WriteLine("D is not positive definite!");
                file_est_obj.Close();
                return false;
            }

            // Every entry is multiplied by scaling_const / √(1 + p) for p included parameters. For
            // example, p = 3 and scaling_const = 1 give a factor of 0.5.
            for (int i = 0; i < (int)num_included_parameters; i++)
                for (int j1 = 0; j1 < (int)num_included_parameters; j1++)
                    D[i, j1] *= (scaling_const) / Math.Sqrt(1 + (int)num_included_parameters);

            // Logs the starting point of the chain, which is the shared parameters array as the
            // caller left it.
            file_est_obj.WriteLine("End of phase1 parameters:\t");
            for(f1 = 0; f1 < (int)num_included_parameters; f1++)
                file_est_obj.Write("{0:0.00}\t", parameters[f1]);
            file_est_obj.WriteLine();

            // The heading names this matrix the inverse; the entries printed are D after gaussj
            // and the scaling step.
            file_est_obj.WriteLine("Inverse D matrix:\t");
            for (f1 = 0; f1 < (int)num_included_parameters; f1++)
            {
                for (int j1 = 0; j1 < (int)num_included_parameters; j1++)
                    file_est_obj.Write("{0:0.00000000}\t", D[f1, j1]);
                file_est_obj.WriteLine();
            }
            file_est_obj.WriteLine();

            // Row 0 serves as the running current state during burn-in and is overwritten there.
            // Rows 1..num_proposal then record one state per kept step, so the array needs
            // num_proposal + 1 rows.
            double[,] theta_curr = new double[(int)num_proposal + 1, (int)num_included_parameters]; //theta_curr stores initial and all accepted parameters in each step
            for (k = 0; k < (int)num_included_parameters; k++)
                theta_curr[0, k] = parameters[k];
            // burn In starts   
            for (k = 0; k < burn_in; k++)
            {
                // After this call, parameters holds the proposal. The statistics compared below
                // come from the propose calls made after the draw.
                Utility.randMultiNormal(parameters, D, (int)num_included_parameters);

                for (int z = 0; z < r_no_edge; z++)
                {
                    propose(gm);
                    pB.PerformStep();                                                    
                }
                // The log acceptance sum is r = Σ (current − proposed) · (simulated − observed),
                // and a step is accepted when r > ln U with U from rand_num.NextDouble(). ln U is
                // negative, so any r ≥ 0 is accepted. Example: current 0.5, proposed 0.7,
                // simulated 12, observed 10 gives r = −0.2 · 2 = −0.4, accepted when U < e^−0.4 ≈
                // 0.67.
                r_value = 0;
                for (int i = 0; i < (int)num_included_parameters; i++)
                    r_value += (theta_curr[0, i] - parameters[i]) * (statistics[i] - obs_copy[i]);
                // On acceptance only row 0 is overwritten, so burn-in keeps just its latest state.
                // On rejection the current state is copied back into parameters so the next draw
                // starts from it.
                if (r_value > Math.Log(rand_num.NextDouble()))
                {
                    for (int i = 0; i < (int)num_included_parameters; i++)
                        theta_curr[0, i] = parameters[i];                    
                }
                else
                    for (int i = 0; i < (int)num_included_parameters; i++)
                        parameters[i] = theta_curr[0, i];
                        
            //missing data
                if (missing == true)
                {
                    // Resets statistics to obs and gm to the snapshot, then copies statistics into
                    // obs_copy. Because of that order, obs_copy ends equal to obs, and the next
                    // step simulates from the observed graph again.
                    for (int i = 0; i < (int)num_included_parameters; i++)
                        statistics[i] = obs[i];
                    gm.copyFrom(gm_obs);

                    for (f1 = 0; f1 < (int)num_included_parameters; f1++)
                        obs_copy[f1] = statistics[f1];
                }
            //end of missing data
            }
            // Burn In Ends      
            int accepted_proposal = 0;
            // Each kept step writes exactly one row k: either the accepted proposal or a repeat of
            // row k−1. The posterior file therefore has one line per step, repeats included. Row 0
            // holds the last burn-in state when this loop starts.
            for (k = 1; k <= num_proposal; k++)
            {
                // The test is on num_proposal rather than k, so the label is refreshed on every
                // step when num_proposal is a multiple of 100 and never otherwise.
                if (num_proposal % 100 == 0)
                {
                    lb.Text = "Phase2 - proposing parameters (" + (k + 1) + ")";
                    mf.Update();
                }
                
                // The progress bar is rescaled and reset on each step, so it tracks the propose
                // calls within one step only.
                pB.Maximum = r_no_edge;
                pB.Value = 0;

                Utility.randMultiNormal(parameters, D, (int)num_included_parameters);

                for (int z = 0; z < r_no_edge; z++)
                {
                    propose(gm);
                    pB.PerformStep();                    
                }
                r_value = 0;
                for (int i = 0; i < (int)num_included_parameters; i++)
                    r_value += (theta_curr[k-1, i] - parameters[i]) * (statistics[i] - obs_copy[i]);

                if (r_value > Math.Log(rand_num.NextDouble()))
                {
                    for (int i = 0; i < (int)num_included_parameters; i++)
                        theta_curr[k, i] = parameters[i];
                    // accepted_proposal counts only accepted proposals, and it is the numerator of
                    // the logged acceptance rate.
                    accepted_proposal++;
                }
                else
                    for (int i = 0; i < (int)num_included_parameters; i++)
                    {
                        // A rejected step restores the previous state into parameters and also
                        // repeats it as row k.
                        parameters[i] = theta_curr[k - 1, i];
                        theta_curr[k, i] = parameters[i];
                    }
                //missing data
                if (missing == true)
                {
                    for (int i = 0; i < (int)num_included_parameters; i++)
                        statistics[i] = obs[i];
                    gm.copyFrom(gm_obs);
                    
                    for (f1 = 0; f1 < (int)num_included_parameters; f1++)
                        obs_copy[f1] = statistics[f1];
                }
                //end of missing data 

            }  //End of Theta current
            
            // The float cast avoids integer division; for example 250 accepts out of 1000 steps
            // logs 0.25. No line break follows here; the WriteLine further down ends this line.
            file_est_obj.Write("Acceptance rate: {0:0.00}", (float)accepted_proposal / num_proposal);
            
            // Opened with append off, so each run replaces the previous posterior file. The header
            // has Id followed by the parameter names, then one tab-separated row per kept step.
            file_posterior_obj = new StreamWriter(file_posterior, false);
            file_posterior_obj.Write("Id\t");
            for (int i = 0; i < (int)num_included_parameters; i++)
                file_posterior_obj.Write("{0}\t", name_parameters[i]);
            file_posterior_obj.WriteLine();
            for (k = 1; k <= num_proposal; k++)
            {
                file_posterior_obj.Write("{0}\t", k);
                for (int i = 0; i < (int)num_included_parameters; i++)
                    file_posterior_obj.Write("{0:0.00000000}\t", theta_curr[k, i]);
                file_posterior_obj.WriteLine();
            }
            file_posterior_obj.Close();

            // varcov is cleared here because the loop below accumulates into it with +=.
            for (int a3 = 0; a3 < (int)num_included_parameters; a3++)
            {
                for (int b3 = 0; b3 < (int)num_included_parameters; b3++)
                {
                    varcov[a3, b3] = 0;    
                }
            }
            for (int i = 0; i < (int)num_included_parameters; i++)
                mean_phase1_stat[i] = 0;
            // mean_phase1_stat is reused as a sum buffer over rows 1..num_proposal; row 0, the
            // last burn-in state, is left out.
            for (k = 1; k <= num_proposal; k++)
                for (int i = 0; i < (int)num_included_parameters; i++)
                    mean_phase1_stat[i] += theta_curr[k, i];
            for (int i = 0; i < (int)num_included_parameters; i++)
                parameters[i] = mean_phase1_stat[i]/num_proposal;    // here value of parameters = mean

            file_est_obj.WriteLine();
            // varcov becomes the divide-by-n covariance of the kept rows around the mean just
            // stored in parameters. A later call to the other overload with est_run_id > 0 copies
            // this matrix into D.
            for (k = 1; k <= num_proposal; k++)
            {
                for (int i = 0; i < (int)num_included_parameters; i++)
                    for (int j1 = 0; j1 < (int)num_included_parameters; j1++)
                        varcov[i, j1] += (((theta_curr[k, i] - parameters[i]) * (theta_curr[k, j1] - parameters[j1])) / num_proposal);
            }

            // Receives the still-open log, the whole chain including row 0, and maxLag; the log is
            // closed only after it returns.
            write2fileBayesian(file_est_obj, theta_curr, num_proposal, maxLag);

            file_est_obj.Close();

            return true;
        }


        /// <summary>
        /// Same sampling and output as the first overload, but est_run_id and phase1option decide
        /// where D comes from. est_run_id &gt; 0 takes the shared varcov. Otherwise option 0 gives
        /// the identity, option 3 reads file_covariance, and options 1 and 2 run the phase-1
        /// simulation, with the missing-data adjustment only under option 1. Only options 1 and 2
        /// pass through gaussj, so matrices from the other sources go to the scaling step
        /// unchanged.
        /// </summary>
        public bool estimateBayesian(MLgraph gm, double[] obs, string file_est, string file_posterior, int r,
            int burn_in, int num_proposal, double scaling_const, int maxLag, bool missing, int est_run_id, ToolStripProgressBar pB, ToolStripStatusLabel lb, int phase1option, string file_covariance)
        {
            // Snapshot of the input graph, restored into gm by the missing-data branches after
            // each step.
            MLgraph gm_obs = new MLgraph(gm.num_vA, gm.num_vB, gm.gA.isNonDirected, gm.gB.isNonDirected);
            gm_obs.copyFrom(gm);
            double[] obs_copy = new double[(int)num_included_parameters];
            double[,] D;                                         // D matrix
            StreamWriter file_est_obj;
            int r_no_edge;
            // Number of phase-1 samples when options 1 or 2 run the simulation, and the divisor
            // for their means and for D.
            int iter_aux = 1000;
            double[] mean_phase1_stat;                           // mean statistics
            double[,] phase1_stat;                       // phase1 stats minus means                            
            double[] mean_phase1_stat_missing;                   // mean statistics in missing data case
            double[,] phase1_stat_missing;               // phase1 stats minus means in missing data case                                   
            StreamWriter file_posterior_obj;

            int j, k, f1;
            double r_value;
            for (k = 0; k < (int)num_included_parameters; k++)
            {
                obs_copy[k] = obs[k];
            }

            D = new double[(int)num_included_parameters, (int)num_included_parameters];
            
            file_est_obj = new StreamWriter(file_est, true);
            file_est_obj.WriteLine("Bayesian estimation");

            file_est_obj.WriteLine("Observed graph statistics:");
            for (j = 0; j < (int)num_included_parameters; j++)
                file_est_obj.Write("{0:0.00}\t", obs[j]);
            file_est_obj.Write("\r\n");

            // Proposals per step, computed exactly as in the first overload; see the worked
            // example there.
            r_no_edge = r;
            if (mf.includeA() && mf.includeX() && mf.includeB())
                r_no_edge = r * (int)((double)(gm.num_vA + gm.num_vB) * (gm.num_vA + gm.num_vB) * ((double)((int)gm.gA.num_edges + (int)gm.gX.num_edges + (int)gm.gB.num_edges)
                    / ((gm.num_vA * (gm.num_vA - 1) / 2) + (gm.num_vB * (gm.num_vB - 1) / 2) + (gm.num_vA * gm.num_vB))) * (1 - (double)((int)gm.gA.num_edges
                    + (int)gm.gX.num_edges + (int)gm.gB.num_edges) / ((gm.num_vA * (gm.num_vA - 1) / 2) + (gm.num_vB * (gm.num_vB - 1) / 2) + (gm.num_vA * gm.num_vB))));
            else if ((mf.includeA() && mf.includeX()) || (mf.includeX() && mf.includeB()))
                r_no_edge = r * (int)((double)(gm.num_vA + gm.num_vB) * (gm.num_vA + gm.num_vB) * ((double)((int)gm.gA.num_edges + (int)gm.gX.num_edges + (int)gm.gB.num_edges)
                    / ((gm.num_vA * (gm.num_vA - 1) / 2) + (gm.num_vB * (gm.num_vB - 1) / 2) + (gm.num_vA * gm.num_vB))) * (1 - (double)((int)gm.gA.num_edges
                    + (int)gm.gX.num_edges + (int)gm.gB.num_edges) / ((gm.num_vA * (gm.num_vA - 1) / 2) + (gm.num_vB * (gm.num_vB - 1) / 2) + (gm.num_vA * gm.num_vB))));
            else if (mf.includeA())
            {
                r_no_edge = r * (int)((gm.num_vA * gm.num_vA) * gm.gA.density() * (1 - gm.gA.density()));
            }
            else if (mf.includeB())
            {
                r_no_edge = r * (int)((gm.num_vB * gm.num_vB) * gm.gB.density() * (1 - gm.gB.density()));
            }
            else if (mf.includeX())
            {
                r_no_edge = r * (int)((gm.num_vA * gm.num_vB) * gm.gX.density() * (1 - gm.gX.density()));
            }
            else
                r_no_edge = 100000;

            mean_phase1_stat = new double[(int)num_included_parameters];
            phase1_stat = new double[iter_aux, (int)num_included_parameters];
            mean_phase1_stat_missing = new double[(int)num_included_parameters];
            phase1_stat_missing = new double[iter_aux, (int)num_included_parameters];

            // A later run reuses the posterior covariance that the end of a previous run left in
            // varcov. It skips phase 1 and gaussj, and is only rescaled below.
            if (est_run_id > 0)
            {
                for (int a1 = 0; a1 < (int)num_included_parameters; a1++)
                {
                    for (int b1 = 0; b1 < (int)num_included_parameters; b1++)
                    {
                        D[a1, b1] = varcov[a1, b1];
                    }
                }
                
            }
            else
            {
                if (phase1option == 0)
                {
                    // Identity matrix: the diagonal is set to 1 and the off-diagonal entries stay
                    // zero from allocation.
                    for (int a3 = 0; a3 < (int)num_included_parameters; a3++)
                    {
                        D[a3, a3] = 1;
                    }

                }
                else
                {
                    if (phase1option == 3)
                    {
                        // Reads p lines, and each must hold at least p tab-separated numbers;
                        // extra fields are ignored. Double.Parse uses the current culture's number
                        // format.
                        StreamReader reader = new StreamReader(file_covariance);
                        for (int a2 = 0; a2 < (int)num_included_parameters; a2++)
                        {
                            string[] splitted = reader.ReadLine().Split('\t');
                            for (int b2 = 0; b2 < (int)num_included_parameters; b2++)
                            {
                                D[a2,b2]=Double.Parse(splitted[b2]);
                            }
                        }
                        reader.Close();
                    }
                    else
                    {
                        // Phase-1 simulation, the same as in the first overload: samples of the
                        // statistics with gm carried forward, then their divide-by-n covariance in
                        // D.
                        if (phase1option == 1 || phase1option == 2)
                        {
                            lb.Text = "Phase1 running";
                            mf.Update();

                            pB.Minimum = 0;
                            pB.Maximum = iter_aux;
                            pB.Step = 1;
                            for (f1 = 0; f1 < iter_aux; f1++)     //f1 iterator for phase 1 iteration
                            {
                                for (int z = 0; z < r_no_edge; z++)
                                    propose(gm);

                                for (int i = 0; i < (int)num_included_parameters; i++)
                                {
                                    mean_phase1_stat[i] += statistics[i];
                                    phase1_stat[f1, i] = statistics[i];
                                }

                                pB.PerformStep();
                            }

                            file_est_obj.WriteLine("Phase1 simulation:");
                            file_est_obj.WriteLine("number of iterations within steps: {0}", r_no_edge);
                            file_est_obj.WriteLine("Mean statistics:");
                            for (int a = 0; a < (int)num_included_parameters; a++)
                            {
                                mean_phase1_stat[a] /= iter_aux;
                                file_est_obj.Write("{0:0.00}\t", mean_phase1_stat[a]);
                            }

                            file_est_obj.WriteLine();
                            for (f1 = 0; f1 < iter_aux; f1++)
                                for (int i = 0; i < (int)num_included_parameters; i++)
                                    phase1_stat[f1, i] -= mean_phase1_stat[i];
                            for (f1 = 0; f1 < iter_aux; f1++)
                            {
                                for (int i = 0; i < (int)num_included_parameters; i++)
                                {
                                    for (int j1 = 0; j1 < (int)num_included_parameters; j1++)
                                    {
                                        D[i, j1] += ((phase1_stat[f1, i] * phase1_stat[f1, j1]) / iter_aux);
                                    }
                                }
                            }

                            //Starting missing data case
                            if (missing == true && phase1option == 1)
                            {
                                // Conditional pass, run only when missing is set together with
                                // option 1; option 2 goes straight from the unconditional
                                // covariance to gaussj.
                                gm.copyFrom(gm_obs);
                                for (int c1 = 0; c1 < (int)num_included_parameters; c1++)
                                    statistics[c1] = obs[c1];

                                for (f1 = 0; f1 < iter_aux; f1++)     //f1 iterator for phase 1 iteration
                                {
                                    for (int i = 0; i < (int)num_included_parameters; i++)
                                    {
                                        mean_phase1_stat_missing[i] += statistics[i];
                                        phase1_stat_missing[f1, i] = statistics[i];
                                    }

                                    pB.PerformStep();
                                }

                                file_est_obj.WriteLine("Phase1 conditional simulation:");
                                file_est_obj.WriteLine("number of iterations within steps: {0}", r_no_edge);
                                file_est_obj.WriteLine("Mean statistics:");
                                for (int a = 0; a < (int)num_included_parameters; a++)
                                {
                                    mean_phase1_stat_missing[a] /= iter_aux;
                                    file_est_obj.Write("{0:0.00}\t", mean_phase1_stat_missing[a]);
                                }

                                file_est_obj.WriteLine();
                                for (f1 = 0; f1 < iter_aux; f1++)
                                    for (int i = 0; i < (int)num_included_parameters; i++)
                                        phase1_stat_missing[f1, i] -= mean_phase1_stat_missing[i];
                                for (f1 = 0; f1 < iter_aux; f1++)
                                {
                                    for (int i = 0; i < (int)num_included_parameters; i++)
                                    {
                                        for (int j1 = 0; j1 < (int)num_included_parameters; j1++)
                                        {
                                            // Accumulates into the shared varcov with +=, so any
                                            // contents from an earlier run are included in what is
                                            // subtracted from D below.
                                            varcov[i, j1] += ((phase1_stat_missing[f1, i] * phase1_stat_missing[f1, j1])) / iter_aux;
                                        }
                                    }
                                }

                                for (int i = 0; i < (int)num_included_parameters; i++)
                                    for (int j1 = 0; j1 < (int)num_included_parameters; j1++)
                                        D[i, j1] -= varcov[i, j1];

                            }
                            //end of missing data case
                        }

                        // Only matrices built by the simulation are checked by gaussj; a false
                        // result logs the message, closes the log and returns false before
                        // sampling.
                        if (phase1option == 1 || phase1option == 2)
                        {
                            if (!Utility.gaussj(D, (int)num_included_parameters))
                            {
                                file_est_obj.WriteLine("D is not positive definite!");
                                file_est_obj.Close();
                                return false;
                            }
                        }
                    }
                }
                
            }
            
            // Scaling applies to every source of D, including a varcov reused from a previous run,
            // which is scaled again each time it is reused.
            for (int i = 0; i < (int)num_included_parameters; i++)
                for (int j1 = 0; j1 < (int)num_included_parameters; j1++)
                    D[i, j1] *= (scaling_const) / Math.Sqrt(1 + (int)num_included_parameters);

            file_est_obj.WriteLine("End of phase1 parameters:\t");
            for (f1 = 0; f1 < (int)num_included_parameters; f1++)
                file_est_obj.Write("{0:0.00}\t", parameters[f1]);
            file_est_obj.WriteLine();

            file_est_obj.WriteLine("Inverse D matrix:\t");
            for (f1 = 0; f1 < (int)num_included_parameters; f1++)
            {
                for (int j1 = 0; j1 < (int)num_included_parameters; j1++)
                    file_est_obj.Write("{0:0.00000000}\t", D[f1, j1]);
                file_est_obj.WriteLine();
            }
            file_est_obj.WriteLine();

            // Row 0 is the running state during burn-in; rows 1..num_proposal receive one state
            // per kept step.
            double[,] theta_curr = new double[(int)num_proposal + 1, (int)num_included_parameters]; //theta_curr stores initial and all accepted parameters in each step
            for (k = 0; k < (int)num_included_parameters; k++)
                theta_curr[0, k] = parameters[k];
            // burn In starts   
            for (k = 0; k < burn_in; k++)
            {
                // After this draw, parameters holds the proposal that the following simulation and
                // acceptance test evaluate.
                Utility.randMultiNormal(parameters, D, (int)num_included_parameters);

                for (int z = 0; z < r_no_edge; z++)
                {
                    propose(gm);
                    pB.PerformStep();
                }
                // Same log acceptance sum as the first overload: any non-negative sum is accepted,
                // and a negative one is accepted with probability e^sum.
                r_value = 0;
                for (int i = 0; i < (int)num_included_parameters; i++)
                    r_value += (theta_curr[0, i] - parameters[i]) * (statistics[i] - obs_copy[i]);
                if (r_value > Math.Log(rand_num.NextDouble()))
                {
                    for (int i = 0; i < (int)num_included_parameters; i++)
                        theta_curr[0, i] = parameters[i];
                }
                else
                    for (int i = 0; i < (int)num_included_parameters; i++)
                        parameters[i] = theta_curr[0, i];

                //missing data
                if (missing == true)
                {
                    // Restores the observed statistics and graph, then copies them into obs_copy,
                    // so every step compares against obs from the observed graph.
                    for (int i = 0; i < (int)num_included_parameters; i++)
                        statistics[i] = obs[i];
                    gm.copyFrom(gm_obs);

                    for (f1 = 0; f1 < (int)num_included_parameters; f1++)
                        obs_copy[f1] = statistics[f1];
                }
                //end of missing data
            }
            // Burn In Ends      
            int accepted_proposal = 0;
            // One row per kept step, holding the proposal if accepted or a copy of row k−1 if
            // rejected.
            for (k = 1; k <= num_proposal; k++)
            {
                if (num_proposal % 100 == 0)
                {
                    lb.Text = "Phase2 - proposing parameters (" + (k + 1) + ")";
                    mf.Update();
                }

                // The progress bar restarts for each step's propose calls.
                pB.Maximum = r_no_edge;
                pB.Value = 0;

                Utility.randMultiNormal(parameters, D, (int)num_included_parameters);

                for (int z = 0; z < r_no_edge; z++)
                {
                    propose(gm);
                    pB.PerformStep();
                }
                r_value = 0;
                for (int i = 0; i < (int)num_included_parameters; i++)
                    r_value += (theta_curr[k - 1, i] - parameters[i]) * (statistics[i] - obs_copy[i]);

                // On acceptance row k takes the proposal and the acceptance counter rises; on
                // rejection both parameters and row k fall back to row k−1.
                if (r_value > Math.Log(rand_num.NextDouble()))
                {
                    for (int i = 0; i < (int)num_included_parameters; i++)
                        theta_curr[k, i] = parameters[i];
                    accepted_proposal++;
                }
                else
                    for (int i = 0; i < (int)num_included_parameters; i++)
                    {
                        parameters[i] = theta_curr[k - 1, i];
                        theta_curr[k, i] = parameters[i];
                    }
                //missing data
                if (missing == true)
                {
                    for (int i = 0; i < (int)num_included_parameters; i++)
                        statistics[i] = obs[i];
                    gm.copyFrom(gm_obs);

                    for (f1 = 0; f1 < (int)num_included_parameters; f1++)
                        obs_copy[f1] = statistics[f1];
                }
                //end of missing data 

            }  //End of Theta current

            // Acceptance rate as a fraction of num_proposal, written without a line break; the
            // WriteLine below ends the line.
            file_est_obj.Write("Acceptance rate: {0:0.00}", (float)accepted_proposal / num_proposal);

            // The posterior file is overwritten with a header row and one line per kept state with
            // eight decimals.
            file_posterior_obj = new StreamWriter(file_posterior, false);
            file_posterior_obj.Write("Id\t");
            for (int i = 0; i < (int)num_included_parameters; i++)
                file_posterior_obj.Write("{0}\t", name_parameters[i]);
            file_posterior_obj.WriteLine();
            for (k = 1; k <= num_proposal; k++)
            {
                file_posterior_obj.Write("{0}\t", k);
                for (int i = 0; i < (int)num_included_parameters; i++)
                    file_posterior_obj.Write("{0:0.00000000}\t", theta_curr[k, i]);
                file_posterior_obj.WriteLine();
            }
            file_posterior_obj.Close();

            // varcov is cleared before being refilled with the chain covariance, which a later
            // call with est_run_id > 0 uses as D.
            for (int a3 = 0; a3 < (int)num_included_parameters; a3++)
            {
                for (int b3 = 0; b3 < (int)num_included_parameters; b3++)
                {
                    varcov[a3, b3] = 0;
                }
            }
            for (int i = 0; i < (int)num_included_parameters; i++)
                mean_phase1_stat[i] = 0;
            // Sums rows 1..num_proposal only, so the stored mean leaves out the last burn-in
            // state.
            for (k = 1; k <= num_proposal; k++)
                for (int i = 0; i < (int)num_included_parameters; i++)
                    mean_phase1_stat[i] += theta_curr[k, i];
            for (int i = 0; i < (int)num_included_parameters; i++)
                parameters[i] = mean_phase1_stat[i] / num_proposal;    // here value of parameters = mean

            file_est_obj.WriteLine();
            // Divide-by-n covariance of the kept rows around the posterior mean now held in
            // parameters.
            for (k = 1; k <= num_proposal; k++)
            {
                for (int i = 0; i < (int)num_included_parameters; i++)
                    for (int j1 = 0; j1 < (int)num_included_parameters; j1++)
                        varcov[i, j1] += (((theta_curr[k, i] - parameters[i]) * (theta_curr[k, j1] - parameters[j1])) / num_proposal);
            }

            // The summary is written into the same appended log before it is closed.
            write2fileBayesian(file_est_obj, theta_curr, num_proposal, maxLag);

            file_est_obj.Close();

            // True means sampling finished and both files were written.
            return true;
        }

    }
}
