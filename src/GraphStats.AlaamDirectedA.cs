/*
 * Computes attribute-dependent statistics for the two directed layers of an MLgraph, each as a
 * pair: a numof method that counts the statistic over the whole graph, and a change method that
 * returns the count tied to one node whose attribute is being changed. A-layer methods read gA and
 * getAttr(i). B-layer methods read gB with local indices and getAttr(gm.num_vA + i), so attributes
 * of both layers share one index space with B nodes placed after the num_vA A nodes. A change
 * method returns 0 unless A1B2X3 selects its own layer (1 for A via Anode, 2 for B via Bnode).
 * Many statistics read per-layer arrays (indegree, outdegree, degree, twopath, D2p, U2p) instead
 * of walking edges, so results are only as current as those arrays are with respect to the edges.
 */
namespace MPNetv1._04
{
    partial class GraphStats
    {
        #region 3_ReciprocityA
        /// <summary>
        /// Counts unordered pairs of attributed A nodes joined by ties in both directions. For
        /// example, with attributed nodes a, b and c, a mutual tie between a and b and a single arc
        /// from b to c, the count is 1.
        /// </summary>
        public static double numofContagionReciprocityA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    // Starting j at i + 1 visits each unordered pair once, so a mutual pair is not
                    // counted a second time from its other end.
                    for (int j = i + 1; j < gm.num_vA; j++)
                        if (gm.gA.getEdge(i, j) && gm.gA.getEdge(j, i) && gm.getAttr(j))
                            num++;
                }
            }
            return num;
        }



        /// <summary>
        /// Counts the attributed A nodes that have ties in both directions with Anode. These are
        /// the pairs in numofContagionReciprocityA that Anode's attribute decides, because the
        /// partner's attribute is already set.
        /// </summary>
        public static double changeContagionReciprocityA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 1)
            {
                // This loop checks every j in the layer and tests only the partner's attribute and
                // the two ties.
                for (int j = 0; j < gm.num_vA; j++)
                    if (gm.gA.getEdge(Anode, j) && gm.gA.getEdge(j, Anode) && gm.getAttr(j))
                        change++;
            }
            return change;
        }
        #endregion
        #region 2_EgoA
        #region EgoIn2StarA
        /// <summary>
        /// Sums C(in, 2), the number of ways to pick two incoming ties, over attributed A nodes.
        /// For example, an attributed node with indegree 4 adds 4 * 3 = 12, and the final halving
        /// turns that into 6. Each term in(in - 1) is even, so the halved total is a whole number.
        /// </summary>
        public static double numofEgoIn2StarA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                    num += gm.gA.indegree[i] * (gm.gA.indegree[i] - 1);
            }
            return (num * 0.5);
        }



        /// <summary>
        /// Returns the C(in, 2) term for Anode alone, which is the amount that node contributes to
        /// numofEgoIn2StarA while it is attributed. With indegree 0 or 1 the product is 0.
        /// </summary>
        public static double changeEgoIn2StarA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)//change of node attribute
                return (gm.gA.indegree[Anode] * (gm.gA.indegree[Anode] - 1) * 0.5);
            else
                return 0;
        }
        #endregion
        #region EgoIn3StarA
        /// <summary>
        /// Sums C(in, 3) over attributed A nodes. The indegree &gt; 2 test only skips nodes whose
        /// term would be 0 anyway. For indegree 4 the term is 4 * 3 * 2 = 24, and dividing by 6
        /// gives 4.
        /// </summary>
        public static double numofEgoIn3StarA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gA.indegree[i] > 2 && gm.getAttr(i))
                    num += gm.gA.indegree[i] * (gm.gA.indegree[i] - 1) *
                            (gm.gA.indegree[i] - 2);
            }
            return (num / 6);
        }



        /// <summary>
        /// Returns Anode's C(in, 3) term. A product of three consecutive integers is always
        /// divisible by 6, so the division is exact even in integer arithmetic. Indegrees 0 to 2
        /// give a zero product, so no guard is needed here.
        /// </summary>
        public static double changeEgoIn3StarA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)//change of node attribute
                return (gm.gA.indegree[Anode] * (gm.gA.indegree[Anode] - 1) *
                                        (gm.gA.indegree[Anode] - 2) / 6);
            else
                return 0;
        }
        #endregion
        #region EgoOut2StarA
        /// <summary>
        /// Out-degree counterpart of numofEgoIn2StarA: sums C(out, 2) over attributed A nodes. For
        /// example, outdegree 3 adds 3 * 2 = 6 before halving, which gives 3.
        /// </summary>
        public static double numofEgoOut2StarA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                    num += gm.gA.outdegree[i] * (gm.gA.outdegree[i] - 1);
            }
            return (num * 0.5);
        }



        /// <summary>
        /// Returns C(out, 2) for Anode, which is its share of numofEgoOut2StarA when attributed.
        /// </summary>
        public static double changeEgoOut2StarA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)//change of node attribute
                return (gm.gA.outdegree[Anode] * (gm.gA.outdegree[Anode] - 1) * 0.5);
            else
                return 0;
        }
        #endregion
        #region EgoOut3StarA
        /// <summary>
        /// Sums C(out, 3) over attributed A nodes. The outdegree &gt; 2 guard skips only terms that
        /// would be 0. For example, outdegree 5 gives 5 * 4 * 3 = 60, and 60 / 6 = 10.
        /// </summary>
        public static double numofEgoOut3StarA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gA.outdegree[i] > 2 && gm.getAttr(i))
                    num += gm.gA.outdegree[i] * (gm.gA.outdegree[i] - 1) *
                            (gm.gA.outdegree[i] - 2);
            }
            return (num / 6);
        }



        /// <summary>
        /// Returns Anode's C(out, 3) term. The product of three consecutive integers is a multiple
        /// of 6, so the division leaves no remainder.
        /// </summary>
        public static double changeEgoOut3StarA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)//change of node attribute
                return (gm.gA.outdegree[Anode] * (gm.gA.outdegree[Anode] - 1) *
                                        (gm.gA.outdegree[Anode] - 2) / 6);
            else
                return 0;
        }
        #endregion
        #region EgoMixed2StarA
        /// <summary>
        /// For each attributed A node, adds indegree times outdegree minus degree. For example,
        /// indegree 2, outdegree 3 and degree 1 give 2 * 3 - 1 = 5.
        /// </summary>
        public static double numofMixed2StarA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                    num += gm.gA.indegree[i] * gm.gA.outdegree[i] - gm.gA.degree[i];
            }
            return num;
        }



        /// <summary>
        /// Returns the same in * out - degree term for Anode alone, which is its contribution to
        /// numofMixed2StarA.
        /// </summary>
        public static double changeMixed2StarA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) //change of node attribute
                return (gm.gA.indegree[Anode] * gm.gA.outdegree[Anode] - gm.gA.degree[Anode]);
            else
                return 0;
        }
        #endregion
        #region EgoMixed2StarSourceA
        /// <summary>
        /// Adds the whole twopath row of each attributed A node, so the node is counted in the
        /// first index of twopath.
        /// </summary>
        public static double numofMixed2StarSourceA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                        num += gm.gA.twopath[i, j];
                }
            }
            return num;
        }



        /// <summary>
        /// Returns the sum of Anode's twopath row, which is the amount numofMixed2StarSourceA gains
        /// from Anode being attributed.
        /// </summary>
        public static double changeMixed2StarSourceA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 1) //change of node attribute
            {
                for (int i = 0; i < gm.num_vA; i++)
                    change += gm.gA.twopath[Anode, i];
            }
            return change;
        }
        #endregion
        #region EgoMixed2StarSinkA
        /// <summary>
        /// Adds the whole twopath column of each attributed A node, so the node is counted in the
        /// second index of twopath, mirroring the Source variant.
        /// </summary>
        public static double numofMixed2StarSinkA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                        num += gm.gA.twopath[j, i];
                }
            }
            return num;
        }



        /// <summary>
        /// Returns the sum of Anode's twopath column, which is its share in numofMixed2StarSinkA.
        /// </summary>
        public static double changeMixed2StarSinkA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 1) //change of node attribute
            {
                for (int i = 0; i < gm.num_vA; i++)
                    change += gm.gA.twopath[i, Anode];
            }
            return change;
        }
        #endregion
        #region EgoMixed2Star2A
        /// <summary>
        /// For each unordered pair i &lt; j where both A nodes are attributed, adds twopath in both
        /// directions, so one pass over the upper triangle covers both orders. For example,
        /// twopath[i, j] = 2 and twopath[j, i] = 1 add 3 for that pair.
        /// </summary>
        public static double numofMixed2Star2A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = i + 1; j < gm.num_vA; j++)
                    {
                        if (gm.getAttr(j))
                        {
                            num += gm.gA.twopath[i, j] + gm.gA.twopath[j, i];
                        }
                    }
                }
            }
            return num;
        }



        /// <summary>
        /// Sums twopath in both directions between Anode and every attributed A node, which matches
        /// the pair terms of numofMixed2Star2A that involve Anode.
        /// </summary>
        public static double changeMixed2Star2A(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 1) //change of node attribute
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i))
                        change += gm.gA.twopath[Anode, i] + gm.gA.twopath[i, Anode];
                }
            }
            return change;
        }
        #endregion
        #region AlterIn2Star1A
        /// <summary>
        /// Adds the whole D2p row of each attributed A node.
        /// </summary>
        public static double numofAlterIn2Star1A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                        num += gm.gA.D2p[i, j];
                }
            }
            return num;
        }



        /// <summary>
        /// Returns the sum of Anode's D2p row, which is its share in numofAlterIn2Star1A.
        /// </summary>
        public static double changeAlterIn2Star1A(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 1) //change of node attribute
            {
                for (int i = 0; i < gm.num_vA; i++)
                    change += gm.gA.D2p[Anode, i];
            }
            return change;
        }
        #endregion
        #region AlterIn2Star2A
        /// <summary>
        /// For each unordered pair i &lt; j of attributed A nodes, adds D2p[i, j] from the upper
        /// triangle only. Unlike the Mixed2Star2 statistic, D2p[j, i] is not added.
        /// </summary>
        public static double numofAlterIn2Star2A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = i + 1; j < gm.num_vA; j++)
                    {
                        if (gm.getAttr(j))
                            num += gm.gA.D2p[i, j];
                    }
                }
            }
            return num;
        }



        /// <summary>
        /// Sums D2p[Anode, i] over attributed A nodes i. Entries that are not positive are skipped
        /// by the test.
        /// </summary>
        public static double changeAlterIn2Star2A(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 1) //change of node attribute
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) && gm.gA.D2p[Anode, i] > 0)
                    {
                        change += gm.gA.D2p[Anode, i];
                    }
                }
            }
            return change;
        }
        #endregion
        #region AlterOut2Star1A
        /// <summary>
        /// Adds the whole U2p row of each attributed A node, the U2p counterpart of
        /// numofAlterIn2Star1A.
        /// </summary>
        public static double numofAlterOut2Star1A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                        num += gm.gA.U2p[i, j];
                }
            }
            return num;
        }



        /// <summary>
        /// Returns the sum of Anode's U2p row, which is its share in numofAlterOut2Star1A.
        /// </summary>
        public static double changeAlterOut2Star1A(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 1) //change of node attribute
            {
                for (int i = 0; i < gm.num_vA; i++)
                    change += gm.gA.U2p[Anode, i];
            }
            return change;
        }
        #endregion
        #region AlterOut2Star2A
        /// <summary>
        /// For each unordered pair i &lt; j of attributed A nodes, adds U2p[i, j] from the upper
        /// triangle.
        /// </summary>
        public static double numofAlterOut2Star2A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = i + 1; j < gm.num_vA; j++)
                    {
                        if (gm.getAttr(j))
                            num += gm.gA.U2p[i, j];
                    }
                }
            }
            return num;
        }



        /// <summary>
        /// Sums U2p[Anode, i] over attributed A nodes i, skipping entries that are not positive.
        /// </summary>
        public static double changeAlterOut2Star2A(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 1) //change of node attribute
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) && gm.gA.U2p[Anode, i] > 0)
                    {
                        change += gm.gA.U2p[Anode, i];
                    }
                }
            }
            return change;
        }
        #endregion
        #endregion
        #region 18T_ConfigurationA
        #region T1TA
        /// <summary>
        /// Counts ordered triples (j, i, k) with arcs j→i, i→k and j→k, where the attributed node i
        /// sits in the middle of the path. Each such triangle is counted once for its middle node,
        /// and only when that node is attributed.
        /// </summary>
        public static double numofT1TA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        // Only predecessors j of i can start the path, so the inner k loop runs
                        // just for them.
                        if (gm.gA.getEdge(j, i))
                        {
                            for (int k = 0; k < gm.num_vA; k++)
                            {
                                if (gm.gA.getEdge(i, k) && gm.gA.getEdge(j, k))
                                    num++;
                            }
                        }
                    }
                }
            }
            return num;
        }



        /// <summary>
        /// Counts the same triangle shape with Anode in the middle role: k→Anode, Anode→j and the
        /// shortcut k→j. The loop names differ from numofT1TA, but the edge pattern is the same.
        /// </summary>
        public static double changeT1TA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 1)//change of attribute
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(Anode, j))
                    {
                        for (int k = 0; k < gm.num_vA; k++)
                        {
                            if (gm.gA.getEdge(k, Anode) && gm.gA.getEdge(k, j))
                                change++;
                        }
                    }
                }
            }
            return change;
        }
        #endregion
        #region T1CA
        /// <summary>
        /// Counts ordered triples forming the directed cycle k→i→j→k, with the attributed node i as
        /// the anchor. A 3-cycle is visited once for each of its members in the i role, so a cycle
        /// a→b→c→a with a and b attributed adds 2.
        /// </summary>
        public static double numofT1CA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.gA.getEdge(i, j))
                        {
                            for (int k = 0; k < gm.num_vA; k++)
                            {
                                if (gm.gA.getEdge(k, i) && gm.gA.getEdge(j, k))
                                    num++;
                            }
                        }
                    }
                }
            }
            return num;
        }



        /// <summary>
        /// Counts directed 3-cycles through Anode (Anode→j, j→k, k→Anode). These are the cycle
        /// visits in numofT1CA where Anode is the anchor.
        /// </summary>
        public static double changeT1CA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 1)//change of attribute
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(Anode, j))
                    {
                        for (int k = 0; k < gm.num_vA; k++)
                        {
                            if (gm.gA.getEdge(k, Anode) && gm.gA.getEdge(j, k))
                                change++;
                        }
                    }
                }
            }
            return change;
        }
        #endregion
        #region T1DA
        /// <summary>
        /// Counts pairs of out-neighbours j and k of an attributed node i that are joined by an arc
        /// j→k, so i sends to both ends of that arc.
        /// </summary>
        public static double numofT1DA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                // A node with fewer than two out-ties cannot supply the two targets j and k, so it
                // is skipped before the inner loops.
                if (gm.getAttr(i) && gm.gA.outdegree[i] > 1)
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.gA.getEdge(i, j))
                        {
                            for (int k = 0; k < gm.num_vA; k++)
                            {
                                if (gm.gA.getEdge(i, k) && gm.gA.getEdge(j, k))
                                    num++;
                            }
                        }
                    }
                }
            }
            return num;
        }



        /// <summary>
        /// Counts arcs j→k between two out-neighbours of Anode, which is the same shape as in
        /// numofT1DA with Anode as the sender.
        /// </summary>
        public static double changeT1DA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 1)//change of attribute
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(Anode, j))
                    {
                        for (int k = 0; k < gm.num_vA; k++)
                        {
                            if (gm.gA.getEdge(Anode, k) && gm.gA.getEdge(j, k))
                                change++;
                        }
                    }
                }
            }
            return change;
        }
        #endregion
        #region T1UA
        /// <summary>
        /// Counts pairs of in-neighbours j and k of an attributed node i that are joined by an arc
        /// j→k, so i receives from both ends of that arc.
        /// </summary>
        public static double numofT1UA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                // With fewer than two incoming ties there cannot be two distinct senders, so such
                // nodes are skipped.
                if (gm.getAttr(i) && gm.gA.indegree[i] > 1)
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.gA.getEdge(j, i))
                        {
                            for (int k = 0; k < gm.num_vA; k++)
                            {
                                if (gm.gA.getEdge(k, i) && gm.gA.getEdge(j, k))
                                    num++;
                            }
                        }
                    }
                }
            }
            return num;
        }



        /// <summary>
        /// Counts arcs k→j between two in-neighbours of Anode, which is the numofT1UA shape with
        /// Anode as the receiver.
        /// </summary>
        public static double changeT1UA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 1)//change of attribute
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(j, Anode))
                    {
                        for (int k = 0; k < gm.num_vA; k++)
                        {
                            if (gm.gA.getEdge(k, Anode) && gm.gA.getEdge(k, j))
                                change++;
                        }
                    }
                }
            }
            return change;
        }
        #endregion
        #region T2TA
        /// <summary>
        /// For each ordered pair of attributed A nodes with an arc i→j, adds twopath[i, j]. A
        /// mutual pair is visited in both orders and so can add twice.
        /// </summary>
        public static double numofT2TA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.getAttr(j) && gm.gA.getEdge(i, j))
                        {
                            num += gm.gA.twopath[i, j];
                        }
                    }
                }
            }
            return num;
        }



        /// <summary>
        /// Anode can be either end of an ordered pair in numofT2TA, so the loop checks the arc out
        /// of Anode (adding twopath[Anode, j]) and the arc into Anode (adding twopath[j, Anode]).
        /// If both arcs exist, both terms are added.
        /// </summary>
        public static double changeT2TA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 1)//change of attribute
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.getAttr(j))
                    {
                        if (gm.gA.getEdge(Anode, j))
                        {
                            change += gm.gA.twopath[Anode, j];
                        }
                        if (gm.gA.getEdge(j, Anode))
                        {
                            change += gm.gA.twopath[j, Anode];
                        }
                    }
                }
            }
            return change;
        }
        #endregion
        #region T2CA
        /// <summary>
        /// Like numofT2TA, but for an arc i→j it adds twopath[j, i], the reverse entry, instead of
        /// twopath[i, j].
        /// </summary>
        public static double numofT2CA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.getAttr(j) && gm.gA.getEdge(i, j))
                        {
                            num += gm.gA.twopath[j, i];
                        }
                    }
                }
            }
            return num;
        }



        /// <summary>
        /// Mirrors numofT2CA with Anode in either role. An arc Anode→j adds twopath[j, Anode], and
        /// an arc j→Anode adds twopath[Anode, j].
        /// </summary>
        public static double changeT2CA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 1)//change of attribute
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.getAttr(j))
                    {
                        if (gm.gA.getEdge(Anode, j))
                        {
                            change += gm.gA.twopath[j, Anode];
                        }
                        if (gm.gA.getEdge(j, Anode))
                        {
                            change += gm.gA.twopath[Anode, j];
                        }
                    }
                }
            }
            return change;
        }
        #endregion
        #region T2UA
        /// <summary>
        /// For each ordered pair of attributed A nodes with an arc i→j, adds D2p[i, j].
        /// </summary>
        public static double numofT2UA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.getAttr(j) && gm.gA.getEdge(i, j))
                        {
                            num += gm.gA.D2p[i, j];
                        }
                    }
                }
            }
            return num;
        }



        /// <summary>
        /// Adds D2p for the arc out of Anode and for the arc into Anode, each read in the same
        /// direction as its arc, so both roles Anode takes in numofT2UA are covered.
        /// </summary>
        public static double changeT2UA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 1)//change of attribute
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.getAttr(j))
                    {
                        if (gm.gA.getEdge(Anode, j))
                            change += gm.gA.D2p[Anode, j];
                        if (gm.gA.getEdge(j, Anode))
                            change += gm.gA.D2p[j, Anode];
                    }
                }
            }
            return change;
        }
        #endregion
        #region T2DA
        /// <summary>
        /// For each ordered pair of attributed A nodes with an arc i→j, adds U2p[i, j], the U2p
        /// analogue of numofT2UA.
        /// </summary>
        public static double numofT2DA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.getAttr(j) && gm.gA.getEdge(i, j))
                        {
                            num += gm.gA.U2p[i, j];
                        }
                    }
                }
            }
            return num;
        }



        /// <summary>
        /// Adds U2p[Anode, j] for an arc out of Anode and U2p[j, Anode] for an arc into Anode,
        /// restricted to attributed j.
        /// </summary>
        public static double changeT2DA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 1)//change of attribute
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.getAttr(j))
                    {
                        if (gm.gA.getEdge(Anode, j))
                            change += gm.gA.U2p[Anode, j];
                        if (gm.gA.getEdge(j, Anode))
                            change += gm.gA.U2p[j, Anode];
                    }
                }
            }
            return change;
        }
        #endregion
        #region T3TA
        /// <summary>
        /// Counts triples of attributed A nodes j, k and l (with l &gt; k) that match the listed
        /// triangle edge patterns. Each unordered triple is visited once with each of its three
        /// members in the j role, so the total is divided by 3. For example, a triple matched from
        /// all three roles adds 3 before the division and 1 after it.
        /// </summary>
        public static double numofT3TA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int j = 0; j < gm.num_vA; j++)
            {
                if (gm.getAttr(j))
                {
                    for (int k = 0; k < gm.num_vA; k++)
                    {
                        if (gm.getAttr(k))
                        {
                            // Branch for an arc j→k. It counts, in order, l being a common target
                            // of j and k, a path j→l→k, and l being a common sender to j and k.
                            if (gm.gA.getEdge(j, k))
                            {
                                for (int l = k + 1; l < gm.num_vA; l++)
                                {
                                    if (gm.getAttr(l))
                                    {
                                        if (gm.gA.getEdge(j, l))
                                        {
                                            if (gm.gA.getEdge(k, l))
                                                num++;
                                            if (gm.gA.getEdge(l, k))
                                                num++;
                                        }
                                        if (gm.gA.getEdge(l, j))
                                        {
                                            if (gm.gA.getEdge(l, k))
                                                num++;
                                        }
                                    }
                                }
                            }
                            // Branch for an arc k→j. If both arcs exist, both branches run, so one
                            // pair can match patterns from each.
                            if (gm.gA.getEdge(k, j))
                            {
                                for (int l = k + 1; l < gm.num_vA; l++)
                                {
                                    if (gm.getAttr(l))
                                    {
                                        if (gm.gA.getEdge(j, l))
                                        {
                                            if (gm.gA.getEdge(k, l))
                                                num++;
                                        }
                                        if (gm.gA.getEdge(l, j))
                                        {
                                            if (gm.gA.getEdge(l, k))
                                                num++;
                                            if (gm.gA.getEdge(k, l))
                                                num++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return num / 3;
        }



        /// <summary>
        /// Runs the body of numofT3TA with Anode fixed in the j role and without dividing by 3,
        /// because only the visits where Anode is j are counted here. The six edge tests cover the
        /// same patterns as the full count, with l &gt; k so each partner pair is used once.
        /// </summary>
        public static double changeT3TA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 1)
            {
                for (int k = 0; k < gm.num_vA; k++)
                {
                    if (gm.getAttr(k))
                    {
                        if (gm.gA.getEdge(Anode, k))
                        {
                            for (int l = k + 1; l < gm.num_vA; l++)
                            {
                                if (gm.getAttr(l))
                                {
                                    if (gm.gA.getEdge(Anode, l))
                                    {
                                        if (gm.gA.getEdge(k, l))
                                            change++;
                                        if (gm.gA.getEdge(l, k))
                                            change++;
                                    }
                                    if (gm.gA.getEdge(l, Anode))
                                    {
                                        if (gm.gA.getEdge(l, k))
                                            change++;
                                    }
                                }
                            }
                        }
                        if (gm.gA.getEdge(k, Anode))
                        {
                            for (int l = k + 1; l < gm.num_vA; l++)
                            {
                                if (gm.getAttr(l))
                                {
                                    if (gm.gA.getEdge(l, Anode))
                                    {
                                        if (gm.gA.getEdge(k, l))
                                            change++;
                                        if (gm.gA.getEdge(l, k))
                                            change++;
                                    }
                                    if (gm.gA.getEdge(Anode, l))
                                    {
                                        if (gm.gA.getEdge(k, l))
                                            change++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return change;
        }
        #endregion
        #region T3CA
        /// <summary>
        /// Counts attributed triples j, k and l (with l &gt; k) whose three arcs form a directed
        /// cycle in either orientation. Each cycle is visited once from each member in the j role,
        /// which is why the total is divided by 3.
        /// </summary>
        public static double numofT3CA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int j = 0; j < gm.num_vA; j++)
            {
                if (gm.getAttr(j))
                {
                    for (int k = 0; k < gm.num_vA; k++)
                    {
                        if (gm.getAttr(k))
                        {
                            if (gm.gA.getEdge(j, k))
                            {
                                for (int l = k + 1; l < gm.num_vA; l++)
                                {
                                    if (gm.getAttr(l))
                                    {
                                        if (gm.gA.getEdge(l, j) && gm.gA.getEdge(k, l))
                                            num++;
                                    }
                                }
                            }
                            if (gm.gA.getEdge(k, j))
                            {
                                for (int l = k + 1; l < gm.num_vA; l++)
                                {
                                    if (gm.getAttr(l))
                                    {
                                        if (gm.gA.getEdge(j, l) && gm.gA.getEdge(l, k))
                                            num++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return num / 3;
        }



        /// <summary>
        /// Counts directed 3-cycles through Anode whose two other members are both attributed, with
        /// k &lt; l so each partner pair is used once. Both orientations are checked, so no
        /// division is needed.
        /// </summary>
        public static double changeT3CA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 1)
            {
                for (int k = 0; k < gm.num_vA; k++)
                {
                    if (gm.getAttr(k))
                    {
                        if (gm.gA.getEdge(Anode, k))
                        {
                            for (int l = k + 1; l < gm.num_vA; l++)
                            {
                                if (gm.getAttr(l))
                                {
                                    if (gm.gA.getEdge(l, Anode) && gm.gA.getEdge(k, l))
                                        change++;
                                }
                            }
                        }
                        if (gm.gA.getEdge(k, Anode))
                        {
                            for (int l = k + 1; l < gm.num_vA; l++)
                            {
                                if (gm.getAttr(l))
                                {
                                    if (gm.gA.getEdge(Anode, l) && gm.gA.getEdge(l, k))
                                        change++;
                                }
                            }
                        }
                    }
                }
            }
            return change;
        }
        #endregion
        #endregion
        #region 15_SenderReceiverB
        #region SenderAttrB
        /// <summary>
        /// Sums the outdegree of attributed B nodes. gB is indexed locally from 0, while the
        /// attribute for the same node is read at num_vA + i.
        /// </summary>
        public static double numofSenderAttrB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                    num += gm.gB.outdegree[i];
            }
            return num;
        }



        /// <summary>
        /// Returns Bnode's outdegree when a B-layer attribute changes. Bnode is a local gB index.
        /// </summary>
        public static double changeSenderAttrB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2)//change of attribute
                return gm.gB.outdegree[Bnode];
            else
                return 0;
        }
        #endregion
        #region ReceiverAttrB
        /// <summary>
        /// Sums the indegree of attributed B nodes, using the same num_vA offset for the attribute
        /// lookup.
        /// </summary>
        public static double numofReceiverAttrB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                    num += gm.gB.indegree[i];
            }
            return num;
        }



        /// <summary>
        /// Returns Bnode's indegree, which is its share in numofReceiverAttrB.
        /// </summary>
        public static double changeReceiverAttrB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2)//change of attribute
                return gm.gB.indegree[Bnode];
            else
                return 0;
        }
        #endregion
        #region ReciprocityAttrB
        /// <summary>
        /// Sums degree[i] over attributed B nodes.
        /// </summary>
        public static double numofReciprocityAttrB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                    num += gm.gB.degree[i];
            }
            return num;
        }



        /// <summary>
        /// Returns Bnode's degree entry for a B-layer attribute change.
        /// </summary>
        public static double changeReciprocityAttrB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2)//change of attribute
                return gm.gB.degree[Bnode];
            else
                return 0;
        }
        #endregion
        #region ContagionArcB
        /// <summary>
        /// Counts arcs between attributed B nodes. Each unordered pair i &lt; j is checked in both
        /// directions, so a mutual pair adds 2 and a single arc adds 1.
        /// </summary>
        public static double numofContagionArcB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = i + 1; j < gm.num_vB; j++)
                    {
                        if (gm.gB.getEdge(i, j) && gm.getAttr(gm.num_vA + j))
                            num++;
                        if (gm.gB.getEdge(j, i) && gm.getAttr(gm.num_vA + j))
                            num++;
                    }
                }
            }
            return num;
        }



        /// <summary>
        /// For each attributed B node j, adds 1 for an arc Bnode→j and 1 for an arc j→Bnode. This
        /// matches the numofContagionArcB arcs that touch Bnode.
        /// </summary>
        public static double changeContagionArcB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    // The attribute index adds num_vA, while the gB edge calls use the local index
                    // j.
                    if (gm.getAttr(gm.num_vA+j))
                    {
                        if (gm.gB.getEdge(Bnode, j))
                            change++;
                        if (gm.gB.getEdge(j, Bnode))
                            change++;
                    }
                }
            }
            return change;
        }
        #endregion
        #region ContagionReciprocityB
        /// <summary>
        /// Counts unordered pairs of attributed B nodes with ties in both directions, each pair
        /// once because j starts at i + 1.
        /// </summary>
        public static double numofContagionReciprocityB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = i + 1; j < gm.num_vB; j++)
                        if (gm.gB.getEdge(i, j) && gm.gB.getEdge(j, i) && gm.getAttr(gm.num_vA + j))
                            num++;                    
                }
            }
            return num;
        }



        /// <summary>
        /// Counts attributed B nodes with ties in both directions with Bnode. gB uses local
        /// indices, and attributes use the num_vA offset.
        /// </summary>
        public static double changeContagionReciprocityB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vB; j++)
                    if (gm.gB.getEdge(Bnode, j) && gm.gB.getEdge(j, Bnode) && gm.getAttr(gm.num_vA + j))
                        change++;
            }
            return change;
        }
        #endregion
        #region EgoIn2StarB
        /// <summary>
        /// Sums C(in, 2) over attributed B nodes. For example, indegree 3 adds 3 * 2 = 6 before
        /// halving, which gives 3.
        /// </summary>
        public static double numofEgoIn2StarB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                    num += gm.gB.indegree[i] * (gm.gB.indegree[i] - 1);
            }
            return (num * 0.5);
        }



        /// <summary>
        /// Returns C(in, 2) for Bnode, which is its share in numofEgoIn2StarB.
        /// </summary>
        public static double changeEgoIn2StarB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2)//change of attribute
                return (gm.gB.indegree[Bnode] * (gm.gB.indegree[Bnode] - 1) * 0.5);
            else
                return 0;
        }
        #endregion
        #region EgoOut2StarB
        /// <summary>
        /// Sums C(out, 2) over attributed B nodes. Each term out(out - 1) is even, so the halved
        /// total stays whole.
        /// </summary>
        public static double numofEgoOut2StarB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                    num += gm.gB.outdegree[i] * (gm.gB.outdegree[i] - 1);
            }
            return (num * 0.5);
        }



        /// <summary>
        /// Returns C(out, 2) for Bnode.
        /// </summary>
        public static double changeEgoOut2StarB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2)//change of attribute
                return (gm.gB.outdegree[Bnode] * (gm.gB.outdegree[Bnode] - 1) * 0.5);
            else
                return 0;
        }
        #endregion
        #region EgoMixed2StarB
        /// <summary>
        /// For each attributed B node, adds indegree times outdegree minus degree. For example, in
        /// 1, out 4 and degree 0 give 4.
        /// </summary>
        public static double numofMixed2StarB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                    num += gm.gB.indegree[i] * gm.gB.outdegree[i] - gm.gB.degree[i];
            }
            return num;
        }



        /// <summary>
        /// Returns Bnode's in * out - degree term from gB.
        /// </summary>
        public static double changeMixed2StarB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2)//change of attribute
                return (gm.gB.indegree[Bnode] * gm.gB.outdegree[Bnode] - gm.gB.degree[Bnode]);
            else
                return 0;
        }
        #endregion
        #region EgoMixed2StarSourceB
        /// <summary>
        /// Adds the whole gB twopath row of each attributed B node.
        /// </summary>
        public static double numofMixed2StarSourceB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                        num += gm.gB.twopath[i, j];
                }
            }
            return num;
        }



        /// <summary>
        /// Returns the sum of Bnode's twopath row in gB.
        /// </summary>
        public static double changeMixed2StarSourceB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 2)//change of attribute
            {
                for (int j = 0; j < gm.num_vB; j++)
                    change += gm.gB.twopath[Bnode, j];
                
            }
            return change;
        }
        #endregion
        #region EgoMixed2StarSinkB
        /// <summary>
        /// Adds the whole gB twopath column of each attributed B node.
        /// </summary>
        public static double numofMixed2StarSinkB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                        num += gm.gB.twopath[j, i];
                }
            }
            return num;
        }



        /// <summary>
        /// Returns the sum of Bnode's twopath column in gB.
        /// </summary>
        public static double changeMixed2StarSinkB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 2)//change of attribute
            {
                for (int j = 0; j < gm.num_vB; j++)
                    change += gm.gB.twopath[j, Bnode];
                
            }
            return change;
        }
        #endregion
        #region EgoMixed2Star2B
        /// <summary>
        /// For each unordered pair i &lt; j of attributed B nodes, adds gB twopath in both
        /// directions.
        /// </summary>
        public static double numofMixed2Star2B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = i + 1; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j))
                        {
                            num += gm.gB.twopath[i, j] + gm.gB.twopath[j, i];
                        }
                    }
                }
            }
            return num;
        }



        /// <summary>
        /// Sums gB twopath in both directions between Bnode and each attributed B node j.
        /// </summary>
        public static double changeMixed2Star2B(MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;
            if (A1B2X3 == 2)//change of attribute
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.getAttr(gm.num_vA + j))
                        change += gm.gB.twopath[Bnode, j] + gm.gB.twopath[j, Bnode];

                }
            }
            return change;
        }
        #endregion
        #region AlterIn2Star1B
        /// <summary>
        /// Adds the whole gB D2p row of each attributed B node, the B-layer counterpart of
        /// numofAlterIn2Star1A.
        /// </summary>
        public static double numofAlterIn2Star1B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double num = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                        num += gm.gB.D2p[i, j];
                }
            }
            return num;
        }
        #endregion
        #endregion
    }
}
