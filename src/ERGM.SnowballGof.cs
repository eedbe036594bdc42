/*
 * Runs a goodness-of-fit check on a multilevel graph model. It first records the observed
 * statistics, then runs a burn-in and draws num_samples samples from a chain of snowball
 * proposals. Observed and sampled values share one fixed index order: the model's parameter
 * statistics first, then the A, X and B network statistics, with counts that depend on
 * directedness. Every block that fills obs_stats or sample_stats, or writes the gof lines, walks
 * that order with a running index, so adding a statistic means changing each block and the counts
 * at the top together. The code reads gm's graphs after each sample and writes them as the last
 * network at the end, treating gm as the chain's current state. Outputs are a per-sample
 * statistics table and a gof table with z-scores, a flag mark, a Mahalanobis-style quantity and
 * the largest lag-1 autocorrelation, plus optional per-sample network and degree files.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MPNetv1._04
{
    public partial class ERGM
    {
        /// <summary>
        /// obs holds the observed model statistics, indexed like name_parameters. burn_in is the
        /// number of burn-in proposal steps and num_interation the total number of steps spread
        /// across the samples. pB and lb report progress, and all files go to sessionFolder with
        /// sessionName as the prefix.
        /// </summary>
        public void snowballGof(MLgraph gm, double[] obs, string file_sim, string file_gof, string sessionFolder, string sessionName, int burn_in, int num_interation, int num_samples, bool if_sample_net, bool if_sample_degree, ToolStripProgressBar pB, ToolStripStatusLabel lb)
        {
            // Thinning interval: the number of snowball steps between recorded samples. With
            // integer division, 10000 steps and 1000 samples give 10, while 10050 and 1000 also
            // give 10, so any remainder is never run. A num_samples of 0 throws
            // DivideByZeroException.
            int num_skip = num_interation / num_samples;
            int num_stats = 0;
            // These counts must equal the number of values each network block writes below: 3 for
            // an undirected graph (stddev, skew, one clustering) and 8 for a directed one (in and
            // out stddev and skew, four clusterings).
            if (mf.includeA()) { if (gm.gA.isNonDirected) num_stats += 3; else num_stats += 8; }
            // X always contributes 5: stddev and skew for each side, plus one clustering value.
            if (mf.includeX()) { num_stats += 5; }
            if (mf.includeB()) { if (gm.gB.isNonDirected) num_stats += 3; else num_stats += 8; }
            // Model statistics occupy rows 0 to num_included_parameters - 1, and network
            // statistics follow in A, X, B order.
            int num_total_sstat = num_included_parameters + num_stats;
            // Row = statistic, column = sample index. This layout is kept by the covariance,
            // autocorrelation and simulation-file loops.
            double[,] sample_stats = new double[num_total_sstat, num_samples];
            double[] sum_stats = new double[num_total_sstat];
            double[] obs_stats = new double[num_total_sstat];
            // Sample covariance of all statistics. It is later overwritten by its inverse in
            // place, which is why the variances are copied out first.
            double[,] S = new double[num_total_sstat, num_total_sstat];
            // Holds the absolute lag-1 autocorrelation of each statistic, one entry per row of
            // sample_stats.
            double[] znomi = new double[num_total_sstat];

            /* save estimated stats */
            int i;
            // After this loop i equals num_included_parameters, and the blocks below keep
            // advancing it as the next free slot in obs_stats.
            for (i = 0; i < num_included_parameters; i++)
                obs_stats[i] = obs[i];

            /*save observed degree/clustering stats */
            if (mf.includeA())
            {
                // Mean degree, passed to stddev and skew as the centre of the degree values. For
                // example, 50 directed edges on 20 nodes give 2.5, and 50 undirected ones 5.
                double rho = (gm.gA.isNonDirected ? 2.0 : 1.0) * gm.gA.num_edges / (double)gm.num_vA;
                // An undirected graph is summarised from its single degree array. A directed one
                // uses in- and out-degree with the same rho, since edges / nodes is the mean of
                // both.
                if (gm.gA.isNonDirected)
                {
                    // The stddev just computed is passed into skew, so the two calls must stay in
                    // this order.
                    double stddev = gm.gA.stddev(gm.gA.degree, rho, gm.num_vA);
                    obs_stats[i] = stddev; i++;
                    obs_stats[i] = gm.gA.skew(gm.gA.degree, rho, stddev, gm.num_vA); i++;
                    obs_stats[i] = gm.gA.clusteringCtm(); i++;
                }
                else
                {
                    double stddev = gm.gA.stddev(gm.gA.indegree, rho, gm.num_vA);
                    obs_stats[i] = stddev; i++;
                    obs_stats[i] = gm.gA.skew(gm.gA.indegree, rho, stddev, gm.num_vA); i++;
                    stddev = gm.gA.stddev(gm.gA.outdegree, rho, gm.num_vA);
                    obs_stats[i] = stddev; i++;
                    obs_stats[i] = gm.gA.skew(gm.gA.outdegree, rho, stddev, gm.num_vA); i++;
                    // The four clustering values go in this fixed order (tm, cm, ti, to). The
                    // simulation loop and the gof labels use the same order.
                    obs_stats[i] = gm.gA.clusteringCtm(); i++; obs_stats[i] = gm.gA.clusteringCcm(); i++; obs_stats[i] = gm.gA.clusteringCti(); i++; obs_stats[i] = gm.gA.clusteringCto(); i++;
                }
            }
            if (mf.includeX())
            {
                // Each side of X has its own mean degree, because every X edge touches one node of
                // each side. For example, 30 edges between 10 A nodes and 15 B nodes give 3.0 for
                // A and 2.0 for B.
                double rho = (double)gm.gX.num_edges / (double)gm.num_vA;
                double stddev = gm.gX.stddev(gm.gX.degreeA, rho, gm.num_vA);
                obs_stats[i] = stddev; i++;
                obs_stats[i] = gm.gX.skew(gm.gX.degreeA, rho, stddev, gm.num_vA); i++;
                // rho is reused for the B side of X, so its stddev and skew are centred on edges /
                // num_vB.
                rho = (double)gm.gX.num_edges / (double)gm.num_vB;
                stddev = gm.gX.stddev(gm.gX.degreeB, rho, gm.num_vB);
                obs_stats[i] = stddev; i++;
                obs_stats[i] = gm.gX.skew(gm.gX.degreeB, rho, stddev, gm.num_vB); i++;
                // The fifth X value is a single clustering figure for the whole X graph.
                obs_stats[i] = gm.gX.clustering(); i++;
            }
            if (mf.includeB())
            {
                // Same layout as the A block, with B's own node count num_vB as the divisor and
                // node count.
                double rho = (gm.gB.isNonDirected ? 2.0 : 1.0) * gm.gB.num_edges / (double)gm.num_vB;
                if (gm.gB.isNonDirected)
                {
                    double stddev = gm.gB.stddev(gm.gB.degree, rho, gm.num_vB);
                    obs_stats[i] = stddev; i++;
                    obs_stats[i] = gm.gB.skew(gm.gB.degree, rho, stddev, gm.num_vB); i++;
                    obs_stats[i] = gm.gB.clusteringCtm(); i++;
                }
                else
                {
                    double stddev = gm.gB.stddev(gm.gB.indegree, rho, gm.num_vB);
                    obs_stats[i] = stddev; i++;
                    obs_stats[i] = gm.gB.skew(gm.gB.indegree, rho, stddev, gm.num_vB); i++;
                    stddev = gm.gB.stddev(gm.gB.outdegree, rho, gm.num_vB);
                    obs_stats[i] = stddev; i++;
                    obs_stats[i] = gm.gB.skew(gm.gB.outdegree, rho, stddev, gm.num_vB); i++;
                    obs_stats[i] = gm.gB.clusteringCtm(); i++; obs_stats[i] = gm.gB.clusteringCcm(); i++; obs_stats[i] = gm.gB.clusteringCti(); i++; obs_stats[i] = gm.gB.clusteringCto(); i++;
                }
            }

            /*burn-in*/
            lb.Text = "Burn-in"; mf.Update();
            // Burn-in runs in 100 chunks of burn_in / 100 steps. Integer division drops the
            // remainder: 1050 gives 100 × 10 = 1000 steps, and any burn_in below 100 gives a step
            // of 0, so no burn-in proposals run at all.
            pB.Minimum = 0; pB.Maximum = burn_in;
            pB.Step = burn_in / 100;
            pB.Value = 0;
            for (int k = 0; k < 100; k++)
            {
                for (int j = 0; j < pB.Step; j++)
                    propose(gm);
                pB.PerformStep();
            }
            // The three degree files are created whatever the flags say. A network that is not
            // included, or a run with if_sample_degree false, leaves an empty file, and an
            // existing file of that name is overwritten.
            string file_deg_dist_A = sessionFolder + "\\" + sessionName + "_degreeA.txt";
            string file_deg_dist_B = sessionFolder + "\\" + sessionName + "_degreeB.txt";
            string file_deg_dist_X = sessionFolder + "\\" + sessionName + "_degreeX.txt";
            StreamWriter sw_dAout = new StreamWriter(file_deg_dist_A);
            StreamWriter sw_dBout = new StreamWriter(file_deg_dist_B);
            StreamWriter sw_dXout = new StreamWriter(file_deg_dist_X);
            if (if_sample_degree)
            {

                // Header columns must match, one for one, the values each sample row writes in the
                // if_sample_degree block inside the simulation loop.
                if (mf.includeA())
                {
                    sw_dAout.Write("SampleID\t");
                    if (gm.gA.isNonDirected)
                    {
                        // One column per entry of degreeDistr read later, num_vA in total,
                        // followed by the two summary columns.
                        for (int k = 0; k < gm.num_vA; k++)
                        {
                            sw_dAout.Write("degreeA{0}\t", k);
                        }
                        sw_dAout.Write("stddevA\tskewnessA");
                        sw_dAout.WriteLine();
                    }
                    else
                    {
                        for (int k = 0; k < gm.num_vA; k++)
                        {
                            sw_dAout.Write("indgreeA{0}\t", k);
                        }
                        for (int k = 0; k < gm.num_vA; k++)
                        {
                            sw_dAout.Write("outdegreeA{0}\t", k);
                        }
                        sw_dAout.Write("stddevInA\tskewnessInA\tstddevOutA\tskewnessOutA");
                        sw_dAout.WriteLine();
                    }
                }
                if (mf.includeX())
                {
                    sw_dXout.Write("SampleID\t");
                    // The X distributions hold one more entry than the opposite side's node count
                    // (0 to num_vB for A, 0 to num_vA for B). That is why these loops use <= while
                    // the A and B loops use <.
                    for (int k = 0; k <= gm.num_vB; k++)
                    {
                        sw_dXout.Write("degreeXA{0}\t", k);
                    }
                    for (int k = 0; k <= gm.num_vA; k++)
                    {
                        sw_dXout.Write("degreeXB{0}\t", k);
                    }
                    sw_dXout.Write("stddevXA\tskewnessXA\tstddevXB\tskewnessXB");
                    sw_dXout.WriteLine();
                }
                if (mf.includeB())
                {
                    // Same layout as the A header, using num_vB entries per distribution.
                    sw_dBout.Write("SampleID\t");
                    if (gm.gB.isNonDirected)
                    {
                        for (int k = 0; k < gm.num_vB; k++)
                        {
                            sw_dBout.Write("degreeB{0}\t", k);
                        }
                        sw_dBout.Write("stddevB\tskewnessB");
                        sw_dBout.WriteLine();
                    }
                    else
                    {
                        for (int k = 0; k < gm.num_vB; k++)
                        {
                            sw_dBout.Write("indgreeB{0}in\t", k);
                        }
                        for (int k = 0; k < gm.num_vB; k++)
                        {
                            sw_dBout.Write("outdegreeB{0}out\t", k);
                        }
                        sw_dBout.Write("stddevInB\tskewnessInB\tstddevOutB\tskewnessOutB");
                        sw_dBout.WriteLine();
                    }
                }
            }

            lb.Text = "Simulating"; mf.Update();

            // During sampling the bar's range is num_interation and each sample advances it by
            // num_samples. ToolStripProgressBar does not go past Maximum.
            pB.Value = 0; pB.Maximum = num_interation;
            pB.Step = num_samples;
            /* clear S matrix */
            for (int k1 = 0; k1 < num_total_sstat; k1++)
            {
                for (int k2 = 0; k2 < num_total_sstat; k2++)
                {
                    S[k1, k2] = 0;
                }
            }
            /* simulation */
            for (i = 0; i < num_samples; i++)
            {
                int j;
                // num_skip snowball steps between recorded samples, so consecutive samples are
                // thinned rather than taken after every step.
                for (j = 0; j < num_skip; j++)
                    snowballPropose(gm);

                /*save sampled ergm stats*/
                for (j = 0; j < num_included_parameters; j++)
                {
                    // The model statistics are read from the statistics field as it stands after
                    // this sample's proposals. They are stored for the covariance and also summed
                    // for the mean.
                    sample_stats[j, i] = statistics[j];
                    sum_stats[j] += statistics[j];
                }
                /*save sampled network degreee/clustering stats */
                if (mf.includeA())
                {
                    // j now equals num_included_parameters and continues through the same sequence
                    // of values, in the same order, used for obs_stats. Every value is both stored
                    // in column i and added to sum_stats[j].
                    double rho = (gm.gA.isNonDirected ? 2.0 : 1.0) * gm.gA.num_edges / (double)gm.num_vA;
                    if (gm.gA.isNonDirected)
                    {
                        double stddev = gm.gA.stddev(gm.gA.degree, rho, gm.num_vA);
                        sample_stats[j, i] = stddev; sum_stats[j] += sample_stats[j, i];
                        j++;
                        sample_stats[j, i] = gm.gA.skew(gm.gA.degree, rho, stddev, gm.num_vA); sum_stats[j] += sample_stats[j, i];
                        j++;
                        sample_stats[j, i] = gm.gA.clusteringCtm(); sum_stats[j] += sample_stats[j, i];
                        j++;
                    }
                    else
                    {
                        double stddev = gm.gA.stddev(gm.gA.indegree, rho, gm.num_vA);
                        sample_stats[j, i] = stddev; sum_stats[j] += sample_stats[j, i];
                        j++;
                        sample_stats[j, i] = gm.gA.skew(gm.gA.indegree, rho, stddev, gm.num_vA); sum_stats[j] += sample_stats[j, i];
                        j++;
                        stddev = gm.gA.stddev(gm.gA.outdegree, rho, gm.num_vA);
                        sample_stats[j, i] = stddev; sum_stats[j] += sample_stats[j, i];
                        j++;
                        sample_stats[j, i] = gm.gA.skew(gm.gA.outdegree, rho, stddev, gm.num_vA); sum_stats[j] += sample_stats[j, i];
                        j++;
                        sample_stats[j, i] = gm.gA.clusteringCtm(); sum_stats[j] += sample_stats[j, i];
                        j++;
                        sample_stats[j, i] = gm.gA.clusteringCcm(); sum_stats[j] += sample_stats[j, i];
                        j++;
                        sample_stats[j, i] = gm.gA.clusteringCti(); sum_stats[j] += sample_stats[j, i];
                        j++;
                        sample_stats[j, i] = gm.gA.clusteringCto(); sum_stats[j] += sample_stats[j, i];
                        j++;
                    }
                }
                // X values follow A's and are placed exactly as in the observed X block: A side, B
                // side, then clustering.
                if (mf.includeX())
                {
                    double rho = (double)gm.gX.num_edges / (double)gm.num_vA;
                    double stddev = gm.gX.stddev(gm.gX.degreeA, rho, gm.num_vA);
                    sample_stats[j, i] = stddev; sum_stats[j] += sample_stats[j, i];
                    j++;
                    sample_stats[j, i] = gm.gX.skew(gm.gX.degreeA, rho, stddev, gm.num_vA); sum_stats[j] += sample_stats[j, i];
                    j++;
                    rho = (double)gm.gX.num_edges / (double)gm.num_vB;
                    stddev = gm.gX.stddev(gm.gX.degreeB, rho, gm.num_vB);
                    sample_stats[j, i] = stddev; sum_stats[j] += sample_stats[j, i];
                    j++;
                    sample_stats[j, i] = gm.gX.skew(gm.gX.degreeB, rho, stddev, gm.num_vB); sum_stats[j] += sample_stats[j, i];
                    j++;
                    sample_stats[j, i] = gm.gX.clustering(); sum_stats[j] += sample_stats[j, i];
                    j++;
                }
                // B values come last. After this block j equals num_total_sstat.
                if (mf.includeB())
                {
                    double rho = (gm.gB.isNonDirected ? 2.0 : 1.0) * gm.gB.num_edges / (double)gm.num_vB;
                    if (gm.gB.isNonDirected)
                    {
                        double stddev = gm.gB.stddev(gm.gB.degree, rho, gm.num_vB);
                        sample_stats[j, i] = stddev; sum_stats[j] += sample_stats[j, i];
                        j++;
                        sample_stats[j, i] = gm.gB.skew(gm.gB.degree, rho, stddev, gm.num_vB); sum_stats[j] += sample_stats[j, i];
                        j++;
                        sample_stats[j, i] = gm.gB.clusteringCtm(); sum_stats[j] += sample_stats[j, i];
                        j++;
                    }
                    else
                    {
                        double stddev = gm.gB.stddev(gm.gB.indegree, rho, gm.num_vB);
                        sample_stats[j, i] = stddev; sum_stats[j] += sample_stats[j, i];
                        j++;
                        sample_stats[j, i] = gm.gB.skew(gm.gB.indegree, rho, stddev, gm.num_vB); sum_stats[j] += sample_stats[j, i];
                        j++;
                        stddev = gm.gB.stddev(gm.gB.outdegree, rho, gm.num_vB);
                        sample_stats[j, i] = stddev; sum_stats[j] += sample_stats[j, i];
                        j++;
                        sample_stats[j, i] = gm.gB.skew(gm.gB.outdegree, rho, stddev, gm.num_vB); sum_stats[j] += sample_stats[j, i];
                        j++;
                        sample_stats[j, i] = gm.gB.clusteringCtm(); sum_stats[j] += sample_stats[j, i];
                        j++;
                        sample_stats[j, i] = gm.gB.clusteringCcm(); sum_stats[j] += sample_stats[j, i];
                        j++;
                        sample_stats[j, i] = gm.gB.clusteringCti(); sum_stats[j] += sample_stats[j, i];
                        j++;
                        sample_stats[j, i] = gm.gB.clusteringCto(); sum_stats[j] += sample_stats[j, i];
                        j++;
                    }
                }
                // The file-name suffix is the sample index followed by the text "1", not index +
                // 1. For example, sample 3 gives "_Network_A_31.txt" and sample 12 gives
                // "_Network_A_121.txt".
                if (if_sample_net)
                {
                    if (mf.includeA()) gm.gA.write2file(sessionFolder + "\\" + sessionName + "_Network_A_" + i.ToString() + 1.ToString() + ".txt", "box", "Blue");
                    if (mf.includeX()) gm.gX.write2file(sessionFolder + "\\" + sessionName + "_Network_X_" + i.ToString() + 1.ToString() + ".txt");
                    if (mf.includeB()) gm.gB.write2file(sessionFolder + "\\" + sessionName + "_Network_B_" + i.ToString() + 1.ToString() + ".txt", "ellipse", "Red");
                    // The whole multilevel graph is written as well, plus a node list and an edge
                    // list in the VPNet format, whichever networks are included.
                    gm.write2file(sessionFolder + "\\" + sessionName + "_Network_M_" + i.ToString() + 1.ToString() + ".txt");
                    gm.write2fileVPNetNodeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Nodes_" + i.ToString() + 1.ToString() + ".txt");
                    gm.write2fileVPNetEdgeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Edges_" + i.ToString() + 1.ToString() + ".txt");
                }
                if (if_sample_degree)
                {

                    if (mf.includeA())
                    {
                        if (gm.gA.isNonDirected)
                        {
                            // Each row starts with the sample index, then the distribution entries
                            // and the recomputed stddev and skew. Every value is tab-terminated,
                            // so the row ends with a trailing tab.
                            sw_dAout.Write("{0}\t", i);
                            for (int k = 0; k < gm.num_vA; k++)
                            {
                                sw_dAout.Write("{0}\t", gm.gA.degreeDistr[k]);
                            }
                            // Recomputed with the same formula as the sample_stats block (2 ×
                            // edges / nodes for undirected), so the file and sample_stats agree
                            // for this sample.
                            double rho = 2.0 * gm.gA.num_edges / (double)gm.num_vA;
                            double stddev = gm.gA.stddev(gm.gA.degree, rho, gm.num_vA);
                            sw_dAout.Write("{0:0.00000000}\t", stddev);
                            sw_dAout.Write("{0:0.00000000}\t", gm.gA.skew(gm.gA.degree, rho, stddev, gm.num_vA));
                            sw_dAout.WriteLine();
                        }
                        else
                        {
                            sw_dAout.Write("{0}\t", i);
                            for (int k = 0; k < gm.num_vA; k++)
                            {
                                sw_dAout.Write("{0}\t", gm.gA.inDegreeDistr[k]);
                            }
                            for (int k = 0; k < gm.num_vA; k++)
                            {
                                sw_dAout.Write("{0}\t", gm.gA.outDegreeDistr[k]);
                            }
                            // Directed mean degree is edges / nodes and is used for both in- and
                            // out-degree.
                            double rho = (double)gm.gA.num_edges / (double)gm.num_vA;
                            double stddev = gm.gA.stddev(gm.gA.indegree, rho, gm.num_vA);
                            sw_dAout.Write("{0:0.00000000}\t", stddev);
                            sw_dAout.Write("{0:0.00000000}\t", gm.gA.skew(gm.gA.indegree, rho, stddev, gm.num_vA));
                            stddev = gm.gA.stddev(gm.gA.outdegree, rho, gm.num_vA);
                            sw_dAout.Write("{0:0.00000000}\t", stddev);
                            sw_dAout.Write("{0:0.00000000}\t", gm.gA.skew(gm.gA.outdegree, rho, stddev, gm.num_vA));
                            sw_dAout.WriteLine();
                        }
                    }
                    if (mf.includeX())
                    {
                        sw_dXout.Write("{0}\t", i);
                        // Loop bounds match the X header: num_vB + 1 entries for the A side and
                        // num_vA + 1 for the B side.
                        for (int k = 0; k <= gm.num_vB; k++)
                        {
                            sw_dXout.Write("{0}\t", gm.gX.degreeDistrA[k]);
                        }
                        for (int k = 0; k <= gm.num_vA; k++)
                        {
                            sw_dXout.Write("{0}\t", gm.gX.degreeDistrB[k]);
                        }
                        // The stddev and skew values are written in the same order as the last
                        // four header columns.
                        double rho = (double)gm.gX.num_edges / (double)gm.num_vA;
                        double stddev = gm.gX.stddev(gm.gX.degreeA, rho, gm.num_vA);
                        sw_dXout.Write("{0:0.00000000}\t", stddev);
                        sw_dXout.Write("{0:0.00000000}\t", gm.gX.skew(gm.gX.degreeA, rho, stddev, gm.num_vA));
                        rho = (double)gm.gX.num_edges / (double)gm.num_vB;
                        stddev = gm.gX.stddev(gm.gX.degreeB, rho, gm.num_vB);
                        sw_dXout.Write("{0:0.00000000}\t", stddev);
                        sw_dXout.Write("{0:0.00000000}\t", gm.gX.skew(gm.gX.degreeB, rho, stddev, gm.num_vB));
                        sw_dXout.WriteLine();
                    }
                    if (mf.includeB())
                    {
                        if (gm.gB.isNonDirected)
                        {
                            // Same row layout as the undirected A rows, with num_vB entries.
                            sw_dBout.Write("{0}\t", i);
                            for (int k = 0; k < gm.num_vB; k++)
                            {
                                sw_dBout.Write("{0}\t", gm.gB.degreeDistr[k]);
                            }
                            double rho = 2.0 * gm.gB.num_edges / (double)gm.num_vB;
                            double stddev = gm.gB.stddev(gm.gB.degree, rho, gm.num_vB);
                            sw_dBout.Write("{0:0.00000000}\t", stddev);
                            sw_dBout.Write("{0:0.00000000}\t", gm.gB.skew(gm.gB.degree, rho, stddev, gm.num_vB));
                            sw_dBout.WriteLine();
                        }
                        else
                        {
                            sw_dBout.Write("{0}\t", i);
                            for (int k = 0; k < gm.num_vB; k++)
                            {
                                sw_dBout.Write("{0}\t", gm.gB.inDegreeDistr[k]);
                            }
                            for (int k = 0; k < gm.num_vB; k++)
                            {
                                sw_dBout.Write("{0}\t", gm.gB.outDegreeDistr[k]);
                            }
                            double rho = (double)gm.gB.num_edges / (double)gm.num_vB;
                            double stddev = gm.gB.stddev(gm.gB.indegree, rho, gm.num_vB);
                            sw_dBout.Write("{0:0.00000000}\t", stddev);
                            sw_dBout.Write("{0:0.00000000}\t", gm.gB.skew(gm.gB.indegree, rho, stddev, gm.num_vB));
                            stddev = gm.gB.stddev(gm.gB.outdegree, rho, gm.num_vB);
                            sw_dBout.Write("{0:0.00000000}\t", stddev);
                            sw_dBout.Write("{0:0.00000000}\t", gm.gB.skew(gm.gB.outdegree, rho, stddev, gm.num_vB));
                            sw_dBout.WriteLine();
                        }
                    }
                }
                pB.PerformStep();
            }
            // One extra step after the loop pushes the bar toward its Maximum.
            pB.PerformStep();
            // All three writers are closed here, including those that received nothing.
            sw_dAout.Close();
            sw_dBout.Close();
            sw_dXout.Close();
            /* estimate mean & variance */
            for (i = 0; i < num_total_sstat; i++)
            {
                // sum_stats now holds each statistic's mean over the samples. The z-scores, the
                // covariance and the autocorrelation all measure deviations from these means.
                sum_stats[i] /= num_samples;
            }

            for (int k = 0; k < num_samples; k++)
            {
                for (int k1 = 0; k1 < num_total_sstat; k1++)
                {
                    for (int k2 = 0; k2 < num_total_sstat; k2++)
                    {
                        // Population covariance, dividing by num_samples and not num_samples - 1.
                        // For a statistic sampled as 1 and 3, the mean is 2 and S is (1 + 1) / 2 =
                        // 1.
                        S[k1, k2] += (sample_stats[k1, k] - sum_stats[k1]) * (sample_stats[k2, k] - sum_stats[k2]) / num_samples;
                    }
                }
            }

            // The simulation table has one header line, then one row per sample with every
            // statistic at 8 decimals, columns in the num_total_sstat order.
            StreamWriter sw0_out = new StreamWriter(file_sim);
            sw0_out.Write("Sample_id\t");
            // The name_parameters entries label the model columns, and the network column names
            // after them must follow the A, X, B order and counts of sample_stats.
            for (int k = 0; k < num_included_parameters; k++)
            {
                sw0_out.Write(name_parameters[k]+"\t");
            }

            if (mf.includeA())
            {
                if (gm.gA.isNonDirected)
                {
                    sw0_out.Write("stddevA\tskewA\tclusteringA\t");
                }
                else
                {
                    sw0_out.Write("stddevAin\tskewAin\t");
                    sw0_out.Write("stddevAoutin\tskewAout\t");
                    sw0_out.Write("CtmA\tCcmA\tCtiA\tCtoA\t");
                }
                
            }
            if (mf.includeX())
            {
                sw0_out.Write("XstddevA\tXskewA\t");
                sw0_out.Write("XstddevB\tXskewB\t");
                sw0_out.Write("Xclustering\t");
            }
            if (mf.includeB())
            {
                if (gm.gB.isNonDirected)
                {
                    sw0_out.Write("stddevB\tskewB\tclusteringB\t");
                }
                else
                {
                    sw0_out.Write("stddevBin\tskewBin\t");
                    sw0_out.Write("stddevBoutin\tskewBout\t");
                    sw0_out.Write("CtmB\tCcmB\tCtiB\tCtoB\t");
                }
            }
            sw0_out.WriteLine();
            for (int k = 0; k < num_samples; k++)
            {
                // Sample ids start at 0 here, unlike the network file suffixes.
                sw0_out.Write("{0:g}\t" + "", k);
                for (i = 0; i < num_total_sstat; i++)
                {
                    sw0_out.Write("{0:0.00000000}\t", sample_stats[i, k]);
                }
                sw0_out.Write("\r\n");
            }
            sw0_out.Close();
            // Each gof line holds name, observed value, sample mean, sample standard deviation and
            // z = (observed − mean) / sd, ending with "#" when |z| > 2. For example, observed 10,
            // mean 8 and sd 0.8 give z = 2.5, which is marked.
            StreamWriter sw1_out = new StreamWriter(file_gof);
            // statistics                
            for (i = 0; i < num_included_parameters; i++)
            {
                // If a statistic never changed across samples, S[i, i] is 0 and double division
                // yields ±Infinity (marked) or NaN (unmarked, since NaN > 2 is false).
                double z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                // obs[i] is written as the observed value and equals obs_stats[i] for these rows.
                sw1_out.Write("{0}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t{4:0.00000000}\t", name_parameters[i], obs[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                if (Math.Abs(z) > 2.0)
                    sw1_out.Write("#\r\n");
                else
                    sw1_out.Write("\r\n");
            }
            // network stats
            if (mf.includeA())
            {
                // i is num_included_parameters on entry. Each line below reads one slot and
                // advances i, in the order used to fill obs_stats.
                if (gm.gA.isNonDirected)
                {
                    double z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("stddev_degreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                    z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("skew_degreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                    z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("clusteringA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                }
                else
                {
                    // Labels follow the directed slot order: in-degree stddev and skew, out-degree
                    // stddev and skew, then the four clusterings.
                    double z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("stddev_indegreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                    z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("skew_indegreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                    z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("stddev_outdegreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                    z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("skew_outdegreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                    z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("clusteringA_tm\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                    z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("clusteringA_cm\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                    z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("clusteringA_ti\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                    z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("clusteringA_to\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                }

            }
            // X rows follow A's. Their labels map to the A-side stddev and skew, then the B-side
            // ones, then clustering.
            if (mf.includeX())
            {
                double z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                sw1_out.Write("stddev_degreeX_A\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                sw1_out.Write("skew_degreeX_A\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                sw1_out.Write("stddev_degreeX_B\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                sw1_out.Write("skew_degreeX_B\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                sw1_out.Write("clusteringX\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
            }
            // B rows come last. After this block i equals num_total_sstat.
            if (mf.includeB())
            {
                if (gm.gB.isNonDirected)
                {
                    double z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("stddev_degreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                    z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("skew_degreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                    z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("clusteringB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                }
                else
                {
                    double z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("stddev_indegreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                    z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("skew_indegreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                    z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("stddev_outdegreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                    z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("skew_outdegreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                    z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("clusteringB_tm\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                    z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("clusteringB_cm\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                    z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("clusteringB_ti\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                    z = (obs_stats[i] - sum_stats[i]) / Math.Sqrt(S[i, i]);
                    sw1_out.Write("clusteringB_to\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_stats[i], sum_stats[i], Math.Sqrt(S[i, i]), z);
                    if (Math.Abs(z) > 2.0) sw1_out.Write("#\r\n"); else sw1_out.Write("\r\n"); i++;
                }
            }
            // Keep the variances, since S is replaced by its inverse below.
            double[] var_stats = new double[num_total_sstat];
            // These diagonal values later serve as the denominators of the autocorrelation, once S
            // holds its inverse.
            for (int k1 = 0; k1 < num_total_sstat; k1++)
                var_stats[k1] = S[k1, k1];
            //invert S matrix
            Utility.gaussj(S, num_total_sstat);
            /* multivariate z-statistic */
            double z2 = 0;
            // Quadratic form (o − m)ᵀ S (o − m) over all statistics, with o observed, m the sample
            // means and S as left by Utility.gaussj. With one statistic, a deviation of 2 and a
            // variance of 4, the inverse is 0.25 and the result is 1.
            for (int k1 = 0; k1 < num_total_sstat; k1++)
            {
                for (int k2 = 0; k2 < num_total_sstat; k2++)
                {
                    z2 += (obs_stats[k2] - sum_stats[k2]) * S[k1, k2] * (obs_stats[k1] - sum_stats[k1]);
                }
            }
            // The value written is the quadratic form itself, without a square root.
            sw1_out.WriteLine("Mahalanobis distance = {0:0.000}", z2);

            /* compute qasi-autocorrelation */
            int max_lag = 1;
            // For each statistic, sums the products of centred values of consecutive samples (j
            // and j − 1), so it measures how strongly each sample depends on the one before.
            for (int k1 = 0; k1 < num_total_sstat; k1++)
            {
                znomi[k1] = 0;
                for (int j = max_lag; j < num_samples; j++)
                {
                    znomi[k1] += (sample_stats[k1, j] - sum_stats[k1]) * (sample_stats[k1, j - 1] - sum_stats[k1]);
                }
                // Scaled by the variance of each statistic and by the number of lag pairs, here
                // num_samples - 1.
                znomi[k1] /= (var_stats[k1] * (num_samples - max_lag));
                // The absolute value is kept, so negative and positive dependence count the same
                // in the maximum below.
                znomi[k1] = Math.Abs(znomi[k1]);
            }
            // The maximum runs over every statistic, model and network alike, so one line sums up
            // how strongly consecutive samples are related.
            sw1_out.WriteLine("Maximum qasi-autocorrelation in absolute value = {0:0.00000000}", znomi.Max());
            sw1_out.Close();

            // write the last network
            if (mf.includeA()) gm.gA.write2file(sessionFolder + "\\" + sessionName + "_Network_A_Last.txt", "box", "Blue");
            // The final files use a "_Last" suffix, so they never collide with the per-sample
            // files. They are written even when if_sample_net is false and hold gm as it stands
            // after the last sample's proposals.
            if (mf.includeX()) gm.gX.write2file(sessionFolder + "\\" + sessionName + "_Network_X_Last.txt");
            if (mf.includeB()) gm.gB.write2file(sessionFolder + "\\" + sessionName + "_Network_B_Last.txt", "ellipse", "Red");
            gm.write2file(sessionFolder + "\\" + sessionName + "_Network_M_Last.txt");
            gm.write2fileVPNetNodeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Nodes_Last.txt");
            gm.write2fileVPNetEdgeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Edges_Last.txt");

            // MessageBox.Show waits until the user closes the dialog, and only then is the gof
            // file opened.
            MessageBox.Show("Gof finished!");
            Utility.openFile(file_gof);
        }
    }
}
