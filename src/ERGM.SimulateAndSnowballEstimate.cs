/*
 * Runs repeated proposal steps on an MLgraph, either recording what they pass through or using
 * them to fit parameters. Both simulate overloads first make burn_in propose calls without
 * recording anything. They then make num_interation more calls and, at evenly spaced iterations,
 * write a statistics row, optional network snapshots and optional degree rows to tab-separated
 * files in sessionFolder. Each ends with a closing snapshot and opens the statistics file. The
 * overloads differ in how progress is reported and in whether the writers are closed when an
 * exception escapes. snowballEstimate drives snowballPropose through three stages that share the
 * fields statistics, parameters, varcov and t_ratios.
 */
using System;
using System.IO;
using System.Windows.Forms;
namespace MPNetv1._04
{
    public partial class ERGM
    {
        /// <summary>
        /// Reports progress by handing updateProgressBar to mf.Invoke once per written sample, and
        /// shows the current stage through lb. Because the four writers are closed in finally, the
        /// closing snapshot, the message box and the file opening are reached only when the run
        /// completes normally.
        /// </summary>
        public void simulate(MLgraph gm, string sessionFolder, string sessionName, int burn_in, int num_interation,
            int freqS,bool if_sample_net, bool if_sample_degree, updateProgressBarDl updateProgressBar, ToolStripStatusLabel lb)
        {
            // The parameter arrives as the number of samples wanted and becomes the spacing
            // between them by integer division. For example, 10000 iterations and 100 samples give
            // a spacing of 100, so rows are written at iterations 100, 200, ..., 10000. A request
            // larger than num_interation gives spacing 0, and since k starts at 1 no row is ever
            // written. A request of 0 throws DivideByZeroException before any file is opened.
            freqS = num_interation / freqS;
            // Paths are built by concatenation with a backslash separator; file_name is also the
            // file opened once the run is over.
            string file_name = sessionFolder + "\\" + sessionName + "_sim.txt";
            string fdegreeA = sessionFolder + "\\" + sessionName + "_degreeA.txt";
            string fdegreeB = sessionFolder + "\\" + sessionName + "_degreeB.txt";
            string fdegreeX = sessionFolder + "\\" + sessionName + "_degreeX.txt";
            // All four writers are created whatever the flags say, so each run creates or
            // overwrites all four files. A file whose layer or degree option is off is left with
            // no content.
            StreamWriter sw1 = new StreamWriter(fdegreeA);
            StreamWriter sw2 = new StreamWriter(fdegreeB);
            StreamWriter sw3 = new StreamWriter(fdegreeX);
            StreamWriter sw = new StreamWriter(file_name);
            // First iteration at which a row is written. It advances by the spacing after each
            // sample, so it names the next iteration to record.
            int sample_point = freqS;
            // an aborted run closes its files too, so that the next run can write them
            try
            {
            // Header row: SampleID, then one column per included parameter, in the same order as
            // the statistics values written for each sample.
            sw.Write("SampleID\t");
            for (int i = 0; i < num_included_parameters; i++)
            {
                sw.Write("{0}\t", name_parameters[i]);
            }
            sw.WriteLine();
            // The _0 snapshots record gm before any proposal. The whole-graph file and the two
            // VPNet lists are written whatever the include flags say.
            if (if_sample_net)
            {
                if (mf.includeA()) gm.gA.write2file(sessionFolder + "\\" + sessionName + "_Network_A_0.txt", "box", "Blue");
                if (mf.includeX()) gm.gX.write2file(sessionFolder + "\\" + sessionName + "_Network_X_0.txt");
                if (mf.includeB()) gm.gB.write2file(sessionFolder + "\\" + sessionName + "_Network_B_0.txt", "ellipse", "Red");
                gm.write2file(sessionFolder + "\\" + sessionName + "_Network_M_0.txt");
                gm.write2fileVPNetNodeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Nodes_0.txt");
                gm.write2fileVPNetEdgeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Edges_0.txt");
            }
            // Degree headers are written once here. Each data row written later must keep the same
            // column count and order, so these loops and the ones in the sampling loop have to
            // change together.
            if (if_sample_degree)
            {
                if (mf.includeA())
                {
                    sw1.Write("SampleID\t");
                    // Non-directed layout: one column per index 0..num_vA-1, filled from
                    // degreeDistr, then stddev and skewness. For example, num_vA = 5 gives
                    // SampleID, five index columns and two summary columns.
                    if (gm.gA.isNonDirected)
                    {
                        for (int i = 0; i < gm.num_vA; i++)
                        {
                            sw1.Write("degreeA{0}\t", i);
                        }
                        sw1.Write("stddevA\tskewnessA");
                        sw1.WriteLine();
                    }
                    else
                    {
                        // Directed layout: num_vA in-columns, then num_vA out-columns, then four
                        // summary columns. This matches the order in which inDegreeDistr,
                        // outDegreeDistr and the two stddev/skew pairs are written per sample.
                        for (int i = 0; i < gm.num_vA; i++)
                        {
                            sw1.Write("indgreeA{0}\t", i);
                        }
                        for (int i = 0; i < gm.num_vA; i++)
                        {
                            sw1.Write("outdegreeA{0}\t", i);
                        }
                        sw1.Write("stddevInA\tskewnessInA\tstddevOutA\tskewnessOutA");
                        sw1.WriteLine();
                    }
                }
                if (mf.includeX())
                {
                    sw3.Write("SampleID\t");
                    // The gX header uses inclusive bounds: num_vB + 1 columns for degreeDistrA
                    // (indices 0 through num_vB), then num_vA + 1 columns for degreeDistrB. With
                    // num_vA = 20 and num_vB = 10 that gives 11 and 21 columns.
                    for (int i = 0; i <= gm.num_vB; i++)
                    {
                        sw3.Write("degreeXA{0}\t", i);
                    }
                    for (int i = 0; i <= gm.num_vA; i++)
                    {
                        sw3.Write("degreeXB{0}\t", i);
                    }
                    sw3.Write("stddevXA\tskewnessXA\tstddevXB\tskewnessXB");
                    sw3.WriteLine();
                }
                if (mf.includeB())
                {
                    sw2.Write("SampleID\t");
                    // gB follows the same two layouts as gA, chosen by its own isNonDirected, with
                    // num_vB columns per block.
                    if (gm.gB.isNonDirected)
                    {
                        for (int i = 0; i < gm.num_vB; i++)
                        {
                            sw2.Write("degreeB{0}\t", i);
                        }
                        sw2.Write("stddevB\tskewnessB");
                        sw2.WriteLine();
                    }
                    else
                    {
                        for (int i = 0; i < gm.num_vB; i++)
                        {
                            sw2.Write("indgreeB{0}in\t", i);
                        }
                        for (int i = 0; i < gm.num_vB; i++)
                        {
                            sw2.Write("outdegreeB{0}out\t", i);
                        }
                        sw2.Write("stddevInB\tskewnessInB\tstddevOutB\tskewnessOutB");
                        sw2.WriteLine();
                    }
                }
            }

            // lb shows the stage name before each loop and Ready once sampling ends.
            lb.Text = "Burn-in:";
            // Burn-in makes burn_in propose calls with nothing recorded, so sampling starts from
            // wherever these leave gm and statistics. Zero or a negative value skips this stage.
            for (int k = 0; k < burn_in; k++)
            {
                propose(gm);
            }
            lb.Text = "Simulating";
            // k counts from 1 so it equals the iteration number used as SampleID and in snapshot
            // names. sample_point is matched by equality, so with a spacing of 0 the branch is
            // never taken.
            for (int k = 1; k <= num_interation; k++)
            {
                propose(gm);

                if (k == sample_point)
                {
                    sw.Write("{0}\t", sample_point);
                    for (int i = 0; i < num_included_parameters; i++)
                    {
                        // Values are read from the statistics field as the latest propose call
                        // left them and are written with five decimals.
                        sw.Write("{0:0.00000}\t", statistics[i]);
                    }
                    sw.WriteLine();
                    if (if_sample_net)
                    {
                        // Snapshot names carry the iteration number; for example, the third sample
                        // at spacing 100 gives _Network_A_300.txt.
                        if (mf.includeA()) gm.gA.write2file(sessionFolder + "\\" + sessionName + "_Network_A_" + sample_point.ToString() + ".txt", "box", "Blue");
                        if (mf.includeX()) gm.gX.write2file(sessionFolder + "\\" + sessionName + "_Network_X_" + sample_point.ToString() + ".txt");
                        if (mf.includeB()) gm.gB.write2file(sessionFolder + "\\" + sessionName + "_Network_B_" + sample_point.ToString() + ".txt", "ellipse", "Red");
                        gm.write2file(sessionFolder + "\\" + sessionName + "_Network_M_" + sample_point.ToString() + ".txt");
                        gm.write2fileVPNetNodeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Nodes_" + sample_point.ToString() + ".txt");
                        gm.write2fileVPNetEdgeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Edges_" + sample_point.ToString() + ".txt");
                    }
                    if (if_sample_degree)
                    {
                        if (mf.includeA())
                        {
                            if (gm.gA.isNonDirected)
                            {
                                // Each row starts with the iteration number, then the current
                                // degreeDistr entries for indices below num_vA, lining up with the
                                // header written before burn-in.
                                sw1.Write("{0}\t", sample_point);
                                for (int i = 0; i < gm.num_vA; i++)
                                {
                                    sw1.Write("{0}\t", gm.gA.degreeDistr[i]);
                                }
                                // The mean is twice the edge count over the node count: 10 edges
                                // on 5 nodes give 4.0. The 2.0 literal keeps the division in
                                // floating point.
                                double mean = 2.0 * gm.gA.num_edges / gm.num_vA;
                                // The mean is handed to both stddev and skew, and skew also takes
                                // the computed std, so stddev has to run first.
                                double std = gm.gA.stddev(gm.gA.degree, mean, gm.num_vA);
                                sw1.Write("{0:0.00000000}\t", std);
                                sw1.Write("{0:0.00000000}\t", gm.gA.skew(gm.gA.degree, mean, std, gm.num_vA));
                                sw1.WriteLine();
                            }
                            else
                            {
                                sw1.Write("{0}\t", sample_point);
                                for (int i = 0; i < gm.num_vA; i++)
                                {
                                    sw1.Write("{0}\t", gm.gA.inDegreeDistr[i]);
                                }
                                for (int i = 0; i < gm.num_vA; i++)
                                {
                                    sw1.Write("{0}\t", gm.gA.outDegreeDistr[i]);
                                }
                                // Both directed blocks use the same mean, num_edges / num_vA; 12
                                // arcs on 4 nodes give 3.0. The cast to double keeps the division
                                // from truncating.
                                double mean = (double)gm.gA.num_edges / gm.num_vA;
                                double std = gm.gA.stddev(gm.gA.indegree, mean, gm.num_vA);
                                sw1.Write("{0:0.00000000}\t", std);
                                sw1.Write("{0:0.00000000}\t", gm.gA.skew(gm.gA.indegree, mean, std, gm.num_vA));
                                // std is reused here, overwritten with the out-degree value only
                                // after the in-degree skew has been written.
                                std = gm.gA.stddev(gm.gA.outdegree, mean, gm.num_vA);
                                sw1.Write("{0:0.00000000}\t", std);
                                sw1.Write("{0:0.00000000}\t", gm.gA.skew(gm.gA.outdegree, mean, std, gm.num_vA));
                                sw1.WriteLine();
                            }
                        }
                        if (mf.includeX())
                        {
                            // The gX row writes num_vB + 1 values from degreeDistrA and num_vA + 1
                            // from degreeDistrB, matching the inclusive header loops.
                            sw3.Write("{0}\t", sample_point);
                            for (int i = 0; i <= gm.num_vB; i++)
                            {
                                sw3.Write("{0}\t", gm.gX.degreeDistrA[i]);
                            }
                            for (int i = 0; i <= gm.num_vA; i++)
                            {
                                sw3.Write("{0}\t", gm.gX.degreeDistrB[i]);
                            }
                            // The degreeA pair uses num_edges / num_vA as its mean and the degreeB
                            // pair uses num_edges / num_vB. For example, 30 edges with 20 and 10
                            // nodes give 1.5 and 3.0.
                            double mean = (double)gm.gX.num_edges / gm.num_vA;
                            double std = gm.gX.stddev(gm.gX.degreeA, mean, gm.num_vA);
                            sw3.Write("{0:0.00000000}\t", std);
                            sw3.Write("{0:0.00000000}\t", gm.gA.skew(gm.gX.degreeA, mean, std, gm.num_vA));
                            mean = (double)gm.gX.num_edges / gm.num_vB;
                            std = gm.gX.stddev(gm.gX.degreeB, mean, gm.num_vB);
                            sw3.Write("{0:0.00000000}\t", std);
                            sw3.Write("{0:0.00000000}\t", gm.gA.skew(gm.gX.degreeB, mean, std, gm.num_vB));
                            sw3.WriteLine();
                        }
                        if (mf.includeB())
                        {
                            if (gm.gB.isNonDirected)
                            {
                                sw2.Write("{0}\t", sample_point);
                                for (int i = 0; i < gm.num_vB; i++)
                                {
                                    sw2.Write("{0}\t", gm.gB.degreeDistr[i]);
                                }
                                // gB rows use the same mean formulas as gA, with num_vB in place
                                // of num_vA.
                                double mean = 2.0 * gm.gB.num_edges / gm.num_vB;
                                double std = gm.gB.stddev(gm.gB.degree, mean, gm.num_vB);
                                sw2.Write("{0:0.00000000}\t", std);
                                sw2.Write("{0:0.00000000}\t", gm.gB.skew(gm.gB.degree, mean, std, gm.num_vB));
                                sw2.WriteLine();
                            }
                            else
                            {
                                sw2.Write("{0}\t", sample_point);
                                for (int i = 0; i < gm.num_vB; i++)
                                {
                                    sw2.Write("{0}\t", gm.gB.inDegreeDistr[i]);
                                }
                                for (int i = 0; i < gm.num_vB; i++)
                                {
                                    sw2.Write("{0}\t", gm.gB.outDegreeDistr[i]);
                                }
                                double mean = (double)gm.gB.num_edges / gm.num_vB;
                                double std = gm.gB.stddev(gm.gB.indegree, mean, gm.num_vB);
                                sw2.Write("{0:0.00000000}\t", std);
                                sw2.Write("{0:0.00000000}\t", gm.gB.skew(gm.gB.indegree, mean, std, gm.num_vB));
                                std = gm.gB.stddev(gm.gB.outdegree, mean, gm.num_vB);
                                sw2.Write("{0:0.00000000}\t", std);
                                sw2.Write("{0:0.00000000}\t", gm.gB.skew(gm.gB.outdegree, mean, std, gm.num_vB));
                                sw2.WriteLine();
                            }
                        }
                    }
                    // After the last sample, sample_point ends one spacing past it, and the
                    // closing snapshot names below reuse that value.
                    sample_point += freqS;
                    // The delegate runs once per written sample, so the number of calls equals the
                    // number of samples, not the number of iterations.
                    mf.Invoke(updateProgressBar);
                }
            }
            lb.Text = "Ready";
            }
            finally
            {
            // The statistics writer is closed first, then the three degree writers. Closing
            // flushes whatever each StreamWriter still buffers.
            sw.Close();
            sw1.Close();
            sw2.Close();
            sw3.Close();
            }
            // The closing snapshot is written whether or not if_sample_net is set. It is named
            // with sample_point, one spacing past the last sample: 10000 iterations at spacing 100
            // give names ending _10100. With spacing 0 the name is _0, the same as the starting
            // snapshot.
            if (mf.includeA()) gm.gA.write2file(sessionFolder + "\\" + sessionName + "_Network_A_" + sample_point.ToString() + ".txt", "box", "Blue");
            if (mf.includeX()) gm.gX.write2file(sessionFolder + "\\" + sessionName + "_Network_X_" + sample_point.ToString() + ".txt");
            if (mf.includeB()) gm.gB.write2file(sessionFolder + "\\" + sessionName + "_Network_B_" + sample_point.ToString() + ".txt", "ellipse", "Red");
            gm.write2file(sessionFolder + "\\" + sessionName + "_Network_M_" + sample_point.ToString() + ".txt");
            gm.write2fileVPNetNodeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Nodes_" + sample_point.ToString() + ".txt");
            gm.write2fileVPNetEdgeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Edges_" + sample_point.ToString() + ".txt");
            // MessageBox.Show blocks until the box is dismissed, so the statistics file is opened
            // only afterwards.
            MessageBox.Show("Simulation finished!");
            // openFile opens the statistics file with whatever program the system associates
            // with .txt files.
            Utility.openFile(file_name);
        }

        /// <summary>
        /// Produces the same files as the overload above. Progress goes straight to pB, and
        /// mf.Update() is called after each change to lb.Text.
        /// </summary>
        public void simulate(MLgraph gm, string sessionFolder, string sessionName, int burn_in, int num_interation,
            int freqS, bool if_sample_net, bool if_sample_degree, ToolStripProgressBar pB, ToolStripStatusLabel lb)
        {
            // Converts the sample count into a spacing in the same way as the other overload, with
            // the same zero and division-by-zero cases.
            freqS = num_interation / freqS;
            string file_name = sessionFolder + "\\" + sessionName + "_sim.txt";
            string fdegreeA = sessionFolder + "\\" + sessionName + "_degreeA.txt";
            string fdegreeB = sessionFolder + "\\" + sessionName + "_degreeB.txt";
            string fdegreeX = sessionFolder + "\\" + sessionName + "_degreeX.txt";
            StreamWriter sw1 = new StreamWriter(fdegreeA);
            StreamWriter sw2 = new StreamWriter(fdegreeB);
            StreamWriter sw3 = new StreamWriter(fdegreeX);
            StreamWriter sw = new StreamWriter(file_name);
            // The header rows and _0 snapshots below match the other overload and must stay in
            // step with the rows written in the sampling loop.
            sw.Write("SampleID\t");
            for (int i = 0; i < num_included_parameters; i++)
            {
                sw.Write("{0}\t", name_parameters[i]);
            }
            sw.WriteLine();
            if (if_sample_net)
            {
                if (mf.includeA()) gm.gA.write2file(sessionFolder + "\\" + sessionName + "_Network_A_0.txt","box","Blue");
                if (mf.includeX()) gm.gX.write2file(sessionFolder + "\\" + sessionName + "_Network_X_0.txt");
                if (mf.includeB()) gm.gB.write2file(sessionFolder + "\\" + sessionName + "_Network_B_0.txt", "ellipse", "Red");
                gm.write2file(sessionFolder + "\\" + sessionName + "_Network_M_0.txt");
                gm.write2fileVPNetNodeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Nodes_0.txt");
                gm.write2fileVPNetEdgeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Edges_0.txt");
            }
            if (if_sample_degree)
            {
                if (mf.includeA())
                {
                    sw1.Write("SampleID\t");
                    if (gm.gA.isNonDirected)
                    {
                        for (int i = 0; i < gm.num_vA; i++)
                        {
                            sw1.Write("degreeA{0}\t", i);
                        }
                        sw1.Write("stddevA\tskewnessA");
                        sw1.WriteLine();
                    }
                    else
                    {
                        for (int i = 0; i < gm.num_vA; i++)
                        {
                            sw1.Write("indgreeA{0}\t", i);
                        }
                        for (int i = 0; i < gm.num_vA; i++)
                        {
                            sw1.Write("outdegreeA{0}\t", i);
                        }
                        sw1.Write("stddevInA\tskewnessInA\tstddevOutA\tskewnessOutA");
                        sw1.WriteLine();
                    }
                }
                if (mf.includeX())
                {
                    sw3.Write("SampleID\t");
                    for (int i = 0; i <= gm.num_vB; i++)
                    {
                        sw3.Write("degreeXA{0}\t", i);
                    }
                    for (int i = 0; i <= gm.num_vA; i++)
                    {
                        sw3.Write("degreeXB{0}\t", i);
                    }
                    sw3.Write("stddevXA\tskewnessXA\tstddevXB\tskewnessXB");
                    sw3.WriteLine();
                }
                if (mf.includeB())
                {
                    sw2.Write("SampleID\t");
                    if (gm.gB.isNonDirected)
                    {
                        for (int i = 0; i < gm.num_vB; i++)
                        {
                            sw2.Write("degreeB{0}\t", i);
                        }
                        sw2.Write("stddevB\tskewnessB");
                        sw2.WriteLine();
                    }
                    else
                    {
                        for (int i = 0; i < gm.num_vB; i++)
                        {
                            sw2.Write("indgreeB{0}in\t", i);
                        }
                        for (int i = 0; i < gm.num_vB; i++)
                        {
                            sw2.Write("outdegreeB{0}out\t", i);
                        }
                        sw2.Write("stddevInB\tskewnessInB\tstddevOutB\tskewnessOutB");
                        sw2.WriteLine();
                    }
                }
            }

            lb.Text="Burn-in:";
            mf.Update();
            pB.Minimum = 0;
            // Burn-in progress: Maximum is burn_in/100, each PerformStep adds Step = 1000, and a
            // ProgressBar clamps Value at Maximum. With burn_in = 100000, Maximum is 1000 and
            // steps fire at k = 1000, 2000, ..., 99000. With burn_in below 100, Maximum is 0.
            pB.Maximum = burn_in/100;
            pB.Step =  1000;
            pB.Value = 0;
            // step holds the next k at which the bar advances; since k starts at 0, the first
            // match is at k = 1000.
            int step = pB.Step;
            for (int k = 0; k < burn_in; k++)
            {
                propose(gm);
                if (k == step)
                {
                    pB.PerformStep();
                    step += pB.Step;
                }
            }
            // Value is cleared between stages so sampling starts from an empty bar.
            pB.Value = 0;
            int sample_point = freqS;
            lb.Text="Simulating";
            mf.Update();
            pB.Minimum = 0;
            // Each sample adds the spacing, so after all samples Value is the spacing times the
            // sample count, for example 100 × 100 = 10000, which equals Maximum.
            pB.Maximum = num_interation;
            pB.Step = freqS;
            for (int k = 1; k <= num_interation; k++)
            {
                propose(gm);
                if (k == sample_point)
                {
                    sw.Write("{0}\t", sample_point);
                    for (int i = 0; i < num_included_parameters; i++)
                    {
                        sw.Write("{0:0.00000}\t", statistics[i]);
                    }
                    sw.WriteLine();
                    if (if_sample_net)
                    {
                        if (mf.includeA()) gm.gA.write2file(sessionFolder + "\\" + sessionName + "_Network_A_" + sample_point.ToString() + ".txt","box","Blue");
                        if (mf.includeX()) gm.gX.write2file(sessionFolder + "\\" + sessionName + "_Network_X_" + sample_point.ToString() + ".txt");
                        if (mf.includeB()) gm.gB.write2file(sessionFolder + "\\" + sessionName + "_Network_B_" + sample_point.ToString() + ".txt", "ellipse", "Red");
                        gm.write2file(sessionFolder + "\\" + sessionName + "_Network_M_" + sample_point.ToString() + ".txt");
                        gm.write2fileVPNetNodeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Nodes_" + sample_point.ToString() + ".txt");
                        gm.write2fileVPNetEdgeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Edges_" + sample_point.ToString() + ".txt");
                    }
                    if (if_sample_degree)
                    {
                        if (mf.includeA())
                        {
                            if (gm.gA.isNonDirected)
                            {
                                sw1.Write("{0}\t", sample_point);
                                for (int i = 0; i < gm.num_vA; i++)
                                {
                                    sw1.Write("{0}\t", gm.gA.degreeDistr[i]);
                                }
                                double mean = 2.0 * gm.gA.num_edges/gm.num_vA;
                                double std = gm.gA.stddev(gm.gA.degree, mean, gm.num_vA);
                                sw1.Write("{0:0.00000000}\t",std);
                                sw1.Write("{0:0.00000000}\t", gm.gA.skew(gm.gA.degree, mean, std, gm.num_vA));
                                sw1.WriteLine();
                            }
                            else
                            {
                                sw1.Write("{0}\t", sample_point);
                                for (int i = 0; i < gm.num_vA; i++)
                                {
                                    sw1.Write("{0}\t", gm.gA.inDegreeDistr[i]);
                                }
                                for (int i = 0; i < gm.num_vA; i++)
                                {
                                    sw1.Write("{0}\t", gm.gA.outDegreeDistr[i]);
                                }
                                double mean = (double)gm.gA.num_edges / gm.num_vA;
                                double std = gm.gA.stddev(gm.gA.indegree, mean, gm.num_vA);
                                sw1.Write("{0:0.00000000}\t", std);
                                sw1.Write("{0:0.00000000}\t", gm.gA.skew(gm.gA.indegree, mean, std, gm.num_vA));
                                std = gm.gA.stddev(gm.gA.outdegree, mean, gm.num_vA);
                                sw1.Write("{0:0.00000000}\t", std);
                                sw1.Write("{0:0.00000000}\t", gm.gA.skew(gm.gA.outdegree, mean, std, gm.num_vA));
                                sw1.WriteLine();
                            }
                        }
                        if (mf.includeX())
                        {
                            sw3.Write("{0}\t", sample_point);
                            for (int i = 0; i <= gm.num_vB; i++)
                            {
                                sw3.Write("{0}\t", gm.gX.degreeDistrA[i]);
                            }
                            for (int i = 0; i <= gm.num_vA; i++)
                            {
                                sw3.Write("{0}\t", gm.gX.degreeDistrB[i]);
                            }
                            double mean = (double)gm.gX.num_edges / gm.num_vA;
                            double std = gm.gX.stddev(gm.gX.degreeA, mean, gm.num_vA);
                            sw3.Write("{0:0.00000000}\t", std);
                            sw3.Write("{0:0.00000000}\t", gm.gA.skew(gm.gX.degreeA, mean, std, gm.num_vA));
                            mean = (double)gm.gX.num_edges / gm.num_vB;
                            std = gm.gX.stddev(gm.gX.degreeB, mean, gm.num_vB);
                            sw3.Write("{0:0.00000000}\t", std);
                            sw3.Write("{0:0.00000000}\t", gm.gA.skew(gm.gX.degreeB, mean, std, gm.num_vB));
                            sw3.WriteLine();
                        }
                        if (mf.includeB())
                        {
                            if (gm.gB.isNonDirected)
                            {
                                sw2.Write("{0}\t", sample_point);
                                for (int i = 0; i < gm.num_vB; i++)
                                {
                                    sw2.Write("{0}\t", gm.gB.degreeDistr[i]);
                                }
                                double mean = 2.0 * gm.gB.num_edges / gm.num_vB;
                                double std = gm.gB.stddev(gm.gB.degree, mean, gm.num_vB);
                                sw2.Write("{0:0.00000000}\t", std);
                                sw2.Write("{0:0.00000000}\t", gm.gB.skew(gm.gB.degree, mean, std, gm.num_vB));
                                sw2.WriteLine();
                            }
                            else
                            {
                                sw2.Write("{0}\t", sample_point);
                                for (int i = 0; i < gm.num_vB; i++)
                                {
                                    sw2.Write("{0}\t", gm.gB.inDegreeDistr[i]);
                                }
                                for (int i = 0; i < gm.num_vB; i++)
                                {
                                    sw2.Write("{0}\t", gm.gB.outDegreeDistr[i]);
                                }
                                double mean = (double)gm.gB.num_edges / gm.num_vB;
                                double std = gm.gB.stddev(gm.gB.indegree, mean, gm.num_vB);
                                sw2.Write("{0:0.00000000}\t", std);
                                sw2.Write("{0:0.00000000}\t", gm.gB.skew(gm.gB.indegree, mean, std, gm.num_vB));
                                std = gm.gB.stddev(gm.gB.outdegree, mean, gm.num_vB);
                                sw2.Write("{0:0.00000000}\t", std);
                                sw2.Write("{0:0.00000000}\t", gm.gB.skew(gm.gB.outdegree, mean, std, gm.num_vB));
                                sw2.WriteLine();
                            }
                        }
                    }
                    // The next recording iteration, which after the loop also names the closing
                    // snapshot.
                    sample_point += freqS;
                    pB.PerformStep();
                }
            }
            // One extra step after the loop, after which Value is set back to 0 once the label
            // reads Ready.
            pB.PerformStep();
            lb.Text="Ready";
            mf.Update();
            pB.Value = 0;
            // Writers are closed before the closing snapshot, so the four text files are flushed
            // even if a write2file call below throws.
            sw.Close();
            sw1.Close();
            sw2.Close();
            sw3.Close();
            // The closing snapshot is named one spacing past the last sample and is written
            // regardless of if_sample_net, as in the other overload.
            if(mf.includeA()) gm.gA.write2file(sessionFolder + "\\" + sessionName + "_Network_A_" + sample_point.ToString() + ".txt","box","Blue");
            if(mf.includeX()) gm.gX.write2file(sessionFolder + "\\" + sessionName + "_Network_X_" + sample_point.ToString() + ".txt");
            if(mf.includeB()) gm.gB.write2file(sessionFolder + "\\" + sessionName + "_Network_B_" + sample_point.ToString() + ".txt","ellipse","Red");
            gm.write2file(sessionFolder + "\\" + sessionName + "_Network_M_" + sample_point.ToString() + ".txt");
            gm.write2fileVPNetNodeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Nodes_" + sample_point.ToString() + ".txt");
            gm.write2fileVPNetEdgeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Edges_" + sample_point.ToString() + ".txt");
            MessageBox.Show("Simulation finished!");
            Utility.openFile(file_name);
        }

        /// <summary>
        /// Fits parameters in three stages that call snowballPropose. Stage one builds varcov from
        /// 7 + 3p spaced draws, where p is num_included_parameters. Stage two runs num_subp
        /// subphases of Utility.NewtonRD updates. Stage three rebuilds varcov from phase3iter draws
        /// and fills t_ratios. Returns false if either Utility.gaussj call returns false; otherwise
        /// returns true only when every |t_ratios[k]| is below 0.1.
        /// </summary>
        public bool snowballEstimate(MLgraph gm, double[] obs, int r, int num_subp, int phase3iter, double a, int mode)
        {
            // varcov is used as an accumulator below, so it is zeroed first; only the top-left
            // num_included_parameters square is touched.
            for (int i = 0; i < num_included_parameters; i++)
            {
                for (int j = 0; j < num_included_parameters; j++)
                {
                    varcov[i,j] = 0;
                }
            }
            // r is multiplied by a factor taken from the current node and edge counts of gm, so
            // the number of proposals between draws grows with the graph. The factor is truncated
            // to int before the multiplication.
            int burn_in = r;
            // With all three layers, or with gX and one other, the factor is (nA+nB)^2 × q ×
            // (1−q), where q is the total edge count of gA, gX and gB over nA(nA−1)/2 + nB(nB−1)/2
            // + nA·nB. For example, nA = 20, nB = 10 and 87 edges give 435 pairs, q = 0.2 and a
            // factor of 900 × 0.2 × 0.8 = 144. A q of 0 or 1 gives a factor of 0 and so burn_in 0.
            if (mf.includeA() && mf.includeX() && mf.includeB()) burn_in *= (int)((double)(gm.num_vA + gm.num_vB) * (gm.num_vA + gm.num_vB) * (gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB) * (1 - (double)(gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB)));
            else if ((mf.includeA() && mf.includeX()) || (mf.includeX() && mf.includeB())) burn_in *= (int)((double)(gm.num_vA + gm.num_vB) * (gm.num_vA + gm.num_vB) * (gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB) * (1 - (double)(gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB)));
            else if (mf.includeA()) { burn_in *=(int)(gm.num_vA * gm.num_vA * gm.gA.density() * (1 - gm.gA.density())); }
            else if (mf.includeB()) { burn_in *=(int)(gm.num_vB * gm.num_vB * gm.gB.density() * (1 - gm.gB.density())); }
            else if (mf.includeX()) { burn_in *=(int)(gm.num_vA * gm.num_vB * gm.gX.density() * (1 - gm.gX.density())); }
            else burn_in = 100000;
            // Draw count for the first stage: for example, 4 parameters give 7 + 12 = 19 draws.
            int iteration_phase2 = 7 + 3 * num_included_parameters;
            double[] statisilmean = new double[num_included_parameters];
            double[,] statisil = new double[iteration_phase2,num_included_parameters];
            // Each draw follows burn_in further snowballPropose calls on the same gm, which is not
            // reset between draws.
            for (int k = 0; k < iteration_phase2; k++)
            {
                for (int i = 0; i < burn_in; i++)
                {
                    snowballPropose(gm);
                }
                for (int i = 0; i < num_included_parameters; i++)
                {
                    // The running sum for the mean and the raw row are kept together; statisilmean
                    // starts at zero because new arrays are zero-filled.
                    statisilmean[i] += statistics[i];
                    statisil[k,i] = statistics[i];
                }
            }
            for (int i = 0; i < num_included_parameters; i++)
            {
                statisilmean[i] /= iteration_phase2;
            }
            // Rows are centred on the mean before any products are formed.
            for (int k = 0; k < iteration_phase2; k++) { for (int i = 0; i < num_included_parameters; i++) statisil[k, i] -= statisilmean[i]; }
            // The covariance divides by the draw count rather than count − 1; with 19 draws, each
            // product contributes 1/19 of its value.
            for (int k = 0; k < iteration_phase2; k++)
            {
                for (int i = 0; i < num_included_parameters; i++)
                    for (int j = 0; j < num_included_parameters; j++)
                    {
                        varcov[i,j] += statisil[k,i] * statisil[k,j] / iteration_phase2;
                    }
            }
            // If Utility.gaussj returns false, the estimate ends with false before NewtonRD is
            // ever called.
            if (!Utility.gaussj(varcov, num_included_parameters)) return false;
            double[] temp = new double[num_included_parameters];
            double[] average = new double[num_included_parameters];
            double[] exponent = new double[num_included_parameters];
            for (int i = 0; i < num_subp; i++)
            {
                // Per subphase, a takes the values a, a, a/2, a/4, ...: the doubling at i == 1
                // undoes the halving at the end of subphase 0. Starting from 0.1, the sequence is
                // 0.1, 0.1, 0.05, 0.025.
                if (i == 1) a *= 2;
                // The minimum length of subphase i grows as 2^(4i/3). With 4 parameters it is 11,
                // 27 and 69 for i = 0, 1 and 2 after truncation.
                int steps = (int)((7 + num_included_parameters) * Math.Pow(2, i * 4 / 3.0));
                // At most 200 iterations are allowed beyond steps.
                int trial = steps + 200;
                int count = 0;
                for (int j = 0; j < trial; j++)
                {
                    // Iterations 0 through steps always run. After that, the subphase ends at the
                    // first iteration where Utility.isNegativeVector returns true for temp, or
                    // after trial iterations in all.
                    if ((j > steps) && (Utility.isNegativeVector(num_included_parameters, temp))) break;
                    else
                    {
                        for (int k = 0; k < num_included_parameters; k++)
                        {
                            // exponent keeps statistics from before this iteration's proposals, so
                            // sumMultVector receives both the old and new values.
                            exponent[k] = statistics[k];
                        }
                        for (int k = 0; k < burn_in; k++)
                        {
                            snowballPropose(gm);
                        }
                        // NewtonRD receives parameters, the current statistics, obs, varcov and a;
                        // the values in parameters after the call are what average sums.
                        Utility.NewtonRD(parameters, num_included_parameters, statistics, obs, varcov, a);
                        // temp is the last argument, and it is what the exit test above examines
                        // on the next iteration.
                        Utility.sumMultVector(num_included_parameters, exponent, statistics, obs, temp);
                        for (int k = 0; k < num_included_parameters; k++)
                        {
                            average[k] += parameters[k];
                        }
                        count++;
                    }
                }
                // After every subphase except the first, parameters is replaced by the mean of the
                // count values summed in average. Subphase 0 keeps whatever the last NewtonRD call
                // left.
                for (int k = 0; k < num_included_parameters; k++)
                {
                    if (i != 0)
                    {
                        parameters[k] = average[k] / count;
                    }
                    // average and temp are cleared so the next subphase starts its sums and its
                    // exit test from zero.
                    average[k] = 0;
                    temp[k] = 0;
                }
                a /= 2;
            }
            // varcov is rebuilt from scratch for the final stage, so the matrix used in stage two
            // is discarded.
            for (int i = 0; i < num_included_parameters; i++)
            {
                for (int j = 0; j < num_included_parameters; j++)
                {
                    varcov[i,j] = 0;
                }
            }
            //Phase 3: Approximate the Var and Cov of parameters based on observed data
            double[,] observedSample = new double[phase3iter,num_included_parameters];
            // average is zeroed before it is reused as the sum for the final draws.
            for (int j = 0; j < num_included_parameters; j++) average[j] = 0;
            // Extra proposals run before the final draws, 0.1 × phase3iter × burn_in of them; for
            // example, phase3iter = 1000 and burn_in = 144 give 14400.
            for (int k = 0; k < 0.1 * phase3iter * burn_in; k++) { snowballPropose(gm); }
            // Each of the phase3iter draws follows burn_in proposals and fills one row of
            // observedSample as well as the running sum.
            for (int k = 0; k < phase3iter; k++)
            {
                for (int i = 0; i < burn_in; i++)
                {
                    snowballPropose(gm);
                }
                for (int i = 0; i < num_included_parameters; i++)
                {
                    average[i] += statistics[i];
                    observedSample[k,i] = statistics[i];
                }
            }
            for (int i = 0; i < num_included_parameters; i++)
            {
                average[i] /= phase3iter;
            }
            // Rows are centred, and the covariance divides by phase3iter, as in the first stage.
            for (int i = 0; i < phase3iter; i++) { for (int j = 0; j < num_included_parameters; j++) observedSample[i,j] -= average[j]; }
            for (int i = 0; i < phase3iter; i++)
            {
                for (int j = 0; j < num_included_parameters; j++)
                    for (int k = 0; k < num_included_parameters; k++)
                    {
                        varcov[j,k] += observedSample[i,j] * observedSample[i,k] / phase3iter;
                    }
            }
            // ifmle starts true, and any parameter whose |t| is 0.1 or more turns it false.
            bool ifmle = true;
            for (int k = 0; k < num_included_parameters; k++)
            {
                // The ratio is the gap between the observed and mean statistic in units of its
                // standard deviation. For example, obs 120, mean 119.5 and variance 100 give
                // 0.5/10 = 0.05, below the cut. A zero variance makes the factor infinite: a
                // nonzero gap then gives an infinite ratio, and a zero gap gives NaN, which fails
                // the >= test and leaves ifmle unchanged.
                t_ratios[k] = (obs[k] - average[k]) * Math.Sqrt(1.0 / varcov[k,k]);
                if (Math.Abs(t_ratios[k]) >= 0.1) ifmle = false;
            }
            // t_ratios come from the varcov diagonal before it is handed to gaussj. A false result
            // here returns false even when every ratio passed.
            if (!Utility.gaussj(varcov, num_included_parameters)) return false;
            return ifmle;
        }
    }
}
