/*
 * Computes statistics for a multilevel network held in an MLgraph. It has two one-mode layers, gA
 * over A nodes and gB over B nodes, and a bipartite layer gX linking them, with attributes read
 * through getAttr on a combined index where B node j sits at num_vA + j. The change* functions
 * share one signature and return a per-unit value for the unit picked by A1B2X3: an A node (1,
 * using Anode), a B node (2, using Bnode) or a bipartite tie between Anode and Bnode (3), and most
 * return 0 when the selector names another level. They read only degrees, adjacency and cached
 * counts (twopath, vA2p, vB2p, twopathAX, twopathBX, C4Adt, C4Bdt), so those caches must match the
 * graph state the caller means. The numof* functions compute whole-graph totals over the bipartite
 * layer, and only the Ks, Kc and Aec forms use lambda and table.
 */
namespace MPNetv1._04
{
    partial class GraphStats
    {
        /// <summary>
        /// For a B node, returns its degree in the B layer; a B node with 4 B-layer ties returns 4,
        /// and any other selector returns 0.
        /// </summary>
        public static double changeActivityB
            (MLgraph gm, int Anode, int Bnode, double lambda,double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density activity
            if (A1B2X3 == 2)
                return gm.gB.degree[Bnode];
            else
                return 0;
        }

        /// <summary>
        /// Counts the B-layer neighbours of Bnode whose attribute is set, looking each one up at
        /// num_vA + j because attributes are stored with the A nodes first and the B nodes after
        /// them.
        /// </summary>
        public static double changeContagionB
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density contagion
            double cc = 0;

            if (A1B2X3 == 2)
            {
                // Scans every B node rather than an adjacency list, so each call costs num_vB edge
                // lookups whatever the degree.
                for (int j = 0; j < gm.num_vB; j++)
                    if (gm.gB.getEdge(Bnode, j) && gm.getAttr(gm.num_vA + j))
                        cc++;
            }
            return cc;
        }

        /// <summary>
        /// Returns the number of unordered pairs among Bnode's B-layer ties, d(d-1)/2; for degree 4
        /// that is 4*3*0.5 = 6, and degrees 0 and 1 give 0.
        /// </summary>
        public static double changeEgo2StarB
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density biased average ego
            if (A1B2X3 == 2)
                return gm.gB.degree[Bnode] * (gm.gB.degree[Bnode] - 1) * 0.5;
            else
                return 0;
        }

        /// <summary>
        /// Returns d(d-1)(d-2)/6, the number of ways to pick three of Bnode's B-layer ties; for
        /// degree 5 that is 5*4*3/6 = 10. The product of three consecutive integers is always
        /// divisible by 6, so the division is exact, and degrees below 3 give 0 because one factor
        /// is zero.
        /// </summary>
        public static double changeEgo3StarB
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density biased average ego
            if (A1B2X3 == 2)
                return gm.gB.degree[Bnode] * (gm.gB.degree[Bnode] - 1) *
                    (gm.gB.degree[Bnode] - 2) / 6;
            else
                return 0;
        }

        /// <summary>
        /// Adds up Bnode's row of the B-layer twopath cache across every B node, so the result is
        /// only as current as that cache.
        /// </summary>
        public static double changeAlter2Star1B
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density biased average alter-2 stars
            double cc = 0;
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    cc += gm.gB.twopath[Bnode, j];
                }
            }
            return cc;
        }

        /// <summary>
        /// Same sum as changeAlter2Star1B, but only B nodes whose attribute is set contribute.
        /// </summary>
        public static double changeAlter2Star2B
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density biased average alter-2 stars
            double cc = 0;
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    // The > 0 test only skips zero entries, which would add nothing, so it does
                    // not change the total.
                    if (gm.getAttr(gm.num_vA + j) && gm.gB.twopath[Bnode, j] > 0)
                    {
                        cc += gm.gB.twopath[Bnode, j];
                    }
                }
            }
            return cc;
        }

        /// <summary>
        /// Counts B-layer triangles through Bnode by taking each pair of its neighbours j &lt; h
        /// and checking whether j and h are tied to each other; three mutually tied neighbours give
        /// 3.
        /// </summary>
        public static double changeTB1
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density one triangle
            double cc = 0;
            // Nodes with fewer than two neighbours cannot form a pair, so they return 0 without
            // scanning; the second if is nested in the first, so both must hold.
            if (A1B2X3 == 2) if (gm.gB.degree[Bnode] > 1)
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.gB.getEdge(Bnode, j))
                        {
                            // Starting h at j + 1 visits each unordered neighbour pair once, so no
                            // triangle is counted twice.
                            for (int h = j + 1; h < gm.num_vB; h++)
                            {
                                if (gm.gB.getEdge(Bnode, h) && gm.gB.getEdge(j, h))
                                    cc++;
                            }
                        }
                    }
                }
            return cc;
        }

        /// <summary>
        /// For each attributed B-layer neighbour j of Bnode, adds the cached twopath count for the
        /// pair (Bnode, j); the degree guard again returns 0 for fewer than two neighbours.
        /// </summary>
        public static double changeTB2
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density one triangle
            double cc = 0;
            if (A1B2X3 == 2) if (gm.gB.degree[Bnode] > 1)
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gB.getEdge(Bnode, j))
                        {
                            cc += gm.gB.twopath[Bnode, j];
                        }
                    }
                }
            return cc;
        }

        /// <summary>
        /// Like changeTB1, but a pair j &lt; h counts only when both neighbours have their
        /// attribute set, so only triangles whose other two nodes are both attributed are counted.
        /// </summary>
        public static double changeTB3
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density one triangle
            double cc = 0;
            if (A1B2X3 == 2) if (gm.gB.degree[Bnode] > 1)
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gB.getEdge(Bnode, j))
                        {
                            for (int h = j + 1; h < gm.num_vB; h++)
                            {
                                if (gm.getAttr(gm.num_vA + h) &&
                                    gm.gB.getEdge(Bnode, h) && gm.gB.getEdge(j, h))
                                    cc++;
                            }
                        }
                    }
                }

            return cc;
        }

        //changeStat functions
        public static double changeDensityXA
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density A
            if (A1B2X3 == 1)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// For an A node, returns the number of its ties in the bipartite layer.
        /// </summary>
        public static double changeActivityXA
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density activity
            if (A1B2X3 == 1)
                return gm.gX.degreeA[Anode];
            else
                return 0;
        }

        /// <summary>
        /// Counts attributed nodes across the bipartite layer: for an A node, the attributed B
        /// partners of Anode; for any other selector value, including 3, the attributed A partners
        /// of Bnode.
        /// </summary>
        public static double changeContagionX_AB
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density contagion
            double cc = 0;
            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.getAttr(gm.num_vA + j) && gm.gX.getEdge(Anode, j))
                        cc++;
                }
            }
            else
            {
                // This branch runs whenever A1B2X3 is not 1, and A attributes are read at index j
                // directly, with no num_vA offset.
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.getAttr(j) && gm.gX.getEdge(j, Bnode))
                        cc++;
                }
            }
            return cc;
        }

        /// <summary>
        /// Returns C(d,2) for Anode's bipartite degree d; 3 B partners give 3*2*0.5 = 3.
        /// </summary>
        public static double changeEgoX2StarA
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density biased average ego
            if (A1B2X3 == 1)
                return gm.gX.degreeA[Anode] * (gm.gX.degreeA[Anode] - 1) * 0.5;
            else
                return 0;
        }

        /// <summary>
        /// Sums Anode's row of the vA2p cache across every A node.
        /// </summary>
        public static double changeAlterX2Star1A
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density biased average alter-2 stars
            double cc = 0;
            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    cc += gm.gX.vA2p[Anode, j];
                }
            }
            return cc;
        }

        /// <summary>
        /// As changeAlterX2Star1A, but only entries for A nodes whose attribute is set are added.
        /// </summary>
        public static double changeAlterX2Star2A
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density biased average alter-2 stars
            double cc = 0;
            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.getAttr(j))
                    {
                        cc += gm.gX.vA2p[Anode, j];
                    }
                }
            }
            return cc;
        }

        /// <summary>
        /// For each A node j, turns the cached count k = vA2p[Anode, j] into k(k-1) and halves the
        /// total at the end, which adds C(k,2) per node; k = 3 contributes 6, which becomes 3 after
        /// halving.
        /// </summary>
        public static double changeC4X1A
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density 4-cycles
            double cc = 0;
            if (A1B2X3 == 1)
            {
                // Counts of 0 or 1 are skipped because k(k-1) is zero for them.
                for (int j = 0; j < gm.num_vA; j++)
                    if (gm.gX.vA2p[Anode, j] > 1)
                        cc += gm.gX.vA2p[Anode, j] * (gm.gX.vA2p[Anode, j] - 1);
            }
            // Halving the whole sum once gives the same result as halving each term.
            return cc / 2;
        }

        /// <summary>
        /// As changeC4X1A, but only A nodes whose attribute is set contribute.
        /// </summary>
        public static double changeC4X2A
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density 4-cycles
            double cc = 0;
            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.getAttr(j))
                    {
                        if (gm.gX.vA2p[Anode, j] > 1)
                            cc += gm.gX.vA2p[Anode, j] * (gm.gX.vA2p[Anode, j] - 1);
                    }
                }
            }
            return cc / 2;
        }

        /// <summary>
        /// Returns 1 for a B node and 0 for every other selector.
        /// </summary>
        public static double changeDensityXB
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density B
            if (A1B2X3 == 2)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// For a B node, returns its bipartite degree.
        /// </summary>
        public static double changeActivityXB
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density activity
            if (A1B2X3 == 2)
                return gm.gX.degreeB[Bnode];
            else
                return 0;
        }

        /// <summary>
        /// Returns C(d,2) for Bnode's bipartite degree d; 4 A partners give 4*3*0.5 = 6.
        /// </summary>
        public static double changeEgoX2StarB
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density biased average ego
            if (A1B2X3 == 2)
                return gm.gX.degreeB[Bnode] * (gm.gX.degreeB[Bnode] - 1) * 0.5;
            else
                return 0;
        }

        /// <summary>
        /// Sums Bnode's row of the vB2p cache across every B node.
        /// </summary>
        public static double changeAlterX2Star1B
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density biased average alter-2 stars
            double cc = 0;
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    cc += gm.gX.vB2p[Bnode, j];
                }
            }
            return cc;
        }

        /// <summary>
        /// As changeAlterX2Star1B, but only B nodes whose attribute, read at num_vA + j, is set
        /// contribute.
        /// </summary>
        public static double changeAlterX2Star2B
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density biased average alter-2 stars
            double cc = 0;
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.getAttr(gm.num_vA + j))
                    {
                        cc += gm.gX.vB2p[Bnode, j];
                    }
                }
            }
            return cc;
        }

        /// <summary>
        /// B-side counterpart of changeC4X1A: adds C(k,2) for each k = vB2p[Bnode, j], as k(k-1)
        /// summed and halved at the end; k = 2 gives 1.
        /// </summary>
        public static double changeC4X1B
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density 4-cycles
            double cc = 0;
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vB; j++)
                    if (gm.gX.vB2p[Bnode, j] > 1)
                        cc += gm.gX.vB2p[Bnode, j] * (gm.gX.vB2p[Bnode, j] - 1);
            }
            return cc / 2;
        }

        /// <summary>
        /// As changeC4X1B, but only B nodes whose attribute is set contribute.
        /// </summary>
        public static double changeC4X2B
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density 4-cycles
            double cc = 0;
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.getAttr(gm.num_vA + j))
                    {
                        if (gm.gX.vB2p[Bnode, j] > 1)
                            cc += gm.gX.vB2p[Bnode, j] * (gm.gX.vB2p[Bnode, j] - 1);
                    }
                }
            }
            return cc / 2;
        }


        /// <summary>
        /// Multiplies Anode's degree in the A layer by its bipartite degree; 3 A ties and 2 B
        /// partners give 6, and either degree being zero gives 0.
        /// </summary>
        public static double changeStar2AXEgoA
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density ego X - ego A
            if (A1B2X3 == 1)
                return gm.gA.degree[Anode] * gm.gX.degreeA[Anode];
            else
                return 0;
        }

        /// <summary>
        /// Sums the bipartite degrees of Anode's A-layer neighbours; neighbours with 1 and 4 B
        /// partners give 5.
        /// </summary>
        public static double changeStar2AXAlterA
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density alter X - ego A
            double cc = 0;
            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(Anode, j))
                    {
                        cc += gm.gX.degreeA[j];
                    }
                }
            }
            return cc;
        }

        /// <summary>
        /// For each A-layer neighbour j of Anode, adds the vA2p entry read as [j, Anode], with the
        /// neighbour first.
        /// </summary>
        public static double changeTXAX1A
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density T X - A
            double cc = 0;
            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(Anode, j))
                    {
                        cc += gm.gX.vA2p[j, Anode];
                    }
                }
            }
            return cc;
        }

        /// <summary>
        /// As changeTXAX1A, but only attributed A-layer neighbours contribute.
        /// </summary>
        public static double changeTXAX2A
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density T X - A
            double cc = 0;
            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(Anode, j) && gm.getAttr(j))
                    {
                        cc += gm.gX.vA2p[j, Anode];
                    }
                }
            }
            return cc;
        }

        /// <summary>
        /// For each A-layer neighbour j, adds degreeA[j] * degreeA[Anode], so the result is Anode's
        /// bipartite degree times the summed bipartite degrees of its neighbours; degree 2 with
        /// neighbours of degree 1 and 3 gives 2*4 = 8.
        /// </summary>
        public static double changeL3XAX1A
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density L3 X-X-A
            double cc = 0;
            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(Anode, j))
                    {
                        cc += gm.gX.degreeA[j] * gm.gX.degreeA[Anode];
                    }
                }
            }
            return cc;
        }

        /// <summary>
        /// As changeL3XAX1A, but only attributed A-layer neighbours contribute.
        /// </summary>
        public static double changeL3XAX2A
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density L3 X-X-A
            double cc = 0;
            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(Anode, j) && gm.getAttr(j))
                    {
                        cc += gm.gX.degreeA[j] * gm.gX.degreeA[Anode];
                    }
                }
            }
            return cc;
        }

        /// <summary>
        /// Multiplies Bnode's B-layer degree by its bipartite degree; 2 and 5 give 10.
        /// </summary>
        public static double changeStar2BXEgoB
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density ego X
            if (A1B2X3 == 2)
                return gm.gB.degree[Bnode] * gm.gX.degreeB[Bnode];
            else
                return 0;
        }

        /// <summary>
        /// Sums the bipartite degrees of Bnode's B-layer neighbours.
        /// </summary>
        public static double changeStar2BXAlterB
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density alter X - ego B
            double cc = 0;
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(Bnode, j))
                    {
                        cc += gm.gX.degreeB[j];
                    }
                }
            }
            return cc;
        }

        /// <summary>
        /// For each B-layer neighbour j of Bnode, adds the vB2p entry read as [j, Bnode].
        /// </summary>
        public static double changeTXBX1B
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density T X - B
            double cc = 0;
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(Bnode, j))
                    {
                        cc += gm.gX.vB2p[j, Bnode];
                    }
                }
            }
            return cc;
        }

        /// <summary>
        /// As changeTXBX1B, but only B-layer neighbours whose attribute, read at num_vA + j, is set
        /// contribute.
        /// </summary>
        public static double changeTXBX2B
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density T X - B
            double cc = 0;
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(Bnode, j) && gm.getAttr(gm.num_vA + j))
                    {
                        cc += gm.gX.vB2p[j, Bnode];
                    }
                }
            }
            return cc;
        }

        /// <summary>
        /// Bnode's bipartite degree times the summed bipartite degrees of its B-layer neighbours,
        /// built one neighbour at a time.
        /// </summary>
        public static double changeL3XBX1B
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density L3 X-X-B
            double cc = 0;
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(Bnode, j))
                    {
                        cc += gm.gX.degreeB[j] * gm.gX.degreeB[Bnode];
                    }
                }
            }
            return cc;
        }

        /// <summary>
        /// As changeL3XBX1B, but only attributed B-layer neighbours contribute.
        /// </summary>
        public static double changeL3XBX2B
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density L3 X-X-B
            double cc = 0;
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(Bnode, j) && gm.getAttr(gm.num_vA + j))
                    {
                        cc += gm.gX.degreeB[j] * gm.gX.degreeB[Bnode];
                    }
                }
            }
            return cc;
        }

        /// <summary>
        /// For a B node, sums the A-layer degrees of every A node tied to Bnode in the bipartite
        /// layer; two such A nodes with 2 and 3 A ties give 5.
        /// </summary>
        public static double changeStarAXAlterB
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density star A X - B
            double cc = 0;
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gX.getEdge(j, Bnode))
                        cc += gm.gA.degree[j];
                }
            }
            return cc;
        }

        /// <summary>
        /// For an A node, sums the B-layer degrees of every B partner of Anode in the bipartite
        /// layer.
        /// </summary>
        public static double changeStar2BXAlterA
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density star B X - A
            double cc = 0;
            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gX.getEdge(Anode, j))
                        cc += gm.gB.degree[j];
                }
            }
            return cc;
        }

        /// <summary>
        /// For a B node, counts pairs of A nodes j &lt; z that are both tied to Bnode in the
        /// bipartite layer and tied to each other in the A layer; z starts at j + 1 so each pair is
        /// counted once.
        /// </summary>
        public static double changeTXAXB
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density T X - A - B
            double cc = 0;
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gX.getEdge(j, Bnode))
                    {
                        for (int z = j + 1; z < gm.num_vA; z++)
                        {
                            if (gm.gX.getEdge(z, Bnode) && gm.gA.getEdge(j, z))
                                cc++;
                        }
                    }
                }
            }
            return cc;
        }

        /// <summary>
        /// For an A node, counts pairs of B partners j &lt; z of Anode that are tied to each other
        /// in the B layer, each pair once.
        /// </summary>
        public static double changeTXBXA
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density T X - A - B
            double cc = 0;
            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gX.getEdge(Anode, j))
                    {
                        for (int z = j + 1; z < gm.num_vB; z++)
                        {
                            if (gm.gX.getEdge(Anode, z) && gm.gB.getEdge(j, z))
                                cc++;
                        }
                    }
                }
            }
            return cc;
        }

        /// <summary>
        /// For a B node, adds twopathAX[j, Bnode] * degreeA[j] over every A node j; a count of 2 at
        /// an A node of bipartite degree 3 adds 6. The &gt; 0 test only skips terms that would be
        /// zero.
        /// </summary>
        public static double changeL3XAX1B
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density L3 X-X-B
            double cc = 0;
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.twopathAX[j, Bnode] > 0)
                    {
                        cc += gm.twopathAX[j, Bnode] * gm.gX.degreeA[j];
                    }

                }
            }
            return cc;
        }

        /// <summary>
        /// For a B node, walks every attributed B node j, Bnode included when its own attribute is
        /// set, and every A node z tied to Bnode, adding twopathAX[z, j]; this costs num_vB *
        /// num_vA lookups.
        /// </summary>
        public static double changeL3XAX2B
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density L3 X-X-B
            double cc = 0;
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.getAttr(gm.num_vA + j))
                    {
                        for (int z = 0; z < gm.num_vA; z++)
                        {
                            if (gm.gX.getEdge(z, Bnode) && gm.twopathAX[z, j] > 0)
                                cc += gm.twopathAX[z, j];
                        }
                    }

                }
            }
            return cc;
        }

        /// <summary>
        /// For an A node, adds twopathBX[j, Anode] * degreeB[j] over every B node j; twopathBX is
        /// read with the B node first.
        /// </summary>
        public static double changeL3XBX1A
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density L3 X-X-B
            double cc = 0;
            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.twopathBX[j, Anode] > 0)
                    {
                        cc += gm.twopathBX[j, Anode] * gm.gX.degreeB[j];
                    }

                }
            }
            return cc;
        }

        /// <summary>
        /// For an A node, walks every attributed A node j and every B partner z of Anode, adding
        /// twopathBX[z, j].
        /// </summary>
        public static double changeL3XBX2A
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density L3 X-X-B
            double cc = 0;
            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.getAttr(j))
                    {
                        for (int z = 0; z < gm.num_vB; z++)
                        {
                            if (gm.gX.getEdge(Anode, z) && gm.twopathBX[z, j] > 0)
                                cc += gm.twopathBX[z, j];
                        }
                    }
                }
            }
            return cc;
        }

        /// <summary>
        /// For an A node, multiplies twopathAX[Anode, j] by twopathBX[j, Anode] for each B node j
        /// and sums; counts 2 and 3 add 6.
        /// </summary>
        public static double changeC4AXB1A
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density L4 cycles X-A-X-B
            double cc = 0;
            if (A1B2X3 == 1) //Anode is a
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    // Both counts must be positive, which is exactly when the product is nonzero,
                    // so the test only skips zero terms.
                    if (gm.twopathAX[Anode, j] > 0 && gm.twopathBX[j, Anode] > 0)
                    {
                        cc += gm.twopathAX[Anode, j] * gm.twopathBX[j, Anode];
                    }
                }
            }
            return cc;
        }

        /// <summary>
        /// For an A node, walks the attributed A-layer neighbours j of Anode and, for each B
        /// partner z of j, adds twopathBX[z, Anode]; a B node shared by several such neighbours is
        /// added once per neighbour.
        /// </summary>
        public static double changeC4AXB2A
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {

            //Find out density L4 cycles X-A-X-B
            double cc = 0;
            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.getAttr(j) && gm.gA.getEdge(j, Anode))
                    {
                        for (int z = 0; z < gm.num_vB; z++)
                        {
                            if (gm.gX.getEdge(j, z))
                            {
                                cc += gm.twopathBX[z, Anode];
                            }
                        }
                    }

                }
            }
            return cc;
        }
        /// <summary>
        /// For a B node, multiplies twopathAX[j, Bnode] by twopathBX[Bnode, j] for each A node j
        /// and sums, skipping pairs where either count is zero.
        /// </summary>
        public static double changeC4AXB1B
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {
            //Find out density L4 cycles X-A-X-B
            double cc = 0;
            if (A1B2X3 == 2) //Bnode is b
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.twopathAX[j, Bnode] > 0 && gm.twopathBX[Bnode, j] > 0)
                    {
                        cc += gm.twopathAX[j, Bnode] * gm.twopathBX[Bnode, j];
                    }
                }
            }
            return cc;
        }

        /// <summary>
        /// For a B node, walks the attributed B-layer neighbours j of Bnode and, for each A partner
        /// z of j, adds twopathAX[z, Bnode].
        /// </summary>
        public static double changeC4AXB2B
            (MLgraph gm, int Anode, int Bnode, double lambda, double[] table,
            bool isAdd, int A1B2X3, int attr_index)
        {

            //Find out density L4 cycles X-A-X-B
            double cc = 0;
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.getAttr(gm.num_vA + j) && gm.gB.getEdge(j, Bnode))
                    {
                        for (int z = 0; z < gm.num_vA; z++)
                        {
                            if (gm.gX.getEdge(z, j))
                            {
                                cc += gm.twopathAX[z, Bnode];
                            }
                        }
                    }
                }
            }
            return cc;
        }

        /// <summary>
        /// Total number of ties in the bipartite layer, read from the layer's own count.
        /// </summary>
        public static double numofL(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return gm.gX.num_edges;
        }

        /// <summary>
        /// Sums vaStars(j, 2) across every A node.
        /// </summary>
        public static double numofSA2(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double cc = 0;
            for (int j = 0; j < gm.num_vA; j++)
            {
                cc += gm.gX.vaStars(j, 2);
            }
            return cc;
        }

        /// <summary>
        /// Sums vpStars(j, 2) across every B node.
        /// </summary>
        public static double numofSB2(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double cc = 0;
            for (int j = 0; j < gm.num_vB; j++)
            {
                cc += gm.gX.vpStars(j, 2);
            }
            return cc;
        }

        /// <summary>
        /// Sums vaStars(j, 3) across every A node.
        /// </summary>
        public static double numofSA3(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double cc = 0;
            for (int j = 0; j < gm.num_vA; j++)
            {
                cc += gm.gX.vaStars(j, 3);
            }
            return cc;
        }

        /// <summary>
        /// Sums vpStars(j, 3) across every B node.
        /// </summary>
        public static double numofSB3(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double cc = 0;
            for (int j = 0; j < gm.num_vB; j++)
            {
                cc += gm.gX.vpStars(j, 3);
            }
            return cc;
        }

        /// <summary>
        /// Walks each unordered pair of A nodes j &lt; z with nonzero bipartite degrees and a
        /// positive vA2p count k, adding (dj + dz - 2) * k; degrees 3 and 2 with k = 1 add 3.
        /// </summary>
        public static double numofL3(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double cc = 0;
            for (int j = 0; j < gm.num_vA; j++)
            {
                // A nodes with no bipartite ties are skipped before the inner loop.
                if (gm.gX.degreeA[j] == 0) continue;
                for (int z = j + 1; z < gm.num_vA; z++)
                {
                    if (gm.gX.degreeA[z] == 0) continue;
                    if (gm.gX.vA2p[j, z] > 0)
                    {
                        cc += (gm.gX.degreeA[j] + gm.gX.degreeA[z] - 2) * gm.gX.vA2p[j, z];
                    }
                }
            }
            return cc;
        }

        /// <summary>
        /// Over unordered A pairs, adds k(k-1) for k = vA2p[j, z] and halves the sum, so each pair
        /// contributes C(k,2); k = 2 gives 1, and k of 0 or 1 gives 0 without a guard.
        /// </summary>
        public static double numofC4(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double cc = 0;
            for (int j = 0; j < gm.num_vA; j++)
            {

                for (int z = j + 1; z < gm.num_vA; z++)
                {
                    cc += gm.gX.vA2p[j, z] * (gm.gX.vA2p[j, z] - 1);
                }
            }
            return cc * 0.5;
        }

        /// <summary>
        /// For each A node with bipartite degree at least 3 and a nonzero C4Adt entry, adds C4Adt *
        /// (d - 2); C4Adt = 2 with d = 4 adds 4.
        /// </summary>
        public static double numofECA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double cc = 0;
            for (int j = 0; j < gm.num_vA; j++)
            {
                if (gm.gX.degreeA[j] < 3 || gm.gX.C4Adt[j] == 0) continue;
                cc += gm.gX.C4Adt[j] * (gm.gX.degreeA[j] - 2);
            }
            return cc;
        }

        /// <summary>
        /// B-side counterpart of numofECA, using degreeB and C4Bdt.
        /// </summary>
        public static double numofECB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double cc = 0;
            for (int j = 0; j < gm.num_vB; j++)
            {
                if (gm.gX.degreeB[j] < 3 || gm.gX.C4Bdt[j] == 0) continue;
                cc += gm.gX.C4Bdt[j] * (gm.gX.degreeB[j] - 2);
            }
            return cc;
        }

        /// <summary>
        /// Counts A nodes with no ties in the bipartite layer.
        /// </summary>
        public static double numofXIsolatesA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            int i;
            double cc = 0;
            for (i = 0; i < gm.num_vA; i++)
            {
                if (gm.gX.degreeA[i] == 0) cc++;
            }
            return cc;
        }

        /// <summary>
        /// Counts B nodes with no ties in the bipartite layer.
        /// </summary>
        public static double numofXIsolatesB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            int i;
            double cc = 0;
            for (i = 0; i < gm.num_vB; i++)
            {
                if (gm.gX.degreeB[i] == 0) cc++;
            }
            return cc;
        }

        /// <summary>
        /// Chooses between two regimes by lambda: above 1, for every A node adds Utility.power(d,
        /// table) + d / lambda - 1 and scales the total by lambda squared; exactly 1, counts
        /// isolated A nodes and adds num_edges - num_vA; below 1, returns 0.
        /// </summary>
        public static double numofKsA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double cc = 0;
            int i;
            if (lambda > 1)
            {
                for (i = 0; i < gm.num_vA; i++)
                {
                    // lambda is a double, so d / lambda is a floating-point division.
                    cc += Utility.power(gm.gX.degreeA[i], table) + gm.gX.degreeA[i] / lambda - 1;
                }
                cc = lambda * lambda * cc;
            }
            else if (lambda == 1)
            {
                for (i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.degreeA[i] == 0) cc++;
                }
                // With 5 A nodes, 1 isolate and 7 ties this gives 1 + 7 - 5 = 3.
                cc += gm.gX.num_edges - gm.num_vA;
            }
            return cc;
        }

        /// <summary>
        /// B-side counterpart of numofKsA over degreeB and num_vB; the cast to double matches the
        /// division in the A form.
        /// </summary>
        public static double numofKsB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double cc = 0;
            int i;
            if (lambda > 1)
            {
                for (i = 0; i < gm.num_vB; i++)
                {
                    cc += Utility.power(gm.gX.degreeB[i], table) + gm.gX.degreeB[i] / (double)lambda - 1;
                }
                cc = lambda * lambda * cc;
            }
            else if (lambda == 1)
            {
                for (i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.degreeB[i] == 0) cc++;
                }
                cc += gm.gX.num_edges - gm.num_vB;
            }
            return cc;
        }
        /// <summary>
        /// Works over unordered pairs of B nodes read from vB2p: above 1, adds 1 - Utility.power(k,
        /// table) per pair and multiplies by lambda; exactly 1, counts pairs with k &gt; 0; below
        /// 1, returns 0.
        /// </summary>
        public static double numofKcA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double cc = 0;
            int i, j;
            if (lambda > 1)
            {
                for (i = 0; i < gm.num_vB; i++)
                {
                    for (j = i + 1; j < gm.num_vB; j++)
                    {
                        cc += (1 - Utility.power(gm.gX.vB2p[i, j], table));
                    }
                }
                cc *= (double)lambda;
            }
            else if (lambda == 1)
            {
                for (i = 0; i < gm.num_vB; i++)
                {
                    for (j = i + 1; j < gm.num_vB; j++)
                        if (gm.gX.vB2p[i, j] > 0)
                        {
                            // Pairs with counts 0, 1 and 3 give 2, since only the sign of the
                            // count matters here.
                            cc += 1;
                        }
                }
            }
            return cc;
        }

        /// <summary>
        /// Same regimes as numofKcA, but over unordered pairs of A nodes read from vA2p.
        /// </summary>
        public static double numofKcB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double cc = 0;
            int i, j;
            if (lambda > 1)
            {
                for (i = 0; i < gm.num_vA; i++)
                {
                    for (j = i + 1; j < gm.num_vA; j++)
                    {
                        cc += (1 - Utility.power(gm.gX.vA2p[i, j], table));
                    }
                }
                cc *= lambda;
            }
            else if (lambda == 1)
            {
                for (i = 0; i < gm.num_vA; i++)
                {
                    for (j = i + 1; j < gm.num_vA; j++)
                        if (gm.gX.vA2p[i, j] > 0)
                        {
                            cc += 1;
                        }
                }
            }
            return cc;
        }

        /// <summary>
        /// For A nodes with bipartite degree at least 3 and nonzero C4Adt, adds C4Adt * (1 -
        /// Utility.power(d - 2, table)) and scales by lambda at the end; there is no branch on
        /// lambda, so every lambda value yields a sum.
        /// </summary>
        public static double numofAecA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double cc = 0;
            for (int j = 0; j < gm.num_vA; j++)
            {
                if (gm.gX.degreeA[j] < 3 || gm.gX.C4Adt[j] == 0) continue;
                cc += gm.gX.C4Adt[j] * (1 - Utility.power(gm.gX.degreeA[j] - 2, table));
            }
            return cc * lambda;
        }

        /// <summary>
        /// B-side counterpart of numofAecA, using degreeB and C4Bdt.
        /// </summary>
        public static double numofAecB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double cc = 0;
            for (int j = 0; j < gm.num_vB; j++)
            {
                if (gm.gX.degreeB[j] < 3 || gm.gX.C4Bdt[j] == 0) continue;
                cc += gm.gX.C4Bdt[j] * (1 - Utility.power(gm.gX.degreeB[j] - 2, table));
            }
            return cc * lambda;
        }

        /// <summary>
        /// Returns 1 for a bipartite tie and 0 for node-level selectors.
        /// </summary>
        public static double changeL(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 3)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// For a bipartite tie, returns Anode's bipartite degree, the number of other ties at Anode
        /// the tie can pair with.
        /// </summary>
        public static double changeSA2(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 3)
                return gm.gX.degreeA[Anode];
            else
                return 0;
        }

        /// <summary>
        /// For a bipartite tie, returns Bnode's bipartite degree.
        /// </summary>
        public static double changeSB2(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 3)
                return gm.gX.degreeB[Bnode];
            else
                return 0;
        }

        /// <summary>
        /// For a bipartite tie, returns the cached vaStars(Anode, 2) value, pairing the tie with
        /// each existing pair of ties at Anode.
        /// </summary>
        public static double changeSA3(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 3)
                return gm.gX.vaStars(Anode, 2);
            else
                return 0;
        }

        /// <summary>
        /// For a bipartite tie, returns the cached vpStars(Bnode, 2) value.
        /// </summary>
        public static double changeSB3(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 3)
                return gm.gX.vpStars(Bnode, 2);
            else
                return 0;
        }

        /// <summary>
        /// Builds the value in three parts: for each other A node i tied to Bnode, d_i - 1; for
        /// each other A node, its vA2p count with Anode, adjusted on removal; and the degree
        /// product added after the loop.
        /// </summary>
        public static double changeL3(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            int i;
            double cc = 0;
            if (A1B2X3 != 3) return 0;
            for (i = 0; i < gm.num_vA; i++)
            {
                // Anode itself is skipped so it is never paired with itself.
                if (i == Anode)
                    continue;
                // An A node i tied to Bnode with bipartite degree 3 adds 2; degree 1 adds nothing.
                if (gm.gX.getEdge(i, Bnode) && gm.gX.degreeA[i] > 1)
                    cc += (gm.gX.degreeA[i] - 1);
                // On addition the full vA2p[Anode, i] count is added for every A node i.
                if (isAdd && gm.gX.vA2p[Anode, i] > 0)
                    cc += gm.gX.vA2p[Anode, i];
                // On removal, when i is tied to Bnode one is taken off vA2p[Anode, i] before
                // adding, so a count of 3 adds 2 and a count of 1 adds nothing; when i is not tied
                // to Bnode the count is added in full.
                if (!isAdd)
                {
                    if (gm.gX.getEdge(i, Bnode) && gm.gX.vA2p[Anode, i] > 1)
                        cc += gm.gX.vA2p[Anode, i] - 1;
                    else if (!gm.gX.getEdge(i, Bnode) && gm.gX.vA2p[Anode, i] > 0)
                        cc += gm.gX.vA2p[Anode, i];
                }
            }
            // This adds the three-paths in which the tie is the middle edge, one for each pairing
            // of a neighbour of Anode with a neighbour of Bnode. For example, degrees 3 and 2 give
            // 6. On removal the proposals call removeEdge first, so neither degree counts the
            // tie, as on addition.
            cc += gm.gX.degreeA[Anode] * gm.gX.degreeB[Bnode];
            return cc;
        }

        /// <summary>
        /// For a bipartite tie, walks each B partner i of Anode with a positive vB2p[i, Bnode]
        /// count and adds that count on addition, or the count minus one on removal; a count of 2
        /// adds 2 when adding and 1 when removing, and a count of 1 adds 0 on removal.
        /// </summary>
        public static double changeC4(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            int i;
            double cc = 0;
            if (A1B2X3 != 3) return 0;
            // Scans every B node, so each call costs num_vB edge lookups.
            for (i = 0; i < gm.num_vB; i++)
            {
                if (gm.gX.getEdge(Anode, i) && gm.gX.vB2p[i, Bnode] > 0)
                {
                    cc += (isAdd ? gm.gX.vB2p[i, Bnode] : (gm.gX.vB2p[i, Bnode] - 1));
                }
            }
            return cc;
        }
    }
}
