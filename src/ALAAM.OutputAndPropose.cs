/*
 * Writes estimation results to files and streams, and runs single Metropolis steps that switch one
 * vertex's attribute on or off in an MLgraph. The writers only read the shared estimation state
 * (names, lambda, parameters, varcov, t_ratios). The propose methods read parameters and rand_num,
 * fill changestatistics and step2changestatistics, and update statistics and the graph together.
 * After every call, statistics stay consistent with gm, so statistics must match gm before the
 * first step. propose is the entry point: it picks a vertex from the model flags in mf, and
 * proposeAll then scores the change with every included parameter, accepts or rejects it, and
 * commits or undoes it.
 */
using System;
using System.IO;

namespace MPNetv1._04
{
    partial class ALAAM
    {
        /// <summary>
        /// Each included parameter produces three lines in index order: its name, then lambda and
        /// the estimate at eight decimals, so n parameters give 3n lines. Opening with a path
        /// replaces any existing file.
        /// </summary>
        public void write2file(string filename)
        {
            StreamWriter sr = new StreamWriter(filename);
            for (int i = 0; i < num_included_parameters; i++)
            {
                sr.WriteLine("{0}", name_parameters[i]);
                sr.WriteLine("{0:0.00000000}", lambda[i]);
                sr.WriteLine("{0:0.00000000}", parameters[i]);
            }
            sr.Close();
        }
        /// <summary>
        /// Writes only the first num_included_parameters rows and columns of varcov, one row per
        /// line. Every value is followed by a tab, so each row ends with a trailing tab.
        /// </summary>
        public void writeVarcov2file(string filename)
        {
            StreamWriter sr = new StreamWriter(filename);
            for (int ori = 0; ori < num_included_parameters; ori++)
            {
                for(int des = 0; des < num_included_parameters; des++)
                {
                    sr.Write("{0:0.00000000}\t", varcov[ori, des]);
                }
                sr.WriteLine();
            }
            sr.Close();
        }



        /// <summary>
        /// The caller owns sr, and this method neither flushes nor closes it. Lambda is printed
        /// here at two decimals, not eight. autocorrelation is read at the same indexes as the
        /// parameters, so it needs at least num_included_parameters entries.
        /// </summary>
        public void write2file(StreamWriter sr, double[] autocorrelation)
        {
            sr.WriteLine("Estimation results");
            sr.WriteLine("NOTE: t-statistics = (observation - sample mean)/standard error");
            sr.WriteLine("NOTE: SACF (sample autocorrelation)");
            sr.WriteLine("Effects\tLambda\tParameter\tStderr\tt-ratio\tSACF");
            for (int i = 0; i < num_included_parameters; i++)
            {
                // The Stderr column is the square root of the diagonal entry varcov[i, i].
                sr.Write("{0}\t{1:0.00}\t{2:0.00000000}\t{3:0.00000000}\t{4:0.00000000}\t{5:0.00000000}\t", name_parameters[i], lambda[i], parameters[i], Math.Sqrt(varcov[i, i]), t_ratios[i], autocorrelation[i]);
                // A star needs both a t-ratio below 0.1 in size and an estimate larger than twice
                // its standard error. Example: estimate 0.9 and variance 0.04 give a stderr of 0.2
                // and 0.9 > 0.4, so t = 0.05 earns a star but t = 0.15 does not.
                if (Math.Abs(t_ratios[i]) < 0.1 && Math.Abs(parameters[i]) > 2 * Math.Sqrt(varcov[i, i]))
                    sr.WriteLine("*");
                else
                    sr.WriteLine("");
            }
            // The covariance block uses the same tab layout as writeVarcov2file, after a blank
            // separator line.
            sr.WriteLine();
            sr.WriteLine("Covariance matrix");
            for (int i = 0; i < num_included_parameters; i++)
            {
                for (int j = 0; j < num_included_parameters; j++)
                {
                    sr.Write("{0:0.00000000}\t", varcov[i, j]);
                }
                sr.WriteLine();
            }
        }
        /// <summary>
        /// Same report as the overload above without the SACF column, with lambda at eight
        /// decimals. sr is left open for the caller.
        /// </summary>
        public void write2file(StreamWriter sr)
        {
            sr.WriteLine("Estimation results");
            sr.WriteLine("NOTE: t-statistics = (observation - sample mean)/standard error");
            sr.WriteLine("Effects\tLambda\tParameter\tStderr\tt-ratio");
            for (int i = 0; i < num_included_parameters; i++)
            {
                sr.Write("{0}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t{4:0.00000000}\t", name_parameters[i], lambda[i], parameters[i], Math.Sqrt(varcov[i, i]), t_ratios[i]);
                if (Math.Abs(t_ratios[i]) < 0.1 && Math.Abs(parameters[i]) > 2 * Math.Sqrt(varcov[i, i]))
                    sr.WriteLine("*");
                else
                    sr.WriteLine("");
            }
            sr.WriteLine();
            sr.WriteLine("Covariance matrix");
            for (int i = 0; i < num_included_parameters; i++)
            {
                for (int j = 0; j < num_included_parameters; j++)
                {
                    sr.Write("{0:0.00000000}\t", varcov[i, j]);
                }
                sr.WriteLine();
            }
        }
        /// <summary>
        /// The estimate is printed under PostMean and the square root of the varcov diagonal under
        /// Stddev. sr is not closed here.
        /// </summary>
        public void write2fileBayesian(StreamWriter sr, double[,] acceptedParameters, int size, int maxLag)
        {
            sr.WriteLine("Estimation results");
            sr.WriteLine("Effects\tLambda\tPostMean\tStddev");
            for (int i = 0; i < num_included_parameters; i++)
            {
                sr.Write("{0}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t", name_parameters[i], lambda[i], parameters[i], Math.Sqrt(varcov[i, i]));
                // The star rule here has no t-ratio test and marks a mean more than two standard
                // deviations from zero. Example: mean -0.5 and variance 0.04 give a stddev of 0.2,
                // and 0.5 > 0.4 earns a star.
                if (Math.Abs(parameters[i]) > 2 * Math.Sqrt(varcov[i, i]))
                    sr.WriteLine("*");
                else
                    sr.WriteLine("");
            }
            sr.WriteLine();
            sr.WriteLine("Covariance matrix");
            for (int i = 0; i < num_included_parameters; i++)
            {
                for (int j = 0; j < num_included_parameters; j++)
                {
                    sr.Write("{0:0.00000000}\t", varcov[i, j]);
                }
                sr.WriteLine();
            }
            // Lag columns start at 10 and step by 20 while staying strictly below maxLag, and an
            // ESS column ends the row. Example: maxLag = 100 gives lags 10, 30, 50, 70 and 90. A
            // maxLag of 10 or less gives no lag columns.
            sr.WriteLine("SACF");
            sr.Write("Effect\t");
            for (int lag = 10; lag < maxLag; lag += 20)
            {
                sr.Write("{0}\t", lag);
            }
            sr.WriteLine("ESS({0})", maxLag);
            for (int i = 0; i < num_included_parameters; i++)
            {
                sr.Write("{0}\t", name_parameters[i]);
                // The header and every row use the same loop bounds, so each cell sits under its
                // lag. Each value is recomputed from acceptedParameters, given the mean, the
                // variance, the parameter index i, size and the lag.
                for (int lag = 10; lag < maxLag; lag += 20)
                {
                    sr.Write("{0:0.00000000}\t", Utility.sacfGen(parameters[i], varcov[i, i], acceptedParameters, i, size, lag));
                }
                // The ESS value is printed rounded to a whole number by the "{0:0}" format.
                sr.WriteLine("{0:0}", Utility.ess(parameters[i], varcov[i, i], acceptedParameters, i, size, maxLag));
            }
        }
        /// <summary>
        /// Writes a command script for a statistics package that imports the tab-delimited sample
        /// file file_sim and plots each parameter. The file is overwritten and closed here.
        /// </summary>
        public void spss(string filename, string file_sim)
        {
            StreamWriter sr = new StreamWriter(filename);
            sr.WriteLine("GET DATA");
            sr.WriteLine("/TYPE=TXT");
            sr.WriteLine("/FILE=\"{0}\"", file_sim);
            sr.WriteLine("/DELCASE=LINE");
            sr.WriteLine("/DELIMITERS=\"\\t\"");
            sr.WriteLine("/ARRANGEMENT=DELIMITED");
            // FIRSTCASE=2 skips one header line of file_sim, and the column order must be SampleID
            // followed by the parameters in index order.
            sr.WriteLine("/FIRSTCASE=2");
            sr.WriteLine("/IMPORTCASE=ALL");
            sr.WriteLine("/VARIABLES=");
            // SampleID is read with no decimals and each parameter with five, all in fields eight
            // wide.
            sr.WriteLine("SampleID F8.0");
            for (int i = 0; i < num_included_parameters; i++)
            {
                sr.WriteLine("{0} F8.5",name_parameters[i]);
            }
            // The lone period ends the import command; CACHE and EXECUTE then run it.
            sr.WriteLine(".");
            sr.WriteLine("CACHE.");
            sr.WriteLine("EXECUTE.");
            // Each parameter gets a histogram and a scatter plot of its value against SampleID.
            for (int i = 0; i < num_included_parameters; i++)
            {
                sr.WriteLine("GRAPH");
                sr.WriteLine("/Histogram={0}.", name_parameters[i]);
                sr.WriteLine("GRAPH");
                sr.WriteLine("/SCATTERPLOT(BIVAR)=SampleID WITH {0}", name_parameters[i]);
                sr.WriteLine("/MISSING=LISTWISE.");
            }
            sr.Close();
        }
        /// <summary>
        /// One step on A vertex v, scored with the A block of parameters only (indexes 0 to
        /// num_A_parameters-1) and level 0 passed to Cstatistics. It returns true only when the
        /// graph changed, and s0 is not read.
        /// </summary>
        public bool proposeA(MLgraph gm, int v, bool fixDensity, bool s0)
        {
            if (fixDensity)
            {
                // With no A vertex holding the attribute there is nothing to move, so the step is
                // rejected at once.
                if (gm.num_attrA == 0)
                    return false;
                // The partner is redrawn until its attribute state differs from v's, so the A
                // vertices must contain at least one vertex of each state.
                int w = rand_num.Next(gm.num_vA);
                while (gm.getAttr(v) == gm.getAttr(w))
                {
                    w = rand_num.Next(gm.num_vA);
                }
                // After this swap, v is the vertex that holds the attribute and w the one that
                // lacks it, so a move always clears v and sets w.
                if (gm.getAttr(w))
                {
                    int tempV = v;
                    v = w;
                    w = tempV;
                }
                // v is cleared before scoring, so its change statistics describe adding v to the
                // graph without it, the same convention the removal branch uses. diff is therefore
                // what the log-weight loses when v is cleared.
                gm.removeAttr(v);
                double diff = 0;
                double diff2 = 0;
                for (int i = 0; i < num_A_parameters; i++)
                {
                    changestatistics[i] = Cstatistics[i](gm, v, v, lambda[i], lambda_table[i], false, 0, included_index[i]);
                    diff += parameters[i] * changestatistics[i];
                }
                // w's gain is scored with v already cleared, so any statistic linking v and w
                // counts the pair as it will stand after the move.
                for (int i = 0; i < num_A_parameters; i++)
                {
                    step2changestatistics[i] = Cstatistics[i](gm, w, w, lambda[i], lambda_table[i], true, 0, included_index[i]);
                    diff2 += parameters[i] * step2changestatistics[i];
                }
                // The log ratio of the swap is diff2 - diff, and NextDouble is below 1, so diff2
                // >= diff always accepts. Example: diff = 0.8 and diff2 = 0.3 give exp(-0.5) ≈
                // 0.61, accepted in about 61% of draws.
                if (Math.Exp(diff2 - diff) >= rand_num.NextDouble())
                {
                    // Adding w's gain and subtracting v's loss keeps statistics equal to those of
                    // the new graph. The count of attributed vertices is unchanged.
                    for (int i = 0; i < num_A_parameters; i++)
                        statistics[i] += (step2changestatistics[i] - changestatistics[i]);
                    gm.insertAttr(w);
                    return true;
                }
                // Rejection restores v, so the graph is as before and statistics were never
                // touched.
                gm.insertAttr(v);
                return false;
            }
            else
            {
                // direction is true when v lacks the attribute and the move would add it.
                bool direction = !gm.getAttr(v);
                if (direction)
                {
                    // Change statistics are taken while v is still absent, and acceptance comes
                    // with probability min(1, exp(diff)). Example: weights (1.2, -0.5) and changes
                    // (1, 2) give diff = 0.2 and exp ≈ 1.22, so the move is always accepted.
                    double diff = 0;
                    for (int i = 0; i < num_A_parameters; i++)
                    {
                        changestatistics[i] = Cstatistics[i](gm, v, v, lambda[i], lambda_table[i], direction, 0, included_index[i]);
                        diff += parameters[i] * changestatistics[i];
                    }
                    // The graph and statistics are changed only after acceptance, so a rejected
                    // addition needs no undo and reaches the final return false.
                    if (Math.Exp(diff) >= rand_num.NextDouble())
                    {
                        for (int i = 0; i < num_A_parameters; i++)
                        {
                            statistics[i] += changestatistics[i];
                        }
                        gm.insertAttr(v);
                        return true;
                    }
                }
                else
                {
                    // v is cleared first so the change statistics again describe adding v back.
                    // Removal is therefore accepted with exp(-diff), and those statistics are
                    // subtracted.
                    gm.removeAttr(v);
                    double diff = 0;
                    for (int i = 0; i < num_A_parameters; i++)
                    {
                        changestatistics[i] = Cstatistics[i](gm, v, v, lambda[i], lambda_table[i], direction, 0, included_index[i]);
                        diff += parameters[i] * changestatistics[i];
                    }
                    if (Math.Exp(-diff) >= rand_num.NextDouble())
                    {
                        for (int i = 0; i < num_A_parameters; i++)
                        {
                            statistics[i] -= changestatistics[i];
                        }
                        return true;
                    }
                    // Rejection puts v's attribute back, leaving the graph as it was.
                    gm.insertAttr(v);
                    return false;
                }
                return false;
            }
        }
        /// <summary>
        /// proposeA's step for B vertex v, scored with the B block (num_A_parameters up to
        /// num_A_parameters+num_B_parameters-1). Attribute flags are read and written at num_vA +
        /// v, but Cstatistics receives the local index v.
        /// </summary>
        public bool proposeB(MLgraph gm, int v, bool fixDensity, bool s0)
        {
            if (fixDensity)
            {
                if (gm.num_attrB == 0)
                    return false;
                // Partners are drawn among the B vertices and compared at their offset indexes. A
                // partner of the other state must exist or the loop does not end.
                int w = rand_num.Next(gm.num_vB);
                while (gm.getAttr(gm.num_vA + v) == gm.getAttr(gm.num_vA + w))
                {
                    w = rand_num.Next(gm.num_vB);
                }
                // After the swap, v holds the attribute, so the move clears v and sets w at their
                // offset positions.
                if (gm.getAttr(gm.num_vA + w))
                {
                    int tempV = v;
                    v = w;
                    w = tempV;
                }
                gm.removeAttr(gm.num_vA + v);
                double diff = 0;
                double diff2 = 0;
                for (int i = num_A_parameters; i < num_A_parameters + num_B_parameters; i++)
                {
                    changestatistics[i] = Cstatistics[i](gm, v, v, lambda[i], lambda_table[i], false, 0, included_index[i]);
                    diff += parameters[i] * changestatistics[i];
                }
                for (int i = num_A_parameters; i < num_A_parameters + num_B_parameters; i++)
                {
                    step2changestatistics[i] = Cstatistics[i](gm, w, w, lambda[i], lambda_table[i], true, 0, included_index[i]);
                    diff2 += parameters[i] * step2changestatistics[i];
                }
                // The same swap rule as proposeA: accept with exp(diff2 - diff), otherwise restore
                // v at its offset index.
                if (Math.Exp(diff2 - diff) >= rand_num.NextDouble())
                {
                    for (int i = num_A_parameters; i < num_A_parameters + num_B_parameters; i++)
                        statistics[i] += (step2changestatistics[i] - changestatistics[i]);
                    gm.insertAttr(gm.num_vA + w);
                    return true;
                }
                gm.insertAttr(gm.num_vA + v);
                return false;
            }
            else
            {
                // direction is read at the offset index, and a true value means the move adds the
                // attribute.
                bool direction = !gm.getAttr(gm.num_vA + v);
                if (direction)
                {
                    double diff = 0;
                    for (int i = num_A_parameters; i < num_A_parameters + num_B_parameters; i++)
                    {
                        changestatistics[i] = Cstatistics[i](gm, v, v, lambda[i], lambda_table[i], direction, 0, included_index[i]);
                        diff += parameters[i] * changestatistics[i];
                    }
                    if (Math.Exp(diff) >= rand_num.NextDouble())
                    {
                        for (int i = num_A_parameters; i < num_A_parameters + num_B_parameters; i++)
                        {
                            statistics[i] += changestatistics[i];
                        }
                        gm.insertAttr(gm.num_vA + v);
                        return true;
                    }
                }
                else
                {
                    // Cleared before scoring, so removal uses exp(-diff) and subtracts the same
                    // change statistics that an addition would add.
                    gm.removeAttr(gm.num_vA + v);
                    double diff = 0;
                    for (int i = num_A_parameters; i < num_A_parameters + num_B_parameters; i++)
                    {
                        changestatistics[i] = Cstatistics[i](gm, v, v, lambda[i], lambda_table[i], direction, 0, included_index[i]);
                        diff += parameters[i] * changestatistics[i];
                    }
                    if (Math.Exp(-diff) >= rand_num.NextDouble())
                    {
                        for (int i = num_A_parameters; i < num_A_parameters + num_B_parameters; i++)
                        {
                            statistics[i] -= changestatistics[i];
                        }
                        return true;
                    }
                    gm.insertAttr(gm.num_vA + v);
                    return false;
                }
                return false;
            }
        }
        /// <summary>
        /// With a fixed density this method never moves anything and returns false. Otherwise it
        /// switches the attribute at v, used as a whole-network index with no offset, and scores it
        /// with the X block (num_A_parameters+num_B_parameters onward, num_X_parameters entries).
        /// </summary>
        public bool proposeX(MLgraph gm, int v, bool fixDensity, bool s0)
        {
            if (fixDensity)
            {
                return false;
            }
            else
            {
                bool direction = !gm.getAttr(v);
                if (direction)
                {
                    double diff = 0;
                    for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                    {
                        changestatistics[i] = Cstatistics[i](gm, v, v, lambda[i], lambda_table[i], direction, 0, included_index[i]);
                        diff += parameters[i] * changestatistics[i];
                    }
                    // An addition is accepted with min(1, exp(diff)), and the graph and X-block
                    // statistics change only then.
                    if (Math.Exp(diff) >= rand_num.NextDouble())
                    {
                        for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                        {
                            statistics[i] += changestatistics[i];
                        }
                        gm.insertAttr(v);
                        return true;
                    }
                }
                else
                {
                    // Cleared first, so the change statistics describe adding v back. Acceptance
                    // uses exp(-diff) and subtracts them.
                    gm.removeAttr(v);
                    double diff = 0;
                    for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                    {
                        changestatistics[i] = Cstatistics[i](gm, v, v, lambda[i], lambda_table[i], direction, 0, included_index[i]);
                        diff += parameters[i] * changestatistics[i];
                    }
                    if (Math.Exp(-diff) >= rand_num.NextDouble())
                    {
                        for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                        {
                            statistics[i] -= changestatistics[i];
                        }
                        return true;
                    }
                    gm.insertAttr(v);
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// The same fixed-density swap among A vertices as proposeA, but scored and accounted with
        /// the X block of parameters. The non-fixed branch matches proposeX.
        /// </summary>
        public bool proposeXA(MLgraph gm, int v, bool fixDensity, bool s0)
        {
            if (fixDensity)
            {
                if (gm.num_attrA == 0)
                    return false;
                int w = rand_num.Next(gm.num_vA);
                while (gm.getAttr(v) == gm.getAttr(w))
                {
                    w = rand_num.Next(gm.num_vA);
                }
                // After the swap, v holds the attribute and w lacks it, so the move clears v and
                // sets w.
                if (gm.getAttr(w))
                {
                    int tempV = v;
                    v = w;
                    w = tempV;
                }
                gm.removeAttr(v);
                double diff = 0;
                double diff2 = 0;
                for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                {
                    changestatistics[i] = Cstatistics[i](gm, v, v, lambda[i], lambda_table[i], false, 0, included_index[i]);
                    diff += parameters[i] * changestatistics[i];
                }
                for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                {
                    step2changestatistics[i] = Cstatistics[i](gm, w, w, lambda[i], lambda_table[i], true, 0, included_index[i]);
                    diff2 += parameters[i] * step2changestatistics[i];
                }
                // Acceptance uses exp(diff2 - diff), with X-block statistics adjusted by w's gain
                // minus v's loss.
                if (Math.Exp(diff2 - diff) >= rand_num.NextDouble())
                {
                    for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                        statistics[i] += (step2changestatistics[i] - changestatistics[i]);
                    gm.insertAttr(w);
                    return true;
                }
                gm.insertAttr(v);
                return false;
            }
            else
            {
                bool direction = !gm.getAttr(v);
                if (direction)
                {
                    double diff = 0;
                    for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                    {
                        changestatistics[i] = Cstatistics[i](gm, v, v, lambda[i], lambda_table[i], direction, 0, included_index[i]);
                        diff += parameters[i] * changestatistics[i];
                    }
                    if (Math.Exp(diff) >= rand_num.NextDouble())
                    {
                        for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                        {
                            statistics[i] += changestatistics[i];
                        }
                        gm.insertAttr(v);
                        return true;
                    }
                }
                else
                {
                    gm.removeAttr(v);
                    double diff = 0;
                    for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                    {
                        changestatistics[i] = Cstatistics[i](gm, v, v, lambda[i], lambda_table[i], direction, 0, included_index[i]);
                        diff += parameters[i] * changestatistics[i];
                    }
                    if (Math.Exp(-diff) >= rand_num.NextDouble())
                    {
                        for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                        {
                            statistics[i] -= changestatistics[i];
                        }
                        return true;
                    }
                    gm.insertAttr(v);
                    return false;
                }
                return false;
            }
        }
        /// <summary>
        /// The same fixed-density swap among B vertices as proposeB, scored with the X block. Graph
        /// calls use num_vA + v, while Cstatistics gets the local index.
        /// </summary>
        public bool proposeXB(MLgraph gm, int v, bool fixDensity, bool s0)
        {
            if (fixDensity)
            {
                if (gm.num_attrB == 0)
                    return false;
                int w = rand_num.Next(gm.num_vB);
                while (gm.getAttr(gm.num_vA + v) == gm.getAttr(gm.num_vA + w))
                {
                    w = rand_num.Next(gm.num_vB);
                }
                if (gm.getAttr(gm.num_vA + w))
                {
                    int tempV = v;
                    v = w;
                    w = tempV;
                }
                gm.removeAttr(gm.num_vA + v);
                double diff = 0;
                double diff2 = 0;
                for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                {
                    changestatistics[i] = Cstatistics[i](gm, v, v, lambda[i], lambda_table[i], false, 0, included_index[i]);
                    diff += parameters[i] * changestatistics[i];
                }
                for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                {
                    step2changestatistics[i] = Cstatistics[i](gm, w, w, lambda[i], lambda_table[i], true, 0, included_index[i]);
                    diff2 += parameters[i] * step2changestatistics[i];
                }
                // On acceptance the count of attributed B vertices is unchanged, and only the
                // X-block statistics move.
                if (Math.Exp(diff2 - diff) >= rand_num.NextDouble())
                {
                    for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                        statistics[i] += (step2changestatistics[i] - changestatistics[i]);
                    gm.insertAttr(gm.num_vA + w);
                    return true;
                }
                gm.insertAttr(gm.num_vA + v);
                return false;
            }
            else
            {
                // Without a fixed density, this step switches the attribute at num_vA + v and
                // scores it with the X block.
                bool direction = !gm.getAttr(gm.num_vA + v);
                if (direction)
                {
                    double diff = 0;
                    for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                    {
                        changestatistics[i] = Cstatistics[i](gm, v, v, lambda[i], lambda_table[i], direction, 0, included_index[i]);
                        diff += parameters[i] * changestatistics[i];
                    }
                    if (Math.Exp(diff) >= rand_num.NextDouble())
                    {
                        for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                        {
                            statistics[i] += changestatistics[i];
                        }
                        gm.insertAttr(gm.num_vA + v);
                        return true;
                    }
                }
                else
                {
                    gm.removeAttr(gm.num_vA + v);
                    double diff = 0;
                    for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                    {
                        changestatistics[i] = Cstatistics[i](gm, v, v, lambda[i], lambda_table[i], direction, 0, included_index[i]);
                        diff += parameters[i] * changestatistics[i];
                    }
                    if (Math.Exp(-diff) >= rand_num.NextDouble())
                    {
                        for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                        {
                            statistics[i] -= changestatistics[i];
                        }
                        return true;
                    }
                    gm.insertAttr(gm.num_vA + v);
                    return false;
                }
                return false;
            }
        }
        /// <summary>
        /// The fixed-density branch swaps the attribute between two A vertices. The non-fixed
        /// branch matches proposeX, switching the attribute at v scored with the X block.
        /// </summary>
        public bool proposeAX(MLgraph gm, int v, bool fixDensity, bool s0)
        {
            if (fixDensity)
            {
                if (gm.num_attrA == 0)
                    return false;
                int w = rand_num.Next(gm.num_vA);
                while (gm.getAttr(v) == gm.getAttr(w))
                {
                    w = rand_num.Next(gm.num_vA);
                }
                if (gm.getAttr(w))
                {
                    int tempV = v;
                    v = w;
                    w = tempV;
                }
                gm.removeAttr(v);
                double diff = 0;
                double diff2 = 0;
                for (int i = 0; i < num_A_parameters; i++)
                {
                    changestatistics[i] = Cstatistics[i](gm, v, v, lambda[i], lambda_table[i], false, 0, included_index[i]);
                    diff += parameters[i] * changestatistics[i];
                }
                for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                {
                    changestatistics[i] = Cstatistics[i](gm, v, v, lambda[i], lambda_table[i], false, 0, included_index[i]);
                    diff += parameters[i] * changestatistics[i];
                }
                for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                {
                    step2changestatistics[i] = Cstatistics[i](gm, w, w, lambda[i], lambda_table[i], true, 0, included_index[i]);
                    diff2 += parameters[i] * step2changestatistics[i];
                }
                if (Math.Exp(diff2 - diff) >= rand_num.NextDouble())
                {
                    for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                        statistics[i] += (step2changestatistics[i] - changestatistics[i]);
                    gm.insertAttr(w);
                    return true;
                }
                gm.insertAttr(v);
                return false;
            }
            else
            {
                // direction is true when v lacks the attribute; additions use exp(diff) and
                // removals exp(-diff), as in proposeX.
                bool direction = !gm.getAttr(v);
                if (direction)
                {
                    double diff = 0;
                    for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                    {
                        changestatistics[i] = Cstatistics[i](gm, v, v, lambda[i], lambda_table[i], direction, 0, included_index[i]);
                        diff += parameters[i] * changestatistics[i];
                    }
                    if (Math.Exp(diff) >= rand_num.NextDouble())
                    {
                        for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                        {
                            statistics[i] += changestatistics[i];
                        }
                        gm.insertAttr(v);
                        return true;
                    }
                }
                else
                {
                    gm.removeAttr(v);
                    double diff = 0;
                    for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                    {
                        changestatistics[i] = Cstatistics[i](gm, v, v, lambda[i], lambda_table[i], direction, 0, included_index[i]);
                        diff += parameters[i] * changestatistics[i];
                    }
                    if (Math.Exp(-diff) >= rand_num.NextDouble())
                    {
                        for (int i = num_A_parameters + num_B_parameters; i < num_A_parameters + num_B_parameters + num_X_parameters; i++)
                        {
                            statistics[i] -= changestatistics[i];
                        }
                        return true;
                    }
                    gm.insertAttr(v);
                    return false;
                }
                return false;
            }
        }
        /// <summary>
        /// The general step: every included parameter scores the move, and A1B2X3 is passed to
        /// Cstatistics so change statistics are taken at v's level. A value of 1 selects the A
        /// vertices, and any other value is treated as B for the index offset. It returns true only
        /// when the graph changed.
        /// </summary>
        public bool proposeAll(MLgraph gm, int v, bool fixDensity, bool s0, int A1B2X3)
        {
            // v is local to its level; off turns it into a whole-network index.
            int off = A1B2X3 == 1 ? 0 : gm.num_vA;
            // With s0 set, v is proposed only when getAlaamS0 is true at its whole-network index;
            // otherwise the step is rejected with nothing changed.
            if (s0 && !gm.getAlaamS0(off + v)) return false;
            if (fixDensity)
            {
                int w;
                // The partner is drawn among the vertices of v's level. The loop needs a vertex
                // whose attribute state differs from v to exist, or it never ends.
                if (A1B2X3 == 1)
                {
                    // Only the A branch returns early when no vertex holds the attribute.
                    if (gm.num_attrA == 0)
                        return false;
                    w = rand_num.Next(gm.num_vA);
                    while (gm.getAttr(v) == gm.getAttr(w) || s0 && gm.getAlaamS0(w))
                    {
                        w = rand_num.Next(gm.num_vA);
                    }
                }
                else
                {
                    w = rand_num.Next(gm.num_vB);
                    while (gm.getAttr(off + v) == gm.getAttr(off + w) || s0 && gm.getAlaamS0(off + w))
                    {
                        w = rand_num.Next(gm.num_vB);
                    }
                }
                // As in proposeA, the swap leaves v holding the attribute and w lacking it.
                if (gm.getAttr(off + w))
                {
                    int tempV = v;
                    v = w;
                    w = tempV;
                }
                // Graph calls take off + local index, while Cstatistics receives the local indexes
                // v and w together with the level.
                gm.removeAttr(off + v);
                double diff = 0;
                double diff2 = 0;
                for (int i = 0; i < num_included_parameters; i++)
                {
                    changestatistics[i] = Cstatistics[i](gm, v, v, lambda[i], lambda_table[i], false, A1B2X3, included_index[i]);
                    diff += parameters[i] * changestatistics[i];
                }
                for (int i = 0; i < num_included_parameters; i++)
                {
                    step2changestatistics[i] = Cstatistics[i](gm, w, w, lambda[i], lambda_table[i], true, A1B2X3, included_index[i]);
                    diff2 += parameters[i] * step2changestatistics[i];
                }
                // Acceptance uses exp(diff2 - diff), where diff2 is w's gain scored after v is
                // cleared. Statistics for every included parameter move by that difference, and
                // rejection restores v.
                if (Math.Exp(diff2 - diff) >= rand_num.NextDouble())
                {
                    for (int i = 0; i < num_included_parameters; i++)
                        statistics[i] += (step2changestatistics[i] - changestatistics[i]);
                    gm.insertAttr(off + w);
                    return true;
                }
                gm.insertAttr(off + v);
                return false;
            }
            else
            {
                // The current state is read at the whole-network index, which equals v for level 1
                // and num_vA + v otherwise.
                bool direction;
                if (A1B2X3 == 1)
                    direction = !gm.getAttr(v);
                else
                    direction = !gm.getAttr(gm.num_vA + v);
                if (direction)
                {
                    double diff = 0;
                    for (int i = 0; i < num_included_parameters; i++)
                    {
                        changestatistics[i] = Cstatistics[i](gm, v, v, lambda[i], lambda_table[i], direction, A1B2X3, included_index[i]);
                        diff += parameters[i] * changestatistics[i];
                    }
                    // Additions are accepted with min(1, exp(diff)), and the graph and statistics
                    // change only on acceptance.
                    if (Math.Exp(diff) >= rand_num.NextDouble())
                    {
                        for (int i = 0; i < num_included_parameters; i++)
                        {
                            statistics[i] += changestatistics[i];
                        }
                        if (A1B2X3 == 1)
                            gm.insertAttr(v);
                        else
                            gm.insertAttr(gm.num_vA + v);
                        return true;
                    }
                }
                else
                {
                    // Cleared before scoring, so removal uses exp(-diff) and subtracts the same
                    // change statistics.
                    if (A1B2X3 == 1)
                        gm.removeAttr(v);
                    else
                        gm.removeAttr(gm.num_vA + v);
                    double diff = 0;
                    for (int i = 0; i < num_included_parameters; i++)
                    {
                        changestatistics[i] = Cstatistics[i](gm, v, v, lambda[i], lambda_table[i], direction, A1B2X3, included_index[i]);
                        diff += parameters[i] * changestatistics[i];
                    }
                    if (Math.Exp(-diff) >= rand_num.NextDouble())
                    {
                        for (int i = 0; i < num_included_parameters; i++)
                        {
                            statistics[i] -= changestatistics[i];
                        }
                        return true;
                    }
                    if (A1B2X3 == 1)
                        gm.insertAttr(v);
                    else
                        gm.insertAttr(gm.num_vA + v);
                    return false;
                }
                return false;
            }
        }
        /// <summary>
        /// Picks one vertex from the include and fix flags in mf and runs one proposeAll step on
        /// it, returning true only when the graph changed. Flag combinations not matched below,
        /// such as B alone or A with B but no X, return false with nothing changed.
        /// </summary>
        public bool propose(MLgraph gm)
        {
            if (!mf.includeA() && !mf.includeX() && !mf.includeB()) return false;
            // X alone: fixB sends proposals to A vertices only and fixA to B vertices only. When
            // both are set, fixB is checked first, so A vertices are used.
            if (!mf.includeA() && mf.includeX() && !mf.includeB())
            {
                if (mf.fixX())
                    return false;
                if (mf.fixB())
                {
                    int v = rand_num.Next(gm.num_vA);
                    return proposeAll(gm, v, mf.fixDensityX(), mf.s0X(), 1);
                }
                if (mf.fixA())
                {
                    int v = rand_num.Next(gm.num_vB);
                    return proposeAll(gm, v, mf.fixDensityX(), mf.s0X(), 2);
                }
                // A uniform draw over all vertices, where indexes below num_vA are A vertices and
                // the rest are B. Example: num_vA = 30 and num_vertices = 50 give u = 12 for A
                // vertex 12 and u = 37 for B vertex 7.
                int u = rand_num.Next(gm.num_vertices);
                if (u < gm.num_vA)
                    return proposeAll(gm, u, mf.fixDensityX(), mf.s0X(), 1);
                return proposeAll(gm, u - gm.num_vA, mf.fixDensityX(), mf.s0X(), 2);
            }
            // A alone: an A vertex is drawn uniformly, using A's density and s0 settings.
            if (mf.includeA() && !mf.includeX() && !mf.includeB())
            {
                if (mf.fixA())
                    return false;
                int v = rand_num.Next(gm.num_vA);
                return proposeAll(gm, v, mf.fixDensityA(), mf.s0A(), 1);
            }
            // A and X without B: fixing A sends proposals to B vertices using B's density and s0
            // settings, while the other cases here use X's. Fixing both rejects.
            if (mf.includeA() && mf.includeX() && !mf.includeB())
            {
                if (!mf.fixA() && !mf.fixB())
                {
                    int v = rand_num.Next(gm.num_vertices);
                    if (v < gm.num_vA)
                        return proposeAll(gm, v, mf.fixDensityX(), mf.s0X(), 1);
                    return proposeAll(gm, v - gm.num_vA, mf.fixDensityX(), mf.s0X(), 2);
                }
                if (!mf.fixA() && mf.fixB())
                {
                    int v = rand_num.Next(gm.num_vA);
                    return proposeAll(gm, v, mf.fixDensityX(), mf.s0X(), 1);
                }
                if (mf.fixA() && !mf.fixB())
                {
                    int b = rand_num.Next(gm.num_vB);
                    return proposeAll(gm, b, mf.fixDensityB(), mf.s0B(), 2);
                }
                return false;
            }
            // All three included: fixing both rejects, fixing one sends proposals to the other
            // level, and otherwise a uniform draw over all vertices is split at num_vA as above.
            if (mf.includeA() && mf.includeX() && mf.includeB())
            {
                if (mf.fixA() && mf.fixB())
                {
                    return false;
                }
                if (mf.fixA() && !mf.fixB())
                {
                    int v = rand_num.Next(gm.num_vB);
                    return proposeAll(gm, v, mf.fixDensityX(), mf.s0X(), 2);
                }
                if (!mf.fixA() && mf.fixB())
                {
                    int v = rand_num.Next(gm.num_vA);
                    return proposeAll(gm, v, mf.fixDensityX(), mf.s0X(), 1);
                }
                int u = rand_num.Next(gm.num_vertices);
                if (u < gm.num_vA)
                    return proposeAll(gm, u, mf.fixDensityX(), mf.s0X(), 1);
                return proposeAll(gm, u - gm.num_vA, mf.fixDensityX(), mf.s0X(), 2);
            }
            return false;
        }
    }
}
