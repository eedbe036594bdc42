/*
 * Computes network statistics for a two-layer graph held in an MLgraph: gA links A nodes, gB links
 * B nodes, and gX links A nodes to B nodes. Each statistic comes as a pair. A numof method
 * recounts the total from scratch by scanning the graphs and the two-path tables stored on gm. A
 * change method returns how much that total moves when one tie estart–eend is toggled in the layer
 * chosen by A1B2X3: 1 for gA, 2 for gB, 3 for gX, where estart is the A node and eend the B node.
 * Every method only reads gm and never writes it.
 */
namespace MPNetv1._04
{
    partial class GraphStats
    {
        /// <summary>
        /// Sums, over each A pair i&lt;j tied in gA, the product of the two nodes' gX degrees.
        /// Example: A nodes 0 and 1, tied, with X-degrees 2 and 3 add 6.
        /// </summary>
        public static double numofL3XAX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double stat = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = i + 1; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j))
                    {
                        // In a directed gA the pair counts only when both arcs i→j and j→i exist.
                        // Since j starts above i, a mutual pair is counted once, not twice.
                        if (gm.gA.isNonDirected)
                            stat += gm.gX.degreeA[i] * gm.gX.degreeA[j];
                        else
                            if (gm.gA.getEdge(j, i))
                                stat += gm.gX.degreeA[i] * gm.gX.degreeA[j];
                    }
                }
            }
            return stat;
        }
        /// <summary>
        /// For an A tie, adds the product of the ends' X-degrees, but in a directed gA only when
        /// eend→estart already exists, because only then does the pair become mutual. A B tie never
        /// enters this count. An X tie raises A node estart's X-degree by one, which the loop below
        /// handles.
        /// </summary>
        public static double changeL3XAX(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
            {
                if (gm.gA.isNonDirected)
                    return gm.gX.degreeA[estart] * gm.gX.degreeA[eend];
                else
                    if (gm.gA.getEdge(eend, estart))
                    return gm.gX.degreeA[estart] * gm.gX.degreeA[eend];
                else
                    return 0;
            }
            else
                if (A1B2X3 == 2)
                return 0;
            // X-tie case: each counted pair containing estart grows by its partner's X-degree.
            // Example: estart with reciprocal A partners of X-degrees 2 and 4 gives 6, since each
            // product degreeA[estart]·degreeA[i] rises by degreeA[i].
            double stat = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gA.getEdge(estart, i))
                {
                    if (gm.gA.isNonDirected)
                        stat += gm.gX.degreeA[i];
                    else
                        if (gm.gA.getEdge(i, estart))
                        stat += gm.gX.degreeA[i];
                }
            }
            return stat;
        }

        /// <summary>
        /// Unlike numofL3XAX, j runs over every node, so each arc i→j adds its product on its own.
        /// A pair tied in both directions adds the product twice, and no reciprocity is required.
        /// </summary>
        public static double numofL3XAXarc(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double stat = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j))
                    {
                        stat += gm.gX.degreeA[i] * gm.gX.degreeA[j];
                    }
                }
            }
            return stat;
        }
        /// <summary>
        /// An A arc adds the product of its ends' X-degrees with no reverse-arc test, matching the
        /// arc-based total. An X tie raises estart's X-degree, so both its out-neighbours and its
        /// in-neighbours add their X-degree.
        /// </summary>
        public static double changeL3XAXarc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
            {
                return gm.gX.degreeA[estart] * gm.gX.degreeA[eend];
            }
            else
                if (A1B2X3 == 2)
                return 0;
            else
            {
                double stat = 0;
                for (int i = 0; i < gm.num_vA; i++)
                {
                    // A neighbour tied both ways passes both tests and adds its X-degree twice,
                    // mirroring its double count in numofL3XAXarc.
                    if (gm.gA.getEdge(estart, i)) stat += gm.gX.degreeA[i];
                    if (gm.gA.getEdge(i, estart)) stat += gm.gX.degreeA[i];
                }
                return stat;
            }
        }
        /// <summary>
        /// B-side mirror of numofL3XAX: B pairs j&gt;i tied in gB, weighted by the product of their
        /// gX degreeB values, and required to be mutual in a directed gB.
        /// </summary>
        public static double numofL3XBX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double stat = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = i + 1; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j))
                    {
                        if (gm.gB.isNonDirected)
                            stat += gm.gX.degreeB[i] * gm.gX.degreeB[j];
                        else
                            if (gm.gB.getEdge(j, i))
                            stat += gm.gX.degreeB[i] * gm.gX.degreeB[j];
                    }
                }
            }
            return stat;
        }
        /// <summary>
        /// A ties never change this count, and a B tie mirrors the A case of changeL3XAX. For an X
        /// tie the B end is eend, so the scan runs over eend's reciprocal B partners and adds their
        /// X-degrees.
        /// </summary>
        public static double changeL3XBX(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
                return 0;
            else
                if (A1B2X3 == 2)
            {
                if (gm.gB.isNonDirected)
                    return gm.gX.degreeB[estart] * gm.gX.degreeB[eend];
                else
                    if (gm.gB.getEdge(eend, estart))
                    return gm.gX.degreeB[estart] * gm.gX.degreeB[eend];
                else
                    return 0;
            }
            else
            {
                double stat = 0;
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gB.getEdge(eend, i))
                    {
                        if (gm.gB.isNonDirected)
                            stat += gm.gX.degreeB[i];
                        else
                            if (gm.gB.getEdge(i, eend))
                            stat += gm.gX.degreeB[i];
                    }
                }
                return stat;
            }
        }
        
        /// <summary>
        /// Arc-based B-side total: every arc i→j in gB adds degreeB[i]·degreeB[j], so a mutual pair
        /// adds its product twice.
        /// </summary>
        public static double numofL3XBXarc(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double stat = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j))
                    {
                        stat += gm.gX.degreeB[i] * gm.gX.degreeB[j];
                    }
                }
            }
            return stat;
        }
        /// <summary>
        /// B-side mirror of changeL3XAXarc. The X case scans eend's out- and in-neighbours, because
        /// eend is the B node whose X-degree rises.
        /// </summary>
        public static double changeL3XBXarc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
                return 0;
            else
                if (A1B2X3 == 2)
            {
                return gm.gX.degreeB[estart] * gm.gX.degreeB[eend];
            }
            else
            {
                double stat = 0;
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gB.getEdge(eend, i)) stat += gm.gX.degreeB[i];
                    if (gm.gB.getEdge(i, eend)) stat += gm.gX.degreeB[i];
                }
                return stat;
            }
        }

        /// <summary>
        /// Visits each triple i&lt;j&lt;k whose ties i–j, i–k and j–k are all present and adds the
        /// sum of the three nodes' X-degrees, so each triangle is visited once. Example: a triangle
        /// with X-degrees 1, 2 and 0 adds 3.
        /// </summary>
        public static double numofEXTA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double stat = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = i + 1; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j))
                    {
                        // The k loop only runs once i–j is tied, and k starts above j so the
                        // triple keeps its index order.
                        for (int k = j + 1; k < gm.num_vA; k++)
                        {
                            if (gm.gA.getEdge(i, k) && gm.gA.getEdge(j, k))
                            {
                                stat += gm.gX.degreeA[i] + gm.gX.degreeA[j] + gm.gX.degreeA[k];
                            }
                        }
                    }
                }
            }
            return stat;
        }
        /// <summary>
        /// An A tie closes one triangle per common neighbour i of estart and eend, and each adds
        /// the three X-degrees. A B tie never touches this count. An X tie raises estart's X-degree
        /// by one, so it returns the entry gA.triangle[estart].
        /// </summary>
        public static double changeEXTA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
            {
                double stat = 0;
                // The scan is skipped when twopath[estart, eend] is zero. Example: common
                // neighbours with X-degrees 0 and 3, estart at 1 and eend at 2, give
                // (1+2+0)+(1+2+3)=9.
                if (gm.gA.twopath[estart, eend] > 0)
                    for (int i = 0; i < gm.num_vA; i++)
                    {
                        if (gm.gA.getEdge(i, estart) && gm.gA.getEdge(i, eend))
                        {
                            stat += gm.gX.degreeA[estart] + gm.gX.degreeA[eend] + gm.gX.degreeA[i];
                        }
                    }
                return stat;
            }
            else
                if (A1B2X3 == 2)
                return 0;
            else
                return gm.gA.triangle[estart];
        }
        /// <summary>
        /// B-side mirror of numofEXTA: each triangle i&lt;j&lt;k in gB adds the sum of its three
        /// nodes' gX degreeB values.
        /// </summary>
        public static double numofEXTB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double stat = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = i + 1; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j))
                    {
                        for (int k = j + 1; k < gm.num_vB; k++)
                        {
                            if (gm.gB.getEdge(i, k) && gm.gB.getEdge(j, k))
                            {
                                stat += gm.gX.degreeB[i] + gm.gX.degreeB[j] + gm.gX.degreeB[k];
                            }
                        }
                    }
                }
            }
            return stat;
        }
        /// <summary>
        /// B-side mirror of changeEXTA. For an X tie the B end is eend, so it returns
        /// gB.triangle[eend] rather than an entry for estart.
        /// </summary>
        public static double changeEXTB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
                return 0;
            else
                if (A1B2X3 == 2)
            {
                double stat = 0;
                if (gm.gB.twopath[estart, eend] > 0)
                    for (int i = 0; i < gm.num_vB; i++)
                    {
                        if (gm.gB.getEdge(i, estart) && gm.gB.getEdge(i, eend))
                        {
                            stat += gm.gX.degreeB[estart] + gm.gX.degreeB[eend] + gm.gX.degreeB[i];
                        }
                    }
                return stat;
            }
            else
                return gm.gB.triangle[eend];
        }
        /// <summary>
        /// For each X tie i–j, adds gA.degree[i] times gB.degree[j]. Example: a tie from an A node
        /// of degree 3 to a B node of degree 2 adds 6.
        /// </summary>
        public static double numofL3AXB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double stat = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gX.getEdge(i, j))
                    {
                        stat += gm.gA.degree[i] * gm.gB.degree[j];
                    }
                }
            }
            return stat;
        }
        /// <summary>
        /// An A tie raises gA.degree of both estart and eend by one. The change is therefore the
        /// sum of gB.degree over the X partners of estart plus those of eend.
        /// </summary>
        public static double changeL3AXB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double stat = 0;
            if (A1B2X3 == 1)
            {
                // A B node X-linked to both estart and eend is added twice, once for each end
                // whose degree rises.
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(estart, i))
                    {
                        stat += gm.gB.degree[i];
                    }
                    if (gm.gX.getEdge(eend, i))
                    {
                        stat += gm.gB.degree[i];
                    }
                }
            }
            else
                if (A1B2X3 == 2)
            {
                // B tie: the mirror case, summing gA.degree over the A partners of both B ends.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, estart))
                    {
                        stat += gm.gA.degree[i];
                    }
                    if (gm.gX.getEdge(i, eend))
                    {
                        stat += gm.gA.degree[i];
                    }
                }
            }
            else
                stat = gm.gA.degree[estart] * gm.gB.degree[eend];
            // An X tie only adds its own term, so the third branch stores the single product
            // gA.degree[estart]·gB.degree[eend].
            return stat;
        }
        /// <summary>
        /// Same shape as numofL3AXB, but each X tie is weighted by the in-degrees of its ends in gA
        /// and gB.
        /// </summary>
        public static double numofL3AXBin(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double stat = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gX.getEdge(i, j))
                    {
                        stat += gm.gA.indegree[i] * gm.gB.indegree[j];
                    }
                }
            }
            return stat;
        }
        /// <summary>
        /// An arc estart→eend raises only eend's in-degree. So an A arc sums gB.indegree over
        /// eend's X partners, a B arc sums gA.indegree over eend's A partners, and an X tie adds
        /// the product of the two in-degrees.
        /// </summary>
        public static double changeL3AXBin(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double stat = 0;
            if (A1B2X3 == 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(eend, i))
                    {
                        stat += gm.gB.indegree[i];
                    }
                }
            }
            else
                if (A1B2X3 == 2)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, eend))
                    {
                        stat += gm.gA.indegree[i];
                    }
                }
            }
            else
                stat = gm.gA.indegree[estart] * gm.gB.indegree[eend];
            return stat;
        }
        /// <summary>
        /// Same shape as numofL3AXB, but each X tie is weighted by the out-degrees of its ends in
        /// gA and gB.
        /// </summary>
        public static double numofL3AXBout(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double stat = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gX.getEdge(i, j))
                    {
                        stat += gm.gA.outdegree[i] * gm.gB.outdegree[j];
                    }
                }
            }
            return stat;
        }
        /// <summary>
        /// An arc estart→eend raises only estart's out-degree. So both the A and B cases scan the X
        /// partners of estart alone, and an X tie adds the product of out-degrees.
        /// </summary>
        public static double changeL3AXBout(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double stat = 0;
            if (A1B2X3 == 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(estart, i))
                    {
                        stat += gm.gB.outdegree[i];
                    }
                }
            }
            else
                if (A1B2X3 == 2)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, estart))
                    {
                        stat += gm.gA.outdegree[i];
                    }
                }
            }
            else
                stat = gm.gA.outdegree[estart] * gm.gB.outdegree[eend];
            return stat;
        }
        /// <summary>
        /// Weights each X tie i–j by the in-degree of A node i times the out-degree of B node j, so
        /// the two layers enter with opposite directions.
        /// </summary>
        public static double numofL3AXBpath(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double stat = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gX.getEdge(i, j))
                    {
                        stat += gm.gA.indegree[i] * gm.gB.outdegree[j];
                    }
                }
            }
            return stat;
        }
        /// <summary>
        /// An A arc raises eend's in-degree, so it sums gB.outdegree over eend's X partners. A B
        /// arc raises estart's out-degree, so it sums gA.indegree over estart's A partners. An X
        /// tie adds the product for its ends.
        /// </summary>
        public static double changeL3AXBpath(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double stat = 0;
            if (A1B2X3 == 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(eend, i))
                    {
                        stat += gm.gB.outdegree[i];
                    }
                }
            }
            else
                if (A1B2X3 == 2)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, estart))
                    {
                        stat += gm.gA.indegree[i];
                    }
                }
            }
            else
                stat = gm.gA.indegree[estart] * gm.gB.outdegree[eend];
            return stat;
        }
        /// <summary>
        /// The mirror of numofL3AXBpath: each X tie i–j is weighted by the out-degree of A node i
        /// times the in-degree of B node j.
        /// </summary>
        public static double numofL3BXApath(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double stat = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gX.getEdge(i, j))
                    {
                        stat += gm.gA.outdegree[i] * gm.gB.indegree[j];
                    }
                }
            }
            return stat;
        }
        /// <summary>
        /// An A arc raises estart's out-degree, so it sums gB.indegree over estart's X partners. A
        /// B arc raises eend's in-degree, so it sums gA.outdegree over eend's A partners. An X tie
        /// adds the product gA.outdegree[estart]·gB.indegree[eend].
        /// </summary>
        public static double changeL3BXApath(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double stat = 0;
            if (A1B2X3 == 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(estart, i))
                    {
                        stat += gm.gB.indegree[i];
                    }
                }
            }
            else
                if (A1B2X3 == 2)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, eend))
                    {
                        stat += gm.gA.outdegree[i];
                    }
                }
            }
            else
                stat = gm.gA.outdegree[estart] * gm.gB.indegree[eend];
            return stat;
        }
        /// <summary>
        /// Multiplies twopathAX[i, j] by twopathBX[j, i] for every A–B pair, reading both tables
        /// from gm rather than from gA, gB or gX directly. The whole sum is then halved, so a
        /// single product of 1·1 contributes 0.5.
        /// </summary>
        public static double numofC4AXB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double stat = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    stat += gm.twopathAX[i, j] * gm.twopathBX[j, i];
                }
            }
            return stat * 0.5;
        }
        /// <summary>
        /// For an A tie, each B partner i of estart with a positive twopathBX[i, eend] adds that
        /// count. In a directed gA this happens only when the arc eend→estart already exists. The B
        /// case mirrors this with twopathAX over the A partners of estart. The result is not
        /// halved.
        /// </summary>
        public static double changeC4AXB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double stat = 0;
            if (A1B2X3 == 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(estart, i) && gm.twopathBX[i, eend] > 0)
                    {
                        if (gm.gA.isNonDirected)
                            stat += gm.twopathBX[i, eend];
                        else
                            if (gm.gA.getEdge(eend, estart))
                            stat += gm.twopathBX[i, eend];
                    }
                }
            }
            else
                if (A1B2X3 == 2)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, estart) && gm.twopathAX[i, eend] > 0)
                    {
                        if (gm.gB.isNonDirected)
                            stat += gm.twopathAX[i, eend];
                        else
                            if (gm.gB.getEdge(eend, estart))
                            stat += gm.twopathAX[i, eend];
                    }
                }
            }
            // This test stands apart from the chain above. For A1B2X3 equal to 1 or 2 it is false,
            // so it adds nothing in those cases.
            if (A1B2X3 == 3)
            {
                // X tie: each gA neighbour i of estart, also needing the arc i→estart when gA is
                // directed, adds twopathBX[eend, i] when that count is positive.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.getEdge(estart, i) && gm.twopathBX[eend, i] > 0)
                    {
                        if (gm.gA.isNonDirected)
                            stat += gm.twopathBX[eend, i];
                        else
                            if (gm.gA.getEdge(i, estart))
                            stat += gm.twopathBX[eend, i];
                    }
                }
            
            }
            return stat;
        }

        /// <summary>
        /// Alternating form over every A–B pair, with s = twopathAX[i, j] + twopathBX[j, i]. For
        /// lambda above 1 it sums 1 − Utility.power(s, table) and scales by lambda. For lambda
        /// exactly 1 it counts the pairs with s above zero. Any other lambda returns 0.
        /// </summary>
        public static double numofAC4AXB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double stat = 0;
            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        stat += 1 - Utility.power(gm.twopathAX[i, j] + gm.twopathBX[j, i], table);
                    }
                }
                stat *= lambda;
            }
            else
                if (lambda == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    for (int j = 0; j < gm.num_vB; j++)
                        if ((gm.twopathAX[i, j] + gm.twopathBX[j, i]) > 0)
                            stat += 1;
                }
            }
            return stat;
        }
        /// <summary>
        /// Only the lambda &gt; 1 branches add anything; for any other lambda stat stays 0. Each
        /// case looks up Utility.power of the pair sum twopathAX + twopathBX for the pairs whose
        /// sum the toggled tie can change.
        /// </summary>
        public static double changeAC4AXB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double stat = 0;
            if (A1B2X3 == 1)
            {
                if (lambda > 1)
                {
                    for (int i = 0; i < gm.num_vB; i++)
                    {
                        // A tie: each B partner i of estart brings the pair (eend, i), and each B
                        // partner of eend brings (estart, i). When isAdd is false each looked-up
                        // sum is first lowered by one.
                        if (gm.gX.getEdge(estart, i))
                            stat += isAdd ? Utility.power(gm.twopathAX[eend, i] + gm.twopathBX[i, eend], table) : Utility.power(gm.twopathAX[eend, i] + gm.twopathBX[i, eend] - 1, table);
                        if (gm.gX.getEdge(eend, i))
                            stat += isAdd ? Utility.power(gm.twopathBX[i, estart] + gm.twopathAX[estart, i], table) : Utility.power(gm.twopathBX[i, estart] + gm.twopathAX[estart, i] - 1, table);
                    }
                }
                else
                    if (lambda == 1)
                {
                }
            }
            else
                if (A1B2X3 == 2)
            {
                if (lambda > 1)
                {
                    for (int i = 0; i < gm.num_vA; i++)
                    {
                        // B tie: the mirror case. A partners i of estart bring the pair (i, eend),
                        // and A partners of eend bring (i, estart), with the same isAdd
                        // adjustment.
                        if (gm.gX.getEdge(i, estart))
                            stat += isAdd ? Utility.power(gm.twopathBX[eend, i] + gm.twopathAX[i, eend], table) : Utility.power(gm.twopathBX[eend, i] + gm.twopathAX[i, eend] - 1, table);
                        if (gm.gX.getEdge(i, eend))
                            stat += isAdd ? Utility.power(gm.twopathAX[i, estart] + gm.twopathBX[estart, i], table) : Utility.power(gm.twopathAX[i, estart] + gm.twopathBX[estart, i] - 1, table);
                    }
                }
                else
                if (lambda == 1)
                {
                }
            }
            // X tie: each A node i with arc estart→i brings the pair (i, eend), and each B node j
            // with arc j→eend brings the pair (estart, j).
            if (A1B2X3 == 3)
            {
                if (lambda > 1)
                {
                    for (int i = 0; i < gm.num_vA; i++)
                    {
                        if (gm.gA.getEdge(estart, i))
                            stat += isAdd ? Utility.power(gm.twopathBX[eend, i] + gm.twopathAX[i, eend], table) : Utility.power(gm.twopathBX[eend, i] + gm.twopathAX[i, eend] - 1, table);
                    }
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.gB.getEdge(j, eend))
                            stat += isAdd ? Utility.power(gm.twopathAX[estart, j] + gm.twopathBX[j, estart], table) : Utility.power(gm.twopathAX[estart, j] + gm.twopathBX[j, estart] - 1, table);
                    }
                }
                else
                if (lambda == 1)
                {
                }
            }
            return stat;
        }

        /// <summary>
        /// Counts sets of two A nodes i&lt;j tied in gA and two B nodes k&lt;l tied in gB where all
        /// four X ties i–k, j–k, i–l and j–l exist. Keeping each pair in index order counts every
        /// set once. In a directed layer only the arc from the lower to the higher index is read.
        /// </summary>
        public static double numofClique4AXB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double stat = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = i + 1; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j))
                    {
                        for (int k = 0; k < gm.num_vB; k++)
                        {
                            // The l loop only runs once both i and j are X-linked to k, which
                            // prunes the scan before the fourth node is tried.
                            if (gm.gX.getEdge(i, k) && gm.gX.getEdge(j, k))
                            {
                                for (int l = k + 1; l < gm.num_vB; l++)
                                {
                                    if (gm.gB.getEdge(k, l) && gm.gX.getEdge(i, l) && gm.gX.getEdge(j, l))
                                        stat++;
                                }
                            }
                        }
                    }
                }
            }
            return stat;
        }
        /// <summary>
        /// For an A tie, counts B pairs i&lt;l tied in gB whose four X ties to estart and eend all
        /// exist. A B tie mirrors this over A pairs.
        /// </summary>
        public static double changeClique4AXB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double stat = 0;
            if (A1B2X3 == 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(estart, i) && gm.gX.getEdge(eend, i))
                    {
                        for (int l = i + 1; l < gm.num_vB; l++)
                        {
                            if (gm.gB.getEdge(i, l) && gm.gX.getEdge(estart, l) && gm.gX.getEdge(eend, l))
                            {
                                // In a directed gA the count is kept only when estart < eend,
                                // because numofClique4AXB reads only the lower-to-higher arc. A
                                // tie from the higher index therefore completes no counted clique.
                                if (gm.gA.isNonDirected || estart < eend)
                                    stat++;
                            }
                        }
                    }
                }
            }
            else
                if (A1B2X3 == 2)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, estart) && gm.gX.getEdge(i, eend))
                    {
                        for (int l = i + 1; l < gm.num_vA; l++)
                        {
                            if (gm.gA.getEdge(i, l) && gm.gX.getEdge(l, estart) && gm.gX.getEdge(l, eend))
                            {
                                if (gm.gB.isNonDirected || estart < eend)
                                    stat++;
                            }
                        }
                    }
                }
            }
            if (A1B2X3 == 3)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if ((estart < i ? gm.gA.getEdge(estart, i) : gm.gA.getEdge(i, estart)) && gm.gX.getEdge(i, eend))
                    {
                        for (int j = 0; j < gm.num_vB; j++)
                        {
                            if ((eend < j ? gm.gB.getEdge(eend, j) : gm.gB.getEdge(j, eend)) && gm.gX.getEdge(estart, j) && gm.gX.getEdge(i, j))
                                stat++;
                        }
                    }
                }

            }
            return stat;
        }
        /// <summary>
        /// For every A–B pair, adds outTwopathAX·inTwopathBX and inTwopathAX·outTwopathBX, each
        /// read with the B table's indices swapped. The total is then halved.
        /// </summary>
        public static double numofC4AXBentrainment(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double stat = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    stat += gm.outTwopathAX[i, j] * gm.inTwopathBX[j, i];
                    stat += gm.inTwopathAX[i, j] * gm.outTwopathBX[j, i];
                }
            }
            return stat * 0.5;
        }
        /// <summary>
        /// Each case adds the directional two-path counts on the other side that the toggled tie
        /// completes. The sum is halved at the end to match the 0.5 in numofC4AXBentrainment. The
        /// &gt; 0 tests only skip entries that would add zero.
        /// </summary>
        public static double changeC4AXBentrainment(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double stat = 0;
            if (A1B2X3 == 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(estart, i) && gm.inTwopathBX[i, eend] > 0)
                        stat += gm.inTwopathBX[i, eend];
                        // This if stands on its own: it runs on every pass whatever the test above
                        // gave, since neither if has braces.
                        if (gm.gX.getEdge(eend, i) && gm.outTwopathBX[i, estart] > 0)
                        stat += gm.outTwopathBX[i, estart];
                   
                }
            }
            else
                if (A1B2X3 == 2)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, estart) && gm.inTwopathAX[i, eend] > 0)
                        stat += gm.inTwopathAX[i, eend];
                        if (gm.gX.getEdge(i, eend) && gm.outTwopathAX[i, estart] > 0)
                        stat += gm.outTwopathAX[i, estart];
                    
                }
            }
            if (A1B2X3 == 3)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    // X tie: arcs into estart in gA pick up outTwopathBX and arcs out of estart
                    // pick up inTwopathBX. On the B side below, arcs into eend pick up
                    // outTwopathAX and arcs out of eend pick up inTwopathAX.
                    if (gm.gA.getEdge(i, estart) && gm.outTwopathBX[eend, i] > 0)
                        stat += gm.outTwopathBX[eend, i];
                        if (gm.gA.getEdge(estart, i) && gm.inTwopathBX[eend, i] > 0)
                        stat += gm.inTwopathBX[eend, i];
                    
                }
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gB.getEdge(i, eend) && gm.outTwopathAX[estart, i] > 0)
                        stat += gm.outTwopathAX[estart, i];
                        if (gm.gB.getEdge(eend, i) && gm.inTwopathAX[estart, i] > 0)
                        stat += gm.inTwopathAX[estart, i];
                    
                }
            }
            return stat * 0.5;
        }

        /// <summary>
        /// Like the entrainment total, but it pairs out-counts with out-counts and in-counts with
        /// in-counts. The result is not halved.
        /// </summary>
        public static double numofC4AXBexchange(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double stat = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    stat += gm.outTwopathAX[i, j] * gm.outTwopathBX[j, i];
                    stat += gm.inTwopathAX[i, j] * gm.inTwopathBX[j, i];
                }
            }
            return stat;
        }
        /// <summary>
        /// Same scan shape as changeC4AXBentrainment with the directions matched like-to-like. For
        /// an X tie, an arc into estart reads inTwopathBX and an arc out of estart reads
        /// outTwopathBX, and the B side pairs the same way. Nothing is halved.
        /// </summary>
        public static double changeC4AXBexchange(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double stat = 0;
            if (A1B2X3 == 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(estart, i) && gm.outTwopathBX[i, eend] > 0)
                        stat += gm.outTwopathBX[i, eend];
                        // Like the matching line in the entrainment method, this if is not nested
                        // under the one before it.
                        if (gm.gX.getEdge(eend, i) && gm.inTwopathBX[i, estart] > 0)
                        stat += gm.inTwopathBX[i, estart];
                    
                }
            }
            else
                if (A1B2X3 == 2)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, estart) && gm.outTwopathAX[i, eend] > 0)
                        stat += gm.outTwopathAX[i, eend];
                        if (gm.gX.getEdge(i, eend) && gm.inTwopathAX[i, estart] > 0)
                        stat += gm.inTwopathAX[i, estart];
                    
                }
            }
            if (A1B2X3 == 3)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.getEdge(i, estart) && gm.inTwopathBX[eend, i] > 0)
                        stat += gm.inTwopathBX[eend, i];
                        if (gm.gA.getEdge(estart, i) && gm.outTwopathBX[eend, i] > 0)
                        stat += gm.outTwopathBX[eend, i];
                    
                }
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gB.getEdge(i, eend) && gm.inTwopathAX[estart, i] > 0)
                        stat += gm.inTwopathAX[estart, i];
                        if (gm.gB.getEdge(eend, i) && gm.outTwopathAX[estart, i] > 0)
                        stat += gm.outTwopathAX[estart, i];
                    
                }
            }
            return stat;
        }
        /// <summary>
        /// Weights each pair's twopathAX[i, j] by the sum of both directional B-side counts,
        /// outTwopathBX[j, i] + inTwopathBX[j, i], with no halving.
        /// </summary>
        public static double numofC4AXBreciprocityA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double stat = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    stat += gm.twopathAX[i, j] * (gm.outTwopathBX[j, i] + gm.inTwopathBX[j, i]);
                }
            }
            return stat;
        }
        /// <summary>
        /// An A tie adds only when the arc eend→estart is already present. Then each B partner of
        /// estart adds both directional counts for (i, eend), and each B partner of eend adds both
        /// for (i, estart). A B tie adds twopathAX for the A partners of each end, with no
        /// direction test.
        /// </summary>
        public static double changeC4AXBreciprocityA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double stat = 0;
            if (A1B2X3 == 1)
            {
                if (gm.gA.getEdge(eend, estart))
                {
                    for (int i = 0; i < gm.num_vB; i++)
                    {
                        if (gm.gX.getEdge(estart, i))
                            stat += gm.outTwopathBX[i, eend] + gm.inTwopathBX[i, eend];
                        if (gm.gX.getEdge(eend, i))
                            stat += gm.inTwopathBX[i, estart] + gm.outTwopathBX[i, estart];
                    }
                }
            }
            else
                if (A1B2X3 == 2)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, estart) && gm.twopathAX[i, eend] > 0)
                        stat += gm.twopathAX[i, eend];
                    if (gm.gX.getEdge(i, eend) && gm.twopathAX[i, estart] > 0)
                        stat += gm.twopathAX[i, estart];
                }
            }
            // X tie: each A node tied to estart in both directions adds both B-side counts for
            // (eend, i). Each B node tied to eend adds twopathAX[estart, i] once for an incoming
            // arc and once for an outgoing arc, so a mutual neighbour adds it twice.
            if (A1B2X3 == 3)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.getEdge(i, estart) && gm.gA.getEdge(estart, i))
                        stat += gm.inTwopathBX[eend, i] + gm.outTwopathBX[eend, i];
                }
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.twopathAX[estart, i] > 0)
                    {
                        if (gm.gB.getEdge(i, eend))
                            stat += gm.twopathAX[estart, i];
                        if (gm.gB.getEdge(eend, i))
                            stat += gm.twopathAX[estart, i];
                    }
                }
            }
            return stat;
        }
        /// <summary>
        /// Layer-swapped mirror of numofC4AXBreciprocityA: twopathBX[j, i] weighted by the sum of
        /// the two directional A-side counts.
        /// </summary>
        public static double numofC4AXBreciprocityB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double stat = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    stat += gm.twopathBX[j, i] * (gm.outTwopathAX[i, j] + gm.inTwopathAX[i, j]);
                }
            }
            return stat;
        }
        /// <summary>
        /// Mirror of changeC4AXBreciprocityA with the layers swapped. Here a B tie needs the
        /// reverse arc eend→estart, an A tie adds twopathBX for the B partners of both ends, and
        /// the X case reverses the roles of gA and gB.
        /// </summary>
        public static double changeC4AXBreciprocityB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double stat = 0;
            if (A1B2X3 == 2)
            {
                if (gm.gB.getEdge(eend, estart))
                {
                    for (int i = 0; i < gm.num_vA; i++)
                    {
                        if (gm.gX.getEdge(i, estart))
                            stat += gm.outTwopathAX[i, eend] + gm.inTwopathAX[i, eend];
                        if (gm.gX.getEdge(i, eend))
                            stat += gm.inTwopathAX[i, estart] + gm.outTwopathAX[i, estart];
                    }
                }
            }
            else
                if (A1B2X3 == 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(estart, i) && gm.twopathBX[i, eend] > 0)
                        stat += gm.twopathBX[i, eend];
                    if (gm.gX.getEdge(eend, i) && gm.twopathBX[i, estart] > 0)
                        stat += gm.twopathBX[i, estart];
                }
            }
            if (A1B2X3 == 3)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    // X tie: only B nodes tied to eend in both directions add the two A-side
                    // directional counts for (estart, i).
                    if (gm.gB.getEdge(i, eend) && gm.gB.getEdge(eend, i))
                        stat += gm.inTwopathAX[estart, i] + gm.outTwopathAX[estart, i];
                }
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.twopathBX[eend, i] > 0)
                    {
                        if (gm.gA.getEdge(i, estart))
                            stat += gm.twopathBX[eend, i];
                        if (gm.gA.getEdge(estart, i))
                            stat += gm.twopathBX[eend, i];
                    }
                }
            }
            return stat;
        }
        /// <summary>
        /// Nonzero only for lambda above 1. Each X tie adds power(gA.degree[i]) +
        /// gA.degree[i]/lambda, the same pair of terms for gB.degree[j], and −2; the sum is then
        /// scaled by lambda squared.
        /// </summary>
        public static double numofASAXASB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            if (lambda > 1)
            {
                double stat = 0;
                for (int i = 0; i < gm.num_vA; i++)
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.gX.getEdge(i, j))
                        {
                            stat += Utility.power(gm.gA.degree[i], table) + gm.gA.degree[i] / lambda
                                + Utility.power(gm.gB.degree[j], table) + gm.gB.degree[j] / lambda - 2;
                        }
                    }
                }
                return lambda * lambda * stat;
            }
            else
                return 0;
        }
        /// <summary>
        /// An A tie changes the term of every X tie at estart and at eend. Each end adds its
        /// X-degree times lambda·(1 − power(gA.degree)), and ends with X-degree zero are skipped. A
        /// B tie mirrors this with degreeB and gB.degree. An X tie returns at once its own full
        /// term from numofASAXASB, lambda squared included.
        /// </summary>
        public static double changeASAXASB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double stat = 0;
            if (A1B2X3 == 1)
            {
                if (gm.gX.degreeA[estart] > 0)
                {
                    stat += gm.gX.degreeA[estart] * (lambda * (1 - Utility.power(gm.gA.degree[estart], table)));
                }
                if (gm.gX.degreeA[eend] > 0)
                {
                    stat += gm.gX.degreeA[eend] * (lambda * (1 - Utility.power(gm.gA.degree[eend], table)));
                }
            }
            else
                if (A1B2X3 == 2)
            {
                if (gm.gX.degreeB[estart] > 0)
                {
                    stat += gm.gX.degreeB[estart] * (lambda * (1 - Utility.power(gm.gB.degree[estart], table)));
                }
                if (gm.gX.degreeB[eend] > 0)
                {
                    stat += gm.gX.degreeB[eend] * (lambda * (1 - Utility.power(gm.gB.degree[eend], table)));
                }
            }
            else
                return lambda * lambda * (Utility.power(gm.gA.degree[estart], table) + gm.gA.degree[estart] / lambda
                    + Utility.power(gm.gB.degree[eend], table) + gm.gB.degree[eend] / lambda - 2);
            // Only the A and B cases reach here, because the X case returns from inside the else.
            return stat;
        }
        /// <summary>
        /// Same form as numofASAXASB, but it uses the in-degrees of each X tie's ends in gA and gB.
        /// It returns 0 unless lambda is above 1.
        /// </summary>
        public static double numofAinSAXAinSB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            if (lambda > 1)
            {
                double stat = 0;
                for (int i = 0; i < gm.num_vA; i++)
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.gX.getEdge(i, j))
                        {
                            stat += Utility.power(gm.gA.indegree[i], table) + gm.gA.indegree[i] / lambda
                                + Utility.power(gm.gB.indegree[j], table) + gm.gB.indegree[j] / lambda - 2;
                        }
                    }
                }
                return lambda * lambda * stat;
            }
            else
                return 0;
        }
    }
}
