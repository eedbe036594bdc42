/*
 * Checks how well a fitted ALAAM reproduces the observed networks, by simulation with random
 * parameter draws. Before sampling, the code fills obs_gof with the observed model statistics and
 * then the degree-spread, skew and clustering measures of A, X and B. Each sample draws parameters
 * using the covariance read from file, runs burn_in proposals on gm and records the same measures
 * in the same order. Slot k of obs_gof, sim_values, sim_mean and varcov_gof therefore names one
 * measure throughout. After the loop the code writes a simulation table and a z-score report, then
 * appends the Mahalanobis distance and the largest absolute lag-1 autocorrelation. It also saves
 * the final networks, plus optional per-sample networks and degree tables.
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
        /// gm is read twice: once before sampling, as the observed network, and again after every
        /// burn-in, as the simulated one. It is saved at the end as the last network. obs must hold
        /// at least num_included_parameters values in model order. sessionFolder and sessionName
        /// are joined with a backslash to form every output path.
        /// </summary>
        public void gofBayesian(MLgraph gm, double[] obs, string file_covariance, string file_sim, string file_gof, string sessionFolder, string sessionName, int burn_in, int num_samples, bool if_sample_net, bool if_sample_degree, ToolStripProgressBar pB, ToolStripStatusLabel lb)
        {
            StreamReader fr = new StreamReader(file_covariance);
            for (int i = 0; i < num_included_parameters; i++)
            {
                // Only the tab character separates fields, so the file must be tab-delimited
                // rather than space-delimited.
                String[] sp = fr.ReadLine().Split('\t');
                for (int j = 0; j < num_included_parameters; j++)
                    varcov[i, j] = Convert.ToDouble(sp[j]);
            }

            //calculate the number of parameters from structures
            int dim2 = 0;
            // dim2 counts the graph measures that follow the model statistics. It must equal the
            // number of j_param increments in the fill and report blocks below. An undirected
            // graph adds 3 (degree spread, skew, one clustering). A directed graph adds 8 (in and
            // out spread and skew, plus four clustering variants).
            if (mf.includeA())
            {
                if(gm.gA.isNonDirected)
                    dim2 += 3;
                else
                    dim2 += 8;
            }
            // X always adds 5: spread and skew of the A-side degrees, spread and skew of the
            // B-side degrees, and one clustering value.
            if (mf.includeX())
                dim2 += 5;
            // B is counted like A. Undirected adds 3 and directed adds 8.
            if (mf.includeB())
            {
                if (gm.gB.isNonDirected)
                    dim2 += 3;
                else
                    dim2 += 8;
            }

            //post statistics container
            int dim = num_included_parameters + dim2;
            // Example: 4 model parameters with directed A, X included and B excluded give dim2 = 8
            // + 5 = 13 and dim = 17. Slots 0-3 are model statistics, 4-11 are A measures and 12-16
            // are X measures. Every sample is kept as a column so that the covariance and
            // autocorrelation can be computed after the loop.
            double[,] sim_values = new double[dim, num_samples];
            // Starts at zero by C# default. It collects running sums during sampling and is
            // divided by num_samples afterwards.
            double[] sim_mean = new double[dim];

            // Observed counterpart of sim_values, indexed the same way. Its graph slots are
            // computed from gm before any proposal changes it.
            double[] obs_gof = new double[dim];

            // Holds the population covariance of the simulated measures. Its diagonal gives the
            // standard deviations used in the z-scores. It is later replaced in place by its
            // inverse for the Mahalanobis sum.
            double[,] varcov_gof = new double[dim, dim];
            // One lag-1 autocorrelation per measure. The zero start matters because values are
            // added with +=.
            double[] autocovar = new double[dim];

            // parameters is overwritten by each random draw. This copy keeps the estimates so they
            // can be written back after every sample's burn-in.
            double[] parameters_copy = new double[num_included_parameters];
            for (int i = 0; i < num_included_parameters; i++)
                parameters_copy[i] = parameters[i];

            // A running slot index shared by the blocks below. It is declared outside its first
            // loop because its value after each block is the first slot of the next block.
            int j_param = 0;
            for (; j_param < num_included_parameters; j_param++)
                obs_gof[j_param] = obs[j_param];//get "observed values"

            // The A, X and B blocks must run in this order, the same order used in the sampling
            // loop and the report. Otherwise observed and simulated values would sit in different
            // slots.
            if (mf.includeA())
            {
                // The mean degree is edges divided by nodes, twice that when undirected, and it is
                // used for both in-degree and out-degree. In a directed graph the mean in-degree
                // equals the mean out-degree, so one value serves both. With num_vA = 0 the result is NaN.
                double meanDegreeA = ((gm.gA.isNonDirected ? 2.0 : 1.0) * gm.gA.num_edges / (double)gm.num_vA);
                if (gm.gA.isNonDirected)
                {
                    // skew takes the standard deviation just computed as an argument, so the
                    // spread is always computed first.
                    double degree_std = gm.gA.stddev(gm.gA.degree, meanDegreeA, gm.num_vA);
                    obs_gof[j_param] = degree_std;
                    j_param++;
                    obs_gof[j_param] = gm.gA.skew(gm.gA.degree, meanDegreeA, degree_std, gm.num_vA);
                    j_param++;
                    // An undirected graph uses clusteringCtm as its single clustering value. The
                    // sampling loop does the same.
                    obs_gof[j_param] = gm.gA.clusteringCtm();
                    j_param++;
                }
                else
                {
                    // In-degree and out-degree spreads both use meanDegreeA. For a directed graph
                    // the two means are equal, so one value serves both.
                    double in_degree_std = gm.gA.stddev(gm.gA.indegree, meanDegreeA, gm.num_vA);
                    obs_gof[j_param] = in_degree_std;
                    j_param++;
                    obs_gof[j_param] = gm.gA.skew(gm.gA.indegree, meanDegreeA, in_degree_std, gm.num_vA);
                    j_param++;
                    double out_degree_std = gm.gA.stddev(gm.gA.outdegree, meanDegreeA, gm.num_vA);
                    obs_gof[j_param] = out_degree_std;
                    j_param++;
                    obs_gof[j_param] = gm.gA.skew(gm.gA.outdegree, meanDegreeA, out_degree_std, gm.num_vA);//degree-skew-statistics for directed A.
                    j_param++;
                    obs_gof[j_param] = gm.gA.clusteringCtm();//CTM clustering for directed A.
                    j_param++;
                    obs_gof[j_param] = gm.gA.clusteringCcm();//CCM clustering for directed A.
                    j_param++;
                    obs_gof[j_param] = gm.gA.clusteringCti();//CTI clustering for directed A.
                    j_param++;
                    obs_gof[j_param] = gm.gA.clusteringCto();//CTO clustering for directed A.
                    j_param++;
                }
            }
            if (mf.includeX())
            {
                // In the bipartite X graph each edge has one end on each side, so each side's mean
                // degree is the edge count over that side's node count, with no factor of 2.
                // Example: 30 edges, 10 A nodes and 15 B nodes give means 3 and 2.
                double meanDegreeA = ((double)gm.gX.num_edges / (double)gm.num_vA);
                double degreeA_std = gm.gX.stddev(gm.gX.degreeA, meanDegreeA, gm.num_vA);
                obs_gof[j_param] = degreeA_std;
                j_param++;
                obs_gof[j_param] = gm.gX.skew(gm.gX.degreeA, meanDegreeA, degreeA_std, gm.num_vA);
                j_param++;
                // The same edge count is divided by num_vB here, so the two sides' means differ
                // whenever the node counts differ.
                double meanDegreeB = ((double)gm.gX.num_edges / (double)gm.num_vB);
                double degreeB_std = gm.gX.stddev(gm.gX.degreeB, meanDegreeB, gm.num_vB);
                obs_gof[j_param] = degreeB_std;
                j_param++;
                obs_gof[j_param] = gm.gX.skew(gm.gX.degreeB, meanDegreeB, degreeB_std, gm.num_vB);
                j_param++;
                obs_gof[j_param] = gm.gX.clustering();
                j_param++;
            }
            if (mf.includeB())
            {
                // Same rule as for A: an undirected edge adds one to two degrees. Example: 12
                // edges on 8 nodes give a mean of 3 when undirected and 1.5 when directed.
                double meanDegreeB = ((gm.gB.isNonDirected ? 2.0 : 1.0) * gm.gB.num_edges / (double)gm.num_vB);
                if (gm.gB.isNonDirected)
                {
                    double degree_std = gm.gB.stddev(gm.gB.degree, meanDegreeB, gm.num_vB);
                    obs_gof[j_param] = degree_std;
                    j_param++;
                    obs_gof[j_param] = gm.gB.skew(gm.gB.degree, meanDegreeB, degree_std, gm.num_vB);
                    j_param++;
                    obs_gof[j_param] = gm.gB.clusteringCtm();
                    j_param++;
                }
                else
                {
                    // Directed B fills eight slots in the same order as directed A: in spread, in
                    // skew, out spread, out skew, then the tm, cm, ti and to clustering values.
                    double in_degree_std = gm.gB.stddev(gm.gB.indegree, meanDegreeB, gm.num_vB);
                    obs_gof[j_param] = in_degree_std;
                    j_param++;
                    obs_gof[j_param] = gm.gB.skew(gm.gB.indegree, meanDegreeB, in_degree_std, gm.num_vB);
                    j_param++;
                    double out_degree_std = gm.gB.stddev(gm.gB.outdegree, meanDegreeB, gm.num_vB);
                    obs_gof[j_param] = out_degree_std;
                    j_param++;
                    obs_gof[j_param] = gm.gB.skew(gm.gB.outdegree, meanDegreeB, out_degree_std, gm.num_vB);//degree-skew-statistics for directed B.
                    j_param++;
                    obs_gof[j_param] = gm.gB.clusteringCtm();//CTM clustering for directed B.
                    j_param++;
                    obs_gof[j_param] = gm.gB.clusteringCcm();//CCM clustering for directed B.
                    j_param++;
                    obs_gof[j_param] = gm.gB.clusteringCti();//CTI clustering for directed B.
                    j_param++;
                    obs_gof[j_param] = gm.gB.clusteringCto();//CTO clustering for directed B.
                    j_param++;
                }
            }

            // All three degree files are created every time and overwrite any file of the same
            // name. If if_sample_degree is off, or the matching graph is excluded, the file stays
            // empty.
            string degree_fileA = sessionFolder + "\\" + sessionName + "_degreeA.txt";
            string degree_fileB = sessionFolder + "\\" + sessionName + "_degreeB.txt";
            string degree_fileX = sessionFolder + "\\" + sessionName + "_degreeX.txt";

            StreamWriter fw_dA = new StreamWriter(degree_fileA);
            StreamWriter fw_dB = new StreamWriter(degree_fileB);
            StreamWriter fw_dX = new StreamWriter(degree_fileX);

            // Each degree table has a header of node labels, then row 0 with the observed degrees,
            // taken here before the first proposal changes gm. During sampling, each sample
            // appends a row labelled with its 1-based sample number.
            if (if_sample_degree)
            {
                if (mf.includeA())
                {
                    fw_dA.Write("SampleID\t");
                    if (gm.gA.isNonDirected)
                    {
                        // Labels are 1-based while the degree arrays start at index 0, so column
                        // nodeK holds degree[K-1].
                        for (int i = 1; i <= gm.num_vA; i++)
                            fw_dA.Write("node{0}\t", i);
                        fw_dA.WriteLine();
                        fw_dA.Write("0\t");
                        for (int i = 0; i < gm.num_vA; i++)
                            fw_dA.Write("{0}\t", gm.gA.degree[i]);
                        fw_dA.WriteLine();
                    }
                    else
                    {
                        // A directed table lists all in-degree columns first and then all
                        // out-degree columns. A row therefore has 2 × num_vA values after the
                        // sample id.
                        for (int i = 1; i <= gm.num_vA; i++)
                            fw_dA.Write("node{0}in\t", i);
                        for (int i = 1; i <= gm.num_vA; i++)
                            fw_dA.Write("node{0}out\t", i);
                        fw_dA.WriteLine();
                        fw_dA.Write("0\t");
                        for (int i = 0; i < gm.num_vA; i++)
                            fw_dA.Write("{0}\t", gm.gA.indegree[i]);
                        for (int i = 0; i < gm.num_vA; i++)
                            fw_dA.Write("{0}\t", gm.gA.outdegree[i]);
                        fw_dA.WriteLine();
                    }
                }
                if (mf.includeX())
                {
                    // X rows hold the A-side degrees followed by the B-side degrees, num_vA +
                    // num_vB values in all.
                    fw_dX.Write("SampleID\t");
                    for (int i = 1; i <= gm.num_vA; i++)
                        fw_dX.Write("nodeA{0}\t", i);
                    for (int i = 1; i <= gm.num_vB; i++)
                        fw_dX.Write("nodeB{0}\t", i);
                    fw_dX.WriteLine();
                    fw_dX.Write("0\t");
                    for (int i = 0; i < gm.num_vA; i++)
                        fw_dX.Write("{0}\t", gm.gX.degreeA[i]);
                    for (int i = 0; i < gm.num_vB; i++)
                        fw_dX.Write("{0}\t", gm.gX.degreeB[i]);
                    fw_dX.WriteLine();
                }
                if (mf.includeB())
                {
                    fw_dB.Write("SampleID\t");
                    if (gm.gB.isNonDirected)
                    {
                        for (int i = 1; i <= gm.num_vB; i++)
                            fw_dB.Write("node{0}\t", i);
                        fw_dB.WriteLine();
                        fw_dB.Write("0\t");
                        for (int i = 0; i < gm.num_vB; i++)
                            fw_dB.Write("{0}\t", gm.gB.degree[i]);
                        fw_dB.WriteLine();
                    }
                    else
                    {
                        // Directed B uses the same two-part column layout as directed A, sized by
                        // num_vB.
                        for (int i = 1; i <= gm.num_vB; i++)
                            fw_dB.Write("node{0}in\t", i);
                        for (int i = 1; i <= gm.num_vB; i++)
                            fw_dB.Write("node{0}out\t", i);
                        fw_dB.WriteLine();
                        fw_dB.Write("0\t");
                        for (int i = 0; i < gm.num_vB; i++)
                            fw_dB.Write("{0}\t", gm.gB.indegree[i]);
                        for (int i = 0; i < gm.num_vB; i++)
                            fw_dB.Write("{0}\t", gm.gB.outdegree[i]);
                        fw_dB.WriteLine();
                    }
                }
            }
            // The progress bar runs from 0 to num_samples, one step per sample.
            lb.Text = "Simulating";
            mf.Update();
            pB.Value = 0;
            pB.Maximum = num_samples;
            pB.Step = 1;
            //variance-covaraince matrix
            for (int i = 0; i < dim; i++)
                for (int j = 0; j < dim; j++)
                    varcov_gof[i, j] = 0;

            // gm is not reset between samples. Each burn-in starts from the network the previous
            // sample left, not from the observed one. Inside the loop, j_param first counts
            // burn-in proposals and is then reset to 0 for the statistics copy below.
            for (int i_sample = 0; i_sample < num_samples; i_sample++)
            {
                //generate random parameters
                Utility.randMultiNormal(parameters, varcov, num_included_parameters);
                //burn-in
                for (j_param = 0; j_param < burn_in; j_param++)
                    propose(gm);
                //1. save current statistics from the network(statistics from the last proposal)
                for (j_param = 0; j_param < num_included_parameters; j_param++)
                {
                    // Writing the estimates back here means parameters holds them again between
                    // samples and after the method returns. Each draw affected only the proposals
                    // of its own sample.
                    parameters[j_param] = parameters_copy[j_param];
                    // statistics is the shared array left by the last proposal. If burn_in is 0,
                    // no proposal runs and it still holds whatever the previous sample or caller
                    // left.
                    sim_values[j_param, i_sample] = statistics[j_param];
                    sim_mean[j_param] += statistics[j_param];
                }

                // These measures repeat the observed block's formulas in the same slot order, so
                // slot k of sim_values matches slot k of obs_gof. Changing one block without the
                // other shifts every later z-score.
                if (mf.includeA())
                {
                    // num_edges is multiplied by 2.0 or 1.0 before the division, so the result is
                    // floating point, as in the observed block.
                    double meanDegreeA = ((gm.gA.isNonDirected ? 2.0 : 1.0) * gm.gA.num_edges / gm.num_vA);
                    if (gm.gA.isNonDirected)
                    {
                        double degree_std = gm.gA.stddev(gm.gA.degree, meanDegreeA, gm.num_vA);
                        sim_values[j_param, i_sample] = degree_std;
                        // Each value is stored for the covariance and autocorrelation passes and
                        // also added to the running sum that becomes the mean.
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                        sim_values[j_param, i_sample] = gm.gA.skew(gm.gA.degree, meanDegreeA, degree_std, gm.num_vA);
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                        sim_values[j_param, i_sample] = gm.gA.clusteringCtm();
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                    }
                    else
                    {
                        // Directed A fills eight slots in the fixed order in spread, in skew, out
                        // spread, out skew, then tm, cm, ti and to clustering. This order matches
                        // the report labels.
                        double in_degree_std = gm.gA.stddev(gm.gA.indegree, meanDegreeA, gm.num_vA);
                        sim_values[j_param, i_sample] = in_degree_std;
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                        sim_values[j_param, i_sample] = gm.gA.skew(gm.gA.indegree, meanDegreeA, in_degree_std, gm.num_vA);
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                        double out_degree_std = gm.gA.stddev(gm.gA.outdegree, meanDegreeA, gm.num_vA);
                        sim_values[j_param, i_sample] = out_degree_std;
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                        sim_values[j_param, i_sample] = gm.gA.skew(gm.gA.outdegree, meanDegreeA, out_degree_std, gm.num_vA);//degree-skew-statistics for directed A.
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                        sim_values[j_param, i_sample] = gm.gA.clusteringCtm();//CTM clustering for directed A.
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                        sim_values[j_param, i_sample] = gm.gA.clusteringCcm();//CCM clustering for directed A.
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                        sim_values[j_param, i_sample] = gm.gA.clusteringCti();//CTI clustering for directed A.
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                        sim_values[j_param, i_sample] = gm.gA.clusteringCto();//CTO clustering for directed A.
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                    }
                }
                if (mf.includeX())
                {
                    // The cast keeps this a floating-point division. If both counts are integers,
                    // removing it would truncate, for example 7 edges over 2 nodes to 3.
                    double meanDegreeA = ((double)gm.gX.num_edges / gm.num_vA);
                    double degreeA_std = gm.gX.stddev(gm.gX.degreeA, meanDegreeA, gm.num_vA);
                    sim_values[j_param, i_sample] = degreeA_std;
                    sim_mean[j_param] += sim_values[j_param, i_sample];
                    j_param++;
                    sim_values[j_param, i_sample] = gm.gX.skew(gm.gX.degreeA, meanDegreeA, degreeA_std, gm.num_vA);
                    sim_mean[j_param] += sim_values[j_param, i_sample];
                    j_param++;
                    // The B-side mean uses the same edge count over num_vB, as in the observed
                    // block.
                    double meanDegreeB = ((double)gm.gX.num_edges / gm.num_vB);

                    double degreeB_std = gm.gX.stddev(gm.gX.degreeB, meanDegreeB, gm.num_vB);
                    sim_values[j_param, i_sample] = degreeB_std;
                    sim_mean[j_param] += sim_values[j_param, i_sample];
                    j_param++;
                    sim_values[j_param, i_sample] = gm.gX.skew(gm.gX.degreeB, meanDegreeB, degreeB_std, gm.num_vB);
                    sim_mean[j_param] += sim_values[j_param, i_sample];
                    j_param++;
                    // A single clustering value for X fills the last of its five slots.
                    sim_values[j_param, i_sample] = gm.gX.clustering();
                    sim_mean[j_param] += sim_values[j_param, i_sample];
                    j_param++;
                }
                if (mf.includeB())
                {
                    // Same doubling rule for undirected B as in the observed block. The numerator
                    // is already a double, so the division is floating point.
                    double meanDegreeB = ((gm.gB.isNonDirected ? 2.0 : 1.0) * gm.gB.num_edges / gm.num_vB);
                    if (gm.gB.isNonDirected)
                    {
                        double degree_std = gm.gB.stddev(gm.gB.degree, meanDegreeB, gm.num_vB);
                        sim_values[j_param, i_sample] = degree_std;
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                        sim_values[j_param, i_sample] = gm.gB.skew(gm.gB.degree, meanDegreeB, degree_std, gm.num_vB);
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                        sim_values[j_param, i_sample] = gm.gB.clusteringCtm();
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                    }
                    else
                    {
                        // Directed B mirrors directed A's eight-slot order, sized by num_vB.
                        double in_degree_std = gm.gB.stddev(gm.gB.indegree, meanDegreeB, gm.num_vB);
                        sim_values[j_param, i_sample] = in_degree_std;
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                        sim_values[j_param, i_sample] = gm.gB.skew(gm.gB.indegree, meanDegreeB, in_degree_std, gm.num_vB);
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                        double out_degree_std = gm.gB.stddev(gm.gB.outdegree, meanDegreeB, gm.num_vB);
                        sim_values[j_param, i_sample] = out_degree_std;
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                        sim_values[j_param, i_sample] = gm.gB.skew(gm.gB.outdegree, meanDegreeB, out_degree_std, gm.num_vB);//degree-skew-statistics for directed B.
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                        sim_values[j_param, i_sample] = gm.gB.clusteringCtm();//CTM clustering for directed B.
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                        sim_values[j_param, i_sample] = gm.gB.clusteringCcm();//CCM clustering for directed B.
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                        sim_values[j_param, i_sample] = gm.gB.clusteringCti();//CTI clustering for directed B.
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                        sim_values[j_param, i_sample] = gm.gB.clusteringCto();//CTO clustering for directed B.
                        sim_mean[j_param] += sim_values[j_param, i_sample];
                        j_param++;
                    }
                }
                //2. save network
                if (if_sample_net)
                {
                    // Per-sample files carry the 1-based sample number: sample 1 writes
                    // _Network_A_1.txt, and so on. A and B pass different shape and colour
                    // arguments, while X and the combined graph pass none.
                    if (mf.includeA())
                        gm.gA.write2file(sessionFolder + "\\" + sessionName + "_Network_A_" + (i_sample + 1).ToString("g") + ".txt", "box", "Blue");
                    if (mf.includeX())
                        gm.gX.write2file(sessionFolder + "\\" + sessionName + "_Network_X_" + (i_sample + 1).ToString("g") + ".txt");
                    if (mf.includeB())
                        gm.gB.write2file(sessionFolder + "\\" + sessionName + "_Network_B_" + (i_sample + 1).ToString("g") + ".txt", "ellipse", "Red");
                    // The combined graph is written in three forms for every sample while
                    // if_sample_net is set, whether or not A, X or B is included.
                    gm.write2file(sessionFolder + "\\" + sessionName + "_Network_M_" + (i_sample + 1).ToString("g") + ".txt");
                    gm.write2fileVPNetNodeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Nodes_" + (i_sample + 1).ToString("g") + ".txt");
                    gm.write2fileVPNetEdgeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Edges_" + (i_sample + 1).ToString("g") + ".txt");
                }
                //3. save degree
                if (if_sample_degree)
                {
                    // Rows are appended under the headers written before the loop, with the same
                    // column order. j_param serves as the node index here and is reset at the next
                    // sample.
                    if (mf.includeA())
                    {
                        if (gm.gA.isNonDirected)
                        {
                            fw_dA.Write("{0}\t", i_sample + 1);
                            for (j_param = 0; j_param < gm.num_vA; j_param++)
                                fw_dA.Write("{0}\t", gm.gA.degree[j_param]);
                            fw_dA.WriteLine();
                        }
                        else
                        {
                            fw_dA.Write("{0}\t", i_sample + 1);
                            for (j_param = 0; j_param < gm.num_vA; j_param++)
                                fw_dA.Write("{0}\t", gm.gA.indegree[j_param]);
                            for (j_param = 0; j_param < gm.num_vA; j_param++)
                                fw_dA.Write("{0}\t", gm.gA.outdegree[j_param]);
                            fw_dA.WriteLine();
                        }
                    }

                    if (mf.includeX())
                    {
                        fw_dX.Write("{0}\t", i_sample + 1);
                        for (j_param = 0; j_param < gm.num_vA; j_param++)
                            fw_dX.Write("{0}\t", gm.gX.degreeA[j_param]);
                        for (j_param = 0; j_param < gm.num_vB; j_param++)
                            fw_dX.Write("{0}\t", gm.gX.degreeB[j_param]);
                        fw_dX.WriteLine();
                    }
                    if (mf.includeB())
                    {
                        if (gm.gB.isNonDirected)
                        {
                            fw_dB.Write("{0}\t", i_sample + 1);
                            for (j_param = 0; j_param < gm.num_vB; j_param++)
                                fw_dB.Write("{0}\t", gm.gB.degree[j_param]);
                            fw_dB.WriteLine();
                        }
                        else
                        {
                            fw_dB.Write("{0}\t", i_sample + 1);
                            for (j_param = 0; j_param < gm.num_vB; j_param++)
                                fw_dB.Write("{0}\t", gm.gB.indegree[j_param]);
                            for (j_param = 0; j_param < gm.num_vB; j_param++)
                                fw_dB.Write("{0}\t", gm.gB.outdegree[j_param]);
                            fw_dB.WriteLine();
                        }
                    }
                }
                // One step per sample, matching the Maximum of num_samples set before the loop.
                pB.PerformStep();
            }
            pB.PerformStep();
            // Closing the degree writers flushes their buffered rows. They are not written again
            // after this point.
            fw_dA.Close();
            fw_dB.Close();
            fw_dX.Close();

            //means
            for (int i = 0; i < dim; i++)
                sim_mean[i] /= num_samples;

            // This computes the population covariance: each product of deviations is divided by
            // num_samples, not num_samples - 1. Example: one measure with samples 1 and 3 has mean
            // 2 and variance ((−1)² + 1²)/2 = 1, so the reported standard deviation is 1. j_param
            // serves as the sample index here.
            for (j_param = 0; j_param < num_samples; j_param++)
            {
                for (int i = 0; i < dim; i++)
                {
                    for (int j = 0; j < dim; j++)
                    {
                        // Accumulates directly into varcov_gof. The matrix was zeroed before the
                        // loop, so the result is the plain sum over samples.
                        varcov_gof[i, j] += (sim_values[i, j_param] - sim_mean[i]) * (sim_values[j, j_param] - sim_mean[j]) / num_samples;
                    }
                }
            }

            // The simulation table holds only the model statistics, not the graph measures. It has
            // a header of parameter names, a row labelled 0 taken from the shared statistics array
            // as it stands now, then one row per sample, numbered from 0, with eight decimals.
            StreamWriter fw = new StreamWriter(file_sim);
            fw.Write("Sample_id\t");
            for (int i = 0; i < num_included_parameters; i++)
                fw.Write(name_parameters[i] + "\t");
            // Line ends are written explicitly as CRLF rather than taken from WriteLine.
            fw.Write("\r\n0\t");
            for (int i = 0; i < num_included_parameters; i++)
                fw.Write(statistics[i].ToString() + "\t");
            fw.Write("\r\n");
            for (int ii = 0; ii < num_samples; ii++)
            {
                fw.Write("{0:g}\t", ii);
                for (j_param = 0; j_param < num_included_parameters; j_param++)
                    fw.Write("{0:0.00000000}\t", sim_values[j_param, ii]);
                fw.Write("\r\n");
            }
            fw.Close();

            // Each report row is tab-separated: name, observed value, simulated mean, simulated
            // standard deviation, and z = (observed − mean) / sd, followed by '#' when |z| > 2.
            // Example: observed 10, mean 6 and sd 1.5 give z ≈ 2.67, so the row is marked.
            StreamWriter fw2 = new StreamWriter(file_gof);
            for (j_param = 0; j_param < num_included_parameters; j_param++)
            {
                // A measure with zero simulated variance makes this an infinity, or NaN when the
                // observed value equals the mean. Math.Abs(NaN) > 2 is false, so a NaN row gets no
                // '#'.
                double dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                fw2.Write("{0}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t{4:0.00000000}\t", name_parameters[j_param], obs[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                if (Math.Abs(dd) > 2)
                    fw2.Write("#\r\n");
                else
                    fw2.Write("\r\n");
            }

            // j_param continues from num_included_parameters after the loop above, so the graph
            // rows are read in the slot order in which they were filled. The labels written here
            // are the only names the graph measures receive.
            if (mf.includeA())
            {
                if (gm.gA.isNonDirected)
                {
                    // Undirected A gets three rows, labelled stddev_degreeA, skew_degreeA and
                    // clusteringA.
                    double dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("stddev_degreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                    dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("skew_degreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                    dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("clusteringA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                }
                else
                {
                    // Directed A gets eight rows. The suffixes tm, cm, ti and to follow the fill
                    // order of clusteringCtm, clusteringCcm, clusteringCti and clusteringCto.
                    double dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("stddev_indegreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                    dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("skew_indegreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                    dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("stddev_outdegreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                    dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("skew_outdegreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                    dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("clusteringA_tm\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                    dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("clusteringA_cm\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                    dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("clusteringA_ti\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                    dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("clusteringA_to\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                }
            }
            if (mf.includeX())
            {
                // X rows come in fill order: the A-side spread and skew, then the B-side spread
                // and skew, then clusteringX.
                double dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                fw2.Write("stddev_degreeX_A\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                if (Math.Abs(dd) > 2)
                    fw2.Write("#\r\n");
                else
                    fw2.Write("\r\n");
                j_param++;
                dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                fw2.Write("skew_degreeX_A\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                if (Math.Abs(dd) > 2)
                    fw2.Write("#\r\n");
                else
                    fw2.Write("\r\n");
                j_param++;
                dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                fw2.Write("stddev_degreeX_B\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                if (Math.Abs(dd) > 2)
                    fw2.Write("#\r\n");
                else
                    fw2.Write("\r\n");
                j_param++;
                dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                fw2.Write("skew_degreeX_B\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                if (Math.Abs(dd) > 2)
                    fw2.Write("#\r\n");
                else
                    fw2.Write("\r\n");
                j_param++;
                dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                fw2.Write("clusteringX\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                if (Math.Abs(dd) > 2)
                    fw2.Write("#\r\n");
                else
                    fw2.Write("\r\n");
                j_param++;
            }

            if (mf.includeB())
            {
                if (gm.gB.isNonDirected)
                {
                    // B rows mirror the A rows, with the undirected three-row form and the
                    // directed eight-row form chosen by gB.isNonDirected.
                    double dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("stddev_degreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                    dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("skew_degreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                    dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("clusteringB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                }
                else
                {
                    double dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("stddev_indegreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                    dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("skew_indegreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                    dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("stddev_outdegreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                    dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("skew_outdegreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                    dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("clusteringB_tm\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                    dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("clusteringB_cm\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                    dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("clusteringB_ti\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                    dd = (obs_gof[j_param] - sim_mean[j_param]) / Math.Sqrt(varcov_gof[j_param, j_param]);
                    fw2.Write("clusteringB_to\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", obs_gof[j_param], sim_mean[j_param], Math.Sqrt(varcov_gof[j_param, j_param]), dd);
                    if (Math.Abs(dd) > 2)
                        fw2.Write("#\r\n");
                    else
                        fw2.Write("\r\n");
                    j_param++;
                }
            }
            //autocorrelation
            for (int i = 0; i < dim; i++)
            {
                // For each measure, sums the products of consecutive deviations from the mean over
                // the num_samples − 1 adjacent pairs. With a single sample the loop does not run
                // and the division below becomes 0/0.
                for (int j = 1; j < num_samples; j++)
                    autocovar[i] += (sim_values[i, j] - sim_mean[i]) * (sim_values[i, j - 1] - sim_mean[i]);
                // This divides by the variance on the diagonal, before gaussj inverts the matrix.
                autocovar[i] /= (varcov_gof[i, i] * (num_samples - 1));
                // Only the magnitude is kept, because the report gives the maximum in absolute
                // value. Example: samples 3, 1, 3, 1 have mean 2 and variance 1, and the lag
                // products sum to −3. Dividing by 1 × 3 gives −1, stored as 1.
                autocovar[i] = Math.Abs(autocovar[i]);
            }
            // gaussj is used to turn varcov_gof into its inverse in place, ready for the
            // Mahalanobis sum. This must happen after all z-scores are written and the
            // autocorrelation is scaled, since those read the raw variances from the diagonal.
            Utility.gaussj(varcov_gof, dim);
            //Mahalanobis distance
            double mdist = 0;
            // The quadratic form Σᵢ Σⱼ (oᵢ − mᵢ)·inv[i, j]·(oⱼ − mⱼ) runs over all dim measures,
            // model statistics and graph measures together. It is the squared distance; no square
            // root is taken. Example with one measure: observed 10, mean 6 and variance 4 give an
            // inverse of 0.25 and a distance of 4 × 0.25 × 4 = 4.
            for (int i = 0; i < dim; i++)
                for (int j = 0; j < dim; j++)
                    mdist += (obs_gof[j] - sim_mean[j]) * varcov_gof[i, j] * (obs_gof[i] - sim_mean[i]);
            // Written after all z-score rows, with three decimals.
            fw2.WriteLine("Mahalanobis distance = {0:0.000}", mdist);
            // Max comes from System.Linq and throws on an empty array, which happens only when dim
            // is 0.
            fw2.WriteLine("Maximum qasi-autocorrelation in absolute value = {0:0.00000000}", autocovar.Max());
            // After the report closes, gm is saved as the _Last files. These show the network
            // after the final sample's burn-in, because nothing restores the observed network, and
            // they are written whether or not per-sample files were requested.
            fw2.Close();


            //save the last network
            if (mf.includeA())
                gm.gA.write2file(sessionFolder + "\\" + sessionName + "_Network_A_Last.txt", "box", "Blue");
            if (mf.includeX())
                gm.gX.write2file(sessionFolder + "\\" + sessionName + "_Network_X_Last.txt");
            if (mf.includeB())
                gm.gB.write2file(sessionFolder + "\\" + sessionName + "_Network_B_Last.txt", "ellipse", "Red");
            // The combined graph is always saved in its three forms, independent of which parts
            // are included.
            gm.write2file(sessionFolder + "\\" + sessionName + "_Network_M_Last.txt");
            gm.write2fileVPNetNodeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Nodes_Last.txt");
            gm.write2fileVPNetEdgeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Edges_Last.txt");

            // MessageBox.Show is modal and blocks until the user dismisses it. Only then is the
            // report file opened through Utility.openFile.
            System.Windows.Forms.MessageBox.Show("Gof finished!");
            Utility.openFile(file_gof);
        }
    }
}
