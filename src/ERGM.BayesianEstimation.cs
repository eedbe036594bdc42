/*
 * Runs an MCMC estimation of the model parameters on a multilayer graph, logging to an estimation
 * file and writing each posterior draw to a separate file. Both overloads follow the same path:
 * snapshot the graph, set R1, the number of proposals per simulation step, from graph size and
 * density, build a proposal covariance C, then run a burn-in and num_proposal iterations. In each
 * iteration a new parameter vector is drawn, the graph is simulated under it with propose, and the
 * move is accepted or rejected by comparing simulated and observed statistics. The class fields
 * parameters, statistics and varcov carry state throughout: propose leaves statistics current, and
 * on return parameters holds the posterior mean and varcov the posterior covariance. The second
 * overload can take C from a previous run, an identity matrix or a file instead of simulating it.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace MPNetv1._04
{
    public partial class ERGM
    {
        // Bayesian estimation function for multilayer
        public bool estimateBayesian(MLgraph gm, double[] obs, string file_est, string file_posterior, int r,
            int burn_in, int num_proposal, double scaling_const, int maxLag, bool missing,
            ToolStripProgressBar pB, ToolStripStatusLabel lb)
        {
            // Keeps a copy of the starting graph; with missing data every conditional simulation
            // restarts from this copy, while gm itself keeps drifting with each unconditional
            // proposal.
            var gm_0 = new MLgraph(gm.num_vA, gm.num_vB, gm.gA.isNonDirected, gm.gB.isNonDirected);
            gm_0.copyFrom(gm);
            // obs_accum is the vector simulated statistics are compared against; it starts as obs
            // and, with missing data, is replaced after each step by the statistics of a freshly
            // imputed graph.
            var obs_accum = new double[num_included_parameters];
            for (var i = 0; i < num_included_parameters; i++)
                obs_accum[i] = obs[i];

            // C becomes the proposal covariance handed to Utility.randMultiNormal; it is filled by
            // Phase1, passed to Utility.gaussj and then scaled.
            var C = new double[num_included_parameters, num_included_parameters];
            // Opened in append mode, so repeated runs accumulate in one log; it is closed on both
            // return paths.
            var file_est_w = new StreamWriter(file_est, true);

            file_est_w.WriteLine("Bayesian estimation");
            file_est_w.WriteLine("Observed graph statistics:");
            for (var i = 0; i < num_included_parameters; i++)
                file_est_w.Write("{0:0.00}\t", obs[i]);
            file_est_w.Write("\r\n");


            // R1 is r times a size factor n²·d·(1−d), truncated to int. In the joint case n =
            // num_vA + num_vB and d = total edges over all possible pairs nA(nA−1)/2 + nB(nB−1)/2
            // + nA·nB. E.g. nA=10, nB=5, 30 edges: pairs 45+10+50=105, d≈0.286,
            // 225·0.286·0.714≈45.9, so R1 = 45r. An empty or complete graph gives factor 0, so R1
            // is 0 and no step proposes anything.
            var R1 = r;
            // The three-layer and the X-with-A-or-B cases share one formula; A and B without X
            // takes the A-only branch. Single-layer forms use that layer's density, e.g.
            // num_vA=20, density 0.1 gives 400·0.1·0.9=36. With no layer included, R1 is 100000
            // regardless of r.
            if (mf.includeA() && mf.includeX() && mf.includeB())
                R1 *= (int)((double)(gm.num_vA + gm.num_vB) * (gm.num_vA + gm.num_vB) *
                      (gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) /
                      (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB) *
                      (1 - (double)(gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) /
                          (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB)));
            else if (mf.includeA() && mf.includeX() || mf.includeX() && mf.includeB())
                R1 *= (int)((double)(gm.num_vA + gm.num_vB) * (gm.num_vA + gm.num_vB) *
                      (gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) /
                      (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB) *
                      (1 - (double)(gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) /
                          (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB)));
            else if (mf.includeA())
                R1 *= (int)(gm.num_vA * gm.num_vA * gm.gA.density() * (1 - gm.gA.density()));
            else if (mf.includeB())
                R1 *= (int)(gm.num_vB * gm.num_vB * gm.gB.density() * (1 - gm.gB.density()));
            else if (mf.includeX())
                R1 *= (int)(gm.num_vA * gm.num_vB * gm.gX.density() * (1 - gm.gX.density()));
            else R1 = 100000;


            // Phase1 takes M1 graph samples, each after R1 proposals, to estimate the covariance
            // of the statistics under the current parameters.
            var M1 = 1000; // Phase1
            var sum_statistics = new double[num_included_parameters];

            // Every sample row is kept so the rows can be centred on the mean once all M1 are in.
            var T_phase1 = new double[M1, num_included_parameters];

            // The _cond arrays play the same roles for the conditional run that only touches
            // missing ties.
            var sum_statistics_cond = new double[num_included_parameters];
            var T_phase1_cond = new double[M1, num_included_parameters];

            lb.Text = "Phase1 running";
            // Redraws the main form so the label change shows before the long blocking loop
            // starts.
            this.mf.Update();
            pB.Minimum = 0;
            pB.Maximum = M1;
            pB.Step = 1;
            // Each step continues from the graph the previous step left, so samples form one
            // chain.
            for (var m = 0; m < M1; m++)
            {
                var r2 = 0;
                while (r2++ < R1)
                    propose(gm);
                for (var i = 0; i < num_included_parameters; i++)
                {
                    // statistics is the class field that propose keeps current; it is summed for
                    // the mean and stored row by row.
                    sum_statistics[i] += statistics[i];
                    T_phase1[m, i] = statistics[i];
                }
                pB.PerformStep();
            }

            file_est_w.WriteLine("Phase1 simulation:");
            file_est_w.WriteLine("number of iterations within steps: {0}", R1);
            file_est_w.WriteLine("Mean statistics:");
            for (var i = 0; i < num_included_parameters; i++)
            {
                // sum_statistics becomes the mean in place.
                sum_statistics[i] /= M1;
                file_est_w.Write("{0:0.00}\t", sum_statistics[i]);
            }

            file_est_w.WriteLine();


            // Centring every row on its column mean so the next loop yields covariances directly.
            for (var i = 0; i < M1; i++)
            for (var j = 0; j < num_included_parameters; j++)
                T_phase1[i, j] -= sum_statistics[j];


            // C[j,k] = (1/M1)·Σ T[i,j]·T[i,k] over centred rows, a population covariance; C starts
            // all zero so += builds it. Two centred rows (−1,−1) and (1,1) add 2 to every entry
            // before the division by M1.
            for (var i = 0; i < M1; i++)
            for (var j = 0; j < num_included_parameters; j++)
            for (var k = 0; k < num_included_parameters; k++)
                C[j, k] += T_phase1[i, j] * T_phase1[i, k] / M1;


            // With missing data a second, conditional Phase1 runs and its covariance is
            // subtracted, so C becomes unconditional minus conditional covariance.
            if (missing)
            {
                // Graph and statistics are restored to the observed state so the conditional chain
                // starts there, not where Phase1 left off.
                gm.copyFrom(gm_0);

                for (var i = 0; i < num_included_parameters; i++)
                    statistics[i] = obs[i];
                for (var m = 0; m < M1; m++)
                {
                    var r2 = 0;
                    while (r2++ < R1)
                        propose(gm, missing);
                    for (var i = 0; i < num_included_parameters; i++)
                    {
                        sum_statistics_cond[i] += statistics[i];
                        T_phase1_cond[m, i] = statistics[i];
                    }
                    pB.PerformStep();
                }

                file_est_w.WriteLine("Phase1 conditional simulation:");
                file_est_w.WriteLine("number of iterations within steps: {0}", R1);
                file_est_w.WriteLine("Mean statistics:");
                for (var i = 0; i < num_included_parameters; i++)
                {
                    sum_statistics_cond[i] /= M1;
                    file_est_w.Write("{0:0.00}\t", sum_statistics_cond[i]);
                }

                file_est_w.WriteLine();


                for (var i = 0; i < M1; i++)
                for (var j = 0; j < num_included_parameters; j++)
                    T_phase1_cond[i, j] -= sum_statistics_cond[j];


                // The conditional covariance is accumulated into the class field varcov.
                for (var i = 0; i < M1; i++)
                for (var j = 0; j < num_included_parameters; j++)
                for (var k = 0; k < num_included_parameters; k++)
                    varcov[j, k] += T_phase1_cond[i, j] * T_phase1_cond[i, k] / M1;


                // C -= varcov, elementwise.
                for (var i = 0; i < num_included_parameters; i++)
                for (var j = 0; j < num_included_parameters; j++)
                    C[i, j] -= varcov[i, j];
            }


            // On a false return from Utility.gaussj the method logs a message, closes the log and
            // returns false with no chain run; otherwise the log labels the matrix written below
            // as the inverse D matrix.
            if (!Utility.gaussj(C, num_included_parameters))
            {
                file_est_w.WriteLine("D is not positive definite!");
                file_est_w.Close();
                return false;
            }
            // Every entry is scaled by scaling_const/√(1+p), p being num_included_parameters; e.g.
            // scaling_const 1 with 3 parameters multiplies by 1/√4 = 0.5.
            for (var i = 0; i < num_included_parameters; i++)
            for (var j = 0; j < num_included_parameters; j++)
                C[i, j] *= scaling_const / Math.Sqrt(1 + num_included_parameters);

            // These are the parameters the chain starts from, i.e. whatever parameters held on
            // entry.
            file_est_w.WriteLine("End of phase1 parameters:\t");
            for (var i = 0; i < num_included_parameters; i++)
                file_est_w.Write("{0:0.00}\t", parameters[i]);
            file_est_w.WriteLine();

            file_est_w.WriteLine("Inverse D matrix:\t");
            for (var i = 0; i < num_included_parameters; i++)
            {
                for (var j = 0; j < num_included_parameters; j++)
                    file_est_w.Write("{0:0.00000000}\t", C[i, j]);
                file_est_w.WriteLine();
            }

            file_est_w.WriteLine();


            // Row 0 holds the current point during burn-in; rows 1..num_proposal get one point per
            // main iteration, hence num_proposal+1 rows.
            var theta_m = new double[num_proposal + 1, num_included_parameters];

            for (var j = 0; j < num_included_parameters; j++)
                theta_m[0, j] = parameters[j];

            // Burn-in makes the same move as the main loop but only updates row 0, so its draws
            // are not stored and the main loop starts from its final state.
            for (var b = 0; b < burn_in; b++)
            {
                // From here parameters is treated as the proposal, drawn with covariance C; the
                // current point stays in theta_m[0].
                Utility.randMultiNormal(parameters, C, num_included_parameters);
                var r2 = 0;
                while (r2++ < R1)
                {
                    // Simulates under the proposed parameters, continuing from whatever graph gm
                    // holds.
                    propose(gm);
                    pB.PerformStep();
                }

                // Log acceptance ratio (θ_cur − θ_prop)·(s_sim − s_obs). E.g. θ_cur=(−1,0.5),
                // θ_prop=(−0.8,0.5), s_sim=(10,3), s_obs=(12,3) gives (−0.2)(−2)+0 = 0.4. The log
                // of a value in [0,1) is negative, so any prob ≥ 0 is accepted; prob −0.7 passes
                // with probability e^−0.7 ≈ 0.50.
                double prob = 0;
                for (var j = 0; j < num_included_parameters; j++)
                    prob += (theta_m[0, j] - parameters[j]) * (statistics[j] - obs_accum[j]);
                if (prob > Math.Log(rand_num.NextDouble()))
                {
                    for (var j = 0; j < num_included_parameters; j++)
                        theta_m[0, j] = parameters[j];
                }
                else
                {
                    // On rejection parameters is rolled back so the next proposal is centred on
                    // the current point.
                    for (var j = 0; j < num_included_parameters; j++)
                        parameters[j] = theta_m[0, j];
                }

                // With missing data the graph is re-imputed: restore the snapshot and observed
                // statistics, run R1 conditional proposals and use the resulting statistics as
                // obs_accum for the next test. gm stays as the imputed graph, so the next
                // unconditional simulation starts from it.
                if (missing)
                {
                    for (var j = 0; j < num_included_parameters; j++)
                        statistics[j] = obs[j];
                    gm.copyFrom(gm_0);
                    r2 = 0;
                    while (r2++ < R1)
                        propose(gm, missing);
                    for (var j = 0; j < num_included_parameters; j++)
                        obs_accum[j] = statistics[j];
                }
            }


            // Counts accepted moves of the main loop only; burn-in acceptances are not counted.
            var accept = 0;
            for (var m = 1; m <= num_proposal; m++)
            {
                // Because the test is on num_proposal, the label is refreshed on every iteration
                // when num_proposal is a multiple of 100 and never otherwise; it shows m+1.
                if (num_proposal % 100 == 0)
                {
                    lb.Text = "Phase2 - proposing parameters (" + (m + 1) + ")";
                    mf.Update();
                }

                // The bar is reset each iteration to count this step's R1 proposals.
                pB.Maximum = R1;
                pB.Value = 0;

                Utility.randMultiNormal(parameters, C, num_included_parameters);
                var r2 = 0;
                while (r2++ < R1)
                {
                    propose(gm);
                    pB.PerformStep();
                }

                double prob = 0;
                for (var j = 0; j < num_included_parameters; j++)
                    prob += (theta_m[m - 1, j] - parameters[j]) * (statistics[j] - obs_accum[j]);
                if (prob > Math.Log(rand_num.NextDouble()))
                {
                    for (var j = 0; j < num_included_parameters; j++)
                        theta_m[m, j] = parameters[j];
                    accept++;
                }
                else
                {
                    // On rejection the previous point is restored and repeated in row m, so every
                    // row holds the chain state at that iteration.
                    for (var j = 0; j < num_included_parameters; j++)
                    {
                        parameters[j] = theta_m[m - 1, j];
                        theta_m[m, j] = parameters[j];
                    }
                }

                if (missing)
                {
                    for (var j = 0; j < num_included_parameters; j++)
                        statistics[j] = obs[j];
                    gm.copyFrom(gm_0);
                    r2 = 0;
                    while (r2++ < R1)
                        propose(gm, missing);
                    for (var j = 0; j < num_included_parameters; j++)
                        obs_accum[j] = statistics[j];
                }
            }

            // E.g. 230 accepted of 1000 writes 0.23; there is no newline here, and the WriteLine
            // further down ends the line.
            file_est_w.Write("Acceptance rate: {0:0.00}", (float)accept / num_proposal);

            // Overwritten, tab-separated: a header of Id and parameter names, then one row per
            // iteration including repeated rows; row 0 is not written.
            var file_posterior_w = new StreamWriter(file_posterior, false);
            file_posterior_w.Write("Id\t");
            for (var j = 0; j < num_included_parameters; j++)
                file_posterior_w.Write("{0}\t", name_parameters[j]);
            file_posterior_w.WriteLine();
            for (var m = 1; m <= num_proposal; m++)
            {
                file_posterior_w.Write("{0}\t", m);
                for (var j = 0; j < num_included_parameters; j++)
                    file_posterior_w.Write("{0:0.00000000}\t", theta_m[m, j]);
                file_posterior_w.WriteLine();
            }

            file_posterior_w.Close();

            // varcov is cleared and rebuilt as the posterior covariance; sum_statistics is zeroed
            // and reused for the posterior sums.
            for (var j = 0; j < num_included_parameters; j++)
            for (var k = 0; k < num_included_parameters; k++)
                varcov[j, k] = 0;
            for (var j = 0; j < num_included_parameters; j++)
                sum_statistics[j] = 0;
            for (var m = 1; m <= num_proposal; m++)
            for (var j = 0; j < num_included_parameters; j++)
                sum_statistics[j] += theta_m[m, j];
            // parameters is left as the posterior mean over rows 1..num_proposal.
            for (var j = 0; j < num_included_parameters; j++)
                parameters[j] = sum_statistics[j] / num_proposal;

            file_est_w.WriteLine();

            // Population covariance of the draws about that mean, divided by num_proposal.
            for (var m = 1; m <= num_proposal; m++)
            for (var i = 0; i < num_included_parameters; i++)
            for (var j = 0; j < num_included_parameters; j++)
                varcov[i, j] += (theta_m[m, i] - parameters[i]) * (theta_m[m, j] - parameters[j]) / num_proposal;

            // The remaining summary comes from write2fileBayesian on the full chain with maxLag;
            // the log is then closed and true returned.
            write2fileBayesian(file_est_w, theta_m, num_proposal, maxLag);
            file_est_w.Close();
            return true;
        }


        /// <summary>
        /// Same estimation as the overload above, except for how C is obtained on entry: from a
        /// previous run's varcov when est_run_id &gt; 0, otherwise by phase1option, optionally
        /// reading file_covariance.
        /// </summary>
        public bool estimateBayesian(MLgraph gm, double[] obs, string file_est, string file_posterior, int r,
            int burn_in, int num_proposal, double scaling_const, int maxLag, bool missing, int est_run_id,
            ToolStripProgressBar pB, ToolStripStatusLabel lb, int phase1option, string file_covariance)
        {
            // Snapshot used to restart every conditional imputation.
            var gm_0 = new MLgraph(gm.num_vA, gm.num_vB, gm.gA.isNonDirected, gm.gB.isNonDirected);
            gm_0.copyFrom(gm);
            var obs_accum = new double[num_included_parameters];
            for (var i = 0; i < num_included_parameters; i++)
                obs_accum[i] = obs[i];

            var C = new double[num_included_parameters, num_included_parameters];
            var file_est_w = new StreamWriter(file_est, true);

            file_est_w.WriteLine("Bayesian estimation");
            file_est_w.WriteLine("Observed graph statistics:");
            for (var i = 0; i < num_included_parameters; i++)
                file_est_w.Write("{0:0.00}\t", obs[i]);
            file_est_w.Write("\r\n");


            // R1 is sized exactly as in the first overload.
            var R1 = r;
            if (mf.includeA() && mf.includeX() && mf.includeB())
                R1 *= (int)((double)(gm.num_vA + gm.num_vB) * (gm.num_vA + gm.num_vB) *
                      (gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) /
                      (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB) *
                      (1 - (double)(gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) /
                          (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB)));
            else if (mf.includeA() && mf.includeX() || mf.includeX() && mf.includeB())
                R1 *= (int)((double)(gm.num_vA + gm.num_vB) * (gm.num_vA + gm.num_vB) *
                      (gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) /
                      (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB) *
                      (1 - (double)(gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) /
                          (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB)));
            else if (mf.includeA())
                R1 *= (int)(gm.num_vA * gm.num_vA * gm.gA.density() * (1 - gm.gA.density()));
            else if (mf.includeB())
                R1 *= (int)(gm.num_vB * gm.num_vB * gm.gB.density() * (1 - gm.gB.density()));
            else if (mf.includeX())
                R1 *= (int)(gm.num_vA * gm.num_vB * gm.gX.density() * (1 - gm.gX.density()));
            else R1 = 100000;


            var M1 = 1000; // Phase1
            var sum_statistics = new double[num_included_parameters];

            var T_phase1 = new double[M1, num_included_parameters];

            var sum_statistics_cond = new double[num_included_parameters];
            var T_phase1_cond = new double[M1, num_included_parameters];


            // A later run reuses varcov, which the end of the previous run set to its posterior
            // covariance, as C directly, with no Phase1 and no inversion; only the scaling below
            // applies.
            if (est_run_id > 0)
            {
                for (var i = 0; i < num_included_parameters; i++)
                for (var j = 0; j < num_included_parameters; j++)
                    C[i, j] = varcov[i, j];
            }
            else
            {
                // On a first run, 0 gives the identity, 3 reads a file, 1 or 2 simulate; any other
                // value leaves C all zero before scaling.
                if (phase1option == 0)
                {
                    // identity matrix
                    for (var i = 0; i < num_included_parameters; i++)
                        C[i, i] = 1;
                }
                else if (phase1option == 3)
                {
                    //read phase1 covariance matrix
                    var covfile = new StreamReader(file_covariance);
                    // The file needs at least num_included_parameters lines, each with that many
                    // tab-separated numbers; extra fields are ignored and double.Parse follows the
                    // current culture, throwing on text it cannot parse.
                    for (var i = 0; i < num_included_parameters; i++)
                    {
                        var tmp = covfile.ReadLine().Split('\t');
                        for (var j = 0; j < num_included_parameters; j++)
                            C[i, j] = double.Parse(tmp[j]);
                    }

                    covfile.Close();
                }
                else if (phase1option == 1 || phase1option == 2)
                {
                    lb.Text = "Phase1 running";
                    mf.Update();
                    pB.Minimum = 0;
                    pB.Maximum = M1;
                    pB.Step = 1;
                    // Same unconditional Phase1 sampling as in the first overload.
                    for (var m = 0; m < M1; m++)
                    {
                        var r2 = 0;
                        while (r2++ < R1)
                            propose(gm);
                        for (var i = 0; i < num_included_parameters; i++)
                        {
                            sum_statistics[i] += statistics[i];
                            T_phase1[m, i] = statistics[i];
                        }

                        pB.PerformStep();
                    }

                    file_est_w.WriteLine("Phase1 simulation:");
                    file_est_w.WriteLine("number of iterations within steps: {0}", R1);
                    file_est_w.WriteLine("Mean statistics:");
                    for (var i = 0; i < num_included_parameters; i++)
                    {
                        sum_statistics[i] /= M1;
                        file_est_w.Write("{0:0.00}\t", sum_statistics[i]);
                    }

                    file_est_w.WriteLine();


                    for (var i = 0; i < M1; i++)
                    for (var j = 0; j < num_included_parameters; j++)
                        T_phase1[i, j] -= sum_statistics[j];


                    for (var i = 0; i < M1; i++)
                    for (var j = 0; j < num_included_parameters; j++)
                    for (var k = 0; k < num_included_parameters; k++)
                        C[j, k] += T_phase1[i, j] * T_phase1[i, k] / M1;


                    // Only option 1 with missing data runs the conditional Phase1 and subtracts
                    // its covariance; option 2 keeps the unconditional covariance even when
                    // missing is set.
                    if (missing && phase1option == 1)
                    {
                        gm.copyFrom(gm_0);

                        for (var i = 0; i < num_included_parameters; i++)
                            statistics[i] = obs[i];
                        for (var m = 0; m < M1; m++)
                        {
                            var r2 = 0;
                            while (r2++ < R1)
                                propose(gm, missing);
                            for (var i = 0; i < num_included_parameters; i++)
                            {
                                sum_statistics_cond[i] += statistics[i];
                                T_phase1_cond[m, i] = statistics[i];
                            }

                            pB.PerformStep();
                        }

                        file_est_w.WriteLine("Phase1 conditional simulation:");
                        file_est_w.WriteLine("number of iterations within steps: {0}", R1);
                        file_est_w.WriteLine("Mean statistics:");
                        for (var i = 0; i < num_included_parameters; i++)
                        {
                            sum_statistics_cond[i] /= M1;
                            file_est_w.Write("{0:0.00}\t", sum_statistics_cond[i]);
                        }

                        file_est_w.WriteLine();


                        for (var i = 0; i < M1; i++)
                        for (var j = 0; j < num_included_parameters; j++)
                            T_phase1_cond[i, j] -= sum_statistics_cond[j];


                        for (var i = 0; i < M1; i++)
                        for (var j = 0; j < num_included_parameters; j++)
                        for (var k = 0; k < num_included_parameters; k++)
                            varcov[j, k] += T_phase1_cond[i, j] * T_phase1_cond[i, k] / M1;


                        for (var i = 0; i < num_included_parameters; i++)
                        for (var j = 0; j < num_included_parameters; j++)
                            C[i, j] -= varcov[i, j];
                    }
                }

                // Only simulated matrices go through Utility.gaussj; identity, file and reused
                // matrices are used as given.
                if (phase1option == 1 || phase1option == 2)
                    if (!Utility.gaussj(C, num_included_parameters))
                    {
                        file_est_w.WriteLine("D is not positive definite!");
                        file_est_w.Close();
                        return false;
                    }
            }


            // The scaling applies to C from every source, including a reused varcov, so each run
            // shrinks or widens the previous posterior covariance by this factor.
            for (var i = 0; i < num_included_parameters; i++)
            for (var j = 0; j < num_included_parameters; j++)
                C[i, j] *= scaling_const / Math.Sqrt(1 + num_included_parameters);

            file_est_w.WriteLine("End of phase1 parameters:\t");
            for (var i = 0; i < num_included_parameters; i++)
                file_est_w.Write("{0:0.00}\t", parameters[i]);
            file_est_w.WriteLine();

            file_est_w.WriteLine("Inverse D matrix:\t");
            for (var i = 0; i < num_included_parameters; i++)
            {
                for (var j = 0; j < num_included_parameters; j++)
                    file_est_w.Write("{0:0.00000000}\t", C[i, j]);
                file_est_w.WriteLine();
            }

            file_est_w.WriteLine();


            // Row 0 holds the burn-in state; rows 1..num_proposal hold the stored chain.
            var theta_m = new double[num_proposal + 1, num_included_parameters];


            for (var j = 0; j < num_included_parameters; j++)
                theta_m[0, j] = parameters[j];

            // Burn-in identical to the first overload: only row 0 changes.
            for (var b = 0; b < burn_in; b++)
            {
                Utility.randMultiNormal(parameters, C, num_included_parameters);
                var r2 = 0;
                while (r2++ < R1)
                {
                    propose(gm);
                    pB.PerformStep();
                }

                // Same log acceptance ratio as above, compared with log of a uniform draw.
                double prob = 0;
                for (var j = 0; j < num_included_parameters; j++)
                    prob += (theta_m[0, j] - parameters[j]) * (statistics[j] - obs_accum[j]);
                if (prob > Math.Log(rand_num.NextDouble()))
                {
                    for (var j = 0; j < num_included_parameters; j++)
                        theta_m[0, j] = parameters[j];
                }
                else
                {
                    for (var j = 0; j < num_included_parameters; j++)
                        parameters[j] = theta_m[0, j];
                }

                // Re-impute missing ties from the snapshot and refresh obs_accum.
                if (missing)
                {
                    for (var j = 0; j < num_included_parameters; j++)
                        statistics[j] = obs[j];
                    gm.copyFrom(gm_0);
                    r2 = 0;
                    while (r2++ < R1)
                        propose(gm, missing);
                    for (var j = 0; j < num_included_parameters; j++)
                        obs_accum[j] = statistics[j];
                }
            }


            var accept = 0;
            for (var m = 1; m <= num_proposal; m++)
            {
                // As above, the label updates every iteration only when num_proposal is a multiple
                // of 100.
                if (num_proposal % 100 == 0)
                {
                    lb.Text = "Phase2 - proposing parameters (" + (m + 1) + ")";
                    mf.Update();
                }

                pB.Maximum = R1;
                pB.Value = 0;

                Utility.randMultiNormal(parameters, C, num_included_parameters);
                var r2 = 0;
                while (r2++ < R1)
                {
                    propose(gm);
                    pB.PerformStep();
                }

                // Compared against the previous row, so a rejected move repeats it.
                double prob = 0;
                for (var j = 0; j < num_included_parameters; j++)
                    prob += (theta_m[m - 1, j] - parameters[j]) * (statistics[j] - obs_accum[j]);
                if (prob > Math.Log(rand_num.NextDouble()))
                {
                    for (var j = 0; j < num_included_parameters; j++)
                        theta_m[m, j] = parameters[j];
                    accept++;
                }
                else
                {
                    for (var j = 0; j < num_included_parameters; j++)
                    {
                        parameters[j] = theta_m[m - 1, j];
                        theta_m[m, j] = parameters[j];
                    }
                }

                // Imputation after each main iteration, leaving gm as the imputed graph.
                if (missing)
                {
                    for (var j = 0; j < num_included_parameters; j++)
                        statistics[j] = obs[j];
                    gm.copyFrom(gm_0);
                    r2 = 0;
                    while (r2++ < R1)
                        propose(gm, missing);
                    for (var j = 0; j < num_included_parameters; j++)
                        obs_accum[j] = statistics[j];
                }
            }

            file_est_w.Write("Acceptance rate: {0:0.00}", (float)accept / num_proposal);

            // Posterior file overwritten with one row per iteration, rows 1..num_proposal.
            var file_posterior_w = new StreamWriter(file_posterior, false);
            file_posterior_w.Write("Id\t");
            for (var j = 0; j < num_included_parameters; j++)
                file_posterior_w.Write("{0}\t", name_parameters[j]);
            file_posterior_w.WriteLine();
            for (var m = 1; m <= num_proposal; m++)
            {
                file_posterior_w.Write("{0}\t", m);
                for (var j = 0; j < num_included_parameters; j++)
                    file_posterior_w.Write("{0:0.00000000}\t", theta_m[m, j]);
                file_posterior_w.WriteLine();
            }

            file_posterior_w.Close();


            // varcov is rebuilt here; a following call with est_run_id > 0 takes it as C.
            for (var j = 0; j < num_included_parameters; j++)
            for (var k = 0; k < num_included_parameters; k++)
                varcov[j, k] = 0;
            for (var j = 0; j < num_included_parameters; j++)
                sum_statistics[j] = 0;
            for (var m = 1; m <= num_proposal; m++)
            for (var j = 0; j < num_included_parameters; j++)
                sum_statistics[j] += theta_m[m, j];
            // parameters ends as the posterior mean, the starting point of any following run.
            for (var j = 0; j < num_included_parameters; j++)
                parameters[j] = sum_statistics[j] / num_proposal;


            file_est_w.WriteLine();

            for (var m = 1; m <= num_proposal; m++)
            for (var i = 0; i < num_included_parameters; i++)
            for (var j = 0; j < num_included_parameters; j++)
                varcov[i, j] += (theta_m[m, i] - parameters[i]) * (theta_m[m, j] - parameters[j]) / num_proposal;

            // Summary output on the full chain, then the log is closed.
            write2fileBayesian(file_est_w, theta_m, num_proposal, maxLag);
            file_est_w.Close();
            return true;
        }
    }
}
