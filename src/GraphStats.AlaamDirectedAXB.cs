/*
 * Computes attribute-weighted statistics over a two-mode structure: graph gA among A nodes, graph
 * gB among B nodes, and the bipartite graph gX joining them, with node attributes read through
 * getAttr (B nodes offset by num_vA) or through gX.binAttrA and gX.binAttrB at attr_index.
 * Statistics come in pairs: a numof method scans the whole graph for a total, and the matching
 * change method returns the increment for one node or one X tie, chosen by A1B2X3. Change methods
 * that do not forward elsewhere handle one A1B2X3 value and return 0 for the rest. Most change
 * methods read only Anode or only Bnode, together with degree vectors and the two-path count
 * arrays kept in MLgraph (twopathAX, inTwopathAX and outTwopathAX, and their BX forms); nothing
 * here writes those arrays, so they must match the graph being scored. The XA4 family alone reads
 * lambda, table and isAdd; every other change method gives the same value for an add or a remove.
 */
using static MPNetv1._04.Utility;


namespace MPNetv1._04
{
    internal partial class GraphStats
    {
        /***********************************/
        /***********************************/
        /** L3 (X) Actor-Actor-Actor ***/
        /***********************************/
        /***********************************/

        public static double numofIn2StarAXAttrB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each attributed B node, sums the A indegree of its X partners.
            double initnum = 0;

            // B nodes are looped by local index i, while getAttr takes the combined index num_vA +
            // i, the offset used for every B-side attribute check in this class; gX.getEdge always
            // takes the A node first.
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    // Example: an attributed B node X-tied to A nodes 1 and 4, whose gA indegrees
                    // are 3 and 0, adds 3; unattributed B nodes add nothing.
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.gX.getEdge(j, i))
                            initnum += gm.gA.indegree[j];
                    }
                }
            }

            return initnum;
        }

        /// <summary>
        /// Returns the per-node term of numofIn2StarAXAttrB for Bnode: the summed gA indegree of
        /// Bnode's X partners, without checking Bnode's own attribute. The total is a sum of
        /// per-node terms that do not depend on attributes, so this is exactly what it gains when
        /// Bnode's attribute turns on. Only A1B2X3 == 2 is handled; Anode, lambda, table, isAdd and
        /// attr_index are not read.
        /// </summary>
        public static double changeIn2StarAXAttrB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    // Example: Bnode X-tied to A nodes 2 and 5, with gA indegrees 1 and 4, gives a
                    // change of 5.
                    if (gm.gX.getEdge(j, Bnode))
                        change += gm.gA.indegree[j];
                }
            }

            return change;
        }

        public static double numofOut2StarAXAttrB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // As numofIn2StarAXAttrB with the A outdegree.
            double initnum = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.gX.getEdge(j, i))
                            initnum += gm.gA.outdegree[j];
                    }
                }
            }

            return initnum;
        }

        /// <summary>
        /// Returns Bnode's term of numofOut2StarAXAttrB, the summed gA outdegree of its X partners,
        /// for A1B2X3 == 2 only; Bnode's attribute, Anode, isAdd, lambda, table and attr_index are
        /// not read.
        /// </summary>
        public static double changeOut2StarAXAttrB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    // Example: Bnode X-tied to A nodes whose gA outdegrees are 0, 2 and 3 gives 5.
                    if (gm.gX.getEdge(j, Bnode))
                        change += gm.gA.outdegree[j];
                }
            }

            return change;
        }

        public static double numofIn2StarBXAttrA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each attributed A node, sums the B indegree of its X partners.
            double initnum = 0;

            // Here i indexes A nodes and goes to getAttr directly, without the num_vA offset that
            // the B-side methods add; i is the A end of gX.getEdge(i, j).
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    // Example: an attributed A node X-tied to B nodes 0 and 3, with gB indegrees 2
                    // and 2, adds 4.
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.gX.getEdge(i, j))
                            initnum += gm.gB.indegree[j];
                    }
                }
            }

            return initnum;
        }

        /// <summary>
        /// Returns Anode's term of numofIn2StarBXAttrA, the summed gB indegree of Anode's X
        /// partners, without checking Anode's attribute. Since the total is a sum of
        /// attribute-independent per-node terms, this is what it gains when Anode's attribute turns
        /// on. Handles A1B2X3 == 1 only; Bnode is not read.
        /// </summary>
        public static double changeIn2StarBXAttrA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    // Example: Anode X-tied to B nodes 0 and 3, with gB indegrees 2 and 2, gives
                    // 4.
                    if (gm.gX.getEdge(Anode, j))
                        change += gm.gB.indegree[j];
                }
            }

            return change;
        }

        public static double numofOut2StarBXAttrA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // As numofIn2StarBXAttrA with the B outdegree.
            double initnum = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.gX.getEdge(i, j))
                            initnum += gm.gB.outdegree[j];
                    }
                }
            }

            return initnum;
        }

        /// <summary>
        /// As changeIn2StarBXAttrA with gB.outdegree: Anode's term of numofOut2StarBXAttrA, handled
        /// only when A1B2X3 == 1 and with Anode's attribute unchecked.
        /// </summary>
        public static double changeOut2StarBXAttrA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    // Example: Anode X-tied to B nodes with gB outdegrees 1, 1 and 0 gives 2.
                    if (gm.gX.getEdge(Anode, j))
                        change += gm.gB.outdegree[j];
                }
            }

            return change;
        }

        public static double numofTXAXAttrB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each attributed B node, counts the A arcs j->z whose ends are both X partners of
            // it. A mutual pair counts twice.
            double initnum = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.gX.getEdge(j, i))
                        {
                            // z runs over all A nodes rather than starting at j + 1, so the arcs
                            // j->z and z->j are tested separately; z == j adds only if
                            // gA.getEdge(j, j) is true.
                            for (int z = 0; z < gm.num_vA; z++)
                            {
                                // Example: an attributed B node X-tied to A nodes 1, 2 and 3, with
                                // gA arcs 1->2, 2->1 and 2->3, adds 3.
                                if (gm.gX.getEdge(z, i) && gm.gA.getEdge(j, z))
                                    initnum++;
                            }
                        }
                    }
                }
            }

            return initnum;
        }

        /// <summary>
        /// Returns Bnode's term of numofTXAXAttrB for A1B2X3 == 2: the count of gA arcs j-&gt;z
        /// with both ends X-tied to Bnode, with Bnode's attribute unchecked. The work grows with
        /// num_vA squared, though the z loop runs only for j tied to Bnode.
        /// </summary>
        public static double changeTXAXAttrB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gX.getEdge(j, Bnode))
                    {
                        for (int z = 0; z < gm.num_vA; z++)
                        {
                            if (gm.gX.getEdge(z, Bnode) && gm.gA.getEdge(j, z))
                                change++;
                        }
                    }
                }
            }

            return change;
        }

        public static double numofTXAXReciprocityB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each attributed B node, counts the mutual A pairs j < z whose ends are both X
            // partners of it.
            double initnum = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.gX.getEdge(j, i))
                        {
                            // Starting z at j + 1 visits each unordered pair once, and the two
                            // getEdge tests need both arcs, so a mutual pair adds 1 here and 2 in
                            // numofTXAXAttrB, while a one-way arc adds nothing.
                            for (int z = j + 1; z < gm.num_vA; z++)
                            {
                                if (gm.gX.getEdge(z, i) && gm.gA.getEdge(j, z) && gm.gA.getEdge(z, j))
                                    initnum++;
                            }
                        }
                    }
                }
            }

            return initnum;
        }

        /// <summary>
        /// Bnode's term of numofTXAXReciprocityB for A1B2X3 == 2: mutual gA pairs j &lt; z whose
        /// ends are both X partners of Bnode. Example: Bnode tied to A nodes 0, 1 and 2, with 0 and
        /// 1 mutual and only 1-&gt;2 between 1 and 2, gives 1.
        /// </summary>
        public static double changeTXAXReciprocityAttrB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gX.getEdge(j, Bnode))
                    {
                        for (int z = j + 1; z < gm.num_vA; z++)
                        {
                            if (gm.gX.getEdge(z, Bnode) && gm.gA.getEdge(j, z) && gm.gA.getEdge(z, j))
                                change++;
                        }
                    }
                }
            }

            return change;
        }

        public static double numofTXBXAttrA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each attributed A node, counts the B arcs j->z whose ends are both X partners of
            // it. A mutual pair counts twice.
            double initnum = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.gX.getEdge(i, j))
                        {
                            // z runs over all B nodes, so both orders of a pair are tested; a
                            // mutual gB pair between two X partners of i adds 2.
                            for (int z = 0; z < gm.num_vB; z++)
                            {
                                // Example: an attributed A node X-tied to B nodes 0 and 1, with
                                // only the arc 0->1 in gB, adds 1.
                                if (gm.gX.getEdge(i, z) && gm.gB.getEdge(j, z))
                                    initnum++;
                            }
                        }
                    }
                }
            }

            return initnum;
        }

        /// <summary>
        /// Anode's term of numofTXBXAttrA for A1B2X3 == 1: gB arcs j-&gt;z with both ends X-tied to
        /// Anode, counted per ordered pair, with Anode's attribute unchecked and Bnode not read.
        /// </summary>
        public static double changeTXBXAttrA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gX.getEdge(Anode, j))
                    {
                        for (int z = 0; z < gm.num_vB; z++)
                        {
                            if (gm.gX.getEdge(Anode, z) && gm.gB.getEdge(j, z))
                                change++;
                        }
                    }
                }
            }

            return change;
        }

        public static double numofTXBXReciprocityA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each attributed A node, counts the mutual B pairs j < z whose ends are both X
            // partners of it.
            double initnum = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.gX.getEdge(i, j))
                        {
                            // z starts at j + 1, so each unordered B pair is counted once, and
                            // both gB arcs must exist; a pair with only j->z or only z->j adds
                            // nothing.
                            for (int z = j + 1; z < gm.num_vB; z++)
                            {
                                if (gm.gX.getEdge(i, z) && gm.gB.getEdge(j, z) && gm.gB.getEdge(z, j))
                                    initnum++;
                            }
                        }
                    }
                }
            }

            return initnum;
        }

        /// <summary>
        /// Anode's term of numofTXBXReciprocityA for A1B2X3 == 1: mutual gB pairs j &lt; z among
        /// Anode's X partners. Example: Anode tied to B nodes 0, 1 and 2, where only 0 and 2 are
        /// mutual, gives 1.
        /// </summary>
        public static double changeTXBXReciprocityA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gX.getEdge(Anode, j))
                    {
                        for (int z = j + 1; z < gm.num_vB; z++)
                        {
                            if (gm.gX.getEdge(Anode, z) && gm.gB.getEdge(j, z) && gm.gB.getEdge(z, j))
                                change++;
                        }
                    }
                }
            }

            return change;
        }

        public static double numofL3XAXSenderB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // As numofL3XAX1B with outTwopathAX in place of twopathAX.
            double initnum = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int k = 0; k < gm.num_vA; k++)
                    {
                        // Each A node k adds outTwopathAX[k, i] times its X degree gX.degreeA[k];
                        // for example, outTwopathAX[k, i] = 2 with degreeA[k] = 3 adds 6. Entries
                        // of 0 or less are skipped.
                        if (gm.outTwopathAX[k, i] > 0)
                            initnum += gm.outTwopathAX[k, i] * gm.gX.degreeA[k];
                    }
                }
            }

            return initnum;
        }

        /// <summary>
        /// Bnode's term of numofL3XAXSenderB for A1B2X3 == 2, read straight from the outTwopathAX
        /// column of Bnode and from gX.degreeA. No ties are scanned, so the result is only as
        /// current as those arrays; Bnode's attribute is not checked.
        /// </summary>
        public static double changeL3XAXSenderB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 2)
            {
                for (int k = 0; k < gm.num_vA; k++)
                {
                    if (gm.outTwopathAX[k, Bnode] > 0)
                        change += gm.outTwopathAX[k, Bnode] * gm.gX.degreeA[k];
                }
            }

            return change;
        }

        public static double numofL3XAXReceiverB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // As numofL3XAX1B with inTwopathAX in place of twopathAX.
            double initnum = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int k = 0; k < gm.num_vA; k++)
                    {
                        // Same weighting as numofL3XAXSenderB but with inTwopathAX: inTwopathAX[k,
                        // i] = 1 with degreeA[k] = 4 adds 4.
                        if (gm.inTwopathAX[k, i] > 0)
                            initnum += gm.inTwopathAX[k, i] * gm.gX.degreeA[k];
                    }
                }
            }

            return initnum;
        }

        /// <summary>
        /// Bnode's term of numofL3XAXReceiverB for A1B2X3 == 2, taken from the inTwopathAX column
        /// of Bnode weighted by gX.degreeA; Bnode's attribute is not checked.
        /// </summary>
        public static double changeL3XAXReceiverB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 2)
            {
                for (int k = 0; k < gm.num_vA; k++)
                {
                    if (gm.inTwopathAX[k, Bnode] > 0)
                        change += gm.inTwopathAX[k, Bnode] * gm.gX.degreeA[k];
                }
            }

            return change;
        }

        public static double numofL3XAXReciprocityB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same statistic as numofL3XAX1B, which reads the mutual twopathAX.
            return numofL3XAX1B(gm, lambda, table, attr_index);
        }

        /// <summary>
        /// Forwards every argument unchanged, so the result, including which A1B2X3 values give a
        /// nonzero change, is whatever changeL3XAX1B returns.
        /// </summary>
        public static double changeL3XAXReciprocityB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return changeL3XAX1B(gm, Anode, Bnode, lambda, table, isAdd, A1B2X3, attr_index);
        }

        public static double numofL3XAXContagionB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // B-level form of numofL3XBXContagionA.
            double initnum = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    // j starts at i + 1, so each unordered pair of attributed B nodes is visited
                    // once; for that pair, only i's X ties and only j's two-path counts are read.
                    for (int j = i + 1; j < gm.num_vB; j++)
                        if (gm.getAttr(gm.num_vA + j))
                        {
                            for (int k = 0; k < gm.num_vA; k++)
                            {
                                // Example: i X-tied to A node k, with inTwopathAX[k, j] = 1 and
                                // outTwopathAX[k, j] = 2, adds 3 for that k.
                                if (gm.gX.getEdge(k, i))
                                    initnum += gm.inTwopathAX[k, j] + gm.outTwopathAX[k, j];
                            }
                        }
                }
            }

            return initnum;
        }

        /// <summary>
        /// For A1B2X3 == 2, sums the in- and out-two-path counts at [k, i] over every attributed B
        /// node i, Bnode itself included when attributed, and over each A node k X-tied to Bnode.
        /// Bnode's own attribute is not checked, and Anode, isAdd, lambda and table are not read.
        /// </summary>
        public static double changeL3XAXContagionB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 2)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i))
                    {
                        for (int k = 0; k < gm.num_vA; k++)
                        {
                            // This test depends only on k and Bnode, so the same A nodes k are
                            // taken for every attributed i.
                            if (gm.gX.getEdge(k, Bnode))
                                change += gm.inTwopathAX[k, i] + gm.outTwopathAX[k, i];
                        }
                    }
                }
            }

            return change;
        }

        public static double numofL3XAXReciprocityContagionB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same statistic as numofL3XAX2B.
            return numofL3XAX2B(gm, lambda, table, attr_index);
        }

        /// <summary>
        /// Forwards every argument unchanged, so the result is whatever changeL3XAX2B returns.
        /// </summary>
        public static double changeL3XAXReciprocityContagionB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return changeL3XAX2B(gm, Anode, Bnode, lambda, table, isAdd, A1B2X3, attr_index);
        }

        public static double numofL3XBXSenderA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // As numofL3XBX1A with outTwopathBX in place of twopathBX.
            double initnum = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int k = 0; k < gm.num_vB; k++)
                    {
                        // Mirror of numofL3XAXSenderB for A nodes: each B node k adds
                        // outTwopathBX[k, i] times gX.degreeB[k], so an entry of 3 with degreeB 2
                        // adds 6.
                        if (gm.outTwopathBX[k, i] > 0)
                            initnum += gm.outTwopathBX[k, i] * gm.gX.degreeB[k];
                    }
                }
            }

            return initnum;
        }

        /// <summary>
        /// Anode's term of numofL3XBXSenderA for A1B2X3 == 1, taken from the outTwopathBX column of
        /// Anode weighted by gX.degreeB; Anode's attribute is not checked.
        /// </summary>
        public static double changeL3XBXSenderA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 1)
            {
                for (int k = 0; k < gm.num_vB; k++)
                {
                    if (gm.outTwopathBX[k, Anode] > 0)
                        change += gm.outTwopathBX[k, Anode] * gm.gX.degreeB[k];
                }
            }

            return change;
        }

        public static double numofL3XBXReceiverA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // As numofL3XBX1A with inTwopathBX in place of twopathBX.
            double initnum = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int k = 0; k < gm.num_vB; k++)
                    {
                        // Example: inTwopathBX[k, i] = 2 with degreeB[k] = 1 adds 2; entries of 0
                        // or less are skipped.
                        if (gm.inTwopathBX[k, i] > 0)
                            initnum += gm.inTwopathBX[k, i] * gm.gX.degreeB[k];
                    }
                }
            }

            return initnum;
        }

        /// <summary>
        /// Anode's term of numofL3XBXReceiverA for A1B2X3 == 1, taken from the inTwopathBX column
        /// of Anode weighted by gX.degreeB.
        /// </summary>
        public static double changeL3XBXReceiverA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 1)
            {
                for (int k = 0; k < gm.num_vB; k++)
                {
                    if (gm.inTwopathBX[k, Anode] > 0)
                        change += gm.inTwopathBX[k, Anode] * gm.gX.degreeB[k];
                }
            }

            return change;
        }

        public static double numofL3XBXReciprocityA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same statistic as numofL3XBX1A, which reads the mutual twopathBX.
            return numofL3XBX1A(gm, lambda, table, attr_index);
        }

        /// <summary>
        /// Forwards every argument unchanged, so the result is whatever changeL3XBX1A returns.
        /// </summary>
        public static double changeL3XBXReciprocityA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return changeL3XBX1A(gm, Anode, Bnode, lambda, table, isAdd, A1B2X3, attr_index);
        }

        public static double numofL3XBXContagionA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // As numofL3XBXReciprocityContagionA with both directed two-path counts in place of
            // twopathBX.
            double initnum = 0;

            for (int i = 0; i < gm.num_vA; i++) {
                if (gm.getAttr(i)) {
                    // Pairs i < j of attributed A nodes are visited once each; the X ties come
                    // from i and the two-path counts from j.
                    for (int j = i+1; j < gm.num_vA; j++)
                        if (gm.getAttr(j)) {
                            for (int k = 0; k < gm.num_vB; k++)
                            {
                                // Example: i X-tied to B node k, with inTwopathBX[k, j] = 2 and
                                // outTwopathBX[k, j] = 0, adds 2.
                                if (gm.gX.getEdge(i, k))
                                    initnum += gm.inTwopathBX[k, j] + gm.outTwopathBX[k, j];
                            }
                        }
                }
            }

            return initnum;
        }

        /// <summary>
        /// For A1B2X3 == 1, sums the in- and out-two-path counts at [k, i] over every attributed A
        /// node i, Anode included when attributed, and over each B node k X-tied to Anode. Anode's
        /// attribute is not checked; Bnode, isAdd, lambda and table are not read.
        /// </summary>
        public static double changeL3XBXContagionA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;


            if (A1B2X3 == 1)
            {

                for (int i = 0; i < gm.num_vA; i++) {
                    if (gm.getAttr(i))  {
                        for (int k = 0; k < gm.num_vB; k++)
                        {
                            // Depends only on Anode and k, so the same B nodes k are taken for
                            // each attributed i.
                            if (gm.gX.getEdge(Anode, k))
                            {
                                change += gm.inTwopathBX[k, i] + gm.outTwopathBX[k, i];
                            }
                        }
                        
                        
                    }
                }

            }



            return change;

        }

        /***********************************/
        /** L3 (X) Actor-Actor-Actor Reciprocity **/

        public static double numofL3XBXReciprocityContagionA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Over pairs i < j of attributed A nodes, each B node k X-tied to i adds twopathBX[k,
            // j]. For example, i tied to k1 and k2, with twopathBX values 1 and 2 in column j,
            // adds 3 for the pair.
            double initnum = 0;

            for (int i = 0; i < gm.num_vA; i++) {
                if (gm.getAttr(i)) {
                    for (int j = i+1; j < gm.num_vA; j++)
                        if (gm.getAttr(j)) {
                            for (int k = 0; k < gm.num_vB; k++)
                            {
                                // Only positive twopathBX entries are added.
                                if (gm.gX.getEdge(i, k) && gm.twopathBX[k,j] >0)
                                    initnum += gm.twopathBX[k, j];
                            }
                        }
                }
            }

            return initnum;
        }

        /// <summary>
        /// For A1B2X3 == 1, sums twopathBX[k, i] over every attributed A node i and every B node k
        /// X-tied to Anode, Anode itself included when attributed; Anode's attribute is not
        /// checked.
        /// </summary>
        public static double changeL3XBXReciprocityContagionA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 1)
            {

                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i))
                    {
                        for (int k = 0; k < gm.num_vB; k++)
                        {
                            if (gm.gX.getEdge(Anode, k))
                            {
                                change += gm.twopathBX[k, i];
                            }
                        }
                    }
                }
            }

            return change;

        }

        /***********************************/
        /***********************************/
        /** C4 (X) Actor-Actor-Actor-Actor ***/
        /***********************************/
        /***********************************/

        /***********************************/
        /** C4 (X) Actor-Actor-Actor-Actor **/
        /** (Entrainment) Sender **/

        /** statistics of graph generation change statistics */
        public static double numofC4AXBEntrainmentSenderA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each attributed A node i and each B node j, multiplies inTwopathAX[i, j] by
            // outTwopathBX[j, i], adding the product only when both counts are positive. Example:
            // counts 2 and 3 add 6.
            double initnum = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.inTwopathAX[i, j] > 0 && gm.outTwopathBX[j, i] > 0)
                        {
                            initnum += gm.inTwopathAX[i, j] * gm.outTwopathBX[j, i];
                        }
                    }
                }
            }

            return initnum;
        }

        /// <summary>
        /// Anode's term of numofC4AXBEntrainmentSenderA for A1B2X3 == 1: the same products over
        /// every B node j, with Anode as i. Anode's attribute is not checked, so this is what the
        /// total gains when that attribute turns on.
        /// </summary>
        public static double changeC4AXBEntrainmentSenderA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.inTwopathAX[Anode, j] > 0 && gm.outTwopathBX[j, Anode] > 0)
                    {
                        change += gm.inTwopathAX[Anode, j] * gm.outTwopathBX[j, Anode];
                    }
                }
            }


            return change;
        }

        /***********************************/
        /** C4 (X) Actor-Actor-Actor-Actor **/
        /** (Entrainment) Receiver **/

        /** statistics of graph generation change statistics */
        public static double numofC4AXBEntrainmentReceiverA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // As numofC4AXBEntrainmentSenderA with the directions swapped: outTwopathAX[i, j]
            // times inTwopathBX[j, i], so counts 1 and 4 add 4.
            double initnum = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.outTwopathAX[i, j] > 0 && gm.inTwopathBX[j, i] > 0)
                        {

                            initnum += gm.outTwopathAX[i, j] * gm.inTwopathBX[j, i];
                        }
                    }
                }
            }

            return initnum;
        }

        /** statistics of change statistics */
        public static double changeC4AXBEntrainmentReceiverA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Anode's term of numofC4AXBEntrainmentReceiverA for A1B2X3 == 1: the products over
            // every B node j, with Anode as i and its attribute unchecked.
            double change = 0;

            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.outTwopathAX[Anode, j] > 0 && gm.inTwopathBX[j, Anode] > 0)
                    {
                        change += gm.outTwopathAX[Anode, j] * gm.inTwopathBX[j, Anode];
                    }
                }
            }


            return change;
        }

        /***********************************/
        /** C4 (X) Actor-Actor-Actor-Actor **/
        /** (Entrainment) Contagion **/

        /** statistics of graph generation change statistics */
        public static double numofC4AXBEntrainmentContagionA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each ordered pair of attributed A nodes with a gA arc i->j, each B node k X-tied
            // to i adds inTwopathBX[k, j]; a pair with arcs both ways is visited twice, once per
            // direction.
            double initnum = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    // j runs over all A nodes, so both directions of a pair are visited, and j ==
                    // i would need a gA self-arc.
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.getAttr(j) && gm.gA.getEdge(i, j))
                        {
                            for (int k = 0; k < gm.num_vB; k++)
                            {
                                if (gm.gX.getEdge(i, k))
                                {
                                    // Example: an arc i->j, with i tied to k1 and k2 where
                                    // inTwopathBX[k1, j] = 1 and inTwopathBX[k2, j] = 3, adds 4.
                                    initnum += gm.inTwopathBX[k, j];
                                }
                            }
                        }
                    }

                }
            }

            return initnum;
        }

        /// <summary>
        /// For A1B2X3 == 1, looks at each attributed A node i in both roles: an arc i-&gt;Anode
        /// adds inTwopathBX[k, Anode] over i's X partners k, and an arc Anode-&gt;i adds
        /// outTwopathBX[k, Anode] over the same k. Anode's attribute is not checked, and a mutual
        /// pair adds through both branches.
        /// </summary>
        public static double changeC4AXBEntrainmentContagionA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 1)
            {

                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i))
                    {
                        // An arc into Anode: the counts come from Anode's column of inTwopathBX.
                        if (gm.gA.getEdge(i, Anode))
                        {
                            for (int k = 0; k < gm.num_vB; k++)
                            {
                                if (gm.gX.getEdge(i, k))
                                {
                                    change += gm.inTwopathBX[k, Anode];
                                }
                            }
                        }

                        // An arc out of Anode: the same X partners of i, read in outTwopathBX
                        // instead.
                        if (gm.gA.getEdge(Anode, i))
                        {
                            for (int k = 0; k < gm.num_vB; k++)
                            {
                                if (gm.gX.getEdge(i, k))
                                {
                                    change += gm.outTwopathBX[k, Anode];
                                }
                            }
                        }
                    }
                }
            }

            return change;

        }

        /***********************************/
        /** C4 (X) Actor-Actor-Actor-Actor **/
        /** (Exchange) Sender **/

        /** statistics of graph generation change statistics */
        public static double numofC4AXBExchangeSenderA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each attributed A node i and B node j, multiplies inTwopathAX[i, j] by
            // inTwopathBX[j, i], adding only when both are positive; for example, 2 and 2 add 4.
            double initnum = 0;
            
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.inTwopathAX[i, j] > 0 && gm.inTwopathBX[j,i] > 0)
                        {
                            initnum += gm.inTwopathAX[i, j] * gm.inTwopathBX[j, i];
                        }
                    }
                }
            }

            return initnum;
        }

        /// <summary>
        /// Anode's term of numofC4AXBExchangeSenderA for A1B2X3 == 1. Anode's attribute is not
        /// checked, so this equals what that total gains when the attribute turns on.
        /// </summary>
        public static double changeC4AXBExchangeSenderA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.inTwopathAX[Anode, j] > 0 && gm.inTwopathBX[j, Anode] > 0)
                    {
                        change += gm.inTwopathAX[Anode, j] * gm.inTwopathBX[j, Anode];
                    }
                }
            }


            return change;
        }

        /***********************************/
        /** C4 (X) Actor-Actor-Actor-Actor **/
        /** (Exchange) Receiver **/

        /** statistics of graph generation change statistics */
        public static double numofC4AXBExchangeReceiverA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // The product is outTwopathAX[i, j] times outTwopathBX[j, i], added only when both
            // factors are positive.
            double initnum = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.outTwopathAX[i, j] > 0 && gm.outTwopathBX[j, i] > 0)
                        {
                            initnum += gm.outTwopathAX[i, j] * gm.outTwopathBX[j, i];
                        }
                    }
                }
            }

            return initnum;
        }

        /** statistics of change statistics */
        public static double changeC4AXBExchangeReceiverA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Anode's term of numofC4AXBExchangeReceiverA for A1B2X3 == 1; Anode's attribute is
            // not checked and Bnode is not read.
            double change = 0;

            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.outTwopathAX[Anode, j] > 0 && gm.outTwopathBX[j, Anode] > 0)
                    {
                        change += gm.outTwopathAX[Anode, j] * gm.outTwopathBX[j, Anode];
                    }
                }
            }


            return change;
        }

        /***********************************/
        /** C4 (X) Actor-Actor-Actor-Actor **/
        /** (Exchange) Contagion **/
        /** statistics of graph generation change statistics */
        public static double numofC4AXBExchangeContagionA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // As numofC4AXBEntrainmentContagionA with outTwopathBX[k, j] in place of
            // inTwopathBX[k, j]: ordered pairs of attributed A nodes with a gA arc i->j, summed
            // over i's X partners k.
            double initnum = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.getAttr(j) && gm.gA.getEdge(i, j))
                        {
                            for (int k = 0; k < gm.num_vB; k++)
                            {
                                if (gm.gX.getEdge(i, k))
                                {
                                    initnum += gm.outTwopathBX[k, j];
                                }
                            }
                        }
                    }

                }
            }

            return initnum;
        }

        /// <summary>
        /// For A1B2X3 == 1, the Entrainment contagion change with the arrays swapped: an arc
        /// i-&gt;Anode adds outTwopathBX[k, Anode], and an arc Anode-&gt;i adds inTwopathBX[k,
        /// Anode], with k over the X partners of each attributed i.
        /// </summary>
        public static double changeC4AXBExchangeContagionA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 1)
            {

                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i))
                    {
                        if (gm.gA.getEdge(i, Anode))
                        {
                            for (int k = 0; k < gm.num_vB; k++)
                            {
                                if (gm.gX.getEdge(i, k))
                                {
                                    change += gm.outTwopathBX[k, Anode];
                                }
                            }
                        }

                        if (gm.gA.getEdge(Anode, i))
                        {
                            for (int k = 0; k < gm.num_vB; k++)
                            {
                                if (gm.gX.getEdge(i, k))
                                {
                                    // Example: an arc Anode->i, with i tied to one B node k where
                                    // inTwopathBX[k, Anode] = 2, adds 2.
                                    change += gm.inTwopathBX[k, Anode];
                                }
                            }
                        }
                    }
                }
            }

            return change;

        }
        /***********************************/
        /** C4 (X) Actor-Actor-Actor-Actor **/
        /** (Reciprocity) Contagion **/
        /** statistics of graph generation change statistics */
        public static double numofC4AXBReciprocityContagionA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Covers pairs i < j of attributed A nodes that are mutual in gA; each B node k X-tied
            // to i adds twopathBX[k, j], and a one-way arc adds nothing.
            double initnum = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = i+1; j < gm.num_vA; j++)
                    {
                        // j starts at i + 1 and both getEdge tests must pass, so each mutual pair
                        // counts once, unlike the Entrainment and Exchange contagion totals, which
                        // visit every ordered arc.
                        if (gm.getAttr(j)&&gm.gA.getEdge(i, j) && gm.gA.getEdge(j, i))
                        {
                            for (int k = 0; k < gm.num_vB; k++)
                            {
                                if (gm.gX.getEdge(i, k))
                                {
                                    initnum += gm.twopathBX[k, j];
                                }
                            }
                        }
                    }

                }
            }

            return initnum;
        }

        /// <summary>
        /// For A1B2X3 == 1, each attributed A node i mutual with Anode in gA adds twopathBX[k,
        /// Anode] over i's X partners k; Anode's attribute is not checked. Example: one mutual
        /// partner tied to two B nodes, each with twopathBX 1 at Anode, gives 2.
        /// </summary>
        public static double changeC4AXBReciprocityContagionA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 1)
            {

                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) && gm.gA.getEdge(i, Anode) && gm.gA.getEdge(Anode, i) )
                    {
                       
                            for (int k = 0; k < gm.num_vB; k++)
                            {
                                if (gm.gX.getEdge(i, k))
                                {
                                    change += gm.twopathBX[k, Anode];
                                }
                            }
                       
                    }
                }
            }

            return change;

        }

        /***********************************/
        /***********************************/
        /** C4 (X) Actor-Actor-Actor-Actor ***/
        /** B projection to AX **/
        /***********************************/
        /***********************************/

        /***********************************/
        /** C4 (X) Actor-Actor-Actor-Actor **/
        /** (Entrainment) Sender **/

        /** statistics of graph generation change statistics */
        public static double numofC4AXBEntrainmentSenderB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each attributed B node i (getAttr at num_vA + i) and each A node j, multiplies
            // outTwopathAX[j, i] by inTwopathBX[i, j], adding only when both are positive.
            double initnum = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.outTwopathAX[j, i] > 0 && gm.inTwopathBX[i, j] > 0)
                        {
                            initnum += gm.outTwopathAX[j, i] * gm.inTwopathBX[i, j];
                        }
                    }
                }
            }

            return initnum;
        }

        /// <summary>
        /// Bnode's term of numofC4AXBEntrainmentSenderB for A1B2X3 == 2, over every A node j;
        /// Bnode's attribute is not checked and Anode is not read. Example: counts 3 and 1 at one j
        /// add 3.
        /// </summary>
        public static double changeC4AXBEntrainmentSenderB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.outTwopathAX[j, Bnode] > 0 && gm.inTwopathBX[Bnode, j] > 0)
                    {
                        change += gm.outTwopathAX[j, Bnode] * gm.inTwopathBX[Bnode, j];
                    }
                }
            }


            return change;
        }

        /***********************************/
        /** C4 (X) Actor-Actor-Actor-Actor **/
        /** (Entrainment) Receiver **/

        /** statistics of graph generation change statistics */
        public static double numofC4AXBEntrainmentReceiverB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // The product is inTwopathAX[j, i] times outTwopathBX[i, j], for each attributed B
            // node i and A node j with both factors positive.
            double initnum = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.inTwopathAX[j, i] > 0 && gm.outTwopathBX[i, j] > 0)
                        {

                            initnum += gm.inTwopathAX[j, i] * gm.outTwopathBX[i, j];
                        }
                    }
                }
            }

            return initnum;
        }

        /** statistics of change statistics */
        public static double changeC4AXBEntrainmentReceiverB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Bnode's term of numofC4AXBEntrainmentReceiverB for A1B2X3 == 2; Bnode's attribute is
            // not checked.
            double change = 0;

            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.inTwopathAX[j, Bnode] > 0 && gm.outTwopathBX[Bnode, j] > 0)
                    {
                        change += gm.inTwopathAX[j, Bnode] * gm.outTwopathBX[Bnode, j];
                    }
                }
            }


            return change;
        }

        /***********************************/
        /** C4 (X) Actor-Actor-Actor-Actor **/
        /** (Entrainment) Contagion **/

        /** statistics of graph generation change statistics */
        public static double numofC4AXBEntrainmentContagionB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each ordered pair of attributed B nodes with a gB arc i->j, each A node k X-tied
            // to i adds inTwopathAX[k, j]; mutual pairs are visited in both directions.
            double initnum = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gB.getEdge(i, j))
                        {
                            for (int k = 0; k < gm.num_vA; k++)
                            {
                                if (gm.gX.getEdge(k, i))
                                {
                                    // Example: an arc i->j, with i tied to A nodes k1 and k2 whose
                                    // inTwopathAX entries in column j are 2 and 0, adds 2.
                                    initnum += gm.inTwopathAX[k, j];
                                }
                            }
                        }
                    }

                }
            }

            return initnum;
        }

        /// <summary>
        /// For A1B2X3 == 2, checks each attributed B node i both ways: an arc i-&gt;Bnode adds
        /// inTwopathAX[k, Bnode], and an arc Bnode-&gt;i adds outTwopathAX[k, Bnode], with k over
        /// the A nodes X-tied to i. Bnode's attribute is not checked.
        /// </summary>
        public static double changeC4AXBEntrainmentContagionB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 2)
            {

                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i))
                    {
                        if (gm.gB.getEdge(i, Bnode))
                        {
                            for (int k = 0; k < gm.num_vA; k++)
                            {
                                if (gm.gX.getEdge(k, i))
                                {
                                    change += gm.inTwopathAX[k, Bnode];
                                }
                            }
                        }

                        if (gm.gB.getEdge(Bnode, i))
                        {
                            for (int k = 0; k < gm.num_vA; k++)
                            {
                                if (gm.gX.getEdge(k, i))
                                {
                                    change += gm.outTwopathAX[k, Bnode];
                                }
                            }
                        }
                    }
                }
            }

            return change;

        }

        /***********************************/
        /** C4 (X) Actor-Actor-Actor-Actor **/
        /** (Exchange) Sender **/

        /** statistics of graph generation change statistics */
        public static double numofC4AXBExchangeSenderB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Multiplies inTwopathAX[j, i] by inTwopathBX[i, j] over attributed B nodes i and A
            // nodes j, adding only when both are positive.
            double initnum = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.inTwopathAX[j, i] > 0 && gm.inTwopathBX[i, j] > 0)
                        {
                            initnum += gm.inTwopathAX[j, i] * gm.inTwopathBX[i, j];
                        }
                    }
                }
            }

            return initnum;
        }

        /// <summary>
        /// Bnode's term of numofC4AXBExchangeSenderB for A1B2X3 == 2. For example, a single A node
        /// j with counts 2 and 3 gives 6.
        /// </summary>
        public static double changeC4AXBExchangeSenderB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.inTwopathAX[j, Bnode] > 0 && gm.inTwopathBX[Bnode, j] > 0)
                    {
                        change += gm.inTwopathAX[j, Bnode] * gm.inTwopathBX[Bnode, j];
                    }
                }
            }


            return change;
        }

        /***********************************/
        /** C4 (X) Actor-Actor-Actor-Actor **/
        /** (Exchange) Receiver **/

        /** statistics of graph generation change statistics */
        public static double numofC4AXBExchangeReceiverB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Multiplies outTwopathAX[j, i] by outTwopathBX[i, j], adding only when both are
            // positive.
            double initnum = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.outTwopathAX[j, i] > 0 && gm.outTwopathBX[i, j] > 0)
                        {
                            initnum += gm.outTwopathAX[j, i] * gm.outTwopathBX[i, j];
                        }
                    }
                }
            }

            return initnum;
        }

        /** statistics of change statistics */
        public static double changeC4AXBExchangeReceiverB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Bnode's term of numofC4AXBExchangeReceiverB for A1B2X3 == 2; Bnode's attribute is
            // not checked.
            double change = 0;

            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.outTwopathAX[j, Bnode] > 0 && gm.outTwopathBX[Bnode, j] > 0)
                    {
                        change += gm.outTwopathAX[j, Bnode] * gm.outTwopathBX[Bnode, j];
                    }
                }
            }


            return change;
        }

        /***********************************/
        /** C4 (X) Actor-Actor-Actor-Actor **/
        /** (Exchange) Contagion **/
        /** statistics of graph generation change statistics */
        public static double numofC4AXBExchangeContagionB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Covers ordered pairs of attributed B nodes with a gB arc i->j; each A node k X-tied
            // to i adds outTwopathAX[k, j].
            double initnum = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gB.getEdge(i, j))
                        {
                            for (int k = 0; k < gm.num_vA; k++)
                            {
                                if (gm.gX.getEdge(k, i))
                                {
                                    initnum += gm.outTwopathAX[k, j];
                                }
                            }
                        }
                    }

                }
            }

            return initnum;
        }

        /// <summary>
        /// For A1B2X3 == 2: an arc i-&gt;Bnode adds outTwopathAX[k, Bnode], and an arc Bnode-&gt;i
        /// adds inTwopathAX[k, Bnode], with k over the A nodes X-tied to each attributed B node i.
        /// </summary>
        public static double changeC4AXBExchangeContagionB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 2)
            {

                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i))
                    {
                        if (gm.gB.getEdge(i, Bnode))
                        {
                            for (int k = 0; k < gm.num_vA; k++)
                            {
                                if (gm.gX.getEdge(k, i))
                                {
                                    change += gm.outTwopathAX[k, Bnode];
                                }
                            }
                        }

                        if (gm.gB.getEdge(Bnode, i))
                        {
                            for (int k = 0; k < gm.num_vA; k++)
                            {
                                if (gm.gX.getEdge(k, i))
                                {
                                    change += gm.inTwopathAX[k, Bnode];
                                }
                            }
                        }
                    }
                }
            }

            return change;

        }
        /***********************************/
        /** C4 (X) Actor-Actor-Actor-Actor **/
        /** (Reciprocity) Contagion **/
        /** statistics of graph generation change statistics */
        public static double numofC4AXBReciprocityContagionB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Covers pairs i < j of attributed B nodes that are mutual in gB, with each A node k
            // X-tied to i adding twopathAX[k, j]; one-way arcs add nothing.
            double initnum = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = i+1; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gB.getEdge(i, j) && gm.gB.getEdge(j, i))
                        {
                            for (int k = 0; k < gm.num_vA; k++)
                            {
                                if (gm.gX.getEdge(k, i))
                                {
                                    initnum += gm.twopathAX[k, j];
                                }
                            }
                        }
                    }

                }
            }

            return initnum;
        }

        /// <summary>
        /// For A1B2X3 == 2, each attributed B node i mutual with Bnode in gB adds twopathAX[k,
        /// Bnode] over the A nodes k X-tied to i; Bnode's attribute is not checked.
        /// </summary>
        public static double changeC4AXBReciprocityContagionB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double change = 0;

            if (A1B2X3 == 2)
            {

                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i) && gm.gB.getEdge(i, Bnode) && gm.gB.getEdge(Bnode, i) )
                    {
                       
                            for (int k = 0; k < gm.num_vA; k++)
                            {
                                if (gm.gX.getEdge(k, i))
                                {
                                    change += gm.twopathAX[k, Bnode];
                                }
                            }
                        
                    }
                }
            }

            return change;

        }


        /***********************************/
        /***********************************/
        /** XA (X) Actor             ***/
        /***********************************/
        /***********************************/

        /***********************************/
        /**     (X)-A CA1         **/

        /** statistics of graph generation change statistics */
        public static double numofXA4CA1(MLgraph gm, double lambda, double [] table, int attr_index)
        {
            // Attributes come from gX.binAttrA at column attr_index rather than through getAttr,
            // and this XA4 group is where lambda and table change the result.
            double initnum = 0;

            // With lambda above 1, each ordered pair (attributed i, any j) adds 1 minus
            // power(vA2p[i, j], table), and the sum is scaled by lambda; otherwise each such pair
            // with a positive vA2p entry adds 1.
            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.binAttrA[i, attr_index])
                    {


                        // j covers every A node, i itself included.
                        for (int j = 0; j < gm.num_vA; j++)
                        {
                            initnum += 1 - power(gm.gX.vA2p[i, j], table);
                        }
                    }
                }
                // The lambda factor is applied once, to the whole sum, after the loops.
                initnum *= lambda;
            }
            else
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.binAttrA[i, attr_index])
                    {
                        for (int j = 0; j < gm.num_vA; j++)
                        {
                            // This branch serves every lambda of 1 or less and counts entries
                            // rather than their size: vA2p values 1 and 5 each add 1.
                            if (gm.gX.vA2p[i, j] > 0) initnum++;
                        }
                    }
                }
            }

            return initnum;
        }

        /** statistics of change statistics */
        public static double changeXA4CA1(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            
            // Only A1B2X3 == 3 is handled; each A node i other than Anode that is X-tied to Bnode
            // is paired with Anode.
            if (A1B2X3 != 3) return 0;
            double change = 0;

            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    // The i != Anode test keeps Anode from pairing with itself.
                    if (gm.gX.getEdge(i, Bnode) && i != Anode)
                    {
                        // Adds power of vA2p[Anode, i] on add, or of vA2p[Anode, i] - 1 on remove,
                        // once for each attributed end of the pair. This matches numofXA4CA1,
                        // which counts the ordered pair from each attributed side, so with both
                        // ends attributed the Anode test below adds the term again. The term is
                        // not multiplied by lambda.
                        if (gm.gX.binAttrA[i, attr_index]) change += (isAdd) ? power(gm.gX.vA2p[Anode, i], table) : power(gm.gX.vA2p[Anode, i] - 1, table);
                        if (gm.gX.binAttrA[Anode, attr_index]) change += (isAdd) ? power(gm.gX.vA2p[Anode, i], table) : power(gm.gX.vA2p[Anode, i] - 1, table);
                    }
                }
            }
            else if (lambda == 1)
            {
                // For lambda exactly 1, the change counts pairs by their vA2p entry; lambda below
                // 1 reaches neither branch and returns 0.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, Bnode) && (i != Anode))
                    {
                        if (gm.gX.binAttrA[i, attr_index])
                        {
                            if (isAdd)
                            {
                                // On add, an entry of 0 adds 1 and an entry of 3 adds nothing; on
                                // remove, only an entry of 1 adds 1.
                                if (gm.gX.vA2p[Anode, i] == 0) change++;
                            }
                            else
                            {
                                if (gm.gX.vA2p[Anode, i] == 1) change++;

                            }
                        }

                        if (gm.gX.binAttrA[Anode, attr_index])
                        {
                            if (isAdd)
                            {
                                if (gm.gX.vA2p[Anode, i] == 0) change++;
                            }
                            else
                            {
                                if (gm.gX.vA2p[Anode, i] == 1) change++;

                            }
                        }
                    }
                }
            }



            return change;
        }

        /***********************************/
        /**     (X)-A CA2           **/

        /** statistics of graph generation change statistics */
        public static double numofXA4CA2(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Like numofXA4CA1, but over unordered pairs i < j with both ends attributed, so each
            // pair adds once and the diagonal is never read.
            double initnum = 0;

            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.binAttrA[i, attr_index])
                    {
                        for (int j = i + 1; j < gm.num_vA; j++)
                        {
                            if (gm.gX.binAttrA[j, attr_index])
                                initnum += 1 - power(gm.gX.vA2p[i, j], table);
                        }
                    }
                }

                // The sum is scaled by lambda once, as in numofXA4CA1.
                initnum *= lambda;
            }
            else
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.binAttrA[i, attr_index])
                    {
                        for (int j = i + 1; j < gm.num_vA; j++)
                        {
                            // Example: attributed A nodes 0, 1 and 2, with vA2p[0, 1] = 2, vA2p[0,
                            // 2] = 0 and vA2p[1, 2] = 1, give 2.
                            if (gm.gX.binAttrA[j, attr_index] && gm.gX.vA2p[i, j] > 0) initnum++;
                        }
                    }
                }
            }

            return initnum;
        }

        /** statistics of change statistics */
        public static double changeXA4CA2(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            
            // Returns 0 unless A1B2X3 == 3 and Anode is attributed, since every pair this
            // statistic counts needs both ends attributed.
            if (!(A1B2X3 == 3 && gm.gX.binAttrA[Anode, attr_index])) return 0;
            double change = 0;

            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    // Each attributed A node i other than Anode and X-tied to Bnode adds one power
                    // term, from vA2p[Anode, i] on add or vA2p[Anode, i] - 1 on remove; the term
                    // is not scaled by lambda.
                    if (i != Anode && gm.gX.binAttrA[i, attr_index] && gm.gX.getEdge(i,Bnode))
                        change += (isAdd)? power(gm.gX.vA2p[Anode, i], table) : power(gm.gX.vA2p[Anode, i] - 1, table);
                }
                
            }
            else if (lambda == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    // Counts the attributed partners whose vA2p entry with Anode is 0 on add or 1
                    // on remove.
                    if (i != Anode && gm.gX.binAttrA[i, attr_index] && gm.gX.getEdge(i,Bnode))
                    {
                        if (isAdd)
                        {
                            if (gm.gX.vA2p[Anode, i] == 0) change++;
                        }
                        else
                        {
                            if (gm.gX.vA2p[Anode, i] == 1) change++;
                        }
                        
                    }
                }
            }

            return change;
        }



        /***********************************/
        /**     (X)-B CB1           **/

        /** statistics of graph generation change statistics */
        public static double numofXA4CB1(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // B-side form of numofXA4CA1 over gX.vB2p and gX.binAttrB: ordered pairs (attributed B
            // node i, any B node j), with j = i included. Pairs are weighted through power and
            // lambda when lambda is above 1, and counted when positive otherwise.
            double initnum = 0;

            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.binAttrB[i, attr_index])
                    {
                        for (int j = 0; j < gm.num_vB; j++)
                        {
                            initnum += 1 - power(gm.gX.vB2p[i, j] , table);
                        }
                        
                    }
                }

                // Lambda is applied once, to the whole sum.
                initnum *= lambda;
            }
            else {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.binAttrB[i, attr_index])
                    {
                        for (int j = 0; j < gm.num_vB; j++)
                        {
                            if(gm.gX.vB2p[i,j]>0) initnum++;
                        }
                    }
                }
            }


            return initnum;
        }

        /** statistics of change statistics */
        public static double changeXA4CB1(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Only A1B2X3 == 3 is handled; each B node i other than Bnode that Anode is X-tied to
            // is paired with Bnode.
            if (!(A1B2X3 == 3)) return 0;
            double change = 0;

            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(Anode, i) && i!=Bnode)
                    {
                        // As in changeXA4CA1: one term per attributed end of the pair, from
                        // vB2p[Bnode, i] on add or that entry minus 1 on remove, so a pair with
                        // both ends attributed adds the term twice.
                        if (gm.gX.binAttrB[i, attr_index]) change += (isAdd) ? power(gm.gX.vB2p[Bnode, i], table) : power(gm.gX.vB2p[Bnode, i] - 1, table);
                        if (gm.gX.binAttrB[Bnode, attr_index]) change += (isAdd) ? power(gm.gX.vB2p[Bnode, i], table) : power(gm.gX.vB2p[Bnode, i] - 1, table);
                    }
                }
            }
            else if (lambda == 1)
            {
                // At lambda 1, the same pairs count when vB2p[Bnode, i] is 0 on add or 1 on
                // remove; lambda below 1 gives 0.
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(Anode, i) && (i != Bnode))
                    {
                        if (gm.gX.binAttrB[i, attr_index])
                        {
                            if (isAdd)
                            {
                                if (gm.gX.vB2p[Bnode, i] == 0) change++;
                            }
                            else
                            {
                                if (gm.gX.vB2p[Bnode, i] == 1) change++;

                            }
                        }

                        if (gm.gX.binAttrB[Bnode, attr_index])
                        {
                            if (isAdd)
                            {
                                if (gm.gX.vB2p[Bnode, i] == 0) change++;
                            }
                            else
                            {
                                if (gm.gX.vB2p[Bnode, i] == 1) change++;

                            }
                        }
                    }
                }
            }


            return change;
        }



        /***********************************/
        /**     (X)-B CB2           **/

        /** statistics of graph generation change statistics */
        public static double numofXA4CB2(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Covers unordered pairs i < j of attributed B nodes, weighted by 1 minus
            // power(vB2p[i, j], table) and scaled by lambda when lambda is above 1, or counted
            // when vB2p is positive otherwise.
            double initnum = 0;

            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.binAttrB[i, attr_index])
                    {
                        for (int j = i+1; j < gm.num_vB; j++)
                        {
                            if (gm.gX.binAttrB[j, attr_index])
                                initnum += 1 - power (gm.gX.vB2p[i,j] , table);
                        }
                    }
                }

                initnum *= lambda;
            }
            else {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.binAttrB[i, attr_index])
                    {
                        for (int j = i + 1; j < gm.num_vB; j++)
                        {
                            // Example: attributed B nodes 0 and 1 with vB2p[0, 1] = 4 add 1, the
                            // same as an entry of 1 would.
                            if (gm.gX.binAttrB[j, attr_index] && gm.gX.vB2p[i, j] > 0) initnum++;
                        }
                    }
                }
            }


            return initnum;
        }

        /** statistics of change statistics */
        public static double changeXA4CB2(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Returns 0 unless A1B2X3 == 3 and Bnode is attributed, since every counted pair needs
            // both ends attributed.
            if (!(A1B2X3 == 3 && gm.gX.binAttrB[Bnode, attr_index])) return 0;
            double change = 0;

            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    // Each attributed B node i other than Bnode that Anode is X-tied to adds one
                    // power term, from vB2p[Bnode, i] on add or vB2p[Bnode, i] - 1 on remove.
                    if (i!=Bnode && gm.gX.binAttrB[i, attr_index] && gm.gX.getEdge(Anode, i))
                        change += (isAdd) ? power(gm.gX.vB2p[Bnode, i], table) : power(gm.gX.vB2p[Bnode, i] - 1, table);
                }

            }
            else if (lambda == 1)
            {
                for (int i=0;i< gm.num_vB; i++)
                {
                    // Counts the attributed partners whose vB2p entry with Bnode is 0 on add or 1
                    // on remove.
                    if (i!=Bnode && gm.gX.binAttrB[i, attr_index] && gm.gX.getEdge(Anode, i))
                    {
                        if (isAdd)
                        {
                            if (gm.gX.vB2p[Bnode, i] == 0) change++;
                        }
                        else
                        {
                            if (gm.gX.vB2p[Bnode, i] == 1) change++;

                        }
                    }
                }
            }


            return change;
        }

    }

}
