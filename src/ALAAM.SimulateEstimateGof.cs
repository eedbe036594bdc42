/*
 * Runs Markov chain simulation, goodness-of-fit and stochastic-approximation estimation for an
 * ALAAM over an MLgraph. Each routine advances the chain by calling propose, or snowballPropose in
 * the snowball variant. After a batch of calls it reads the shared statistics array. The routines
 * share the class fields parameters, varcov, t_ratios, num_included_parameters and
 * name_parameters, so estimation leaves varcov holding the phase-3 matrix after gaussj. Results go
 * to tab-separated text files and .clu snapshots written by gm.writeAlaamCLU2file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MPNetv1._04
{
    partial class ALAAM
    {
        /// <summary>
        /// Draws an A node and a B node for a snowball-constrained step, limiting the B node to the
        /// A node's wave or an adjacent one. Some drawn pairs end the call early; every path
        /// returns false, and nothing in this method changes gm.
        /// </summary>
        public bool snowballPropose(MLgraph gm)
        {
            int tempA, tempB;
            // With fewer than three waves, both nodes are drawn uniformly from wave 0 only, using
            // the per-wave counts to bound the random index.
            if (gm.gX.num_waves < 3)
            {
                tempA = gm.gX.wave_Anodes[0, rand_num.Next(gm.gX.num_waveANodes[0])];
                tempB = gm.gX.wave_Bnodes[0, rand_num.Next(gm.gX.num_waveBNodes[0])];
            }
            else
            {
                // tempA is drawn over all num_vA nodes, and its wave waveA[tempA] decides which B
                // waves are eligible.
                tempA = rand_num.Next(gm.num_vA);
                if (gm.gX.waveA[tempA] == 0)
                {
                    // For wave 0, one draw covers waves 0 and 1 together and is split by the
                    // wave-0 count. With counts 5 and 3, the draw is in 0..7, and a draw of 6 maps
                    // to wave 1, slot 1.
                    tempB = rand_num.Next(gm.gX.num_waveBNodes[0] + gm.gX.num_waveBNodes[1]);
                    if (tempB < gm.gX.num_waveBNodes[0])
                        tempB = gm.gX.wave_Bnodes[0, tempB];
                    else
                    {
                        tempB = gm.gX.wave_Bnodes[1, tempB - gm.gX.num_waveBNodes[0]];
                        // The call returns false when the drawn wave-1 B node is already tied to
                        // tempA and its betweenWaveB_degree in wave 1 equals 1.
                        if (gm.gX.getEdge(tempA, tempB) && gm.gX.betweenWaveB_degree[1, tempB] == 1)
                            return false;
                    }
                    
                }
                else if (gm.gX.waveA[tempA] == gm.gX.num_waves - 1)
                {
                    // For the last wave, B is drawn from wave num_waves-2 only. The early return
                    // checks tempA's betweenWaveA_degree in the last wave.
                    tempB = gm.gX.wave_Bnodes[gm.gX.num_waves - 2, rand_num.Next(gm.gX.num_waveBNodes[gm.gX.num_waves-2])];
                    if (gm.gX.getEdge(tempA,tempB) && gm.gX.betweenWaveA_degree[gm.gX.num_waves - 1,tempA] == 1)
                        return false;
                }
                else
                {
                    // A middle-wave node draws over waves w-1, w and w+1 at once, where w is its
                    // wave. With counts 4, 6 and 5, the draw is in 0..14. A draw of 3 maps to wave
                    // w-1, slot 3; 7 maps to wave w, slot 3; 12 maps to wave w+1, slot 12-6-4=2.
                    tempB = rand_num.Next(gm.gX.num_waveBNodes[gm.gX.waveA[tempA] - 1] + gm.gX.num_waveBNodes[gm.gX.waveA[tempA]] + gm.gX.num_waveBNodes[gm.gX.waveA[tempA]+1]);
                    if (tempB < gm.gX.num_waveBNodes[gm.gX.waveA[tempA] - 1])
                    {
                        tempB = gm.gX.wave_Bnodes[gm.gX.waveA[tempA] - 1, tempB];
                        if (gm.gX.getEdge(tempA,tempB) && gm.gX.betweenWaveA_degree[gm.gX.waveA[tempA],tempA] == 1)
                            return false;
                    }
                    else
                    {
                        if (tempB < gm.gX.num_waveBNodes[gm.gX.waveA[tempA] - 1] + gm.gX.num_waveBNodes[gm.gX.waveA[tempA]])
                        {
                            tempB = gm.gX.wave_Bnodes[gm.gX.waveA[tempA], tempB - gm.gX.num_waveBNodes[gm.gX.waveA[tempA] - 1]];
                        }
                        else
                        {
                            tempB = gm.gX.wave_Bnodes[gm.gX.waveA[tempA] + 1, tempB - gm.gX.num_waveBNodes[gm.gX.waveA[tempA]] - gm.gX.num_waveBNodes[gm.gX.waveA[tempA] - 1]];
                            // Only picks from the lower and upper adjacent waves carry an
                            // early-return check; a pick from wave w itself falls through.
                            if (gm.gX.getEdge(tempA, tempB) && gm.gX.betweenWaveB_degree[gm.gX.waveB[tempB], tempB] == 1)
                                return false;
                         }
                        
                     }
                    
                }
                
            }
            return false;
        }

        /// <summary>
        /// Simulates the chain at fixed parameters and records the statistics at evenly spaced
        /// points. Progress is reported through the updateProgressBar delegate, invoked once per
        /// sample.
        /// </summary>
        public void simulate(MLgraph gm, string sessionFolder, string sessionName, int burn_in, int num_interation, int freqS, bool if_sample_net, bool if_sample_degree, updateProgressBarDl updateProgressBar, ToolStripStatusLabel lb)
        {
            // freqS arrives as a sample count and is turned into the interval between samples. For
            // example, 10000 iterations with 20 samples gives a sample every 500 proposals.
            // Integer division drops any remainder.
            freqS = num_interation / freqS;
            string file = sessionFolder + "\\" + sessionName + "_sim.txt";
            StreamWriter outfile = new StreamWriter(file);
            int nextPt = freqS;
            // an aborted run closes its file too, so that the next run can write it
            try
            {
            outfile.Write("SampleID\t");
            for (int i = 0; i < num_included_parameters; i++)
            {
                outfile.Write("{0}\t", name_parameters[i]);
            }
            outfile.WriteLine();
            if (if_sample_net)
            {
                // The starting state is saved as sample 0 before any proposal runs.
                gm.writeAlaamCLU2file(sessionFolder + "\\" + sessionName + "_ALAAM_0.clu");
            }
            lb.Text = "Burn-in:";
            // Burn-in proposals move the chain without recording anything.
            for (int i = 0; i < burn_in; i++)
            {
                propose(gm);
            }
            lb.Text = "Simulating";
            for (int i = 1; i <= num_interation; i++)
            {
                
                propose(gm);
                // i runs from 1, so with an interval of 500 the samples are taken at 500, 1000 and
                // so on up to the last multiple within num_interation.
                if (i == nextPt)
                {
                    outfile.Write("{0}\t", nextPt);
                    for (int j = 0; j < num_included_parameters; j++)
                    {
                        outfile.Write("{0:0.00000}\t", statistics[j]);
                    }
                    outfile.WriteLine();
                    if (if_sample_net)
                    {
                        gm.writeAlaamCLU2file(sessionFolder + "\\" + sessionName + "_Alaam_" + nextPt.ToString() + ".clu");
                    }
                    nextPt += freqS;
                    // The progress delegate is passed to mf.Invoke once per recorded sample.
                    mf.Invoke(updateProgressBar);
                }
                
            }
            lb.Text = "Ready";
            }
            finally
            {
            outfile.Close();
            }
            // nextPt has already advanced past the last sample here. With 500-step samples up to
            // 10000, the final snapshot is named _Alaam_10500.clu. It is skipped if the loop
            // threw, since it follows the finally block.
            gm.writeAlaamCLU2file(sessionFolder + "\\" + sessionName + "_Alaam_" + nextPt.ToString() + ".clu");
            MessageBox.Show("Simulation finished!");
            Utility.openFile(file);
        }

        /// <summary>
        /// Same sampling scheme as the other overload, but drives a ToolStripProgressBar directly
        /// and calls mf.Update so the label text is repainted between phases.
        /// </summary>
        public void simulate(MLgraph gm, string sessionFolder, string sessionName, int burn_in, int num_interation, int freqS, bool if_sample_net, bool if_sample_degree, ToolStripProgressBar pB, ToolStripStatusLabel lb)
        {
            freqS = num_interation / freqS;
            string file = sessionFolder + "\\" + sessionName + "_sim.txt";
            StreamWriter outfile = new StreamWriter(file);
            outfile.Write("SampleID\t");
            for (int i = 0; i < num_included_parameters; i++)
            {
                outfile.Write("{0}\t", name_parameters[i]);
            }
            outfile.WriteLine();
            if (if_sample_net)
            {
                gm.writeAlaamCLU2file(sessionFolder + "\\" + sessionName + "_ALAAM_0.clu");
            }
            lb.Text = "Burn-in:";
            mf.Update();
            pB.Minimum = 0;
            // During burn-in the bar advances once every 1000 proposals, at i = 1000, 2000 and so
            // on, against a Maximum of burn_in/100.
            pB.Maximum = burn_in / 100;
            pB.Step = 1000;
            pB.Value = 0;
            int nextPt = pB.Step;
            for (int i = 0; i < burn_in; i++)
            { 
                propose(gm);
                if (i == nextPt)
                {
                    pB.PerformStep();
                    nextPt += pB.Step;
                }
            }
            pB.Value = 0;
            nextPt = freqS;
            lb.Text = "Simulating";
            mf.Update();

            pB.Minimum = 0;
            pB.Maximum = num_interation;
            // During sampling the bar's Maximum is num_interation, and each recorded sample adds
            // one sampling interval to it.
            pB.Step = freqS;
            for (int i = 1; i <= num_interation; i++)
            {

                propose(gm);
                if (i == nextPt)
                {
                    outfile.Write("{0}\t", nextPt);
                    for (int j = 0; j < num_included_parameters; j++)
                    {
                        outfile.Write("{0:0.00000}\t", statistics[j]);
                    }
                    outfile.WriteLine();
                    if (if_sample_net)
                    {
                        gm.writeAlaamCLU2file(sessionFolder + "\\" + sessionName + "_Alaam_" + nextPt.ToString() + ".clu");
                    }
                    nextPt += freqS;
                    pB.PerformStep();
                }
                
            }
            lb.Text = "Ready";
            mf.Update();
            pB.Value = 0;
            outfile.Close();
            // The last snapshot uses the already-advanced nextPt, as in the other overload.
            gm.writeAlaamCLU2file(sessionFolder + "\\" + sessionName + "_Alaam_" + nextPt.ToString() + ".clu");
            MessageBox.Show("Simulation finished!");
            Utility.openFile(file);
        }

        /// <summary>
        /// Three-phase stochastic-approximation estimation using snowball proposals. It returns
        /// false if gaussj fails on either covariance matrix. Otherwise it returns true only when
        /// every final t-ratio is below 0.1 in absolute value, and parameters and t_ratios hold the
        /// results.
        /// </summary>
        public bool snowballEstimate(MLgraph gm, double[] obs, int r, int num_subp, int phase3iter, double a, int mode)
        {
            for (int i = 0; i < num_included_parameters; i++)
            {
                for (int j = 0; j < num_included_parameters; j++)
                {
                    varcov[i, j] = 0.0;
                }
            }
            // The proposals per step scale r by N²·d·(1-d), with N the total node count and d the
            // combined edge count over all possible A-A, B-B and A-B pairs. With 10 A and 10 B
            // nodes and 38 edges: pairs = 45+45+100 = 190, d = 0.2, 400·38/190 = 80, times 0.8
            // gives 64, so n = 64r. The first two branches compute the same value.
            int n = r;
            if (mf.includeA() && mf.includeX() && mf.includeB())
                n *= (int)((double)(gm.num_vA + gm.num_vB) * (gm.num_vA + gm.num_vB) * (gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB) * (1 - (double)(gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB)));
            else if (mf.includeA() && mf.includeX() || mf.includeX() && mf.includeB())
                n *= (int)((double)(gm.num_vA + gm.num_vB) * (gm.num_vA + gm.num_vB) * (gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB) * (1 - (double)(gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB)));
            else if (mf.includeA())
            {
                n *= (int)(gm.num_vA * gm.num_vA * gm.gA.density() * (1.0 - gm.gA.density()));
            }
            else if (mf.includeB())
            {
                n *= (int)(gm.num_vB * gm.num_vB  * gm.gB.density() * (1.0 - gm.gB.density()));
            }
            else if (mf.includeX())
            {
                n *= (int)(gm.num_vA * gm.num_vB * gm.gX.density() * (1.0 - gm.gX.density()));
            }
            else
                n = 100000;




            // Phase 1 takes 7 + 3p samples for p parameters; with p = 3 that is 16 samples, each n
            // proposals apart.
            int n3 = 7 + 3 * num_included_parameters;
            double[] avg_statistics = new double[num_included_parameters];
            double[,] phase3traj = new double[n3, num_included_parameters];
            for (int k = 0; k < n3; k++)
            {
                for (int j = 0; j < n; j++)
                {
                    snowballPropose(gm);
                }
                for (int i = 0; i < num_included_parameters; i++)
                {
                    avg_statistics[i] += statistics[i];
                    phase3traj[k, i] = statistics[i];
                }
                
            }
            for (int i = 0; i < num_included_parameters; i++)
            {
                avg_statistics[i] /= n3;
            }
            for (int i = 0; i < n3; i++)
            {
                for (int j = 0; j < num_included_parameters; j++)
                {
                    phase3traj[i, j] -= avg_statistics[j];
                }
            }
            for (int i = 0; i < n3; i++)
            {
                
                for (int j = 0; j < num_included_parameters; j++)
                {
                    
                    for (int k = 0; k < num_included_parameters; k++)
                    {
                        // Covariance divides by the sample count, not count minus one.
                        varcov[j, k] += phase3traj[i, j] * phase3traj[i, k] / n3;
                    }
                }
            }
            
            // If gaussj fails on the phase-1 covariance, estimation stops here with parameters
            // unchanged.
            if (!Utility.gaussj(varcov, num_included_parameters))
            {
                return false;
            }
            double[] phase2lastIv = new double[num_included_parameters];
            double[] phase2lastOv = new double[num_included_parameters];
            double[] phase2lastLoop = new double[num_included_parameters];

            for (int k = 0; k < num_subp; k++)
            {
                // The gain a is doubled before the second subphase and halved after each one.
                // Starting from 0.1, subphases run with 0.1, 0.1, 0.05, 0.025 and so on.
                if (k == 1) a = a * 2.0;
                // The minimum number of iterations grows as 2^(4k/3). With p = 3, subphases 0, 1
                // and 2 get 10, 25 and 63 (truncated).
                int gain_factor = (int)((7 + num_included_parameters) * Math.Pow(2.0, k * 4.0 / 3.0));

                // The 200 extra iterations set a hard cap on each subphase.
                int num_burnIn = gain_factor + 200;
                int kk = 0;
                do
                {
                    
                    for (int j = 0; j < num_included_parameters; j++)
                    {
                        phase2lastOv[j] = statistics[j];
                    }
                    for (int j = 0; j < n; j++)
                    {
                        snowballPropose(gm);
                    }
                    Utility.NewtonRD(parameters, num_included_parameters, statistics, obs, varcov, a);
                    Utility.sumMultVector(num_included_parameters, phase2lastOv, statistics, obs, phase2lastIv);
                    for (int j = 0; j < num_included_parameters; j++)
                    {
                        phase2lastLoop[j] += parameters[j];
                    }
                    kk = kk + 1;
                } while (kk < num_burnIn && (kk <= gain_factor || !Utility.isNegativeVector(num_included_parameters, phase2lastIv)));

                     for (int j = 0; j < num_included_parameters; j++)
                    {
                        // Subphases after the first replace the parameters with their average over
                        // the subphase's iterations; the first keeps its last iterate. The
                        // accumulators are cleared either way so the next subphase starts fresh.
                        if (k != 0)
                        {
                            parameters[j] = phase2lastLoop[j] / kk;
                        }
                        phase2lastLoop[j] = 0.0;
                        phase2lastIv[j] = 0.0;
                    }
                    a = a / 2.0;
            }

            for (int i = 0; i < num_included_parameters; i++)
            {
                for (int j = 0; j < num_included_parameters; j++)
                {
                    varcov[i, j] = 0.0;
                }
            }

            double[,] phase3traj2 = new double[phase3iter, num_included_parameters];
            for (int i = 0; i < num_included_parameters; i++) avg_statistics[i] = 0.0;
            // Phase 3 burns in a tenth of its total length first. For example, 1000 steps of 64
            // proposals means 6400 discarded proposals.
            for (int i = 0; i < 0.1 * phase3iter * n; i++)
            {
                snowballPropose(gm);
            }
            for (int i = 0; i < phase3iter; i++)
            {
                for (int j = 0; j < n; j++)
                {
                    snowballPropose(gm);
                }
                for (int j = 0; j < num_included_parameters; j++)
                {
                    avg_statistics[j] += statistics[j];
                    phase3traj2[i, j] = statistics[j];
                }
                
            }
            
            for (int i = 0; i < num_included_parameters; i++)
            {
                avg_statistics[i] /= phase3iter;
            }
            for (int i = 0; i < phase3iter; i++)
            {
                for (int j = 0; j < num_included_parameters; j++)
                {
                    phase3traj2[i, j] -= avg_statistics[j];
                }
            }
            for (int i = 0; i < phase3iter; i++)
            {
                for (int j = 0; j < num_included_parameters; j++)
                {
                    for (int k = 0; k < num_included_parameters; k++)
                    {
                        varcov[j, k] += phase3traj2[i, j] * phase3traj2[i, k] / phase3iter;
                    }
                }
            }
            bool isConverge = true;
            for (int i = 0; i < num_included_parameters; i++)
            {
                // Each t-ratio is the observed minus the simulated mean, divided by the simulated
                // standard deviation. The convergence test requires every absolute t-ratio to be
                // below 0.1.
                t_ratios[i] = (obs[i] - avg_statistics[i]) * Math.Sqrt(1.0 / varcov[i, i]);
                if (Math.Abs(t_ratios[i]) >= 0.1) isConverge = false;
            }
            // The t-ratios use varcov's diagonal before this call. A gaussj failure here returns
            // false regardless of convergence.
            if (!Utility.gaussj(varcov, num_included_parameters))
            {
                return false;
            }
            return isConverge;
        }

        /// <summary>
        /// Goodness of fit: simulates at the current parameters and compares the observed
        /// statistics with the simulated distribution. Writes per-sample statistics to file_sim and
        /// a summary with t-ratios, a quadratic-form distance and the largest lag-1 autocorrelation
        /// to file_gof.
        /// </summary>
        public void gof(MLgraph gm, double[] obs, string file_sim, string file_gof, string sessionFolder,string sessionName, int burn_in, int num_interation, int num_samples, bool if_sample_net, bool if_sample_degree,ToolStripProgressBar pB, ToolStripStatusLabel lb)
        {
            // Proposals between samples; for example, 100000 iterations over 1000 samples gives
            // one sample every 100 proposals.
            int skip = num_interation / num_samples;

            var n = 0;
            // With n fixed at 0, the number of compared statistics equals the number of included
            // parameters.
            var num_ALAAM_Stats = num_included_parameters + n;
            double[,] sim_statistics = new double[num_ALAAM_Stats, num_samples];
            double[] sim_avg_stat = new double[num_ALAAM_Stats];
            double[] data_statistics = new double[num_ALAAM_Stats];
            for (int i = 0; i < num_included_parameters; i++) data_statistics[i] = obs[i];
            // This local varcov hides the class field, so goodness of fit leaves the estimation
            // covariance untouched.
            double[,] varcov = new double[num_ALAAM_Stats, num_ALAAM_Stats];
            double[] acf1 = new double[num_ALAAM_Stats];

            lb.Text = "Burn-in";
            mf.Update();


            pB.Minimum = 0;
            pB.Maximum = burn_in;
            pB.Step = burn_in / 100;
            pB.Value = 0;
            // Burn-in runs as 100 chunks of burn_in/100 proposals each, so a remainder is dropped.
            // A burn_in of 1050 runs 1000 proposals.
            for (int i = 0; i < 100; i++)
            {
                for (int j = 0; j < pB.Step; j++)
                    propose(gm);
                pB.PerformStep();
            }
            lb.Text = "Simulating";
            mf.Update();
            pB.Value = 0;
            pB.Maximum = num_interation;
            pB.Step = num_samples;
            for (int i = 0; i < num_ALAAM_Stats; i++)
            {
                for (int j = 0; j < num_ALAAM_Stats; j++)
                {
                    varcov[i, j] = 0.0;
                }
            }
            for (int k = 0; k < num_samples; k++)
            {
                var j = 0;
                for (j = 0; j < skip; j++)
                    propose(gm);
                for (j = 0; j < num_included_parameters; j++)
                {
                    sim_statistics[j, k] = statistics[j];
                    sim_avg_stat[j] += statistics[j];

                }
                if (if_sample_net)
                {
                    gm.writeAlaamCLU2file(sessionFolder + "\\" + sessionName + "_Alaam_" + (k + 1).ToString() + ".clu");
                }
                
                pB.PerformStep();
            }
            pB.PerformStep();
            for (int k = 0; k < num_ALAAM_Stats; k++)
            {
                sim_avg_stat[k] /= num_samples;
            }


            for (int k = 0; k < num_samples; k++)
            {
                for (int j = 0; j < num_ALAAM_Stats; j++)
                {
                    for (int i = 0; i < num_ALAAM_Stats; i++)
                    {
                        // Covariance divides by num_samples, matching the estimation routines.
                        varcov[j, i] += (sim_statistics[j, k] - sim_avg_stat[j]) * (sim_statistics[i, k] - sim_avg_stat[i]) / num_samples;
                    }
                }
            }

            StreamWriter outfile = new StreamWriter(file_sim);
            outfile.Write("Sample_id\t");                                 //Save simulated statistics to outfile
            for (int k = 0; k < num_included_parameters; k++)
            {
                outfile.Write(name_parameters[k] + "\t");
            }
            outfile.WriteLine();
            for (int i = 0; i < num_samples; i++)
            {
                // Sample ids in this file start at 0, while the per-sample .clu files are numbered
                // from 1.
                outfile.Write("{0:g}\t", i);
                for (int j = 0; j < num_ALAAM_Stats; j++)
                {
                    outfile.Write("{0:0.00000000}\t", sim_statistics[j, i]);
                }
                outfile.Write("\r\n");
            }
            outfile.Close();
            StreamWriter outfile2 = new StreamWriter(file_gof);        
            outfile2.WriteLine("Statistics\tObserved\tMean\tStdDev\tt-ratio");
            for (var k = 0; k < num_included_parameters; k++)
            {
                double tempA = (data_statistics[k] - sim_avg_stat[k]) / Math.Sqrt(varcov[k, k]);
                outfile2.Write("{0}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t{4:0.00000000}\t", name_parameters[k], obs[k], sim_avg_stat[k], Math.Sqrt(varcov[k, k]), tempA);
                // A t-ratio beyond 2 in absolute value is flagged with a trailing # on its row.
                if (Math.Abs(tempA) > 2) outfile2.Write("#\r\n"); else outfile2.Write("\r\n");
                
            }
            // Lag-1 autocorrelation of each simulated statistic, normalised by its variance and
            // kept as an absolute value. It reads varcov's diagonal before gaussj is applied.
            for (var k = 0; k < num_ALAAM_Stats; k++)
            {
                for (var j = 1; j < num_samples; j++)
                {
                    acf1[k] += (sim_statistics[k, j] - sim_avg_stat[k]) * (sim_statistics[k, j-1] - sim_avg_stat[k]);
                }
                acf1[k] /= varcov[k, k] * (num_samples - 1);
                acf1[k] = Math.Abs(acf1[k]);
            }
            Utility.gaussj(varcov, num_ALAAM_Stats);
            // The sum is the quadratic form of the observed-minus-mean vector with varcov as it
            // stands after gaussj. It is written out as the Mahalanobis distance.
            double temp = 0.0;
            for (int i = 0; i < num_ALAAM_Stats; i++)
            {
                for (int j = 0; j < num_ALAAM_Stats; j++)
                {
                    temp += (data_statistics[j] - sim_avg_stat[j]) * varcov[i, j] * (data_statistics[i] - sim_avg_stat[i]);
                }
            }
            outfile2.WriteLine("Mahalanobis distance = {0:0.00000000}", temp);
            outfile2.WriteLine("Maximum qasi-autocorrelation in absolute value = {0:0.00000000}", acf1.Max());
            outfile2.Close();
            // The final chain state is kept as _Alaam_Last.clu.
            gm.writeAlaamCLU2file(sessionFolder + "\\" + sessionName + "_Alaam_Last.clu");
            MessageBox.Show("Gof finished!");
            Utility.openFile(file_gof);

        }
        /// <summary>
        /// Same three-phase scheme as snowballEstimate, but with ordinary proposals, a progress
        /// bar, and a log of each phase appended to file_est. It returns false, after logging
        /// "Degenerate ergm!", whenever gaussj fails.
        /// </summary>
        public bool estimate(MLgraph gm, double[] obs, string file_est, int r, int num_subp, int phase3iter, double a, ToolStripProgressBar pB, ToolStripStatusLabel lb)
        {
            
            for (int i = 0; i < num_included_parameters; i++)
            {
                for (int j = 0; j < num_included_parameters; j++)
                {
                    varcov[i, j] = 0.0;
                }
            }
            // The writer opens file_est in append mode, so repeated runs add to one log.
            StreamWriter outfile = new StreamWriter(file_est, true);
            outfile.WriteLine("Estimation");
            outfile.WriteLine("Observed graph statistics:");
            for (int i = 0; i < num_included_parameters; i++)
            {
                outfile.Write("{0:0.00}\t", obs[i]);

            }
            outfile.Write("\r\n");
            int  n = r;
            // Here the step length is simply 1000 proposals per unit of r, overriding the initial
            // n = r.
            n = r * 1000;

            int n3 = 7 + 3 * num_included_parameters;
            double[] avg_statistics = new double[num_included_parameters];

            double[,] phase3traj = new double[n3, num_included_parameters];

            lb.Text = "Phase1 running";
            mf.Update();
            pB.Minimum = 0;
            pB.Maximum = n3;
            pB.Step = 1;
            for (int k = 0; k < n3; k++)
            {
                for (int j = 0; j < n; j++)
                {
                    propose(gm);
                }
                for (int i = 0; i < num_included_parameters; i++)
                {
                    avg_statistics[i] += statistics[i];
                    phase3traj[k, i] = statistics[i];
                }
                pB.PerformStep();
            }
            outfile.WriteLine("Phase1 simulation:");
            outfile.WriteLine("Mean statistics:");
            for (int i = 0; i < num_included_parameters; i++)
            {
                avg_statistics[i] /= n3;
                outfile.Write("{0:0.00}\t", avg_statistics[i]);
            }
            outfile.WriteLine();
            for (int i = 0; i < n3; i++)
            {
                for (int j = 0; j < num_included_parameters; j++)
                {
                    phase3traj[i, j] -= avg_statistics[j];
                }
            }
            for (int i = 0; i < n3; i++)
            {
                for (int j = 0; j < num_included_parameters; j++)
                {
                    for (int k = 0; k < num_included_parameters; k++)
                    {
                        varcov[j, k] += phase3traj[i, j] * phase3traj[i, k] / n3;
                    }
                }
            }
            // The log is closed before the early return so the appended text is kept.
            if (!Utility.gaussj(varcov, num_included_parameters))
            {
                outfile.WriteLine("Degenerate ergm!");
                outfile.Close();
                return false;
            }
            double[] phase2lastIv = new double[num_included_parameters]; 
            double[] phase2lastOv = new double[num_included_parameters]; 
            double[] phase2lastLoop = new double[num_included_parameters];
            
            outfile.WriteLine("Phase2 estimation");
            for (int k = 0; k < num_subp; k++)
            {
                // Same gain schedule as snowballEstimate, logged at the start of each subphase.
                if (k == 1) a = a * 2.0;
                outfile.WriteLine("Subphase {0} started with a = {1:0.00000000}", k + 1, a);
                int gain_factor = (int)((7 + num_included_parameters) * Math.Pow(2.0, k * 4.0 / 3.0));
                

                int num_burnIn = gain_factor + 200;
                lb.Text = "Phase2 - subphase" + (k + 1).ToString() + " running";
                mf.Update();
                pB.Maximum = num_burnIn;
                pB.Value = 0;
                int kk = 0;
                // Each pass of the progress bar here counts subphase iterations, whose Maximum is
                // the cap num_burnIn.
                do
                {
                    
                    for (int j = 0; j < num_included_parameters; j++)
                    {
                        phase2lastOv[j] = statistics[j];
                    }
                    for (int j = 0; j < n; j++)
                    {
                        propose(gm);
                    }
                    Utility.NewtonRD(parameters, num_included_parameters, statistics, obs, varcov, a);
                    Utility.sumMultVector(num_included_parameters, phase2lastOv, statistics, obs, phase2lastIv);
                    for (int j = 0; j < num_included_parameters; j++)
                    {
                        phase2lastLoop[j] += parameters[j];
                    }
                    kk = kk + 1;
                    pB.PerformStep();
                } while (kk < num_burnIn && (kk <= gain_factor || !Utility.isNegativeVector(num_included_parameters, phase2lastIv)));
                outfile.WriteLine("Parameters after subphase {0}:", k + 1);
                for (int j = 0; j < num_included_parameters; j++)
                {
                    if (k != 0)
                    {
                        // As in snowballEstimate, only subphases after the first average their
                        // iterates.
                        parameters[j] = phase2lastLoop[j] / kk;
                    }
                    phase2lastLoop[j] = 0.0;
                    phase2lastIv[j] = 0.0;
                    outfile.Write("{0:0.00000000}\t", parameters[j]);
                }
                outfile.WriteLine();
                a = a / 2.0;
            }
            double[] acf1;
            acf1 = new double[num_included_parameters];

            for (int i = 0; i < num_included_parameters; i++)
            {
                for (int j = 0; j < num_included_parameters; j++)
                {
                    varcov[i, j] = 0.0;
                }
            }

            double[,] phase3traj2 = new double[phase3iter, num_included_parameters];
            for (int i = 0; i < num_included_parameters; i++) avg_statistics[i] = 0.0;
            outfile.WriteLine("Phase3 simulation");
            outfile.WriteLine("Number of steps: {0} ", phase3iter);
            outfile.WriteLine("nNumber of iteration in steps: {0} ", n);

            lb.Text = "Phase3 running";
            mf.Update();
            pB.Maximum = phase3iter;
            pB.Value = 0;
            // A tenth of the phase-3 length is burned in before sampling.
            for (int i = 0; i < 0.1 * phase3iter * n; i++)
            {
                propose(gm);
            }
            for (int k = 0; k < phase3iter; k++)
            {
                for (int j = 0; j < n; j++)
                {
                    propose(gm);
                }
                for (int j = 0; j < num_included_parameters; j++)
                {
                    avg_statistics[j] += statistics[j];
                    phase3traj2[k, j] = statistics[j];
                }
                pB.PerformStep();
            }

            outfile.WriteLine("Mean statistics:");
            for (int i = 0; i < num_included_parameters; i++)
            {
                avg_statistics[i] /= phase3iter;
                outfile.Write("{0:0.00000000}\t", avg_statistics[i]);
            }
            outfile.WriteLine();
            for (int i = 0; i < phase3iter; i++)
            {
                for (int j = 0; j < num_included_parameters; j++)
                {
                    phase3traj2[i, j] -= avg_statistics[j];
                }
            }
            for (int i = 0; i < phase3iter; i++)
            {
                for (int j = 0; j < num_included_parameters; j++)
                {
                    for (int k = 0; k < num_included_parameters; k++)
                    {
                        varcov[j, k] += phase3traj2[i, j] * phase3traj2[i, k] / phase3iter;
                    }
                }
            }
            bool isConverge = true;
            for (int i = 0; i < num_included_parameters; i++)
            {
                t_ratios[i] = (obs[i] - avg_statistics[i]) * Math.Sqrt(1.0 / varcov[i, i]);
                if (Math.Abs(t_ratios[i]) >= 0.1) isConverge = false;
                // Phase-3 lag-1 autocorrelation uses the already centred trajectory and is not
                // made absolute, unlike the value in gof.
                for (int k = 1; k < phase3iter; k++)
                {
                    acf1[i] += phase3traj2[k - 1, i] * phase3traj2[k, i];

                }
                acf1[i] /= varcov[i, i] * (phase3iter - 1);
            }
            
            // A failure here skips write2file, so the autocorrelations are not logged.
            if (!Utility.gaussj(varcov, num_included_parameters))
            {

                outfile.WriteLine("Degenerate ergm!");
                outfile.Close();
                return false;
            }
            // acf1 is passed to write2file before the log is closed.
            write2file(outfile, acf1);
            outfile.Close();
            return isConverge;
        }

        
        
    }
}
