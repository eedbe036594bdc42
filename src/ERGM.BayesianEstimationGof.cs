/*
 * Runs Bayesian estimation of the model parameters with an exchange-style Metropolis sampler, and
 * collects goodness-of-fit graph samples along the way. It first scales the number of graph-update
 * steps per draw. It then builds a proposal covariance D from the previous run, the identity, a
 * file, or a phase-1 simulation. After that it burns in and keeps a parameter chain in theta. Each
 * step draws a candidate into the shared parameters array, moves the graph with propose, and
 * accepts by comparing the simulated statistics with h. The method relies on class state it shares
 * with propose: parameters, statistics, varcov and the session fields of mf.
 */
namespace MPNetv1._04
{
    using System;
    using System.Windows.Forms;
    using System.IO;

    public partial class ERGM
    {
        /// <summary>
        /// One generator shared by all instances, used for the uniform draw in every accept test.
        /// </summary>
        private static Random rand_num = new Random();

        public bool estimateBayesianGOF(MLgraph gm, double[] obs, string file_est, string file_posterior, int r, int burn_in, int num_proposal, double scaling_const, int maxLag, bool missing, int est_run_id, ToolStripProgressBar pB, ToolStripStatusLabel lb, int phase1option, string file_covariance, int num_gof_sample)
        {
            MLgraph gm_sample;
            // Snapshot of the observed graph, taken before any propose call changes gm;
            // conditional runs restart gm from it each time.
            MLgraph gm_cond2 = new MLgraph(gm.num_vA, gm.num_vB, gm.gA.isNonDirected, gm.gB.isNonDirected);
            gm_cond2.copyFrom(gm);
            int i, l;
            // The statistics that a candidate's simulated statistics are compared against: the
            // observed values at first, or with missing data the result of the latest conditional
            // simulation.
            double[] h = new double[num_included_parameters];
            double[,] D = new double[num_included_parameters, num_included_parameters];
            double[] means = new double[num_included_parameters];
            // The phase-1 buffers have 1000 rows to match n_it; raising n_it without resizing them
            // overflows these arrays.
            double[,] multNormSamples = new double[1000, num_included_parameters];
            double[] means_cond = new double[num_included_parameters];
            double[,] multNormSamples_cond = new double[1000, num_included_parameters];

            double[,] theta;
            int j, k;
            int acceptanceCount;
            int result_sample_every;
            double logProb_new;
            string file_sample = mf.sessionFolder + "\\" + mf.sessionName + "_unconditional_samples.txt";
            string file_sample_cond = mf.sessionFolder + "\\" + mf.sessionName + "_conditional_samples.txt";
            StreamWriter file_sample_writer;
            // result_sample_every below is num_proposal / num_gof_sample, so asking for more
            // samples than proposals is refused with false before any file is opened.
            if (num_gof_sample > num_proposal)
                return false;
            else
            {
                // gm_sample keeps the graph of the last accepted draw, so a rejected sample
                // iteration still has a graph to write.
                gm_sample = new MLgraph(gm.num_vA, gm.num_vB, gm.gA.isNonDirected, gm.gB.isNonDirected);
                gm_sample.copyFrom(gm);
                // Example: 1000 proposals and 300 samples give every 3rd iteration, so iterations
                // 3, 6, … 999 write 333 graphs.
                result_sample_every = num_proposal / num_gof_sample;
                for (i = 0; i < num_included_parameters; i++)
                    h[i] = obs[i];

                // Opened for appending, so repeated runs add to the same estimate file.
                StreamWriter results = new StreamWriter(file_est, true);
                results.WriteLine("Bayesian estimation");

                results.WriteLine("Observed graph statistics:");
                for (i = 0; i < num_included_parameters; i++)
                    results.Write("{0:0.00}\t", obs[i]);
                results.Write("\r\n");
                // Each branch multiplies r by squared node count times p(1-p) for the included
                // ties. With two or three layers, p is all edges over all possible pairs. Example:
                // 10+10 nodes and 38 edges over 45+45+100=190 pairs give 400*0.2*0.8=64, so r
                // becomes 64r. The int cast truncates, so a factor below 1 makes r zero.
                if (mf.includeA() && mf.includeX() && mf.includeB())
                    r = r * (int)((double)(gm.num_vA + gm.num_vB) * (gm.num_vA + gm.num_vB) * (gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges)
                     / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB)
                    * (1 - (double)(gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges)
                    / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB)));
                else if (mf.includeA() && mf.includeX())
                    r = r * (int)((double)(gm.num_vA + gm.num_vB) * (gm.num_vA + gm.num_vB) * (gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges)
                     / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB)
                    * (1 - (double)(gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges)
                    / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB)));
                else if (mf.includeX() && mf.includeB())
                    r = r * (int)((double)(gm.num_vA + gm.num_vB) * (gm.num_vA + gm.num_vB) * (gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges)
                     / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB)
                    * (1 - (double)(gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges)
                    / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB)));
                else if (mf.includeA())
                    r = r * (int)(gm.num_vA * gm.num_vA * gm.gA.density() * (1 - gm.gA.density()));
                else if (mf.includeB())
                    r = r * (int)(gm.num_vB * gm.num_vB * gm.gB.density() * (1 - gm.gB.density()));
                else if (mf.includeX())
                    r = r * (int)(gm.num_vA * gm.num_vB * gm.gX.density() * (1 - gm.gX.density()));
                else
                    r = 100000;
                // Number of phase-1 draws; it also sets the progress bar maximum in that branch.
                int n_it = 1000;
                
                // A later run takes D from varcov, which the previous run leaves holding the
                // posterior covariance computed at the end of this method; it is not inverted.
                if (est_run_id > 0)
                {
                    for (i = 0; i < num_included_parameters; i++)
                    {
                        for(j=0; j< num_included_parameters; j++)
                            D[i, j] = varcov[i, j];
                    }
                }
                else
                {
                    // Option 0 uses the identity, and option 3 reads a tab-separated p-by-p matrix
                    // with one row per line; neither is inverted.
                    if (phase1option == 0)
                    {
                        for (i = 0; i < num_included_parameters; i++)
                            D[i, i] = 1;
                    }
                    else if (phase1option == 3)
                    {
                        StreamReader cov_reader = new StreamReader(file_covariance);
                        for (i = 0; i < num_included_parameters; i++)
                        {
                            string[] data = cov_reader.ReadLine().Split('\t');
                            for (j = 0; j < num_included_parameters; j++)
                            {
                                D[i, j] = Double.Parse(data[j]);
                            }
                        }
                        cov_reader.Close();
                    }
                    else if (phase1option == 1 || phase1option == 2)
                    //Phase 1 unconditional simulation
                    {
                        // Options 1 and 2 estimate D from the spread of simulated statistics.
                        lb.Text = "Phase1 running";
                        mf.Update();
                        pB.Minimum = 0;
                        pB.Maximum = n_it;
                        pB.Step = 1;
                        // Each of the n_it draws runs r proposals from the current graph and
                        // records the running statistics; the graph is not reset between draws.
                        for (l = 0; l < n_it; l++)
                        {
                            for (j = 0; j < r; j++)
                            {
                                propose(gm);
                            }
                            for (j = 0; j < num_included_parameters; j++)
                            {
                                means[j] += statistics[j];
                                multNormSamples[l, j] = statistics[j];
                            }
                            pB.PerformStep();
                        }
                        //Step 5
                        results.WriteLine("Phase1 simulation:");
                        results.WriteLine("number of iterations within steps: {0}", r);
                        results.WriteLine("Mean statistics:");
                        for (j = 0; j < num_included_parameters; j++)
                        {
                            // Sums become means, and the samples are then centred so that D
                            // accumulates their covariance, divided by n_it.
                            means[j] = means[j] / n_it;
                            results.Write("{0:0.00}\t", means[j]);
                        }
                        results.WriteLine();
                        for (l = 0; l < n_it; l++)
                        {
                            for (j = 0; j < num_included_parameters; j++)
                                multNormSamples[l, j] -= means[j];
                        }
                        for (l = 0; l < n_it; l++)
                        {
                            for (j = 0; j < num_included_parameters; j++)
                            {
                                for (k = 0; k < num_included_parameters; k++)
                                    D[j, k] += multNormSamples[l, j] * multNormSamples[l, k] / n_it;
                            }
                        }

                        // With missing data and option 1, a conditional covariance is also
                        // estimated, and D becomes the unconditional covariance minus the
                        // conditional one.
                        if (missing == true && phase1option == 1)
                        {
                            //Phase 1 conditional simulation
                            gm.copyFrom(gm_cond2);
                            // The restart from the observed graph needs statistics reset to obs so
                            // that they match it.
                            for (j = 0; j < num_included_parameters; j++)
                                statistics[j] = obs[j];
                            for (l = 0; l < n_it; l++)
                            {
                                for (j = 0; j < r; j++)
                                {
                                    propose(gm, missing);
                                }
                                for (j = 0; j < num_included_parameters; j++)
                                {
                                    means_cond[j] += statistics[j];
                                    multNormSamples_cond[l, j] = statistics[j];
                                }
                                pB.PerformStep();
                            }
                            //Step 5
                            results.WriteLine("Phase1 conditional simulation:");
                            results.WriteLine("number of iterations within steps: {0}", r);
                            results.WriteLine("Mean statistics:");
                            for (j = 0; j < num_included_parameters; j++)
                            {
                                means_cond[j] = means_cond[j] / n_it;
                                results.Write("{0:0.00}\t", means_cond[j]);
                            }
                            results.WriteLine();
                            for (l = 0; l < n_it; l++)
                            {
                                for (j = 0; j < num_included_parameters; j++)
                                    multNormSamples_cond[l, j] -= means_cond[j];
                            }
                            for (l = 0; l < n_it; l++)
                            {
                                for (j = 0; j < num_included_parameters; j++)
                                {
                                    // The conditional covariance is accumulated in varcov and then
                                    // subtracted from D.
                                    for (k = 0; k < num_included_parameters; k++)
                                        varcov[j, k] += multNormSamples_cond[l, j] * multNormSamples_cond[l, k] / n_it;
                                }
                            }
                            for (j = 0; j < num_included_parameters; j++)
                            {
                                for (k = 0; k < num_included_parameters; k++)
                                    D[j, k] -= varcov[j, k];
                            }

                        }


                        //Step 6 
                        if (!(Utility.gaussj(D, num_included_parameters)))
                        {
                            // Only the phase-1 branch passes D to Utility.gaussj; if that reports
                            // failure, the run stops with false after closing the results file.
                            results.WriteLine("D is not positive definite!");
                            results.Close();
                            return false;
                        }
                    }
                }


                for (i = 0; i < num_included_parameters; i++)
                {
                    // Scales by scaling_const / sqrt(p + 1); for example, p = 3 and scaling_const
                    // 1 halve every entry.
                    for (j = 0; j < num_included_parameters; j++)
                        D[i, j] *= scaling_const / Math.Sqrt(1 + num_included_parameters);
                }
                results.WriteLine("End of phase1 parameters:\t");
                for (i = 0; i < num_included_parameters; i++)
                    results.Write("{0:0.00}\t", parameters[i]);
                results.WriteLine();
                results.WriteLine("Inverse D matrix:\t");
                for (i = 0; i < num_included_parameters; i++)
                {
                    for (j = 0; j < num_included_parameters; j++)
                        results.Write("{0:0.00000000}\t", D[i, j]);
                    results.WriteLine();
                }
                results.WriteLine();
                // Row 0 holds the current state and is overwritten during burn-in; rows 1 to
                // num_proposal are the kept chain.
                theta = new double[num_proposal + 1, num_included_parameters];
                for (i = 0; i < num_included_parameters; i++)
                    theta[0, i] = parameters[i];

                // Step 7: Burn-in
                for (i = 0; i < burn_in; i++)
                {

                    // Draws a candidate using D. The code then reads the candidate from
                    // parameters, which is why a rejection copies the old values back in.
                    Utility.randMultiNormal(parameters, D, num_included_parameters);
                    // propose runs at the candidate values, moving gm and the shared statistics;
                    // the graph carries over from one iteration to the next.
                    for (j = 0; j < r; j++)
                    {
                        propose(gm);
                        pB.PerformStep();
                    }

                    logProb_new = 0;

                    for (j = 0; j < num_included_parameters; j++)
                    {
                        // Log acceptance ratio with a flat prior: (current − candidate)·(simulated
                        // − h). Example: one parameter, current 0, candidate 0.5, simulated 12
                        // against h 10 gives -1, which is accepted when the uniform draw is below
                        // e^-1.
                        logProb_new = logProb_new + (theta[0, j] - parameters[j]) * (statistics[j] - h[j]);
                    }
                    if (logProb_new > Math.Log(rand_num.NextDouble()))
                    {
                        for (j = 0; j < num_included_parameters; ++j)
                            theta[0, j] = parameters[j];
                    }
                    else
                    {
                        for (j = 0; j < num_included_parameters; j++)
                        {
                            parameters[j] = theta[0, j];
                        }
                    }
                    // With missing data, h is refreshed by a conditional simulation from the
                    // observed graph at the values just kept, so the next comparison uses imputed
                    // statistics.
                    if (missing == true)
                    {
                        for (j = 0; j < num_included_parameters; j++)
                            statistics[j] = obs[j];
                        gm.copyFrom(gm_cond2);
                        for (j = 0; j < r; j++)
                        {
                            propose(gm, missing);
                        }
                        for (j = 0; j < num_included_parameters; j++)
                        {
                            h[j] = statistics[j];
                        }
                    }
                }

                // Step 9: 
                acceptanceCount = 0;
                // Same step as burn-in, but each outcome is stored in theta[i] and acceptances are
                // counted.
                for (i = 1; i <= num_proposal; i++)
                {

                    Utility.randMultiNormal(parameters, D, num_included_parameters);
                    for (j = 0; j < r; j++)
                    {
                        propose(gm);
                        pB.PerformStep();
                    }
                    logProb_new = 0;
                    for (j = 0; j < num_included_parameters; j++)
                    {
                        logProb_new = logProb_new + (theta[i - 1, j] - parameters[j]) * (statistics[j] - h[j]);
                    }
                    if (logProb_new > Math.Log(rand_num.NextDouble()))
                    {
                        for (j = 0; j < num_included_parameters; j++)
                        {
                            theta[i, j] = parameters[j];
                        }
                        acceptanceCount++;
                        // On an accepted sample iteration, the new graph's A layer is written and
                        // the whole graph is remembered in gm_sample.
                        if (i % result_sample_every == 0)
                        {
                            gm.gA.write2file(file_sample, i, true);
                            gm_sample.copyFrom(gm);
                        }
                    }
                    else
                    {
                        for (j = 0; j < num_included_parameters; j++)
                        {
                            parameters[j] = theta[i - 1, j];
                            theta[i, j] = parameters[j];
                        }
                        if (i % result_sample_every == 0)
                        {
                            // A rejected sample iteration writes the remembered graph instead, so
                            // every sample iteration writes exactly one A-layer graph.
                            gm_sample.gA.write2file(file_sample, i, true);
                        }
                    }
                    if (missing == true)
                    {
                        for (j = 0; j < num_included_parameters; j++)
                            statistics[j] = obs[j];
                        gm.copyFrom(gm_cond2);
                        for (j = 0; j < r; j++)
                        {
                            propose(gm, missing);
                        }
                        for (j = 0; j < num_included_parameters; j++)
                        {
                            h[j] = statistics[j];
                        }

                        if (i % result_sample_every == 0)
                        {
                            // The conditional graph just simulated for h is written to its own
                            // file on the same iterations.
                            gm.gA.write2file(file_sample_cond, i, true);
                        }
                    }
                }

                // Step 12: Compute acceptance rate.
                results.Write("Acceptance rate: {0:0.00}", (float)acceptanceCount / num_proposal);
                // Overwrites the posterior file with a header of Id and the parameter names, then
                // one row per kept draw; theta[0] is left out.
                file_sample_writer = new StreamWriter(file_posterior, false);
                file_sample_writer.Write("Id\t");
                for (j = 0; j < num_included_parameters; j++)
                {
                    file_sample_writer.Write("{0}\t", name_parameters[j]);
                }
                file_sample_writer.WriteLine();
                for (i = 1; i <= num_proposal; i++)
                {
                    file_sample_writer.Write("{0}\t", i);
                    for (j = 0; j < num_included_parameters; j++)
                    {
                        file_sample_writer.Write("{0:0.00000000}\t", theta[i, j]);
                    }
                    file_sample_writer.WriteLine();
                }
                file_sample_writer.Close();
                // Step 13
                for (i = 0; i < num_included_parameters; i++)
                {
                    // varcov is cleared here because it is reused below to accumulate the
                    // posterior covariance.
                    for (j = 0; j < num_included_parameters; j++)
                        varcov[i, j] = 0;
                }
                for (i = 0; i < num_included_parameters; i++)
                    means[i] = 0;
                // The posterior mean over rows 1 to num_proposal replaces parameters.
                for (i = 1; i <= num_proposal; i++)
                    for (j = 0; j < num_included_parameters; j++)
                        means[j] = means[j] + theta[i, j];
                for (j = 0; j < num_included_parameters; j++)
                {
                    parameters[j] = means[j] / num_proposal;
                }

                results.WriteLine();
                // The posterior covariance, divided by num_proposal, goes into varcov, where a
                // later run with est_run_id > 0 picks it up as D.
                for (i = 1; i <= num_proposal; i++)
                    for (j = 0; j < num_included_parameters; j++)
                        for (k = 0; k < num_included_parameters; k++)
                            varcov[j, k] += (theta[i, j] - parameters[j]) * (theta[i, k] - parameters[k]) / num_proposal;

                // write2fileBayesian gets the still-open results writer, the whole chain and
                // maxLag; results is closed only afterwards.
                write2fileBayesian(results, theta, num_proposal, maxLag);
                results.Close();
                return true;
            }

        }

    }
}
