/*
 * Estimates the ALAAM model parameters by Bayesian MCMC and writes a log, a table of posterior
 * draws and periodic graph samples for goodness-of-fit checks. A proposal covariance D comes from
 * one of four places: the previous run's varcov, an identity matrix, a tab-separated file, or a
 * phase-1 simulation whose sample covariance is passed to Utility.gaussj. D is then scaled by
 * scaling_const / sqrt(1 + p). Each chain step draws new parameters with Utility.randMultiNormal,
 * runs nD propose calls on gm, and accepts or rolls back by comparing a linear log ratio with the
 * log of a uniform draw. The shared fields parameters, statistics and varcov are read and
 * overwritten in place; at the end parameters holds the posterior mean and varcov the posterior
 * covariance, ready for a run with est_run_id > 0.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace MPNetv1._04
{
    partial class ALAAM
    {
        /// <summary>
        /// One generator shared by every ALAAM instance; here it supplies only the uniform draws
        /// used in the accept/reject tests.
        /// </summary>
        private static Random rand_num = new Random();

        /// <summary>
        /// Returns false when num_gof_sample exceeds num_proposal or when gaussj rejects the
        /// phase-1 D; otherwise returns true after writing file_est (appended), file_posterior
        /// (overwritten) and the two graph sample files.
        /// </summary>
        public bool estimateBayesianGOF(MLgraph gm, double[] obs, string file_est, string file_posterior,
              int r, int burn_in, int num_proposal, double scaling_const, int maxLag, bool missing, int est_run_id,
              ToolStripProgressBar pB, ToolStripStatusLabel lb, int phase1option, string file_covariance, int num_gof_sample)
        {
            MLgraph ga;
            MLgraph gm_temp = new MLgraph(gm.num_vA, gm.num_vB, gm.gA.isNonDirected, gm.gB.isNonDirected);
            gm_temp.copyFrom(gm); // this is necessary because gm will be changed if missig == true
            int gof_interval = 0;
            // Both sample files sit in the session folder, named after the session, and are
            // written through write2file with the step number l.
            string file_sampled_graph_unconditional = mf.sessionFolder + "\\" + mf.sessionName + "_unconditional_samples.txt";
            string file_sampled_graph_conditional = mf.sessionFolder + "\\" + mf.sessionName + "_conditional_samples.txt";
           // This check runs before any file is opened, so a rejected call leaves no trace in the
           // logs.
           if(num_gof_sample > num_proposal) return false;

            ga = new MLgraph(gm.num_vA, gm.num_vB, gm.gA.isNonDirected, gm.gB.isNonDirected);
            // ga holds the graph written for rejected steps on a recording step; it starts as the
            // observed graph and changes only on accepted recording steps.
            ga.copyFrom(gm); //save the observed graph
            // Integer division, e.g. num_proposal 1000 and num_gof_sample 100 gives 10, so graphs
            // are written at l = 10, 20, ..., 1000; with 3 samples it gives 333, recording at 333,
            // 666 and 999.
            gof_interval = num_proposal / num_gof_sample;

            // v_obs is the observed statistics vector in the acceptance ratio; with missing data
            // it is refreshed from statistics after each reset.
            double[] v_obs = new double[num_included_parameters];

            double[,] D;
            double[,] tmp;

            int i, j, nD, nDmax, s, k;
            double criteria;
            StreamWriter f1;

            double[] meanProposals = new double[num_included_parameters];
            double[] meanProposals_c = new double[num_included_parameters]; //condition version
            double[,] derivations_c; //condition version


            for (i = 0; i < num_included_parameters; i++)
            {
                v_obs[i] = obs[i];
            }

            D = new double[num_included_parameters, num_included_parameters];


            // Opened in append mode, so repeated runs keep adding to the same estimation log.
            f1 = new StreamWriter(file_est, true);
            f1.WriteLine("Bayesian estimation");
            f1.WriteLine("Observed graph statistics:");
            for (int q = 0; q < num_included_parameters; q++)
            {
                f1.Write("{0:0.00}\t", obs[q]);
            }
            f1.Write("\r\n");

            /////////////// compute the covariance matrix D
            //first, we can use preliminary simulation: 
            //sample values and compute mean statistics
            //then sample a number of states {x_1,...x_n} around the mean statistics
            //the covariance matrix D is the X^TX where X is an n * p matrix created by 
            //n samples around p parameters

            //compute nD, the number of iterations to call the propose function

            nD = r;
            // nD, the propose calls per sample, is r times roughly n² · d · (1 − d), where n
            // counts all nodes and d is the pooled density over all possible pairs. The two first
            // branches use the same formula. The cast truncates, and a graph with no ties or all
            // ties gives a factor of 0, which makes nD 0.
            if (mf.includeA() && mf.includeX() && mf.includeB())
                nD *= (int)((double)(gm.num_vA + gm.num_vB) * (gm.num_vA + gm.num_vB)
                    * (gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges)
                    / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB)
                    * (1 - (double)(gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB)));

            else if ((mf.includeA() && mf.includeX()) || (mf.includeX() && mf.includeB()))
                nD *= (int)((double)(gm.num_vA + gm.num_vB) * (gm.num_vA + gm.num_vB)
                    * (gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges)
                    / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB)
                    * (1 - (double)(gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB)));
            else if (mf.includeA())
            {
                // Example: 20 nodes in A with density 0.1 give (int)(400 · 0.1 · 0.9) = 36, so nD
                // = 36r.
                nD *= (int)(gm.num_vA * gm.num_vA * gm.gA.density() * (1.0 - gm.gA.density()));
            }
            else if (mf.includeB())
            {
                nD *= (int)(gm.num_vB * gm.num_vB * gm.gB.density() * (1.0 - gm.gB.density()));
            }
            else if (mf.includeX())
            {
                nD *= (int)(gm.num_vA * gm.num_vB * gm.gX.density() * (1.0 - gm.gX.density()));
            }
            else
                nD = 100000; //empty networks

             // Fixed count of phase-1 samples; it sizes tmp and derivations_c and sets the
             // progress bar range.
             nDmax = 1000; //number of samples
            for (i = 0; i < num_included_parameters; i++)
            {
                meanProposals[i] = 0.0;
                meanProposals_c[i] = 0.0;
            }

            tmp = new double[nDmax, num_included_parameters];
            derivations_c = new double[nDmax, num_included_parameters];

            // varcov here is the posterior covariance left by the end of a previous call. It is
            // used as D without calling gaussj, whatever phase1option is.
            if (est_run_id > 0) // use the 2nd phase D or user-supplied D
            {
                for (j = 0; j < num_included_parameters; j++)
                {
                    for (k = 0; k < num_included_parameters; k++)
                        D[j, k] = varcov[j, k];   //new calculated from the previous run
                }
            }
            else
            {
                // Option 0 uses the identity matrix; D was just allocated, so the off-diagonal
                // entries are already zero.
                if (phase1option == 0)
                {
                    for (j = 0; j < num_included_parameters; j++)
                        D[j, j] = 1.0;  // ignore initial simulation

                }
                else if (phase1option == 3)  //reading from a file
                {
                    // Expects at least num_included_parameters lines, each with at least that many
                    // tab-separated numbers. Fewer lines or fields, or text Double.Parse cannot
                    // read in the current culture, throws.
                    StreamReader sr = new StreamReader(file_covariance);
                    for (i = 0; i < num_included_parameters; i++)
                    {
                        var temp = sr.ReadLine().Split('\t');

                        for (j = 0; j < num_included_parameters; j++)
                        {
                            D[i, j] = Double.Parse(temp[j]);
                        }
                    }
                    sr.Close();
                }
                else if (phase1option == 1 || phase1option == 2) //initial sampling
                {
                    lb.Text = "Phase1 running";
                    mf.Update();
                    pB.Minimum = 0;
                    pB.Maximum = nDmax;
                    pB.Step = 1;


                    // gm is not reset between samples, so the nDmax rows are successive states of
                    // one chain. Each row is taken after another nD propose calls.
                    for (s = 0; s < nDmax; s++)
                    {

                        for (i = 0; i < nD; i++)
                        {
                            propose(gm);
                        }

                        for (j = 0; j < num_included_parameters; j++)
                        {
                            // Reads statistics as the preceding propose calls left them.
                            meanProposals[j] = meanProposals[j] + statistics[j];
                            tmp[s, j] = statistics[j];
                        }
                        pB.PerformStep();

                    }

                    f1.WriteLine("Phase1 simulation:");
                    f1.WriteLine("number of iterations within steps: {0}", nD);
                    f1.WriteLine("Mean statistics:");
                    for (j = 0; j < num_included_parameters; j++)
                    {
                        // Dividing by nDmax turns the running sums into the mean simulated
                        // statistics, which are then logged.
                        meanProposals[j] = meanProposals[j] / nDmax;
                        f1.Write("{0:0.00}\t", meanProposals[j]);
                    }
                    f1.WriteLine();
                    for (s = 0; s < nDmax; s++)
                    {
                        for (j = 0; j < num_included_parameters; j++)
                        {
                            // Centres each row on the mean so the next loop can build the
                            // covariance.
                            tmp[s, j] -= meanProposals[j];
                        }
                    }

                    //compute the sample covariance
                    for (s = 0; s < nDmax; s++)
                    {
                        for (i = 0; i < num_included_parameters; i++)
                        {
                            for (j = 0; j < num_included_parameters; j++)
                            {
                                // Divides by nDmax rather than nDmax − 1, and relies on D starting
                                // at zero from its allocation.
                                D[i, j] += tmp[s, i] * tmp[s, j] / nDmax;
                            }
                        }
                    }



                    //only phase1, conditional simulation (condition on the network B)
                    if (missing && phase1option == 1)
                    {
                        // The conditional branch starts from the complete observed graph kept in
                        // gm_temp, with statistics set back to obs. Its centred rows are added
                        // into varcov, which is not cleared first, and varcov is then subtracted
                        // from D.
                        gm.copyFrom(gm_temp); //reset back to original (complete) observed graph

                        for (j = 0; j < num_included_parameters; j++)
                            statistics[j] = obs[j]; //reset statistics back to the observed ones


                        for (s = 0; s < nDmax; s++)
                        {
                            for (j = 0; j < num_included_parameters; j++)
                            {
                                meanProposals_c[j] = meanProposals_c[j] + statistics[j];
                                derivations_c[s, j] = statistics[j];
                            }

                            pB.PerformStep();
                        }

                        f1.WriteLine("Phase1 conditional simulation:");
                        f1.WriteLine("number of iterations within steps: {0}", nD);
                        f1.WriteLine("Mean statistics:");
                        for (j = 0; j < num_included_parameters; j++)
                        {
                            meanProposals_c[j] = meanProposals_c[j] / nDmax;
                            f1.Write("{0:0.00}\t", meanProposals_c[j]);
                        }
                        f1.WriteLine();
                        for (s = 0; s < nDmax; s++)
                        {
                            for (j = 0; j < num_included_parameters; j++)
                            {
                                derivations_c[s, j] -= meanProposals_c[j];
                            }
                        }

                        //compute the sample covariance
                        for (s = 0; s < nDmax; s++)
                        {
                            for (i = 0; i < num_included_parameters; i++)
                            {
                                for (j = 0; j < num_included_parameters; j++)
                                {
                                    varcov[i, j] += derivations_c[s, i] * derivations_c[s, j] / nDmax;
                                }
                            }
                        }

                        // the covaricance now become D - D_c

                        for (i = 0; i < num_included_parameters; i++)
                            for (j = 0; j < num_included_parameters; j++)
                                D[i, j] -= varcov[i, j];

                    }
                   
                }

                if (phase1option == 1 || phase1option == 2)
                {
                    // D is passed to gaussj only for options 1 and 2. When it returns false, the
                    // log is closed and the method returns before any sampling. The matrix logged
                    // below carries the heading "Inverse D matrix".
                    if (!Utility.gaussj(D, num_included_parameters))
                    {
                        f1.WriteLine("D is not positive definite!");
                        f1.Close();
                        return false;
                    }

                }
               
            }

             // Example: scaling_const 1 with 3 parameters gives 1 / sqrt(4) = 0.5, and every entry
             // of D is halved.
             criteria = scaling_const / Math.Sqrt(1.0 + num_included_parameters); //scaling constant
            for (i = 0; i < num_included_parameters; i++)
            {
                for (j = 0; j < num_included_parameters; j++)
                {
                    D[i, j] = D[i, j] * criteria;
                }
            }

            f1.WriteLine("End of phase1 parameters:\t");
            for (i = 0; i < num_included_parameters; i++)
            {
                // These are the starting parameters of the chain, as left by whatever ran before
                // this call.
                f1.Write("{0:0.00}\t", parameters[i]);
            }
            f1.WriteLine();
            f1.WriteLine("Inverse D matrix:\t");

            for (j = 0; j < num_included_parameters; j++)
            {
                for (k = 0; k < num_included_parameters; k++)
                    f1.Write("{0:0.00000000}\t", D[j, k]);
                f1.WriteLine();
            }
            f1.WriteLine();


            
            /////////////////// run Gibbs sampling, second phase
            tmp = new double[num_proposal + 1, num_included_parameters];
            for (i = 0; i < num_included_parameters; i++)
            {
               
                // tmp is reused for the chain: row 0 holds the current state and row l the state
                // after proposal l, so it has num_proposal + 1 rows.
                tmp[0,i] = parameters[i];
               
            }
           
           
            // During burn-in row 0 alone tracks the current state. No draws are kept, and the main
            // loop starts from whatever row 0 holds at the end.
            for (i = 0; i < burn_in; i++)
            {

                // From here parameters holds the proposal; the test below either copies it into
                // row 0 or restores the old values from row 0.
                Utility.randMultiNormal(parameters, D, num_included_parameters);

                for (j = 0; j < nD; j++)
                {
                      
                            propose(gm);

                    pB.PerformStep();
                }
                criteria = 0.0;
                for (j = 0; j < num_included_parameters; j++)
                {
                    // The log ratio is the sum of (old − new) · (simulated − observed). Example:
                    // old 0.5, new 0.3, simulated 12 and observed 10 give 0.2 · 2 = 0.4.
                    criteria += (tmp[0,j] - parameters[j]) * (statistics[j] - v_obs[j]);
                }
               
                // log(U) is never above 0, so any criteria ≥ 0 is always accepted. A criteria of
                // −0.6 is accepted with probability e^−0.6, about 0.55.
                if (criteria > Math.Log(rand_num.NextDouble())) 
                {
                    for (j = 0; j < num_included_parameters; j++)
                    {
                        tmp[ 0,j] = parameters[j];
                    }
                }
                else
                {
                    for (j = 0; j < num_included_parameters; j++)
                    {
                        parameters[j] = tmp[0,j];
                    }
                }
                // With missing data, gm and statistics go back to the complete observed graph
                // after every step, so each simulation starts from it.
                if (missing)
                {
                    for (int m = 0; m < num_included_parameters; m++)
                    {
                        statistics[m] = obs[m];
                    }

                    gm.copyFrom(gm_temp);
                    
                       for (j = 0; j < num_included_parameters; j++)
                         v_obs[j] = statistics[j]; //used in the Bayesian acceptance ratio
                }


            }
           
            // s counts accepted proposals for the acceptance rate.
            s = 0;
            /// this where we do bayesian MCMC, sampling the posterior
            for (int l = 1; l <= num_proposal; l++)
            {
               
                // Same proposal and ratio as in burn-in, with row l − 1 as the current state.
                Utility.randMultiNormal(parameters, D, num_included_parameters);

                for (int m = 0; m < nD; m++)
                {
                
                            propose(gm);


                    pB.PerformStep();
                }
                criteria = 0.0;
                for (i = 0; i < num_included_parameters; i++)
                {
                    criteria += (tmp[l - 1,i] - parameters[i]) * (statistics[i] - v_obs[i]);
                }
                if (criteria > Math.Log(rand_num.NextDouble())) //accept new proposed value
                {
                    for (i = 0; i < num_included_parameters; i++)
                    {
                        tmp[l,i] = parameters[i];
                    }
                    
                    s++;
                    // Only on recording steps: the accepted simulated graph's A part is written,
                    // and it is copied into ga for later rejected recording steps.
                    if (l % gof_interval == 0) // only record intervallically to reduce memory/CPU
                    {
                        gm.gA.write2file(file_sampled_graph_unconditional, l, true);

                        ga.copyFrom(gm);
                    }
                }
                else //the proposed value was rejected, reset the permutation to previous value
                {
                    // On rejection the previous row is both restored into parameters and repeated
                    // as row l, so every row 1..num_proposal holds a chain value.
                    for (i = 0; i < num_included_parameters; i++)
                    {
                        parameters[i] = tmp[l - 1,i];
                        tmp[l,i] = parameters[i];
                    }
                    

                    if (l % gof_interval == 0) // only record intervallically to reduce memory/CPU
                    {
                        // Writes ga, the graph saved at the latest accepted recording step, or the
                        // observed graph if there was none.
                        ga.gA.write2file(file_sampled_graph_unconditional, l, true);
                    }
                    
                }


                if (missing)
                {
                    for (int m = 0; m < num_included_parameters; m++)
                    {
                        statistics[m] = obs[m];
                    }

                      gm.copyFrom(gm_temp);
                    
                    for (i = 0; i < num_included_parameters; i++)
                        v_obs[i] = statistics[i];

                    // An ALAAM run has no conditional simulation, so the conditional sample is gm
                    // after copyFrom, the observed graph whose statistics v_obs now holds.
                    if (l % gof_interval == 0) // only record intervallically to reduce memory/CPU
                    {
                        gm.gA.write2file(file_sampled_graph_conditional, l, true);
                        
                    }
                }


            }
             
            // Example: 250 accepted out of 1000 gives 0.25. The float cast avoids integer
            // division, and the line is ended by the WriteLine further down.
            f1.Write("Acceptance rate: {0:0.00}", (float)s / num_proposal);
            // The posterior file is overwritten. Its columns follow name_parameters and its rows
            // are the draws 1..num_proposal.
            StreamWriter f2 = new StreamWriter(file_posterior, false);

            f2.Write("Id\t");
            for (i = 0; i < num_included_parameters; i++)
            {
                f2.Write("{0}\t", name_parameters[i]);

            }
            f2.WriteLine();

            // Row 0, the state before the first kept proposal, is left out of the posterior table.
            for (j = 1; j <= num_proposal; j++)
            {
                f2.Write("{0}\t", j);
                for (i = 0; i < num_included_parameters; i++)
                {
                    
                    f2.Write("{0:0.00000000}\t", tmp[j,i]);
                }
                f2.WriteLine();
            }
            f2.Close();

            // varcov is cleared before being refilled, because it also fed D in this run and may
            // hold earlier values.
            for (i = 0; i < num_included_parameters; i++)
            {
                for (j = 0; j < num_included_parameters; j++)
                {
                    varcov[i,j] = 0.0;
                }

                meanProposals[i] = 0.0;
            }
            // compute the covariance matrix of parameters


            for (int n = 1; n <= num_proposal; n++)
            {
                for (i = 0; i < num_included_parameters; i++)
                {
                    meanProposals[i] = meanProposals[i] + tmp[n,i];
                }
            }

            for (i = 0; i < num_included_parameters; i++)
            {
                // The final estimate is the posterior mean of rows 1..num_proposal, stored back
                // into parameters.
                parameters[i] = meanProposals[i] / num_proposal;
            }

            f1.WriteLine();
            for (int n = 1; n <= num_proposal; n++)
                for (i = 0; i < num_included_parameters; i++)
                    for (j = 0; j < num_included_parameters; j++)
                    {
                        // Population covariance over the kept rows. Example: draws 0.2, 0.4 and
                        // 0.6 have mean 0.4 and variance (0.04 + 0 + 0.04) / 3 ≈ 0.0267. A later
                        // call with est_run_id > 0 reads this matrix as D.
                        varcov[i,j] += (tmp[n,i] - parameters[i]) * (tmp[n,j] - parameters[j]) / num_proposal;
                    }
            // Gets the whole chain array, including row 0, together with num_proposal and maxLag.
            // It writes to the still-open estimation log before it is closed.
            write2fileBayesian(f1, tmp, num_proposal, maxLag);

            f1.Close();
            return true;
        }
    }
}
