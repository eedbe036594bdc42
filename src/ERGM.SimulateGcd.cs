/*
 * Scores each A-side node by how far the observed statistics lie from the mean statistics of
 * graphs simulated around that node alone. For each node, the shared graph is changed by repeated
 * calls to propose with that node, and statistics are sampled at fixed intervals. The graph and
 * the statistics array are then restored to the observed state before the next node. A node's
 * score is the quadratic form of the gap between observed and mean statistics under a weight
 * matrix, written as an ID and score table to a tab-separated file that is then opened. One
 * overload takes the weight matrix from the caller; the other builds it from all samples.
 */
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace MPNetv1._04
{
    public partial class ERGM   //represents an ERGM, which is (1) a randomly generated multilevel graph paired with (2) formulas that calculate the statistics for that graph
    {
        /// <summary>
        /// cov is used directly as the weight matrix, indexed num_parameters by num_parameters, and
        /// node scores are written with 1-based IDs.
        /// </summary>
        public void simulateGCD(MLgraph gm, double[] obs, double[,] cov, string file_gcd, string sessionFolder, string sessionName, int num_interation, int num_samples, bool if_sample_net, bool if_sample_degree, ToolStripProgressBar pB, ToolStripStatusLabel lb)
        {
            double[] GCD = new double[gm.num_vA];
            // Proposals between two samples, by integer division: 10000 iterations and 100 samples
            // give 100 proposals each; a num_samples of zero throws here.
            int steps = num_interation / num_samples;

            // With no extra statistics, num_parameters equals num_included_parameters, so every
            // array below is sized by the included parameters.
            int num_statistics = 0;

            // the observed graph, put back after each node
            MLgraph gm_0 = new MLgraph(gm.num_vA, gm.num_vB, gm.gA.isNonDirected, gm.gB.isNonDirected);
            // This copy lets each node start from the observed graph rather than from the previous
            // node's simulated one.
            gm_0.copyFrom(gm);
            int num_parameters = num_included_parameters + num_statistics;
            double[] all_statistics_sum = new double[num_parameters];

            double[] obsB = new double[num_parameters];

            for (int i = 0; i < num_included_parameters; i++) obsB[i] = obs[i]; //observed data

            for (int n = 0; n < gm.num_vA; n++)
            {
                lb.Text = "Node" + n.ToString() + " simulating";
                mf.Update();
                pB.Value = 0;
                pB.Maximum = num_interation;
                pB.Step = num_samples;

                // The sums are cleared per node because the same array is reused across nodes.
                for (int i = 0; i < num_parameters; i++) all_statistics_sum[i] = 0;

                for (int j = 0; j < num_samples; j++)
                {
                    // propose is called with the current node only, and the statistics array is
                    // read after these calls.
                    for (int i = 0; i < steps; i++) propose(gm, n, true);
                    for (int i = 0; i < num_included_parameters; i++)
                    {
                        all_statistics_sum[i] += statistics[i];
                    }
                    pB.PerformStep();
                }
                
                for (int i = 0; i < num_included_parameters; i++)
                {
                    // Turns the sums into each statistic's mean over this node's samples.
                    all_statistics_sum[i] /= num_samples;
                }

                for (int i = 0; i < num_parameters; i++)
                {
                    for (int k = 0; k < num_parameters; k++)
                    {
                        // Adds d_k * W_ik * d_i, where d is observed minus mean, so GCD[n] = d^T W
                        // d; for one statistic with observed 5, mean 3 and weight 0.5 it is 2 *
                        // 0.5 * 2 = 2.
                        GCD[n] += (obsB[k] - all_statistics_sum[k]) * cov[i, k] * (obsB[i] - all_statistics_sum[i]);
                    }
                }

                // Undoes the proposals on node n's A and X ties, 2-paths included, so the next node
                // is simulated on the observed graph.
                gm.copyFrom(gm_0);


                // Resets the statistics to the observed values so they match the restored graph
                // when the next node is simulated.
                for (int i = 0; i < num_included_parameters; i++) statistics[i] = obs[i];

            } //n, loop of nodes

            StreamWriter sr = new StreamWriter(file_gcd);
            sr.WriteLine("ID\tGCD");
            for (int n = 1; n <= gm.num_vA; n++)
            {
                // IDs are written 1-based while GCD is indexed from 0, with eight decimals.
                sr.WriteLine("{0}\t{1:0.00000000}", n, GCD[n - 1]);
            }
            sr.Close();
            MessageBox.Show("GCD simulation finished!");
            Utility.openFile(file_gcd);
        }


        /// <summary>
        /// Same scoring as above, but the weight matrix is the inverse covariance of all simulated
        /// samples pooled over every node, so nodes must all be simulated before any score is known.
        /// </summary>
        public void simulateGCD(MLgraph gm, double[] obs, string file_gcd, string sessionFolder, string sessionName, int num_interation, int num_samples, bool if_sample_net, bool if_sample_degree, ToolStripProgressBar pB, ToolStripStatusLabel lb)
        {
            double[] GCD = new double[gm.num_vA];
            int steps = num_interation / num_samples;

            int num_statistics = 0;

            // the observed graph, put back after each node
            MLgraph gm_0 = new MLgraph(gm.num_vA, gm.num_vB, gm.gA.isNonDirected, gm.gB.isNonDirected);
            gm_0.copyFrom(gm);
            int num_parameters = num_included_parameters + num_statistics;
            // Every sample is kept per statistic, sample and node, since the pooled covariance
            // needs each one after all nodes are done; all_statistics_sum holds per-node means and
            // all_statistics_total the pooled mean.
            double[,,] all_statistics = new double[num_parameters, num_samples, gm.num_vA];
            double[,] all_statistics_sum = new double[num_parameters, gm.num_vA];
            double[] all_statistics_total = new double[num_parameters];

            double[] obsB = new double[num_parameters];
            double[,] covM = new double[num_parameters, num_parameters];

            for (int i = 0; i < num_included_parameters; i++) obsB[i] = obs[i]; //observed data

            for (int i = 0; i < num_parameters; i++)
            {
                for (int j = 0; j < num_parameters; j++)
                {
                    covM[i, j] = 0;
                }
            }

            for (int n = 0; n < gm.num_vA; n++)
            {
                lb.Text = "Node" + n.ToString() + " simulating";
                mf.Update();
                pB.Value = 0;
                pB.Maximum = num_interation;
                pB.Step = num_samples;

                for (int j = 0; j < num_samples; j++)
                {
                    for (int i = 0; i < steps; i++) propose(gm, n, true);
                    for (int i = 0; i < num_included_parameters; i++)
                    {
                        all_statistics[i, j, n] = statistics[i];
                        all_statistics_sum[i, n] += statistics[i];
                        all_statistics_total[i] += statistics[i];
                    }
                    pB.PerformStep();
                }

                for (int i = 0; i < num_parameters; i++)
                {
                    // Per-node mean, kept until the weight matrix is known.
                    all_statistics_sum[i, n] /= num_samples;
                }

                gm.copyFrom(gm_0);


                for (int i = 0; i < num_included_parameters; i++) statistics[i] = obs[i];

            } //n, loop of nodes

            // Pooled mean over every sample of every node: 3 nodes with 100 samples each divide by
            // 300.
            for (int i = 0; i < num_parameters; i++) all_statistics_total[i] /= (num_samples * gm.num_vA);


            for (int n = 0; n < gm.num_vA; n++)
            {
                for (int j = 0; j < num_samples; j++)
                {
                    for (int i = 0; i < num_parameters; i++)
                    {

                        for (int k = 0; k < num_parameters; k++)
                        {
                            // Population covariance: each sample's product of deviations from the
                            // pooled mean is divided by the total sample count, not by one less.
                            covM[i, k] += (all_statistics[i, j, n] - all_statistics_total[i]) * (all_statistics[k, j, n] - all_statistics_total[k]) / (num_samples * gm.num_vA);
                        }
                    }
                }
            }
            // The weight is the inverse of the pooled covariance, as the overload above is given.
            Utility.gaussj(covM, num_parameters);
            for (int n = 0; n < gm.num_vA; n++)
            {
                for (int i = 0; i < num_parameters; i++)
                {
                    for (int k = 0; k < num_parameters; k++)
                    {
                        // Same quadratic form as the first overload, using each node's own mean
                        // and the shared inverted matrix.
                        GCD[n] += (obsB[k] - all_statistics_sum[k, n]) * covM[i, k] * (obsB[i] - all_statistics_sum[i, n]);
                    }
                }
            }

            StreamWriter sr = new StreamWriter(file_gcd);
            sr.WriteLine("ID\tGCD");
            for (int n = 1; n <= gm.num_vA; n++)
            {
                sr.WriteLine("{0}\t{1:0.00000000}", n, GCD[n - 1]);
            }
            sr.Close();
            MessageBox.Show("GCD simulation finished!");
            Utility.openFile(file_gcd);
        }
    }


}
