/*
 * Computes directed-network statistics on the A layer of an MLgraph. It reads gm.gA's indegree,
 * outdegree and degree arrays, its twopath, D2p and U2p matrices, and getEdge, over node indices 0
 * to gm.num_vA - 1, and never changes the graph. The numof methods return whole-graph totals,
 * while the change methods return the difference that one tie from estart to eend makes, and they
 * give 0 unless A1B2X3 is 1. Weighted statistics branch on lambda: above 1 they weight counts
 * through Utility.power with table, exactly 1 gives plain counts, and any other lambda yields 0.
 * Combined statistics add their component methods, and each component rescans the graph.
 */
using System;

namespace MPNetv1._04
{
    partial class GraphStats
    {
        #region Property Based Statistics
        /// <summary>
        /// Counts nodes with no incoming ties but at least one outgoing tie, held as a double;
        /// nodes with no ties at all are left to numofDIsolateA.
        /// </summary>
        public static double numofSourceA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double val = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gA.indegree[i] == 0 && gm.gA.outdegree[i] != 0)
                    val++;
            }
            return val;
        }
        /// <summary>
        /// Counts nodes whose in-degree and out-degree are both 0.
        /// </summary>
        public static double numofDIsolateA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double val = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gA.indegree[i] == 0 && gm.gA.outdegree[i] == 0)
                    val++;
            }
            return val;
        }
        /// <summary>
        /// Alternating in-star total. Above 1, each node adds -1 + Utility.power(indegree, table) +
        /// indegree / lambda, and the sum is scaled by lambda squared; the division is floating
        /// point because lambda is a double. At exactly 1 the total is the number of nodes with
        /// in-degree 0 plus edges minus nodes. For example, 4 nodes, 3 edges and 2 nodes with
        /// in-degree 0 give 2 + (3 - 4) = 1. Lambda below 1 returns 0.
        /// </summary>
        public static double numofAinSA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double val = 0;

            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    val += -1 + Utility.power(gm.gA.indegree[i], table) + (gm.gA.indegree[i] / lambda);
                }
                val = val * lambda * lambda;
            }
            else if (lambda == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.indegree[i] == 0)
                        val++;
                }
                // num_edges - num_vA is negative whenever there are fewer edges than nodes, so val
                // can end below the zero-in-degree count.
                val = val + (gm.gA.num_edges - gm.num_vA);
            }

            return val;
        }
        /// <summary>
        /// Same as numofAinSA with out-degree in place of in-degree, and changeAoutSA mirrors
        /// changeAinSA in the same way.
        /// </summary>
        public static double numofAoutSA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double val = 0;

            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    val += -1 + Utility.power(gm.gA.outdegree[i], table) + (gm.gA.outdegree[i] / lambda);
                }
                val = val * lambda * lambda;
            }
            else if (lambda == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.outdegree[i] == 0)
                        val++;
                }
                val = val + (gm.gA.num_edges - gm.num_vA);
            }

            return val;
        }
        /// <summary>
        /// Joint alternating in/out star total. Both lambdas are set from the single lambda
        /// argument. A lambda of 1 or below returns 0; only lambda &gt; 1 goes on to the formula.
        /// </summary>
        public static double numofAinAoutSA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double val = 0;

            // Both lambdas get the same value, so the ratio lambda_out / lambda_in / (lambda_out -
            // 1) below reduces to 1 / (lambda - 1). With lambda 2 the base 1 - 1 / (lambda - 1) is
            // 0, so Math.Pow(0, degree) is 1 at degree 0 and 0 otherwise.
            double lambda_out = lambda;
            double lambda_in = lambda;

            double indeg;
            double outdeg;
            double degree;
            if (lambda <= 1)
                return 0;
            // Each node adds one term, and nothing carries over between nodes except the running
            // sum.
            for (int i = 0; i < gm.num_vA; i++)
            {
                degree = (double)gm.gA.degree[i];
                // indeg and outdeg hold what is left of the in-degree and out-degree after
                // subtracting degree[i]. The formula adds degree back where it needs the full
                // out-degree (outdeg + degree).
                indeg = gm.gA.indegree[i] - degree;
                outdeg = gm.gA.outdegree[i] - degree;

                // The term mixes powers of 1 - 1/lambda raised to the leftover in-degree, the full
                // out-degree and degree, so a node with all counts 0 makes every Math.Pow equal 1
                // and contributes 1 * (1 * 0 - 0) + 0 * 0 = 0.
                val += Math.Pow(1 - (1 / lambda_in), indeg) *
                    (Math.Pow(1 - 1 / lambda_out, outdeg + degree) * (Math.Pow(1 - lambda_out / lambda_in / (lambda_out - 1), degree) - 1) - (Math.Pow(1 - 1 / lambda_in, degree) - 1))
                    + (Math.Pow(1 - 1 / lambda_out, outdeg + degree) - 1) * (Math.Pow(1 - 1 / lambda_in, indeg) - 1);

            }
            // The per-node sum is scaled by lambda_in * lambda_out, which is lambda squared here,
            // the same scaling numofAinSA uses.
            val *= lambda_in * lambda_out;


            return val;
        }
        /// <summary>
        /// Alternating transitive triangle total over ties. Above 1, every tie from s to t
        /// contributes 1 - Utility.power(twopath[s, t], table); these are gathered per node as
        /// outdegree[s] minus the powers, then scaled by lambda. At exactly 1 it counts ties from i
        /// to j with twopath[i, j] above 0, and other lambdas return 0.
        /// </summary>
        public static double numofATTA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double val = 0;

            if (lambda > 1)
            {
                for (int s_select = 0; s_select < gm.num_vA; s_select++)
                {
                    // The scan over targets stops only when k reaches outdegree[s_select], so
                    // outdegree must equal the number of targets for which getEdge(s_select, t) is
                    // true. A larger outdegree would push t_select past num_vA - 1, and a node
                    // with outdegree 0 skips the scan.
                    for (int t_select = 0, k = 0; k < gm.gA.outdegree[s_select]; t_select++)
                        if (gm.gA.getEdge(s_select, t_select))
                        {
                            k++;
                            // Subtracting here and adding outdegree afterwards gives each tie 1 -
                            // power. For example, a node with 3 ties adds 3 minus the sum of their
                            // 3 powers.
                            val -= Utility.power(gm.gA.twopath[s_select, t_select], table);
                        }
                    val += gm.gA.outdegree[s_select];
                }
                val *= lambda;
            }
            else if (lambda == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.getEdge(i, j) && gm.gA.twopath[i, j] > 0)
                            val++;
            }

            return val;
        }
        /// <summary>
        /// Alternating cyclic triangle total, built like numofATTA but walking each node's incoming
        /// ties. For a tie from s to t it reads twopath in the reverse direction, twopath[t, s]. At
        /// exactly 1 it counts ties from j to i with twopath[i, j] above 0.
        /// </summary>
        public static double numofATCA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double val = 0;

            if (lambda > 1)
            {
                for (int t_select = 0; t_select < gm.num_vA; t_select++)
                {
                    // As in numofATTA, this scan stops only when k reaches indegree[t_select], so
                    // indegree must equal the number of senders for which getEdge(s, t_select) is
                    // true.
                    for (int s_select = 0, k = 0; k < gm.gA.indegree[t_select]; s_select++)
                        if (gm.gA.getEdge(s_select, t_select))
                        {
                            k++;
                            val -= Utility.power(gm.gA.twopath[t_select, s_select], table);
                        }
                    val += gm.gA.indegree[t_select];
                }
                val *= lambda;
            }
            else if (lambda == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.getEdge(j, i) && gm.gA.twopath[i, j] > 0)
                            val++;
            }

            return val;

        }
        /// <summary>
        /// Same shape as numofATTA, but each tie from s to t is weighted by D2p[s, t] instead of
        /// twopath. numofATTA, numofATDA and numofATUA differ only in which matrix they read.
        /// </summary>
        public static double numofATDA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double val = 0;

            if (lambda > 1)
            {
                for (int s_select = 0; s_select < gm.num_vA; s_select++)
                {
                    for (int t_select = 0, k = 0; k < gm.gA.outdegree[s_select]; t_select++)
                        if (gm.gA.getEdge(s_select, t_select))
                        {
                            k++;
                            // The weight comes from D2p at the tie's own position, so the
                            // transitive, D2p and U2p versions stay aligned tie by tie.
                            val -= Utility.power(gm.gA.D2p[s_select, t_select], table);
                        }
                    val += gm.gA.outdegree[s_select];
                }
                val *= lambda;
            }
            else if (lambda == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.getEdge(i, j) && gm.gA.D2p[i, j] > 0)
                            val++;
            }

            return val;
        }
        /// <summary>
        /// Same shape as numofATTA, with U2p[s, t] as the per-tie count.
        /// </summary>
        public static double numofATUA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double val = 0;

            if (lambda > 1)
            {
                for (int s_select = 0; s_select < gm.num_vA; s_select++)
                {
                    for (int t_select = 0, k = 0; k < gm.gA.outdegree[s_select]; t_select++)
                        if (gm.gA.getEdge(s_select, t_select))
                        {
                            k++;
                            val -= Utility.power(gm.gA.U2p[s_select, t_select], table);
                        }
                    val += gm.gA.outdegree[s_select];
                }
                val *= lambda;
            }
            else if (lambda == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.getEdge(i, j) && gm.gA.U2p[i, j] > 0)
                            val++;
            }

            return val;
        }
        /// <summary>
        /// The combined forms add separate totals, each a full rescan, and pass lambda and table
        /// through unchanged, so every part uses the same weighting.
        /// </summary>
        public static double numofATTDA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return numofATTA(gm, lambda, table, attr_index) + numofATDA(gm, lambda, table, attr_index);
        }
        public static double numofATTUA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return numofATTA(gm, lambda, table, attr_index) + numofATUA(gm, lambda, table, attr_index);
        }
        public static double numofATDUA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return numofATDA(gm, lambda, table, attr_index) + numofATUA(gm, lambda, table, attr_index);
        }
        public static double numofATTDUA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return numofATTA(gm, lambda, table, attr_index) + numofATDA(gm, lambda, table, attr_index) + numofATUA(gm, lambda, table, attr_index);
        }
        /// <summary>
        /// Alternating two-path total over all ordered node pairs, including pairs where i equals
        /// j. Above 1, each pair adds 1 - Utility.power(twopath[i, j], table) and the sum is scaled
        /// by lambda. At exactly 1 it counts pairs with twopath[i, j] above 0.
        /// </summary>
        public static double numofA2PTA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double val = 0;

            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    for (int j = 0; j < gm.num_vA; j++)
                        val += 1 - Utility.power(gm.gA.twopath[i, j], table);
                }
                val *= lambda;
            }
            else if (lambda == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.twopath[i, j] > 0)
                            val++;
            }

            return val;
        }
        /// <summary>
        /// Like numofA2PTA but over D2p, and the result of both branches is halved. When D2p[a, b]
        /// equals D2p[b, a], each unordered pair counts once; for example, 6 ordered pairs with D2p
        /// above 0 at lambda 1 give 3. A lambda that takes neither branch still returns 0.
        /// </summary>
        public static double numofA2PDA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double val = 0;

            if (lambda > 1)
            {
                for (int a = 0; a < gm.num_vA; a++)
                {
                    for (int b = 0; b < gm.num_vA; b++)
                        val += 1 - Utility.power(gm.gA.D2p[a, b], table);
                }
                val *= lambda;
            }
            else if (lambda == 1)
            {
                for (int a = 0; a < gm.num_vA; a++)
                    for (int b = 0; b < gm.num_vA; b++)
                        if (gm.gA.D2p[a, b] > 0)
                            val++;
            }

            return val * 0.5;
        }
        /// <summary>
        /// Like numofA2PDA but over U2p, including the final halving.
        /// </summary>
        public static double numofA2PUA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double val = 0;

            if (lambda > 1)
            {
                for (int a = 0; a < gm.num_vA; a++)
                {
                    for (int b = 0; b < gm.num_vA; b++)
                        val += 1 - Utility.power(gm.gA.U2p[a, b], table);
                }
                val *= lambda;
            }
            else if (lambda == 1)
            {
                for (int a = 0; a < gm.num_vA; a++)
                    for (int b = 0; b < gm.num_vA; b++)
                        if (gm.gA.U2p[a, b] > 0)
                            val++;
            }

            return val * 0.5;
        }
        /// <summary>
        /// Adds the unhalved numofA2PTA to the halved numofA2PDA, so each part keeps the scale its
        /// own method returns.
        /// </summary>
        public static double numofA2PTDA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return numofA2PTA(gm, lambda, table, attr_index) + numofA2PDA(gm, lambda, table, attr_index);
        }
        public static double numofA2PTUA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return numofA2PTA(gm, lambda, table, attr_index) + numofA2PUA(gm, lambda, table, attr_index);
        }
        public static double numofA2PDUA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return numofA2PDA(gm, lambda, table, attr_index) + numofA2PUA(gm, lambda, table, attr_index);
        }
        public static double numofA2PTDUA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return numofA2PTA(gm, lambda, table, attr_index) + numofA2PDA(gm, lambda, table, attr_index) + numofA2PUA(gm, lambda, table, attr_index);
        }
        #endregion
        #region Change statistics for AND model
        /* The AND model network change statistics for various weighted structural properties.
         * 
         * Weights are modeled as a power function of the property statistics.*/
        public static double changeArcA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Every change method returns 0 unless A1B2X3 is 1, so only that case contributes for
            // this layer. Here each added tie counts as one arc.
            if (A1B2X3 != 1)
                return 0;

            return 1;
        }


        public static double changeReciprocityA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;

            // If the reverse tie from eend to estart is present, the new tie completes a mutual
            // pair and the change is 1; otherwise it is 0.
            if (gm.gA.getEdge(eend, estart))//assume eij doesn't exist yet
                return 1;

            return 0;
        }


        public static double changeIn2StarA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;


            // A new tie into eend pairs with each of its existing incoming ties, so the in-2-star
            // change equals indegree[eend]. For example, in-degree 3 gives 3.
            return gm.gA.indegree[eend];
        }

        public static double changeOut2StarA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;

            return gm.gA.outdegree[estart];
        }

        public static double changeIn3StarA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;

            // Multiplication binds tighter than >>, so this is indegree * (indegree - 1) / 2, the
            // number of pairs of existing in-ties. For example, in-degree 4 gives 4 * 3 >> 1 = 6,
            // and in-degree 0 or 1 gives 0 through the guard.
            if (gm.gA.indegree[eend] > 1)
                return gm.gA.indegree[eend] * (gm.gA.indegree[eend] - 1) >> 1;
            return 0;
        }

        public static double changeOut3StarA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;

            // Mirror of changeIn3StarA on estart's out-degree; for example, out-degree 3 gives 3.
            if (gm.gA.outdegree[estart] > 1)
                return gm.gA.outdegree[estart] * (gm.gA.outdegree[estart] - 1) >> 1;
            return 0;
        }


        /// <summary>
        /// New two-paths through the tie come from each in-tie of estart (k to estart to eend) and
        /// from each out-tie of eend (estart to eend to k).
        /// </summary>
        public static double changeTwopathA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;

            // When the tie from eend to estart exists, it is counted once in indegree[estart] and
            // once in outdegree[eend], and both would form paths that return to their start, so 2
            // is removed. For example, in-degree 3 and out-degree 2 give 3 instead of 5.
            if (gm.gA.getEdge(eend, estart))// assume eij doesn't exist yet
                return gm.gA.indegree[estart] + gm.gA.outdegree[eend] - 2;

            return gm.gA.indegree[estart] + gm.gA.outdegree[eend];
        }



        /// <summary>
        /// Adds the three matrices at [estart, eend], so twopath, D2p and U2p all count toward the
        /// new tie.
        /// </summary>
        public static double changeTransitiveTA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;


            return gm.gA.twopath[estart, eend] + gm.gA.D2p[estart, eend] + gm.gA.U2p[estart, eend];
        }

        /// <summary>
        /// The tie closes a cycle with each two-path running from eend back to estart, which
        /// twopath[eend, estart] holds.
        /// </summary>
        public static double changeCyclicTA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;


            return gm.gA.twopath[eend, estart];
        }

        public static double changeT1A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;

            int len = 0;

            // Returns 0 unless the reverse tie exists. Otherwise it counts nodes i that are tied
            // both ways to estart and both ways to eend, each such node adding 1.
            if (gm.gA.getEdge(eend, estart))
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.getEdge(i, estart) && gm.gA.getEdge(estart, i) &&
                        gm.gA.getEdge(eend, i) && gm.gA.getEdge(i, eend))
                    {
                        len++;

                    }
                }
            }


            return len;
        }

        public static double changeT2A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;

            int total_len = 0;
            // The count depends on whether the reverse tie from eend to estart exists. If it does,
            // each j is tested five times: mutual with eend plus a tie from j to estart or from
            // estart to j; mutual with estart plus a tie from j to eend or from eend to j; and
            // mutual with both. A j mutual with both passes all five tests and adds 5.
            if (gm.gA.getEdge(eend, estart))
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(eend, j) && gm.gA.getEdge(j, eend) && gm.gA.getEdge(j, estart))
                    {
                        total_len++;
                    }
                    if (gm.gA.getEdge(eend, j) && gm.gA.getEdge(j, eend) && gm.gA.getEdge(estart, j))
                    {
                        total_len++;
                    }

                    if (gm.gA.getEdge(estart, j) && gm.gA.getEdge(j, estart) && gm.gA.getEdge(j, eend))
                    {
                        total_len++;
                    }

                    if (gm.gA.getEdge(estart, j) && gm.gA.getEdge(j, estart) && gm.gA.getEdge(eend, j))
                    {
                        total_len++;
                    }

                    if (gm.gA.getEdge(estart, j) && gm.gA.getEdge(j, estart) && gm.gA.getEdge(eend, j) && gm.gA.getEdge(j, eend))
                    {
                        total_len++;
                    }


                }
            }
            else
            {
                // Without the reverse tie, only nodes mutual with both estart and eend count, each
                // adding 1.
                for (int k = 0; k < gm.num_vA; k++)
                {
                    if (gm.gA.getEdge(estart, k) && gm.gA.getEdge(k, estart) &&
                        gm.gA.getEdge(eend, k) && gm.gA.getEdge(k, eend))
                    {
                        total_len++;
                    }

                }
            }
            return total_len;
        }

        public static double changeT3A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;

            int total_len = 0;

            // With the reverse tie, each j can add up to four: a two-path from eend through j to
            // estart, a two-path from estart through j to eend, j mutual with eend and sending to
            // estart, and j mutual with estart and receiving from eend.
            if (gm.gA.getEdge(eend, estart))
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(eend, j) && gm.gA.getEdge(j, estart))
                    {
                        total_len++;
                    }
                    if (gm.gA.getEdge(estart, j) && gm.gA.getEdge(j, eend))
                    {
                        total_len++;
                    }

                    if (gm.gA.getEdge(eend, j) && gm.gA.getEdge(j, eend) && gm.gA.getEdge(j, estart))
                    {
                        total_len++;
                    }

                    if (gm.gA.getEdge(j, estart) && gm.gA.getEdge(estart, j) && gm.gA.getEdge(eend, j))
                    {
                        total_len++;
                    }
                }
            }
            else
            {
                // Without the reverse tie, only the last two of those tests apply.
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(eend, j) && gm.gA.getEdge(j, eend) && gm.gA.getEdge(j, estart))
                    {
                        total_len++;
                    }

                    if (gm.gA.getEdge(estart, j) && gm.gA.getEdge(j, estart) && gm.gA.getEdge(eend, j))
                    {
                        total_len++;
                    }
                }
            }
            return total_len;
        }

        public static double changeT4A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            int len = 0;

            // With the reverse tie, j counts once for sending to both estart and eend, and once
            // for being mutual with eend while receiving from estart.
            if (gm.gA.getEdge(eend, estart))
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(j, estart) && gm.gA.getEdge(j, eend))
                    {
                        len++;
                    }

                    if (gm.gA.getEdge(j, eend) && gm.gA.getEdge(eend, j) && gm.gA.getEdge(estart, j))
                    {
                        len++;
                    }
                }
            }
            else
            {
                // Without the reverse tie, only the second test applies, and j equal to estart or
                // eend is excluded.
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(eend, j) && gm.gA.getEdge(j, eend) && gm.gA.getEdge(estart, j)
                        && j != estart && j != eend)
                    {
                        len++;
                    }
                }
            }
            return len;
        }

        public static double changeT5A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            int len = 0;

            // With the reverse tie, j counts once for receiving from both estart and eend, and
            // once for being mutual with estart while sending to eend.
            if (gm.gA.getEdge(eend, estart))
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(estart, j) && gm.gA.getEdge(eend, j))
                    {
                        len++;
                    }

                    if (gm.gA.getEdge(j, estart) && gm.gA.getEdge(estart, j) && gm.gA.getEdge(j, eend))
                    {
                        len++;
                    }
                }
            }
            else
            {
                // Without the reverse tie, only the second test applies.
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(estart, j) && gm.gA.getEdge(j, estart) && gm.gA.getEdge(j, eend))
                    {
                        len++;
                    }
                }

            }
            return len;
        }

        public static double changeT6A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            int len = 0;

            // The change is nonzero only when the reverse tie exists. It then adds the mutual
            // partners of estart and the mutual partners of eend, so a j mutual with both counts
            // twice.
            if (gm.gA.getEdge(eend, estart))
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(j, estart) && gm.gA.getEdge(estart, j))
                        len++;

                    if (gm.gA.getEdge(j, eend) && gm.gA.getEdge(eend, j))
                        len++;
                }
            }

            return len;
        }

        public static double changeT7A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            int len = 0;

            // With the reverse tie, each j adds 1 for an in-tie to estart other than from eend, 1
            // for an in-tie to eend, and 1 more when that in-tie to eend is mutual.
            if (gm.gA.getEdge(eend, estart))
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    // The j != eend test leaves the reverse tie itself out of estart's in-ties.
                    if (gm.gA.getEdge(j, estart) && j != eend)
                    {
                        len++;
                    }

                    if (gm.gA.getEdge(j, eend))
                    {
                        len++;
                    }

                    if (gm.gA.getEdge(j, eend) && gm.gA.getEdge(eend, j))
                    {
                        len++;
                    }

                }
                return len;
            }


            // Without the reverse tie, the change is degree[eend].
            return gm.gA.degree[eend];
        }

        public static double changeT8A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            int len = 0;

            // With the reverse tie, each j adds 1 for an out-tie from estart, 1 for an out-tie
            // from eend other than to estart, and 1 for being mutual with estart.
            if (gm.gA.getEdge(eend, estart))
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(estart, j))
                    {
                        len++;
                    }

                    // The j != estart test leaves out the reverse tie from eend to estart.
                    if (gm.gA.getEdge(eend, j) && j != estart)
                    {
                        len++;
                    }

                    if (gm.gA.getEdge(j, estart) && gm.gA.getEdge(estart, j))
                    {
                        len++;
                    }
                }
                return len;
            }


            // Without the reverse tie, the change is degree[estart].
            return gm.gA.degree[estart];
        }


        public static double changeSinkA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;


            double val = 0;

            // A sink estart stops being one by gaining an out-tie, so the count falls by 1.
            if (gm.gA.outdegree[estart] == 0 && gm.gA.indegree[estart] != 0)
                val--;
            // An eend with no ties at all gains only an in-tie and becomes a sink (+1). An eend
            // that already has in-ties and no out-ties stays a sink and changes nothing.
            if (gm.gA.indegree[eend] == 0 && gm.gA.outdegree[eend] == 0)
                val++;
            return val;
        }

        public static double changeSourceA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            double val = 0;

            // Mirror of changeSinkA: a tieless estart gains only an out-tie and becomes a source
            // (+1).
            if (gm.gA.outdegree[estart] == 0 && gm.gA.indegree[estart] == 0)
                val++;
            // An eend that is a source now loses that status by gaining an in-tie (-1).
            if (gm.gA.indegree[eend] == 0 && gm.gA.outdegree[eend] != 0)
                val--;
            return val;
        }

        public static double changeDIsolateA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            double val = 0;

            // Each endpoint with no ties at all stops being isolated, so the change is 0, -1 or
            // -2.
            if (gm.gA.indegree[estart] == 0 && gm.gA.outdegree[estart] == 0)
                val--;
            if (gm.gA.indegree[eend] == 0 && gm.gA.outdegree[eend] == 0)
                val--;

            return val;
        }





        public static double changeAinSA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            // Above 1, the change is lambda * (1 - Utility.power(indegree[eend], table)). At
            // exactly 1 it matches numofAinSA's count: if eend has in-degree 0, one fewer
            // zero-in-degree node cancels the extra edge, giving 0; otherwise the change is 1.
            if (lambda > 1)
                return lambda * (1 - Utility.power(gm.gA.indegree[eend], table));
            else if (lambda == 1)
                return gm.gA.indegree[eend] > 0 ? 1 : 0;
            // A lambda below 1 gives 0, matching numofAinSA.
            return 0;

        }

        /// <summary>
        /// Mirror of changeAinSA on estart's out-degree, matching numofAoutSA.
        /// </summary>
        public static double changeAoutSA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            if (lambda > 1)
                return lambda * (1 - Utility.power(gm.gA.outdegree[estart], table));
            else if (lambda == 1)
                return gm.gA.outdegree[estart] > 0 ? 1 : 0;
            return 0;

        }



        /// <summary>
        /// Change in the joint alternating in/out star total. Both lambdas equal lambda, and
        /// lambdas of 1 or below return 0, as in numofAinAoutSA.
        /// </summary>
        public static double changeAinAoutSA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            int indeg_start, outdeg_start, degree_start, indeg_end, outdeg_end, degree_end;

            double lambda_out = lambda;
            double lambda_in = lambda;

            // When the reverse tie from eend to estart exists, one more is taken from estart's
            // in-degree and from eend's out-degree, on top of the degree subtraction. For example,
            // estart with indegree 4 and degree 1 gives indeg_start 2 rather than 3.
            if (gm.gA.getEdge(eend, estart))
            {
                indeg_start = gm.gA.indegree[estart] - gm.gA.degree[estart] - 1;
                indeg_end = gm.gA.indegree[eend] - gm.gA.degree[eend];

                outdeg_start = gm.gA.outdegree[estart] - gm.gA.degree[estart];
                outdeg_end = gm.gA.outdegree[eend] - gm.gA.degree[eend] - 1;
            }
            else
            {
                indeg_start = gm.gA.indegree[estart] - gm.gA.degree[estart];
                indeg_end = gm.gA.indegree[eend] - gm.gA.degree[eend];

                outdeg_start = gm.gA.outdegree[estart] - gm.gA.degree[estart];
                outdeg_end = gm.gA.outdegree[eend] - gm.gA.degree[eend];
            }

            // Adds a term for estart and a term for eend. The estart term is built from its full
            // out-degree (outdeg_start + degree), leftover in-degree and degree. The eend term is
            // built from its leftover in-degree, degree and full out-degree. With equal lambdas,
            // the shared base 1 - lambda_in / lambda_out / (lambda_in - 1) is 1 - 1 / (lambda -
            // 1).
            if (lambda_out > 1)
            {
                return lambda_out * Math.Pow(1 - 1 / lambda_out, outdeg_start + gm.gA.degree[estart]) *
                    (1 - Math.Pow(1 - 1 / lambda_out, indeg_start) * Math.Pow(1 - lambda_in / lambda_out / (lambda_in - 1), gm.gA.degree[estart]))
                    + lambda_in * Math.Pow(1 - 1 / lambda_out, indeg_end) * (Math.Pow(1 - 1 / lambda_out, gm.gA.degree[eend]) - Math.Pow(1 - 1 / lambda_in, outdeg_end + gm.gA.degree[eend]) * Math.Pow(1 - lambda_in / lambda_out / (lambda_in - 1), gm.gA.degree[eend]));
            }
            return 0;

        }

        public static double changeATTA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            double val;
            // power_addp is 0 when adding and -1 when removing, so removal reads each stored count
            // one lower.
            int power_addp = isAdd ? 0 : -1;
            val = 0;
            if (lambda > 1)
            {
                // Above 1, each i receiving from both estart and eend adds the weight of
                // twopath[estart, i], and each i sending to both adds the weight of twopath[i,
                // eend]. These are the other ties whose two-path counts the toggled tie changes.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.getEdge(estart, i) && gm.gA.getEdge(eend, i))
                    {
                        val += Utility.power(gm.gA.twopath[estart, i] + power_addp, table);
                    }
                    if (gm.gA.getEdge(i, estart) && gm.gA.getEdge(i, eend))
                    {
                        val += Utility.power(gm.gA.twopath[i, eend] + power_addp, table);
                    }
                }
                // The toggled tie itself adds lambda * (1 - power) of its own count,
                // twopath[estart, eend].
                val += lambda * (1 - Utility.power(gm.gA.twopath[estart, eend], table));
            }
            else if (lambda == 1)
            {
                // At exactly 1, the two tie patterns from the weighted branch are tested again,
                // but only pairs whose count crosses between 0 and positive add 1.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (!isAdd)
                    {
                        if (gm.gA.twopath[estart, i] == 1 && gm.gA.getEdge(estart, i) && gm.gA.getEdge(eend, i))
                        {
                            val++;
                        }
                        if (gm.gA.twopath[i, eend] == 1 && gm.gA.getEdge(i, estart) && gm.gA.getEdge(i, eend))
                        {
                            val++;
                        }
                    }
                    else
                    {
                        // When adding, a count of 0 marks the case where the toggled tie supplies
                        // the first two-path for that pair. When removing, the count is 1 in that
                        // case.
                        if (gm.gA.twopath[estart, i] == 0 && gm.gA.getEdge(estart, i) && gm.gA.getEdge(eend, i))
                        {
                            val++;
                        }
                        if (gm.gA.twopath[i, eend] == 0 && gm.gA.getEdge(i, estart) && gm.gA.getEdge(i, eend))
                        {
                            val++;
                        }
                    }
                }
                // The toggled tie itself adds 1 when it has at least one two-path.
                if (gm.gA.twopath[estart, eend] > 0)//edge ij will be added to this net.
                {
                    val++;
                }
            }

            return val;
        }

        public static double changeATCA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            double val;
            int power_addp = isAdd ? 0 : -1;
            val = 0;
            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    // Each i that sends to estart and receives from eend closes a cycle with the
                    // tie. Both other ties of that cycle have their counts, twopath[i, eend] and
                    // twopath[estart, i], weighted and shifted by power_addp as in changeATTA.
                    if (gm.gA.getEdge(i, estart) && gm.gA.getEdge(eend, i))
                    {
                        val += Utility.power(gm.gA.twopath[i, eend] + power_addp, table) + Utility.power(gm.gA.twopath[estart, i] + power_addp, table);
                    }
                }
                // The toggled tie's own count is twopath[eend, estart], in the reverse direction,
                // as in numofATCA.
                val += lambda * (1 - Utility.power(gm.gA.twopath[eend, estart], table));
            }
            else if (lambda == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (!isAdd)
                    {
                        if (gm.gA.twopath[estart, i] == 1 && gm.gA.getEdge(i, estart) && gm.gA.getEdge(eend, i))
                        {
                            val++;
                        }
                        if (gm.gA.twopath[i, eend] == 1 && gm.gA.getEdge(i, estart) && gm.gA.getEdge(eend, i))
                        {
                            val++;
                        }
                    }
                    else
                    {
                        if (gm.gA.twopath[estart, i] == 0 && gm.gA.getEdge(i, estart) && gm.gA.getEdge(eend, i))
                        {
                            val++;
                        }
                        if (gm.gA.twopath[i, eend] == 0 && gm.gA.getEdge(i, estart) && gm.gA.getEdge(eend, i))
                        {
                            val++;
                        }
                    }
                }
                if (gm.gA.twopath[eend, estart] > 0)//edge ij will be added to this net.
                {
                    val++;
                }

            }

            return val;
        }

        public static double changeATDA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            double val;
            val = 0;
            int power_addp = isAdd ? 0 : -1;

            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    // Same shape as changeATTA but over D2p. An i receiving from both estart and
                    // eend weights D2p[eend, i], and an i receiving from estart and sending to
                    // eend weights D2p[i, eend].
                    if (gm.gA.getEdge(estart, i) && gm.gA.getEdge(eend, i))
                    {
                        val += Utility.power(gm.gA.D2p[eend, i] + power_addp, table);
                    }
                    if (gm.gA.getEdge(estart, i) && gm.gA.getEdge(i, eend))
                    {
                        val += Utility.power(gm.gA.D2p[i, eend] + power_addp, table);
                    }
                }
                // The toggled tie itself uses D2p[estart, eend], the same position numofATDA reads
                // for a tie.
                val += lambda * (1 - Utility.power(gm.gA.D2p[estart, eend], table));
            }
            else if (lambda == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (!isAdd)
                    {
                        if (gm.gA.D2p[eend, i] == 1 && gm.gA.getEdge(estart, i) && gm.gA.getEdge(eend, i))
                        {
                            val++;
                        }
                        if (gm.gA.D2p[i, eend] == 1 && gm.gA.getEdge(estart, i) && gm.gA.getEdge(i, eend))
                        {
                            val++;
                        }
                    }
                    else
                    {
                        if (gm.gA.D2p[eend, i] == 0 && gm.gA.getEdge(estart, i) && gm.gA.getEdge(eend, i))
                        {
                            val++;
                        }
                        if (gm.gA.D2p[i, eend] == 0 && gm.gA.getEdge(estart, i) && gm.gA.getEdge(i, eend))
                        {
                            val++;
                        }
                    }
                }
                if (gm.gA.D2p[estart, eend] > 0)//edge ij will be added to this net.
                {
                    val++;
                }

            }

            return val;
        }

        public static double changeATUA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            double val;
            int power_addp = isAdd ? 0 : -1;
            val = 0;
            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    // Same shape over U2p. An i on a path from estart through i to eend weights
                    // U2p[estart, i], and an i sending to both weights U2p[i, estart].
                    if (gm.gA.getEdge(estart, i) && gm.gA.getEdge(i, eend))
                    {
                        val += Utility.power(gm.gA.U2p[estart, i] + power_addp, table);
                    }
                    if (gm.gA.getEdge(i, estart) && gm.gA.getEdge(i, eend))
                    {
                        val += Utility.power(gm.gA.U2p[i, estart] + power_addp, table);
                    }
                }
                // The toggled tie itself uses U2p[estart, eend].
                val += lambda * (1 - Utility.power(gm.gA.U2p[estart, eend], table));
            }
            else if (lambda == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (!isAdd)
                    {
                        if (gm.gA.U2p[estart, i] == 1 && gm.gA.getEdge(estart, i) && gm.gA.getEdge(i, eend))
                        {
                            val++;
                        }
                        if (gm.gA.U2p[i, estart] == 1 && gm.gA.getEdge(i, estart) && gm.gA.getEdge(i, eend))
                        {
                            val++;
                        }
                    }
                    else
                    {
                        if (gm.gA.U2p[estart, i] == 0 && gm.gA.getEdge(estart, i) && gm.gA.getEdge(i, eend))
                        {
                            val++;
                        }
                        if (gm.gA.U2p[i, estart] == 0 && gm.gA.getEdge(i, estart) && gm.gA.getEdge(i, eend))
                        {
                            val++;
                        }
                    }
                }
                if (gm.gA.U2p[estart, eend] > 0)//edge ij will be added to this net.
                {
                    val++;
                }

            }
            return val;
        }
        public static double changeATTDA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {

            // The combined change statistics add their components, and each component applies the
            // A1B2X3 check and the isAdd shift itself.
            return changeATTA(gm, estart, eend, lambda, table, isAdd, A1B2X3, attr_index) + changeATDA(gm, estart, eend, lambda, table, isAdd, A1B2X3, attr_index);
        }
        public static double changeATTUA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return changeATTA(gm, estart, eend, lambda, table, isAdd, A1B2X3, attr_index) + changeATUA(gm, estart, eend, lambda, table, isAdd, A1B2X3, attr_index);
        }
        public static double changeATDUA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return changeATDA(gm, estart, eend, lambda, table, isAdd, A1B2X3, attr_index) + changeATUA(gm, estart, eend, lambda, table, isAdd, A1B2X3, attr_index);
        }
        public static double changeATTDUA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return changeATTA(gm, estart, eend, lambda, table, isAdd, A1B2X3, attr_index) + changeATDA(gm, estart, eend, lambda, table, isAdd, A1B2X3, attr_index) + changeATUA(gm, estart, eend, lambda, table, isAdd, A1B2X3, attr_index);
        }

        #endregion


    }
}
