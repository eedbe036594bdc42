/*
 * Runs a goodness-of-fit check for a fitted model on a multilevel network. It records the observed
 * statistics from gm, runs burn-in proposals on that same graph, then takes evenly spaced samples.
 * Each sample's statistics are written to file_sim, and the sampled networks and degree
 * distributions can also be written. Observed and simulated values share one index layout: the
 * model statistics come first, then degree spread, skew and clustering for each included network,
 * in the order A, X, B. From the samples it builds means and a covariance matrix, writes a t-ratio
 * table, a Mahalanobis distance over all statistics and the largest lag-1 autocorrelation to
 * file_gof, and finally saves the chain's last state. gm is changed in place from burn-in onward,
 * and the progress bar and status label follow each phase.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Linq;

namespace MPNetv1._04
{
    public partial class ERGM
    {

        //======== Run Gof=======

        #region


        public void gof(MLgraph gm, double[] obs, string file_sim, string file_gof,  string sessionFolder, string sessionName, int burn_in, int num_interation, 
            int num_samples, bool if_sample_net, bool if_sample_degree, ToolStripProgressBar pB, ToolStripStatusLabel lb)
        {
            // Simulation runs as num_samples blocks of inter proposals each, with one sample taken
            // at the end of every block. Integer division drops the remainder, so 10000 iterations
            // over 3 samples gives blocks of 3333, and 9999 proposals run in all.
            int inter = num_interation / num_samples;

            // Extra slots are kept for the degree and clustering statistics that sit after the
            // model parameters. The counts here must match the number of values written per
            // network in every block below, or the index i runs past the arrays.
            int extra = 0;
            // The same mf.includeA() condition guards every later A block. The slot count here and
            // the writes further down only agree if it gives the same answer each time it is
            // tested during the run.
            if( mf.includeA())
            {
                // An undirected A network adds three values: stddev, skew and Ctm clustering. A
                // directed one adds eight: in and out stddev and skew, plus Ctm, Ccm, Cti and Cto.
                if (gm.gA.isNonDirected) extra += 3;
                else extra += 8;
            }
            // X has no direction flag here, so it always adds the same five slots whenever it is
            // included.
            if (mf.includeX())
            {
                // The X network adds five values: stddev and skew of the A-side degrees, stddev
                // and skew of the B-side degrees, and one clustering value.
                extra += 5;
            }
            // B follows the same three-or-eight rule as A, using B's own direction flag, and it is
            // counted last because its values are written last.
            if (mf.includeB())
            {
                // An undirected B adds stddev, skew and Ctm. A directed B adds in and out stddev
                // and skew plus the four clustering values, matching the B blocks below.
                if (gm.gB.isNonDirected) extra += 3;
                else extra += 8;
            }
            // For example, 10 model parameters with directed A, X and undirected B gives 10 + 8 +
            // 5 + 3 = 26 columns.
            int num_parameters = num_included_parameters + extra;

            // Sim is laid out as [statistic, sample], so each column holds one simulated network.
            double[,] Sim = new double[num_parameters, num_samples];

            // Starts at zero as a new C# array and holds running sums during sampling. It only
            // becomes a mean after the division that follows the sampling loop.
            double[] sim_mean  = new double[num_parameters];
            // Holds the observed value of each statistic at the same index as the matching row of
            // Sim, so the t-ratios and the distance can subtract them entry by entry.
            double[] sim_obs   = new double[num_parameters];
            // First holds the covariance of the simulated statistics. Utility.gaussj later
            // overwrites it in place, after which the same array is read as the inverse.
            double[,] sim_cov  = new double[num_parameters, num_parameters];

            // One lag-1 autocorrelation per statistic. Like sim_mean, it starts at zero and is
            // built up by summing.
            double[] autocorr  = new double[num_parameters];

            // i is shared across the blocks that follow. Each included network block starts at the
            // index where the previous block left off, so the order A, X, B must stay the same
            // everywhere it is used.
            int i = 0;                 // used frequently later.


            // The first num_included_parameters entries are the model statistics passed in. The
            // extra degree and clustering statistics are then computed from gm, which still holds
            // the observed network before any proposal is made.
            for (i = 0; i < num_included_parameters; i++) sim_obs[i] = obs[i];

            // Writes the A extras into sim_obs from index num_included_parameters onward, using i
            // as the running slot.
            if( mf.includeA())
            {
                // density here is the mean degree of A, edges per node and twice that when
                // undirected, passed on to stddev and skew as the centre of the degrees.
                double density = (gm.gA.isNonDirected ? 2.0 : 1.0) * gm.gA.num_edges / gm.num_vA;

                // The undirected branch fills three slots in the order stddev, skew, Ctm. The
                // sampling loop and the gof table repeat this same order.
                if (gm.gA.isNonDirected)
                {
                    // stddev takes the degree array, its mean and the node count. Its result is
                    // kept in a local because skew needs it on the next line.
                    double stddevA = gm.gA.stddev(gm.gA.degree, density, gm.num_vA);
                    sim_obs[i] = stddevA; i++;

                    // skew reuses the stddev just computed rather than working it out again, so
                    // both values come from the same degree array.
                    sim_obs[i] = gm.gA.skew(gm.gA.degree, density, stddevA, gm.num_vA); i++;

                    // Ctm is the only clustering value taken for an undirected A, so an undirected
                    // network gets one clustering slot where a directed one gets four.
                    sim_obs[i] = gm.gA.clusteringCtm(); i++;

                }
                else
                {
                    // In and out degrees share one density. Each directed edge adds one to an
                    // in-degree and one to an out-degree, so both have the mean num_edges /
                    // num_vA; 40 edges on 10 nodes gives 4.0 for each.
                    double stddevAin = gm.gA.stddev(gm.gA.indegree, density, gm.num_vA);
                    sim_obs[i] = stddevAin; i++;

                    sim_obs[i] = gm.gA.skew(gm.gA.indegree, density, stddevAin, gm.num_vA); i++;

                    // The out-degree pair follows the in-degree pair, so for a directed A the
                    // slots run stddev in, skew in, stddev out, skew out.
                    double stddevAout = gm.gA.stddev(gm.gA.outdegree, density, gm.num_vA);
                    sim_obs[i] = stddevAout; i++;

                    sim_obs[i] = gm.gA.skew(gm.gA.outdegree, density, stddevAout, gm.num_vA); i++;

                    // The four clustering values come last in the order Ctm, Ccm, Cti, Cto. The
                    // Sim block, the file_sim header and the gof rows all use this same order.
                    sim_obs[i] = gm.gA.clusteringCtm(); i++;
                    sim_obs[i] = gm.gA.clusteringCcm(); i++;
                    sim_obs[i] = gm.gA.clusteringCti(); i++;
                    sim_obs[i] = gm.gA.clusteringCto(); i++;
                }
            }
            // X statistics sit between A and B in every block, so adding or removing an X value
            // shifts every B index after it.
            if( mf.includeX())
            {
                // X links A nodes to B nodes. Its A-side values are scaled by num_vA and its
                // B-side values by num_vB, so density is computed again for each side.
                double density = (double)gm.gX.num_edges / gm.num_vA;
                double stddevXA = gm.gX.stddev(gm.gX.degreeA, density, gm.num_vA);
                sim_obs[i] = stddevXA; i++;

                sim_obs[i] = gm.gX.skew(gm.gX.degreeA, density, stddevXA, gm.num_vA); i++;

                // The B side counts the same edges over the other node set. For example, 25 edges
                // over 20 B nodes gives 1.25.
                density = (double)gm.gX.num_edges / gm.num_vB;
                double stddevXB = gm.gX.stddev(gm.gX.degreeB, density, gm.num_vB);
                sim_obs[i] = stddevXB; i++;

                sim_obs[i] = gm.gX.skew(gm.gX.degreeB, density, stddevXB, gm.num_vB); i++;

                // X contributes a single clustering value, which is the fifth X slot.
                sim_obs[i] = gm.gX.clustering();
                i++;
            }
            if (mf.includeB())
            {
                // Same centre rule as A. An undirected B with 12 edges on 8 nodes has a mean
                // degree of 2 * 12 / 8 = 3.0, and a directed one has 1.5.
                double density = (gm.gB.isNonDirected ? 2.0 : 1.0) * gm.gB.num_edges / gm.num_vB;

                // Undirected B fills stddev, skew and Ctm, the last three slots of sim_obs when B
                // is undirected.
                if (gm.gB.isNonDirected)
                {
                    double stddevB = gm.gB.stddev(gm.gB.degree, density, gm.num_vB);
                    sim_obs[i] = stddevB;
                    i++;
                    sim_obs[i] = gm.gB.skew(gm.gB.degree, density, stddevB, gm.num_vB);
                    i++;
                    sim_obs[i] = gm.gB.clusteringCtm();
                    i++;
                }
                else
                {
                    // As with A, the in and out degrees of B share the one density computed above.
                    double stddevBin = gm.gB.stddev(gm.gB.indegree, density, gm.num_vB);
                    sim_obs[i] = stddevBin;
                    i++;
                    sim_obs[i] = gm.gB.skew(gm.gB.indegree, density, stddevBin, gm.num_vB);
                    i++;

                    double stddevBout = gm.gB.stddev(gm.gB.outdegree, density, gm.num_vB);
                    sim_obs[i] = stddevBout;
                    i++;
                    sim_obs[i] = gm.gB.skew(gm.gB.outdegree, density, stddevBout, gm.num_vB);
                    i++;
                    // B's four clustering values close the array. After this block i equals
                    // num_parameters.
                    sim_obs[i] = gm.gB.clusteringCtm();
                    i++;
                    sim_obs[i] = gm.gB.clusteringCcm();
                    i++;
                    sim_obs[i] = gm.gB.clusteringCti();
                    i++;
                    sim_obs[i] = gm.gB.clusteringCto();
                    i++;
                }
            }


            // Burn-in runs proposals on gm and changes it in place, so the observed values above
            // must be captured before this point.
            lb.Text = "Burn-in";
            // Called after each status text change, before a long run of proposals.
            mf.Update();

            // The bar is reset for the burn-in phase. It is set up again, with its own Maximum and
            // Step, before sampling.
            pB.Minimum = 0;
            // The 100 steps of burn_in / 100 add up to at most burn_in, so the bar ends at or a
            // little below its maximum.
            pB.Maximum = burn_in;
            // The step is burn_in / 100, so the loop runs 100 * (burn_in / 100) proposals. A
            // burn_in of 250 gives 200 proposals, and anything below 100 gives none.
            pB.Step = burn_in / 100;
            // Value is cleared here and again before sampling, so each phase starts from an empty
            // bar.
            pB.Value = 0;

            // i is reused as a plain counter here. The observed block is finished with it, and
            // every later block resets it before use.
            for (i = 0; i < 100; i++)
            {
                // The inner loop reads pB.Step as its bound, so the number of burn-in proposals
                // depends on the step set above rather than on burn_in directly.
                for (int j = 0; j < pB.Step; j++) propose(gm);
                // One bar step per outer pass, so the bar moves in steps of roughly one percent of
                // the burn-in.
                pB.PerformStep();
            }

            // Degree file paths are built from the session folder and name with a backslash
            // separator. A session named s1 gets s1_degreeA.txt, s1_degreeB.txt and
            // s1_degreeX.txt.
            String file_degreeA, file_degreeB, file_degreeX;
            file_degreeA = sessionFolder + "\\" + sessionName + "_degreeA.txt";
            file_degreeB = sessionFolder + "\\" + sessionName + "_degreeB.txt";
            file_degreeX = sessionFolder + "\\" + sessionName + "_degreeX.txt";

            // All three degree files are always created, even when if_sample_degree is false or a
            // network is not included. In those cases the file is left empty.
            StreamWriter swdegreeA = new StreamWriter(file_degreeA);
            // StreamWriter(string) creates the file or overwrites an existing one, so an earlier
            // run with the same session name loses its degree files.
            StreamWriter swdegreeB = new StreamWriter(file_degreeB);
            // All three writers stay open through the whole sampling loop and are closed together
            // after it.
            StreamWriter swdegreeX = new StreamWriter(file_degreeX);

            // Each header row here must list columns in the same order as the data rows written
            // inside the sampling loop.
            if (if_sample_degree)
            {

                // The A header is only written when A is included. Otherwise the A file gets
                // neither header nor rows.
                if ( mf.includeA())
                {
                    // SampleID is the first column because every data row begins with the sample
                    // index sam.
                    swdegreeA.Write("SampleID\t");
                    if (gm.gA.isNonDirected)
                    {
                        // One column per index from 0 to num_vA - 1, matching the data loop that
                        // writes degreeDistr for the same range.
                        for (int v = 0; v < gm.num_vA; v++)
                        {
                            swdegreeA.Write("degreeA{0}\t", v);
                        }
                        // The header ends with the two summary columns that each data row writes
                        // after its distribution values.
                        swdegreeA.Write("stddevA\tskewnessA");
                        swdegreeA.WriteLine();
                    }
                    else
                    {
                        // A directed A gets two blocks of num_vA columns, in-degree first, then
                        // out-degree, followed by four summary columns.
                        for (int v = 0; v < gm.num_vA; v++)
                        {
                            swdegreeA.Write("indgreeA{0}\t", v);
                        }
                        for (int v = 0; v < gm.num_vA; v++)
                        {
                            swdegreeA.Write("outdegreeA{0}\t", v);
                        }
                        swdegreeA.Write("stddevInA\tskewnessInA\tstddevOutA\tskewnessOutA");
                        swdegreeA.WriteLine();
                    }
                }
                // The X header is written to the X file only, even though X also adds clustering
                // to file_sim.
                if( mf.includeX())
                {
                    swdegreeX.Write("SampleID\t");
                    // The index runs from 0 to num_vB inclusive, giving num_vB + 1 columns. This
                    // matches the data loop over degreeDistrA.
                    for (int v = 0; v <= gm.num_vB; v++)
                    {
                        swdegreeX.Write("degreeXA{0}\t", v);
                    }
                    // The index runs from 0 to num_vA inclusive, giving num_vA + 1 columns, to
                    // match the data loop over degreeDistrB.
                    for (int v = 0; v <= gm.num_vA; v++)
                    {
                        swdegreeX.Write("degreeXB{0}\t", v);
                    }
                    // The X degree file has four summary columns. The X clustering value goes only
                    // to file_sim and the gof table.
                    swdegreeX.Write("stddevXA\tskewnessXA\tstddevXB\tskewnessXB");
                    swdegreeX.WriteLine();
                }
                // The B header mirrors A, with B's node count and direction flag.
                if (mf.includeB())
                {
                    swdegreeB.Write("SampleID\t");
                    if (gm.gB.isNonDirected)
                    {
                        // One column per index from 0 to num_vB - 1, matching the data loop over
                        // degreeDistr of B.
                        for (int v = 0; v < gm.num_vB; v++)
                        {
                            swdegreeB.Write("degreeB{0}\t", v);
                        }
                        swdegreeB.Write("stddevB\tskewnessB");
                        swdegreeB.WriteLine();
                    }
                    else
                    {
                        // The in-degree and out-degree blocks of a directed B each have num_vB
                        // columns, in that order.
                        for (int v = 0; v < gm.num_vB; v++)
                        {
                            swdegreeB.Write("indgreeB{0}in\t", v);
                        }
                        for (int v = 0; v < gm.num_vB; v++)
                        {
                            swdegreeB.Write("outdegreeB{0}out\t", v);
                        }
                        swdegreeB.Write("stddevInB\tskewnessInB\tstddevOutB\tskewnessOutB");
                        swdegreeB.WriteLine();
                    }
                }
            }

            // The status text changes before the sampling phase starts.
            lb.Text = "Simulating";
            mf.Update();

            pB.Value = 0;
            // Maximum is set to num_interation, but the bar then advances by num_samples per
            // sample, as the step comment below describes.
            pB.Maximum = num_interation;
            // The bar takes one step of num_samples per sample, so its total reaches num_samples
            // squared, not num_interation. The WinForms bar clamps its value at Maximum.
            pB.Step = num_samples;

            // Covariance sums are built up with += further down, so they start from zero here.
            for (int j = 0; j < num_parameters; j++)
            {
                // i is reset here as well, so its last value from burn-in has no effect.
                for (i = 0; i < num_parameters; i++)
                {
                    sim_cov[j, i] = 0;
                }
            }
            // Each pass runs inter proposals, records one column of Sim, can write the sample's
            // networks and degree rows, then advances the bar once.
            for (int sam = 0; sam < num_samples; sam++)
            {
                // Each sample comes after inter more proposals on the same chain, so successive
                // samples are correlated. The autocorrelation at the end measures how much.
                for (i = 0; i < inter; i++) propose(gm);

                // Calculate Network Statsitcs

                for (i = 0; i < num_included_parameters; i++)
                {
                    // statistics is read as the chain's current model statistics after the
                    // proposals. i finishes at num_included_parameters, which is where the extra
                    // values begin.
                    Sim[i, sam] = statistics[i];
                    // The raw value is added, and it is divided by num_samples only after every
                    // sample has been recorded.
                    sim_mean[i] += statistics[i];
                }
                // This repeats the observed-value block above in the same order and the same index
                // steps, so sim_obs[k] and Sim[k, *] always refer to the same statistic.
                if( mf.includeA())
                {
                    // Recomputed from the chain's current state each sample, not from the observed
                    // network, so it follows whatever edge count the proposals left.
                    double density = (gm.gA.isNonDirected ? 2.0 : 1.0) * gm.gA.num_edges / gm.num_vA;

                    // The direction flag is read again for each sample and must pick the same
                    // branch as the counting step, or the slots will not line up.
                    if (gm.gA.isNonDirected)
                    {
                        double stddevA = gm.gA.stddev(gm.gA.degree, density, gm.num_vA);
                        Sim[i, sam] = stddevA;
                        // Each extra value is stored in Sim first and then added to sim_mean from
                        // Sim, so the sum and the stored column always match.
                        sim_mean[i] += Sim[i, sam];
                        i++;

                        Sim[i, sam] = gm.gA.skew(gm.gA.degree, density, stddevA, gm.num_vA);
                        sim_mean[i] += Sim[i, sam];
                        i++;

                        Sim[i, sam] = gm.gA.clusteringCtm();
                        sim_mean[i] += Sim[i, sam];
                        i++;

                    }
                    else
                    {
                        // Same in-degree, then out-degree order as the observed block, and the
                        // shared density keeps the centres alike.
                        double stddevAin = gm.gA.stddev(gm.gA.indegree, density, gm.num_vA);
                        Sim[i, sam] = stddevAin;
                        sim_mean[i] += Sim[i, sam];
                        i++;

                        Sim[i, sam] = gm.gA.skew(gm.gA.indegree, density, stddevAin, gm.num_vA);
                        sim_mean[i] += Sim[i, sam];
                        i++;

                        double stddevAout = gm.gA.stddev(gm.gA.outdegree, density, gm.num_vA);
                        Sim[i, sam] = stddevAout;
                        sim_mean[i] += Sim[i, sam];
                        i++;

                        Sim[i, sam] = gm.gA.skew(gm.gA.outdegree, density, stddevAout, gm.num_vA);
                        sim_mean[i] += Sim[i, sam];
                        i++;

                        // Clustering slots follow the same Ctm, Ccm, Cti, Cto order as sim_obs.
                        Sim[i, sam] = gm.gA.clusteringCtm();
                        sim_mean[i] += Sim[i, sam];
                        i++;
                        Sim[i, sam] = gm.gA.clusteringCcm();
                        sim_mean[i] += Sim[i, sam];
                        i++;
                        Sim[i, sam] = gm.gA.clusteringCti();
                        sim_mean[i] += Sim[i, sam];
                        i++;
                        Sim[i, sam] = gm.gA.clusteringCto();
                        sim_mean[i] += Sim[i, sam];
                        i++;
                    }
                }
                // X values are taken after the A values of the same sample, which keeps i in step
                // with the observed layout.
                if( mf.includeX())
                {
                    // The A-side centre is recomputed from the current edge count, then replaced
                    // by the B-side centre below.
                    double density = (double)gm.gX.num_edges / gm.num_vA;
                    double stddevXA = gm.gX.stddev(gm.gX.degreeA, density, gm.num_vA);
                    Sim[i, sam] = stddevXA;
                    sim_mean[i] += Sim[i, sam];
                    i++;

                    Sim[i, sam] = gm.gX.skew(gm.gX.degreeA, density, stddevXA, gm.num_vA);
                    sim_mean[i] += Sim[i, sam];
                    i++;

                    density = (double)gm.gX.num_edges / gm.num_vB;
                    double stddevXB = gm.gX.stddev(gm.gX.degreeB, density, gm.num_vB);
                    Sim[i, sam] = stddevXB;
                    sim_mean[i] += Sim[i, sam];
                    i++;

                    Sim[i, sam] = gm.gX.skew(gm.gX.degreeB, density, stddevXB, gm.num_vB);
                    sim_mean[i] += Sim[i, sam];
                    i++;

                    // After this line i points at the first B slot, or equals num_parameters when
                    // B is not included.
                    Sim[i, sam] = gm.gX.clustering();
                    sim_mean[i] += Sim[i, sam];
                    i++;
                }
                // B values fill the final slots of this sample's column.
                if( mf.includeB())
                {
                    double density = (gm.gB.isNonDirected ? 2.0 : 1.0) * gm.gB.num_edges / gm.num_vB;

                    if (gm.gB.isNonDirected)
                    {
                        double stddevB = gm.gB.stddev(gm.gB.degree, density, gm.num_vB);
                        Sim[i, sam] = stddevB;
                        sim_mean[i] += Sim[i, sam];
                        i++;

                        Sim[i, sam] = gm.gB.skew(gm.gB.degree, density, stddevB, gm.num_vB);
                        sim_mean[i] += Sim[i, sam];
                        i++;

                        Sim[i, sam] = gm.gB.clusteringCtm();
                        sim_mean[i] += Sim[i, sam];
                        i++;
                    }
                    else
                    {
                        double stddevBin = gm.gB.stddev(gm.gB.indegree, density, gm.num_vB);
                        Sim[i, sam] = stddevBin;
                        sim_mean[i] += Sim[i, sam];
                        i++;

                        Sim[i, sam] = gm.gB.skew(gm.gB.indegree, density, stddevBin, gm.num_vB);
                        sim_mean[i] += Sim[i, sam];
                        i++;

                        double stddevBout = gm.gB.stddev(gm.gB.outdegree, density, gm.num_vB);
                        Sim[i, sam] = stddevBout;
                        sim_mean[i] += Sim[i, sam];
                        i++;

                        Sim[i, sam] = gm.gB.skew(gm.gB.outdegree, density, stddevBout, gm.num_vB);
                        sim_mean[i] += Sim[i, sam];
                        i++;

                        Sim[i, sam] = gm.gB.clusteringCtm();
                        sim_mean[i] += Sim[i, sam];
                        i++;
                        Sim[i, sam] = gm.gB.clusteringCcm();
                        sim_mean[i] += Sim[i, sam];
                        i++;
                        Sim[i, sam] = gm.gB.clusteringCti();
                        sim_mean[i] += Sim[i, sam];
                        i++;
                        Sim[i, sam] = gm.gB.clusteringCto();
                        sim_mean[i] += Sim[i, sam];
                        i++;
                    }
                }


                // Write sample networks to files

                if (if_sample_net)
                {
                    // The file name joins sam and a literal 1, so sample 3 of session s1 writes
                    // s1_Network_A_31.txt. A and B pass two extra strings to write2file, and X
                    // passes none.
                    if( mf.includeA()) gm.gA.write2file(sessionFolder + "\\" + sessionName + "_Network_A_" + sam.ToString() + (1).ToString() + ".txt", "box", "Blue");
                    if( mf.includeX()) gm.gX.write2file(sessionFolder + "\\" + sessionName + "_Network_X_" + sam.ToString() + (1).ToString() + ".txt");
                    if( mf.includeB()) gm.gB.write2file(sessionFolder + "\\" + sessionName + "_Network_B_" + sam.ToString() + (1).ToString() + ".txt", "ellipse", "Red");
                    // The combined graph and both VPNet lists are written for every sample whether
                    // or not each single network is included.
                    gm.write2file(sessionFolder + "\\" + sessionName + "_Network_M_" + sam.ToString() + (1).ToString() + ".txt");
                    gm.write2fileVPNetNodeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Nodes_" + sam.ToString() + (1).ToString() + ".txt");
                    gm.write2fileVPNetEdgeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Edges_" + sam.ToString() + (1).ToString() + ".txt");
                }

                // Write sample degree distributions to files

                if (if_sample_degree)
                {
                    // Degree rows follow the same include tests and direction branches that chose
                    // the headers, so each row lines up with its header.
                    if ( mf.includeA())
                    {
                        if (gm.gA.isNonDirected)
                        {
                            // The degree rows written here follow the header order set before
                            // simulation began.
                            swdegreeA.Write("{0}\t", sam);
                            // degreeDistr is read for indices 0 to num_vA - 1, the same range as
                            // the header columns.
                            for (int v = 0; v < gm.num_vA; v++)
                            {
                                swdegreeA.Write("{0}\t", gm.gA.degreeDistr[v]);
                            }
                            // The stddev and skew are computed again from the current network,
                            // which is the same state that filled Sim for this sample.
                            double density = 2.0 * gm.gA.num_edges / gm.num_vA;
                            // The undirected centre doubles num_edges as in the Sim block, so
                            // these summary values equal the ones stored in Sim.
                            double stddevA = gm.gA.stddev(gm.gA.degree, density, gm.num_vA);
                            swdegreeA.Write("{0:0.00000000}\t", stddevA);
                            // Values are written with eight decimal places, using the writer's
                            // culture, which by default is the current culture, for the decimal
                            // separator.
                            swdegreeA.Write("{0:0.00000000}\t", gm.gA.skew(gm.gA.degree, density, stddevA, gm.num_vA));
                            swdegreeA.WriteLine();
                        }
                        else
                        {
                            // Every directed A row starts with the sample index, followed by the
                            // in-degree block and then the out-degree block.
                            swdegreeA.Write("{0}\t", sam);

                            for (int v = 0; v < gm.num_vA; v++)
                            {
                                swdegreeA.Write("{0}\t", gm.gA.inDegreeDistr[v]);
                            }
                            for (int v = 0; v < gm.num_vA; v++)
                            {
                                swdegreeA.Write("{0}\t", gm.gA.outDegreeDistr[v]);
                            }

                            // The directed centre has no factor of 2, the same as the directed
                            // centre used for Sim.
                            double density = (double)gm.gA.num_edges / gm.num_vA;
                            double stddevAin = gm.gA.stddev(gm.gA.indegree, density, gm.num_vA);
                            swdegreeA.Write("{0:0.00000000}\t", stddevAin);
                            swdegreeA.Write("{0:0.00000000}\t", gm.gA.skew(gm.gA.indegree, density, stddevAin, gm.num_vA));
                            double stddevAout = gm.gA.stddev(gm.gA.outdegree, density, gm.num_vA);
                            swdegreeA.Write("{0:0.00000000}\t", stddevAout);
                            swdegreeA.Write("{0:0.00000000}\t", gm.gA.skew(gm.gA.outdegree, density, stddevAout, gm.num_vA));
                            swdegreeA.WriteLine();
                        }
                    }
                    if( mf.includeX())
                    {
                        // The X row starts with the sample index, matching the SampleID header
                        // column.
                        swdegreeX.Write("{0}\t", sam);
                        
                        // Reads degreeDistrA at indices 0 to num_vB, the same num_vB + 1 positions
                        // as the header.
                        for (int v = 0; v <= gm.num_vB; v++)
                        {
                            swdegreeX.Write("{0}\t", gm.gX.degreeDistrA[v]);
                        }
                        for (int v = 0; v <= gm.num_vA; v++)
                        {
                            swdegreeX.Write("{0}\t", gm.gX.degreeDistrB[v]);
                        }
                        // As in the Sim block, the A-side centre divides by num_vA and the B-side
                        // centre below divides by num_vB.
                        double density = (double)gm.gX.num_edges / gm.num_vA;
                        double stddevXA = gm.gX.stddev(gm.gX.degreeA, density, gm.num_vA);
                        swdegreeX.Write("{0:0.00000000}\t", stddevXA);
                        swdegreeX.Write("{0:0.00000000}\t", gm.gX.skew(gm.gX.degreeA, density, stddevXA, gm.num_vA));

                        density = (double)gm.gX.num_edges / gm.num_vB;
                        double stddevXB = gm.gX.stddev(gm.gX.degreeB, density, gm.num_vB);
                        swdegreeX.Write("{0:0.00000000}\t", stddevXB);
                        swdegreeX.Write("{0:0.00000000}\t", gm.gX.skew(gm.gX.degreeB, density, stddevXB, gm.num_vB));

                        swdegreeX.WriteLine();
                    }
                    if( mf.includeB())
                    {
                        if (gm.gB.isNonDirected)
                        {
                            // The undirected B row has the sample index, num_vB distribution
                            // values, then stddev and skew.
                            swdegreeB.Write("{0}\t", sam);
                            for (int v = 0; v < gm.num_vB; v++)
                            {
                                swdegreeB.Write("{0}\t", gm.gB.degreeDistr[v]);
                            }
                            // The factor of 2 makes this the mean undirected degree, the same as
                            // the B centre used for Sim.
                            double density = 2.0 * gm.gB.num_edges / gm.num_vB;
                            double stddevB = gm.gB.stddev(gm.gB.degree, density, gm.num_vB);
                            swdegreeB.Write("{0:0.00000000}\t", stddevB);
                            swdegreeB.Write("{0:0.00000000}\t", gm.gB.skew(gm.gB.degree, density, stddevB, gm.num_vB));
                            swdegreeB.WriteLine();
                        }
                        else
                        {
                            // The directed B row has the in-degree block, the out-degree block,
                            // then four summary values.
                            swdegreeB.Write("{0}\t", sam);

                            for (int v = 0; v < gm.num_vB; v++)
                            {
                                swdegreeB.Write("{0}\t", gm.gB.inDegreeDistr[v]);
                            }
                            for (int v = 0; v < gm.num_vB; v++)
                            {
                                swdegreeB.Write("{0}\t", gm.gB.outDegreeDistr[v]);
                            }
                            // The shared in/out centre is num_edges / num_vB, as with directed A.
                            double density = (double)gm.gB.num_edges / gm.num_vB;
                            double stddevBin = gm.gB.stddev(gm.gB.indegree, density, gm.num_vB);
                            swdegreeB.Write("{0:0.00000000}\t", stddevBin);
                            swdegreeB.Write("{0:0.00000000}\t", gm.gB.skew(gm.gB.indegree, density, stddevBin, gm.num_vB));
                            double stddevBout = gm.gB.stddev(gm.gB.outdegree, density, gm.num_vB);
                            swdegreeB.Write("{0:0.00000000}\t", stddevBout);
                            swdegreeB.Write("{0:0.00000000}\t", gm.gB.skew(gm.gB.outdegree, density, stddevBout, gm.num_vB));

                            swdegreeB.WriteLine();
                        }
                    }

                }

                // One bar step per sample.
                pB.PerformStep();
            }

            // This extra step comes after the loop has already taken one step per sample. The bar
            // clamps at Maximum.
            pB.PerformStep();
            // Close flushes each writer's buffer to disk. A file that never got a header or a row
            // is left empty.
            swdegreeA.Close();
            swdegreeB.Close();
            swdegreeX.Close();

            // Every slot, model and extra alike, is divided by the same num_samples, because every
            // sample filled every slot once.
            for (i = 0; i < num_parameters; i++)
            {
                // sim_mean only held sums up to this point. Dividing by num_samples turns them
                // into means, and num_samples of zero would give NaN.
                sim_mean[i] /= num_samples;
            }

            // This is the population covariance, dividing by num_samples rather than num_samples -
            // 1. It uses the finished means, so it must come after the division above.
            for (i = 0; i < num_samples; i++)
            {
                // Each term is divided by num_samples as it is added, so the total equals the
                // summed products over num_samples. With 1000 samples and 26 statistics this is
                // 676,000 updates, and both halves of the symmetric matrix are filled.
                for (int j = 0; j < num_parameters; j++)
                    for (int k = 0; k < num_parameters; k++)
                        sim_cov[j, k] += ((Sim[j, i] - sim_mean[j]) * (Sim[k, i] - sim_mean[k])) / num_samples;
            }

            // file_sim is created or overwritten. It gets a header row and then one row per
            // sample.
            StreamWriter sw = new StreamWriter(file_sim);

            // The first header column labels the sample index written at the start of each data
            // row.
            sw.Write("Sample_id\t");

            // The header columns follow the same order as the rows of Sim: model parameters first,
            // then the A, X and B extras.
            for (int j = 0; j < num_included_parameters; j++)
            {
                // name_parameters supplies labels only for the model statistics. The extra columns
                // get the fixed names written below.
                sw.Write(name_parameters[j] + "\t");
            }
            // The A column names follow the A slot order in Sim: three for undirected, eight for
            // directed.
            if (mf.includeA())
            {
                if (gm.gA.isNonDirected)
                {
                    sw.Write("stddevA\tskewA\tclusteringA\t");
                }
                else
                {
                    sw.Write("stddevAin\tskewAin\t");
                    sw.Write("stddevAoutin\tskewAout\t");
                    sw.Write("CtmA\tCcmA\tCtiA\tCtoA\t");
                }
            }
            // The five X names follow the X slot order: A-side stddev and skew, B-side stddev and
            // skew, clustering.
            if( mf.includeX())
            {
                sw.Write("XstddevA\tXskewA\t");
                sw.Write("XstddevB\tXskewB\t");
                sw.Write("Xclustering\t");
            }
            // The B names close the header in the same order as the B slots.
            if (mf.includeB())
            {
                double density = (gm.gB.isNonDirected ? 2.0 : 1.0) * gm.gB.num_edges / gm.num_vB;

                if (gm.gB.isNonDirected)
                {
                    sw.Write("stddevB\tskewB\tclusteringB\t");
                }
                else
                {
                    sw.Write("stddevBin\tskewBin\t");
                    sw.Write("stddevBoutin\tskewBout\t");
                    sw.Write("CtmB\tCcmB\tCtiB\tCtoB\t");
                }
            }
            // Ends the header line before the first sample row.
            sw.WriteLine();
            // Sim is [statistic, sample], so row j of the file reads down column j of Sim and
            // lists every statistic for sample j.
            for (int j = 0; j < num_samples; j++)
            {
                // The sample index is written first, with the general format, so sample 7 appears
                // as 7.
                sw.Write("{0:g}\t", j);
                for (i = 0; i < num_parameters; i++)
                {
                    // All statistics are written with eight decimal places.
                    sw.Write("{0:0.00000000}\t", Sim[i, j]);
                }
                // Each row ends with an explicit carriage return and line feed, not with
                // WriteLine.
                sw.Write("\r\n");
            }
            // Closing here flushes the sample table before the gof file is created.
            sw.Close();

            // Gof

            StreamWriter gof = new StreamWriter(file_gof);
            // Five tab-separated header columns. A data row with |t| above 2 also ends with a "#".
            gof.WriteLine("Statistics\tObserved\tMean\tStdDev\tt-ratio");

            // The t-ratio is (observed - simulated mean) / simulated std dev. For example,
            // observed 12, mean 10 and sd 1 give t = 2.0, which is not flagged. Only |t| > 2 gets
            // a trailing "#". A statistic with zero variance gives a divide by zero, and the
            // result is Infinity or NaN.
            for (i = 0; i < num_included_parameters; i++)
            {
                // The square root of the diagonal entry is the simulated standard deviation of
                // statistic i.
                double tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                // The observed column reads obs[i] directly. For these indices it holds the same
                // values that were copied into sim_obs.
                gof.Write("{0}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t{4:0.00000000}\t", name_parameters[i], obs[i]
                    , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                // The marker goes on the same line after the trailing tab, then the row ends with
                // a carriage return and line feed.
                if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                else gof.Write("\r\n");
            }

            // From here on the rows for the extra statistics carry on with i from
            // num_included_parameters, in the same A, X, B order used to fill sim_obs.
            if (mf.includeA())
            {
                // The A rows use fixed labels and step i once per row, matching the three or eight
                // A slots.
                if (gm.gA.isNonDirected)
                {
                    // Same t-ratio formula as the model rows, here read from sim_obs because these
                    // observed values were computed in this method.
                    double tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("stddev_degreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    // Each row advances i by one, so the labels and values stay in step only while
                    // the row count matches the slot count.
                    i++;

                    tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("skew_degreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    i++;

                    tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("clusteringA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    i++;
                }
                else
                {
                    // The eight directed A rows run in-degree stddev and skew, out-degree stddev
                    // and skew, then the four clustering values.
                    double tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("stddev_indegreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    i++;

                    tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("skew_indegreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    i++;

                    tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("stddev_outdegreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    i++;

                    tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("skew_outdegreeA\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    i++;

                    tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("clusteringA_tm\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    i++;

                    tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("clusteringA_cm\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    i++;

                    tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("clusteringA_ti\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    i++;

                    tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("clusteringA_to\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    i++;

                }
            }
            // The five X rows follow the A rows in the same order as the X slots.
            if( mf.includeX())
            {
                // The first X row is the A-side degree stddev.
                double tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                gof.Write("stddev_degreeX_A\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                    , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                else gof.Write("\r\n");
                i++;

                tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                gof.Write("skew_degreeX_A\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                    , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                else gof.Write("\r\n");
                i++;

                tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                gof.Write("stddev_degreeX_B\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                    , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                else gof.Write("\r\n");
                i++;

                tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                gof.Write("skew_degreeX_B\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                    , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                else gof.Write("\r\n");
                i++;

                tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                gof.Write("clusteringX\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                    , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                else gof.Write("\r\n");
                i++;


            }
            // The B rows come last. After them, i equals num_parameters.
            if (mf.includeB())
            {
                double density = (gm.gB.isNonDirected ? 2.0 : 1.0) * gm.gB.num_edges / gm.num_vB;

                if (gm.gB.isNonDirected)
                {

                    // The three undirected B rows match the stddev, skew and Ctm slots.
                    double tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("stddev_degreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    i++;

                    tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("skew_degreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    i++;

                    tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("clusteringB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    i++;
                }
                else
                {
                    // The eight directed B rows mirror the directed A rows, in the same order.
                    double tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("stddev_indegreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    i++;

                    tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("skew_indegreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    i++;

                    tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("stddev_outdegreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    i++;

                    tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("skew_outdegreeB\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    i++;

                    tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("clusteringB_tm\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    i++;

                    tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("clusteringB_cm\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    i++;

                    tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("clusteringB_ti\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    i++;

                    tratio = (sim_obs[i] - sim_mean[i]) / Math.Sqrt(sim_cov[i, i]);
                    gof.Write("clusteringB_to\t{0:0.00000000}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", sim_obs[i]
                        , sim_mean[i], Math.Sqrt(sim_cov[i, i]), tratio);
                    if (Math.Abs(tratio) > 2.0) gof.Write("#\r\n");
                    else gof.Write("\r\n");
                    i++;
                }
            }

            // Uses the plain covariance diagonal, so it must run before gaussj replaces sim_cov.
            for (int j = 0; j < num_parameters; j++)
            {
                // k starts at 1, so the pairs run (0,1) up to (n-2, n-1), giving num_samples - 1
                // products for each statistic.
                for (int k = 1; k < num_samples; k++)
                {
                    // This is the lag-1 cross-product of each statistic across consecutive
                    // samples.
                    autocorr[j] += (Sim[j, k] - sim_mean[j]) * (Sim[j, k - 1] - sim_mean[j]);
                }
                // The divisor is the variance, before sim_cov is inverted below.
                autocorr[j] /= sim_cov[j, j] * (num_samples - 1);
                // Taking the absolute value lets a strong negative lag-1 correlation count as much
                // as a positive one in the maximum below.
                autocorr[j] = Math.Abs(autocorr[j]);
            }
            // After this call, sim_cov is treated as the inverted covariance. Every use of the
            // plain covariance must therefore come before it, and the t-ratios and the
            // autocorrelation above do.
            Utility.gaussj(sim_cov, num_parameters);
            // md starts at zero and builds up the full quadratic form over every pair of
            // statistics.
            double md = 0.0;
            // md = (obs - mean)^T * inverse covariance * (obs - mean), taken over all statistics
            // together. With one statistic this reduces to t squared, so t = 2 gives md = 4.
            for (int j = 0; j < num_parameters; j++)
            {
                // Every (j, k) pair adds one term, so off-diagonal entries let correlated
                // statistics reinforce or offset one another.
                for (int k = 0; k < num_parameters; k++)
                    md += (sim_obs[k] - sim_mean[k]) * sim_cov[j, k] * (sim_obs[j] - sim_mean[j]);
            }
            // The distance is written with three decimal places, after the per-statistic rows.
            gof.WriteLine("Mahalanobis distance = {0:0.000}", md);
            // The Linq Max call picks the largest of all the absolute lag-1 values, model
            // statistics and extras alike.
            gof.WriteLine("Maximum qasi-autocorrelation in absolute value = {0:0.00000000}", autocorr.Max());
            // Closing flushes the gof file before the program opens it below.
            gof.Close();

            // These files record the final state of the chain after all sampling has finished.
            if( mf.includeA()) gm.gA.write2file(sessionFolder + "\\" + sessionName + "_Network_A_Last.txt", "box", "Blue");
            // Uses the fixed suffix _Last, so these files are overwritten on every run rather than
            // numbered.
            if( mf.includeX()) gm.gX.write2file(sessionFolder + "\\" + sessionName + "_Network_X_Last.txt");
            if( mf.includeB()) gm.gB.write2file(sessionFolder + "\\" + sessionName + "_Network_B_Last.txt", "ellipse", "Red");
            // The combined graph and its VPNet lists are written here whatever the include
            // settings.
            gm.write2file(sessionFolder + "\\" + sessionName + "_Network_M_Last.txt");
            gm.write2fileVPNetNodeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Nodes_Last.txt");
            gm.write2fileVPNetEdgeList(sessionFolder + "\\" + sessionName + "_Network_M_VPNet_Edges_Last.txt");

            // The message box is modal, so the gof file only opens after the user dismisses it.
            MessageBox.Show("Gof finished!");

            // The gof text file is opened with the program that Windows associates with its
            // extension.
            Utility.openFile(file_gof);


        }

        #endregion
    }
}
