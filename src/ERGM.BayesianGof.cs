/*
 * Runs a simulation check of how well the current parameters reproduce a set of network
 * statistics. It reads a parameter covariance matrix and builds an observed vector from obs plus
 * standard deviation, skewness and clustering values read from gm. For each of num_samples passes
 * it runs burn_in proposals on gm and records the same statistics. All three passes (observed,
 * sampled, reported) walk one shared index itm through the parameters first and then the gm.gA,
 * gm.gX and gm.gB blocks, in that order and with the same counts. From the samples it derives
 * means, a covariance matrix, z-scores, a lag-one autocorrelation and a quadratic-form distance,
 * and writes them to file_gof, with side files for sample statistics, degree distributions and
 * networks.
 */
using System;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace MPNetv1._04
{
    public partial class ERGM
    {
        /// <summary> 
        /// goodness of fitting
        /// </summary>
        public void gofBayesian(MLgraph gm, double[] obs,
            string file_covariance, string file_sim, string file_gof,
            string sessionFolder, string sessionName,
            int burn_in, int num_samples,
            bool if_sample_net, bool if_sample_degree,
            ToolStripProgressBar pB, ToolStripStatusLabel lb)
        {
            // Only the first num_included_parameters lines are read, each split on tabs with its
            // first num_included_parameters fields parsed; extra fields or lines are ignored. A
            // short file fails: ReadLine returns null past the end so Split throws
            // NullReferenceException, and a short line throws IndexOutOfRangeException.
            StreamReader fcovin = new StreamReader(file_covariance);
            // num_statistics_degree counts only the degree and clustering entries; num_statistics
            // is the full length of every statistics vector and matrix below.
            int num_statistics_degree, num_statistics;
            // Indexed [statistic, sample], so each simulated pass fills one column.
            double[,] statistics_sim;
            double[] mean_statistics_sim, mean_statistics_obv;
            // Holds the sample covariance of the statistics until Utility.gaussj is applied to it
            // near the end.
            double[,] varcov_statistices_sim;
            double[] qacf;
            // itm is the running statistic index shared by all the blocks and is reset to zero
            // before each pass over them.
            int itm;
            string fileDegreeA, fileDegreeB, fileDegreeX;
            StreamWriter fdout, fBout, fXout, fsimout, fgofout;
            double timass;

            // Fills this.varcov, which every sample passes to Utility.randMultiNormal along with
            // this.parameters.
            for (int i = 0; i < num_included_parameters; i++)
            {
                string[] line_separated = fcovin.ReadLine().Split('\t');
                for (int j = 0; j < num_included_parameters; j++)
                    this.varcov[i, j] = double.Parse(line_separated[j]);
            }

            // These counts must equal the number of itm increments in the matching blocks below,
            // or later statistics shift and indexing runs past the arrays. Example: directed
            // gm.gA, gm.gX included and undirected gm.gB give 8 + 5 + 3 = 16.
            num_statistics_degree = 0;
            if (mf.includeA())
            {
              
                {
                    // Undirected gets three entries (sd, skew, one clustering value); directed
                    // gets eight (in-degree sd and skew, out-degree sd and skew, four clustering
                    // values).
                    if (gm.gA.isNonDirected)
                        num_statistics_degree +=  3;
                    else
                        num_statistics_degree += 8;
                }
            }
            if (mf.includeX())
            {
                // gm.gX always adds five: sd and skew on each of the two degree arrays plus one
                // clustering value.
                num_statistics_degree += 5;
            }

            if (mf.includeB())
            {
               
                {
                    if (gm.gB.isNonDirected)
                        num_statistics_degree +=  3;
                    else
                        num_statistics_degree += 8;
                }
            }

            // With 4 parameters and the 16 from the example above, num_statistics is 20 and
            // statistics_sim is 20 rows by num_samples columns.
            num_statistics = num_included_parameters + num_statistics_degree;
            statistics_sim = new double[num_statistics, num_samples];
            mean_statistics_sim = new double[num_statistics];
            mean_statistics_obv = new double[num_statistics];
            varcov_statistices_sim = new double[num_statistics, num_statistics];
            qacf = new double[num_statistics];

            // Copy taken before sampling; each pass writes these back into this.parameters after
            // its proposals, so every draw starts from the same values.
            double[] orig_parameters = new double[num_included_parameters];
            for (int i = 0; i < num_included_parameters; i++)
                orig_parameters[i] = this.parameters[i];

            // The first num_included_parameters observed entries come from obs and must be in the
            // same order as this.statistics, since the two are compared index by index.
            itm = 0;
            for (; itm < num_included_parameters; itm++)
                mean_statistics_obv[itm] = obs[itm];

            if (mf.includeA())
            {
               
                {
                    // Mean degree is edges divided by nodes, twice that in an undirected layer,
                    // where each edge counts at both ends. In a directed layer the in-degrees
                    // and out-degrees each add up to the edge count, so both use the same mean.
                    double dg = (gm.gA.isNonDirected ? 2.0 : 1.0) * gm.gA.num_edges / (double)gm.num_vA;
                    if (gm.gA.isNonDirected)
                    {
                        // The standard deviation is computed first and passed to skew, so both use
                        // the same mean dg. The order sd, skew, clustering set here is the order
                        // the sampling pass and the report must follow.
                        double sd = gm.gA.stddev(gm.gA.degree, dg, gm.num_vA);
                        mean_statistics_obv[itm] = sd;
                        itm++;
                        mean_statistics_obv[itm] = gm.gA.skew(gm.gA.degree, dg, sd, gm.num_vA);
                        itm++;
                        mean_statistics_obv[itm] = gm.gA.clusteringCtm();
                        itm++;
                    }
                    else
                    {
                        // The in-degree and out-degree arrays are both measured against the same
                        // dg. The eight entries are in-sd, in-skew, out-sd, out-skew, then Ctm,
                        // Ccm, Cti and Cto.
                        double sd = gm.gA.stddev(gm.gA.indegree, dg, gm.num_vA);
                        mean_statistics_obv[itm] = sd;
                        itm++;

                        mean_statistics_obv[itm] = gm.gA.skew(gm.gA.indegree, dg, sd, gm.num_vA);
                        itm++;
                        sd = gm.gA.stddev(gm.gA.outdegree, dg, gm.num_vA);
                        mean_statistics_obv[itm] = sd;
                        itm++;
                        mean_statistics_obv[itm] = gm.gA.skew(gm.gA.outdegree, dg, sd, gm.num_vA);
                        itm++;
                        mean_statistics_obv[itm] = gm.gA.clusteringCtm();
                        itm++;
                        mean_statistics_obv[itm] = gm.gA.clusteringCcm();
                        itm++;
                        mean_statistics_obv[itm] = gm.gA.clusteringCti();
                        itm++;
                        mean_statistics_obv[itm] = gm.gA.clusteringCto();
                        itm++;
                    }
                }
            }

            if (mf.includeX())
            {
                // The gm.gX edge count is divided by the node count of each side in turn: degreeA
                // against num_vA, degreeB against num_vB. Example: 12 edges with num_vA 4 and
                // num_vB 6 give means 3 and 2.
                double dg = (double)gm.gX.num_edges / (double)gm.num_vA;
                double sd = gm.gX.stddev(gm.gX.degreeA, dg, gm.num_vA);
                mean_statistics_obv[itm] = sd;
                itm++;

                mean_statistics_obv[itm] = gm.gX.skew(gm.gX.degreeA, dg, sd, gm.num_vA);
                itm++;

                // dg and sd are reused for the degreeB side, so the two sides must stay in this
                // order.
                dg = (double)gm.gX.num_edges / (double)gm.num_vB;
                sd = gm.gX.stddev(gm.gX.degreeB, dg, gm.num_vB);
                mean_statistics_obv[itm] = sd;
                itm++;
                mean_statistics_obv[itm] = gm.gX.skew(gm.gX.degreeB, dg, sd, gm.num_vB);
                itm++;
                mean_statistics_obv[itm] = gm.gX.clustering();
                itm++;
            }

            if (mf.includeB())
            {
                // Same mean formula as for gm.gA. Example: 10 edges on 5 nodes give 2 * 10 / 5 = 4
                // when undirected and 10 / 5 = 2 when directed.
                double dg = (gm.gB.isNonDirected ? 2.0 : 1.0) * gm.gB.num_edges / (double)gm.num_vB;
                if (gm.gB.isNonDirected)
                {
                    double sd = gm.gB.stddev(gm.gB.degree, dg, gm.num_vB);
                    mean_statistics_obv[itm] = sd;
                    itm++;
                    mean_statistics_obv[itm] = gm.gB.skew(gm.gB.degree, dg, sd, gm.num_vB);
                    itm++;
                    mean_statistics_obv[itm] = gm.gB.clusteringCtm();
                    itm++;
                }
                else
                {
                    double sd = gm.gB.stddev(gm.gB.indegree, dg, gm.num_vB);
                    mean_statistics_obv[itm] = sd;
                    itm++;
                    mean_statistics_obv[itm] = gm.gB.skew(gm.gB.indegree, dg, sd, gm.num_vB);
                    itm++;
                    sd = gm.gB.stddev(gm.gB.outdegree, dg, gm.num_vB);
                    mean_statistics_obv[itm] = sd;
                    itm++;
                    mean_statistics_obv[itm] = gm.gB.skew(gm.gB.outdegree, dg, sd, gm.num_vB);
                    itm++;
                    mean_statistics_obv[itm] = gm.gB.clusteringCtm();
                    itm++;
                    mean_statistics_obv[itm] = gm.gB.clusteringCcm();
                    itm++;
                    mean_statistics_obv[itm] = gm.gB.clusteringCti();
                    itm++;
                    mean_statistics_obv[itm] = gm.gB.clusteringCto();
                    itm++;
                }
            }

            /*
             * sample degree distr
             */
            fileDegreeA = sessionFolder + "\\" + sessionName + "_degreeA.txt";
            // The three file paths are built from sessionFolder and sessionName with a backslash
            // separator.
            fileDegreeB = sessionFolder + "\\" + sessionName + "_degreeB.txt";
            fileDegreeX = sessionFolder + "\\" + sessionName + "_degreeX.txt";
            // All three writers are opened regardless of if_sample_degree or which blocks are
            // included, so every run creates or overwrites all three files and leaves unused ones
            // empty.
            fdout = new StreamWriter(fileDegreeA);
            fBout = new StreamWriter(fileDegreeB);
            fXout = new StreamWriter(fileDegreeX);
            // Headers are written only when degree sampling is on; each row written in the loop
            // must follow the same column order.
            if (if_sample_degree)
            {
                if (mf.includeA())
                
                {
                    fdout.Write("SampleID\t");
                    if (gm.gA.isNonDirected)
                    {
                        // One column per index 0 to num_vA - 1 of degreeDistr, then two summary
                        // columns.
                        for (int i = 0; i < gm.num_vA; i++)
                        {
                            fdout.Write("degreeA{0}\t", i);
                        }
                        fdout.Write("stddevA\tskewnessA");
                        fdout.WriteLine();
                    }
                    else
                    {
                        // All in-degree columns come first and then all out-degree columns,
                        // matching the row writer.
                        for (int i = 0; i < gm.num_vA; i++)
                        {
                            fdout.Write("indgreeA{0}\t", i);
                        }
                        for (int i = 0; i < gm.num_vA; i++)
                        {
                            fdout.Write("outdegreeA{0}\t", i);
                        }
                        fdout.Write("stddevInA\tskewnessInA\tstddevOutA\tskewnessOutA");
                        fdout.WriteLine();
                    }
                }

                if (mf.includeX())
                {
                    fXout.Write("SampleID\t");
                    // These bounds are inclusive, giving num_vB + 1 columns for degreeDistrA and
                    // then num_vA + 1 for degreeDistrB. The row writer uses the same bounds.
                    for (int i = 0; i <= gm.num_vB; i++)
                    {
                        fXout.Write("degreeXA{0}\t", i);
                    }
                    for (int i = 0; i <= gm.num_vA; i++)
                    {
                        fXout.Write("degreeXB{0}\t", i);
                    }
                    fXout.Write("stddevXA\tskewnessXA\tstddevXB\tskewnessXB");
                    fXout.WriteLine();
                }

                if (mf.includeB())

                {
                    fBout.Write("SampleID\t");
                    if (gm.gB.isNonDirected)
                    {
                        for (int i = 0; i < gm.num_vB; i++)
                        {
                            fBout.Write("degreeB{0}\t", i);
                        }
                        fBout.Write("stddevB\tskewnessB");
                        fBout.WriteLine();
                    }
                    else
                    {
                        // As for gm.gA: all in-degree columns, then all out-degree columns, then
                        // four summary columns.
                        for (int i = 0; i < gm.num_vB; i++)
                        {
                            fBout.Write("indgreeB{0}in\t", i);
                        }
                        for (int i = 0; i < gm.num_vB; i++)
                        {
                            fBout.Write("outdegreeB{0}out\t", i);
                        }
                        fBout.Write("stddevInB\tskewnessInB\tstddevOutB\tskewnessOutB");
                        fBout.WriteLine();
                    }
                }
            }

            // The bar advances one step per sample, so its maximum is the sample count.
            lb.Text = "Simulating";
            mf.Update();
            pB.Value = 0;
            pB.Maximum = num_samples;
            pB.Step = 1;
            // Entries are accumulated with += after the sampling loop, so they must start at zero.
            for (int ii = 0; ii < num_statistics; ii++)
            {
                for (int jj = 0; jj < num_statistics; jj++)
                    varcov_statistices_sim[ii, jj] = 0;
            }
            // Each pass passes this.parameters and varcov to Utility.randMultiNormal, runs burn_in
            // proposals on gm, and restores the parameters. It then stores this.statistics and the
            // degree statistics read from gm into column nn. Nothing in this loop resets gm, so
            // each pass begins from the state the previous one left.
            for (int nn = 0; nn < num_samples; nn++)
            {
                Utility.randMultiNormal(parameters, varcov, num_included_parameters);
                // itm serves as the proposal counter here and is set to 0 again by the next loop.
                // With burn_in 0 no proposal runs, and the recorded values are those left by the
                // previous pass.
                for (itm = 0; itm < burn_in; itm++)
                    this.propose(gm);
                // mean_statistics_sim holds running sums during the loop; they become means only
                // after the loop divides by num_samples.
                for (itm = 0; itm < num_included_parameters; itm++)
                {
                    parameters[itm] = orig_parameters[itm];
                    statistics_sim[itm, nn] = this.statistics[itm];
                    mean_statistics_sim[itm] += this.statistics[itm];
                }
                /* 
                 * now itm = num_included_parameters, continue collecting
                 * simulation statistics
                 */
                if (mf.includeA())
                
                {
                    // Same formula and entry order as the observed gm.gA block, so index itm means
                    // the same statistic in both vectors.
                    double dg = (gm.gA.isNonDirected ? 2.0 : 1.0) * gm.gA.num_edges / (double)gm.num_vA;
                    if (gm.gA.isNonDirected)
                    {
                        double sd = gm.gA.stddev(gm.gA.degree, dg, gm.num_vA);
                        statistics_sim[itm, nn] = sd;
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;
                        statistics_sim[itm, nn] = gm.gA.skew(gm.gA.degree, dg, sd, gm.num_vA);
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;
                        statistics_sim[itm, nn] = gm.gA.clusteringCtm();
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;
                    }
                    else
                    {
                        // Directed order again: in-sd, in-skew, out-sd, out-skew, then the four
                        // clustering values.
                        double sd = gm.gA.stddev(gm.gA.indegree, dg, gm.num_vA);
                        statistics_sim[itm, nn] = sd;
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;

                        statistics_sim[itm, nn] = gm.gA.skew(gm.gA.indegree, dg, sd, gm.num_vA);
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;
                        sd = gm.gA.stddev(gm.gA.outdegree, dg, gm.num_vA);
                        statistics_sim[itm, nn] = sd;
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;
                        statistics_sim[itm, nn] = gm.gA.skew(gm.gA.outdegree, dg, sd, gm.num_vA);
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;
                        statistics_sim[itm, nn] = gm.gA.clusteringCtm();
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;
                        statistics_sim[itm, nn] = gm.gA.clusteringCcm();
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;
                        statistics_sim[itm, nn] = gm.gA.clusteringCti();
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;
                        statistics_sim[itm, nn] = gm.gA.clusteringCto();
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;
                    }
                }

                if (mf.includeX())
                {
                    // The gm.gX sample block repeats the observed block: degreeA against num_vA,
                    // then degreeB against num_vB, then clustering.
                    double dg = gm.gX.num_edges / (double)gm.num_vA;
                    double sd = gm.gX.stddev(gm.gX.degreeA, dg, gm.num_vA);
                    statistics_sim[itm, nn] = sd;
                    mean_statistics_sim[itm] += statistics_sim[itm, nn];
                    itm++;
                    statistics_sim[itm, nn] = gm.gX.skew(gm.gX.degreeA, dg, sd, gm.num_vA);
                    mean_statistics_sim[itm] += statistics_sim[itm, nn];
                    itm++;
                    dg = gm.gX.num_edges / (double)gm.num_vB;
                    sd = gm.gX.stddev(gm.gX.degreeB, dg, gm.num_vB);
                    statistics_sim[itm, nn] = sd;
                    mean_statistics_sim[itm] += statistics_sim[itm, nn];
                    itm++;
                    statistics_sim[itm, nn] = gm.gX.skew(gm.gX.degreeB, dg, sd, gm.num_vB);
                    mean_statistics_sim[itm] += statistics_sim[itm, nn];
                    itm++;
                    statistics_sim[itm, nn] = gm.gX.clustering();
                    mean_statistics_sim[itm] += statistics_sim[itm, nn];
                    itm++;
                }

                if (mf.includeB())
                {
                    // The gm.gB sample block must also match its observed counterpart entry for
                    // entry, since it fills the last indices before num_statistics.
                    double dg = (gm.gB.isNonDirected ? 2.0 : 1.0) * gm.gB.num_edges / (double)gm.num_vB;
                    if (gm.gB.isNonDirected)
                    {
                        double sd = gm.gB.stddev(gm.gB.degree, dg, gm.num_vB);
                        statistics_sim[itm, nn] = sd;
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;
                        statistics_sim[itm, nn] = gm.gB.skew(gm.gB.degree, dg, sd, gm.num_vB);
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;
                        statistics_sim[itm, nn] = gm.gB.clusteringCtm();
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;
                    }
                    else
                    {
                        double sd = gm.gB.stddev(gm.gB.indegree, dg, gm.num_vB);
                        statistics_sim[itm, nn] = sd;
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;
                        statistics_sim[itm, nn] = gm.gB.skew(gm.gB.indegree, dg, sd, gm.num_vB);
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;
                        sd = gm.gB.stddev(gm.gB.outdegree, dg, gm.num_vB);
                        statistics_sim[itm, nn] = sd;
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;
                        statistics_sim[itm, nn] = gm.gB.skew(gm.gB.outdegree, dg, sd, gm.num_vB);
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;
                        statistics_sim[itm, nn] = gm.gB.clusteringCtm();
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;
                        statistics_sim[itm, nn] = gm.gB.clusteringCcm();
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;
                        statistics_sim[itm, nn] = gm.gB.clusteringCti();
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;
                        statistics_sim[itm, nn] = gm.gB.clusteringCto();
                        mean_statistics_sim[itm] += statistics_sim[itm, nn];
                        itm++;
                    }
                }

                // Network files are written for every sample when requested, so the file count
                // grows with num_samples.
                if (if_sample_net)
                {
                    if (mf.includeA())
                    {
                        // Names join the sample index and the literal 1 with no separator: sample
                        // 3 gives _Network_A_31.txt and sample 12 gives _Network_A_121.txt.
                        gm.gA.write2file(sessionFolder + "\\" + sessionName + "_Network_A_"
                            + nn.ToString()
                            + (1).ToString()
                            + ".txt", "box", "Blue");
                    }
                    if (mf.includeX())
                    

                    {
                        gm.gX.write2file(sessionFolder + "\\" + sessionName + "_Network_X_"
                            + nn.ToString()
                            + (1).ToString()
                            + ".txt");
                    }

                    if (mf.includeB())

                    {
                        gm.gB.write2file(sessionFolder + "\\" + sessionName + "_Network_B_"
                            + nn.ToString()
                            + (1).ToString()
                            + ".txt", "ellipse", "Red");
                    }
                    // The three gm-level files are written on every sampled pass, whatever the
                    // include flags.
                    gm.write2file(sessionFolder + "\\" + sessionName + "_Network_M_"
                        + nn.ToString()
                        + (1).ToString()
                        + ".txt");
                    gm.write2fileVPNetNodeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Nodes_"
                        + nn.ToString()
                        + (1).ToString()
                        + ".txt");
                    gm.write2fileVPNetEdgeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Edges_"
                        + nn.ToString()
                        + (1).ToString()
                        + ".txt");
                }
                // Each row begins with the sample index and follows the header order written
                // before the loop.
                if (if_sample_degree)
                {
                    if (mf.includeA())
                    
                    {
                        if (gm.gA.isNonDirected)
                        {
                            fdout.Write("{0}\t", nn);
                            for (int ii = 0; ii < gm.num_vA; ii++)
                            {
                                fdout.Write("{0}\t", gm.gA.degreeDistr[ii]);
                            }
                            // 2.0 * num_edges / num_vA is the undirected case of the mean used for
                            // the stored statistics, so these sd and skew values equal the ones
                            // recorded for this sample.
                            double dg = 2.0 * gm.gA.num_edges / (double)gm.num_vA;
                            double sd = gm.gA.stddev(gm.gA.degree, dg, gm.num_vA);
                            fdout.Write("{0:0.00000000}\t", sd);
                            fdout.Write("{0:0.00000000}\t", gm.gA.skew(gm.gA.degree, dg, sd, gm.num_vA));
                            fdout.WriteLine();
                        }
                        else
                        {
                            // The directed row holds in-degree entries, then out-degree entries,
                            // then sd and skew for each, with both measured against num_edges /
                            // num_vA.
                            fdout.Write("{0}\t", nn);
                            for (int ii = 0; ii < gm.num_vA; ii++)
                            {
                                fdout.Write("{0}\t", gm.gA.inDegreeDistr[ii]);
                            }
                            for (int ii = 0; ii < gm.num_vA; ii++)
                            {
                                fdout.Write("{0}\t", gm.gA.outDegreeDistr[ii]);
                            }
                            double dg = gm.gA.num_edges / (double)gm.num_vA;
                            double sd = gm.gA.stddev(gm.gA.indegree, dg, gm.num_vA);
                            fdout.Write("{0:0.00000000}\t", sd);
                            fdout.Write("{0:0.00000000}\t", gm.gA.skew(gm.gA.indegree, dg, sd, gm.num_vA));
                            sd = gm.gA.stddev(gm.gA.outdegree, dg, gm.num_vA);
                            fdout.Write("{0:0.00000000}\t", sd);
                            fdout.Write("{0:0.00000000}\t", gm.gA.skew(gm.gA.outdegree, dg, sd, gm.num_vA));
                            fdout.WriteLine();
                        }
                    }

                    if (mf.includeX())

                    {
                        /*
                         * output degree distribution
                         */
                        fXout.Write("{0}\t", nn);
                        // The inclusive bounds here must match the inclusive header loops, or the
                        // rows and headers drift apart.
                        for (int ii = 0; ii <= gm.num_vB; ii++)
                        {
                            fXout.Write("{0}\t", gm.gX.degreeDistrA[ii]);
                        }
                        for (int ii = 0; ii <= gm.num_vA; ii++)
                        {
                            fXout.Write("{0}\t", gm.gX.degreeDistrB[ii]);
                        }
                        // The gm.gX means follow the same per-side division as the stored
                        // statistics: num_edges over num_vA, then over num_vB.
                        double dg = gm.gX.num_edges / (double)gm.num_vA;
                        double sd = gm.gX.stddev(gm.gX.degreeA, dg, gm.num_vA);
                        fXout.Write("{0:0.00000000}\t", sd);
                        fXout.Write("{0:0.00000000}\t", gm.gA.skew(gm.gX.degreeA, dg, sd, gm.num_vA));
                        dg = gm.gX.num_edges / (double)gm.num_vB;
                        sd = gm.gX.stddev(gm.gX.degreeB, dg, gm.num_vB);
                        fXout.Write("{0:0.00000000}\t", sd);
                        fXout.Write("{0:0.00000000}\t", gm.gA.skew(gm.gX.degreeB, dg, sd, gm.num_vB));
                        fXout.WriteLine();
                    }
                    if (mf.includeB())

                    {
                        if (gm.gB.isNonDirected)
                        {
                            // The undirected gm.gB row has the same layout as the undirected gm.gA
                            // row, with num_vB columns.
                            fBout.Write("{0}\t", nn);
                            for (int ii = 0; ii < gm.num_vB; ii++)
                            {
                                fBout.Write("{0}\t", gm.gB.degreeDistr[ii]);
                            }
                            double dg = 2.0 * gm.gB.num_edges / (double)gm.num_vB;
                            double sd = gm.gB.stddev(gm.gB.degree, dg, gm.num_vB);
                            fBout.Write("{0:0.00000000}\t", sd);
                            fBout.Write("{0:0.00000000}\t", gm.gB.skew(gm.gB.degree, dg, sd, gm.num_vB));
                            fBout.WriteLine();
                        }
                        else
                        {
                            fBout.Write("{0}\t", nn);
                            for (int ii = 0; ii < gm.num_vB; ii++)
                            {
                                fBout.Write("{0}\t", gm.gB.inDegreeDistr[ii]);
                            }
                            for (int ii = 0; ii < gm.num_vB; ii++)
                            {
                                fBout.Write("{0}\t", gm.gB.outDegreeDistr[ii]);
                            }
                            // As for directed gm.gA, in-degree and out-degree both use num_edges /
                            // num_vB as the mean.
                            double dg = gm.gB.num_edges / (double)gm.num_vB;
                            double sd = gm.gB.stddev(gm.gB.indegree, dg, gm.num_vB);
                            fBout.Write("{0:0.00000000}\t", sd);
                            fBout.Write("{0:0.00000000}\t", gm.gB.skew(gm.gB.indegree, dg, sd, gm.num_vB));
                            sd = gm.gB.stddev(gm.gB.outdegree, dg, gm.num_vB);
                            fBout.Write("{0:0.00000000}\t", sd);
                            fBout.Write("{0:0.00000000}\t", gm.gB.skew(gm.gB.outdegree, dg, sd, gm.num_vB));
                            fBout.WriteLine();
                        }
                    }
                }
                pB.PerformStep();
            }
            pB.PerformStep();
            // The degree files are closed only after every sample row is written.
            fdout.Close();
            fBout.Close();
            fXout.Close();

            // Turns the running sums into means. With num_samples 0 this divides 0 by 0, and every
            // mean is NaN.
            for (int kk = 0; kk < num_statistics; kk++)
            {
                mean_statistics_sim[kk] /= num_samples;
            }

            // Population covariance, divided by num_samples rather than num_samples - 1. Example:
            // one statistic with samples 1 and 3 has mean 2 and variance (1 + 1) / 2 = 1. The
            // diagonal feeds the z-scores and qacf, and the full matrix feeds the distance.
            itm = 0;
            for (; itm < num_samples; itm++)
            {
                for (int kk = 0; kk < num_statistics; kk++)
                {
                    for (int ll = 0; ll < num_statistics; ll++)
                    {
                        varcov_statistices_sim[kk, ll] += (statistics_sim[kk, itm] - mean_statistics_sim[kk])
                            * (statistics_sim[ll, itm] - mean_statistics_sim[ll]) / num_samples;
                    }
                }
            }

            // Simulation file layout: a header of parameter names, a row labelled 0 with
            // this.statistics as left after the loop (the values from the final pass), then one
            // row per sample numbered from 0. Only the parameter statistics are written here.
            fsimout = new StreamWriter(file_sim);
            fsimout.Write("Sample_id\t");
            for (int ii = 0; ii < num_included_parameters; ii++)
            {
                fsimout.Write(name_parameters[ii] + "\t");
            }
            fsimout.Write("\r\n0\t");
            for (int ii = 0; ii < num_included_parameters; ii++)
            {
                fsimout.Write(statistics[ii].ToString()+"\t");
            }
            fsimout.Write("\r\n");
            for (int j = 0; j < num_samples; j++)
            {
                // Sample rows use eight decimals; the row labelled 0 above uses default double
                // formatting.
                fsimout.Write("{0:g}\t", j);
                for (itm = 0; itm < num_included_parameters; itm++)
                {
                    fsimout.Write("{0:0.00000000}\t", statistics_sim[itm, j]);
                }
                fsimout.Write("\r\n");
            }
            fsimout.Close();

            // Each report row is name, observed value, simulated mean, simulated standard
            // deviation and z-score, tab-separated, with a trailing # when the absolute z-score
            // exceeds 2.
            fgofout = new StreamWriter(file_gof);
            itm = 0;
            for (; itm < num_included_parameters; itm++)
            {
                // Example: observed 10, mean 8 and variance 1 give z = 2, which is not marked
                // because the test is strict; observed 10.5 gives 2.5 and a #. Zero variance gives
                // ±Infinity, which is marked, or NaN when the difference is also zero, which is
                // not.
                double dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                // obs[itm] equals mean_statistics_obv[itm] here, because the first entries were
                // copied from obs.
                fgofout.Write("{0}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t{4:0.00000000}\t",
                    name_parameters[itm], obs[itm], mean_statistics_sim[itm],
                    Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                if (Math.Abs(dzscore) > 2)
                {
                    fgofout.Write("#\r\n");
                }
                else
                    fgofout.Write("\r\n");
            }

            // itm continues from num_included_parameters. These labels are the only place the file
            // records which index is which, so they must follow the order of the two passes above.
            if (mf.includeA())
           
            {
                if (gm.gA.isNonDirected)
                {
                    // The undirected rows are sd, skew and the single clustering value, read at
                    // three consecutive indices.
                    double dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("stddev_degreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;
                    dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("skew_degreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;
                    dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("clusteringA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;
                }
                else
                {
                    // Eight directed rows follow. The _tm, _cm, _ti and _to labels correspond to
                    // clusteringCtm, Ccm, Cti and Cto in the order they were stored.
                    double dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("stddev_indegreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;
                    dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("skew_indegreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;
                    dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("stddev_outdegreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;
                    dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("skew_outdegreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;
                    dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("clusteringA_tm\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;
                    dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("clusteringA_cm\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;
                    dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("clusteringA_ti\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;
                    dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("clusteringA_to\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;
                }
            }

            if (mf.includeX())
            {
                // The gm.gX rows are the degreeA-side sd and skew, the degreeB-side sd and skew,
                // and then clustering.
                double dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                fgofout.Write("stddev_degreeX_A\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                    mean_statistics_obv[itm], mean_statistics_sim[itm],
                    Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                if (Math.Abs(dzscore) > 2)
                {
                    fgofout.Write("#\r\n");
                }
                else
                    fgofout.Write("\r\n");
                itm++;
                dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                fgofout.Write("skew_degreeX_A\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                    mean_statistics_obv[itm], mean_statistics_sim[itm],
                    Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                if (Math.Abs(dzscore) > 2)
                {
                    fgofout.Write("#\r\n");
                }
                else
                    fgofout.Write("\r\n");
                itm++;
                dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                fgofout.Write("stddev_degreeX_B\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                    mean_statistics_obv[itm], mean_statistics_sim[itm],
                    Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                if (Math.Abs(dzscore) > 2)
                {
                    fgofout.Write("#\r\n");
                }
                else
                    fgofout.Write("\r\n");
                itm++;
                dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                fgofout.Write("skew_degreeX_B\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                    mean_statistics_obv[itm], mean_statistics_sim[itm],
                    Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                if (Math.Abs(dzscore) > 2)
                {
                    fgofout.Write("#\r\n");
                }
                else
                    fgofout.Write("\r\n");
                itm++;
                dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                fgofout.Write("clusteringX\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                    mean_statistics_obv[itm], mean_statistics_sim[itm],
                    Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                if (Math.Abs(dzscore) > 2)
                {
                    fgofout.Write("#\r\n");
                }
                else
                    fgofout.Write("\r\n");
                itm++;
            }

            if (mf.includeB())
            {
                if (gm.gB.isNonDirected)
                {
                    // The gm.gB rows use the same layout as the gm.gA rows and end at
                    // num_statistics.
                    double dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("stddev_degreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;

                    dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("skew_degreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;

                    dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("clusteringB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;
                }
                else
                {
                    // The directed gm.gB rows run in the same eight-entry order as the directed
                    // gm.gA rows.
                    double dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("stddev_indegreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;
                    dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("skew_indegreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;
                    dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("stddev_outdegreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;
                    dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("skew_outdegreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;
                    dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("clusteringB_tm\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;
                    dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("clusteringB_cm\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;
                    dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("clusteringB_ti\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;
                    dzscore = (mean_statistics_obv[itm] - mean_statistics_sim[itm]) / Math.Sqrt(varcov_statistices_sim[itm, itm]);
                    fgofout.Write("clusteringB_to\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
                        mean_statistics_obv[itm], mean_statistics_sim[itm],
                        Math.Sqrt(varcov_statistices_sim[itm, itm]), dzscore);
                    if (Math.Abs(dzscore) > 2)
                    {
                        fgofout.Write("#\r\n");
                    }
                    else
                        fgofout.Write("\r\n");
                    itm++;
                }
            }

            // Lag-one product of deviations per statistic, scaled by variance times (num_samples -
            // 1), with the absolute value kept. Example: samples 1, 3, 2 have mean 2 and
            // deviations -1, 1, 0. The products sum to -1, the variance is 2/3, and -1 / (2/3 * 2)
            // = -0.75, so 0.75 is stored.
            for (int ii = 0; ii < num_statistics; ii++)
            {
                for (int jj = 1; jj < num_samples; jj++)
                {
                    qacf[ii] += (statistics_sim[ii, jj] - mean_statistics_sim[ii]) * (statistics_sim[ii, jj - 1] - mean_statistics_sim[ii]);
                }
                // With num_samples 1 the inner loop is empty and this divides 0 by 0, giving NaN.
                // Zero variance with a nonzero sum gives an infinity.
                qacf[ii] /= varcov_statistices_sim[ii, ii] * (num_samples - 1);
                qacf[ii] = Math.Abs(qacf[ii]);
            }

            // After this call, the code below uses varcov_statistices_sim in place of the
            // covariance computed above. The z-scores and the autocorrelation were therefore
            // taken first, while the matrix still held the covariance.
            Utility.gaussj(varcov_statistices_sim, num_statistics);

            // Sums d[k] * M[j,k] * d[j] over all statistics, parameters included, where d is
            // observed minus simulated mean and M is the matrix left by Utility.gaussj. No square
            // root is taken before printing. Example with one statistic: d = 2 and M = 0.25 give
            // 1.
            timass = 0;
            for (int jj = 0; jj < num_statistics; jj++)
            {
                for (int kk = 0; kk < num_statistics; kk++)
                {
                    timass += (mean_statistics_obv[kk] - mean_statistics_sim[kk]) * varcov_statistices_sim[jj, kk] * (mean_statistics_obv[jj] - mean_statistics_sim[jj]);
                }
            }
            fgofout.WriteLine("Mahalanobis distance = {0:0.000}", timass);

            // Only the largest qacf entry is reported, not which statistic it belongs to.
            fgofout.WriteLine("Maximum qasi-autocorrelation in absolute value = {0:0.00000000}", qacf.Max());
            fgofout.Close();

            // The final files are written from gm after the last pass, with the same write calls
            // as the per-sample output but a _Last suffix instead of an index.
            if (mf.includeA())

            {
                gm.gA.write2file(sessionFolder + "\\" + sessionName + "_Network_A_Last.txt", "box", "Blue");
            }
            if (mf.includeX())

            {
                gm.gX.write2file(sessionFolder + "\\" + sessionName + "_Network_X_Last.txt");
            }
            if (mf.includeB())

            {
                gm.gB.write2file(sessionFolder + "\\" + sessionName + "_Network_B_Last.txt", "ellipse", "Red");
            }
            gm.write2file(sessionFolder + "\\" + sessionName + "_Network_M_Last.txt");
            gm.write2fileVPNetNodeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Nodes_Last.txt");
            gm.write2fileVPNetEdgeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Edges_Last.txt");

            // MessageBox.Show blocks until the user dismisses it, so file_gof is passed to
            // Utility.openFile only after that.
            MessageBox.Show("Gof finished!");

            Utility.openFile(file_gof);
        }
    }
}
