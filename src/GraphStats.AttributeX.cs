/*
 * Computes attribute-based statistics of the bipartite X network, whose ties join an A vertex
 * (estart in change methods) to a B vertex (eend). They come as matched pairs: a numof method
 * scans the whole graph for the statistic's total, and a change method returns how far that total
 * moves when the single tie estart–eend is toggled. Every method reads shared state in gm.gX,
 * picked by attr_index: degree arrays, the getEdge adjacency test, the shared-neighbour counts
 * vA2p and vB2p, binary, continuous and categorical attribute tables, and per-pair sum and diff
 * tables. Each change method returns 0 unless A1B2X3 is 3, and its answer holds only while those
 * degrees and shared-neighbour counts match the current ties. No method here reads lambda or
 * table, and only the X4C change methods read isAdd.
 */
namespace MPNetv1._04
{
    partial class GraphStats
    {
        /// <summary>
        /// compute MultiNet statistics of interest here
        /// </summary>

        public static double changeBinXEdgeB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            // The change is 1 whenever the B end eend has the binary flag set, whatever the A end,
            // so it counts X ties into flagged B vertices.
            if (gm.gX.binAttrB[eend, attr_index])
                return 1;
            
            return 0;
        }

        /// <summary>
        /// Counts X two-stars centred on flagged A vertices: a vertex of degree d holds d(d-1)/2
        /// pairs of ties. The degree test skips vertices whose d(d-1) is 0 anyway. Example: one
        /// flagged vertex of degree 3 adds 3*2 = 6 to sum.
        /// </summary>
        public static double numofX2sA010(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gX.degreeA[i] > 1 && gm.gX.binAttrA[i, attr_index])
                    sum += gm.gX.degreeA[i] * (gm.gX.degreeA[i] - 1);
            }
            // Halving once at the end turns the ordered count d(d-1) into unordered pairs, so the
            // example above becomes 3 two-stars.
            return sum*0.5;
        }

        public static double changeX2sA010(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            // A new tie at flagged estart pairs with each of its d existing ties, and d(d+1)/2 -
            // d(d-1)/2 = d, so degree 3 gives 3 new two-stars; an unflagged estart gives none.
            if (gm.gX.binAttrA[estart, attr_index])
                return gm.gX.degreeA[estart];

            return 0;
        }

        /// <summary>
        /// Mirror of numofX2sA010 with B vertices as the centres, using degreeB and binAttrB.
        /// </summary>
        public static double numofX2sB010(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int j = 0; j < gm.num_vB; j++)
            {
                if (gm.gX.degreeB[j] > 1 && gm.gX.binAttrB[j, attr_index])
                    sum += gm.gX.degreeB[j] * (gm.gX.degreeB[j] - 1);
            }
            return sum*0.5;
        }

        public static double changeX2sB010(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            // The new tie meets each of flagged eend's existing ties, giving degreeB[eend] new
            // two-stars centred there.
            if (gm.gX.binAttrB[eend, attr_index])
                return gm.gX.degreeB[eend];

            return 0;
        }

        /// <summary>
        /// Counts two-stars centred on each A vertex i that have at least one flagged B leaf. With
        /// d = degreeA[i] and k flagged neighbours, k(k-1)/2 pairs have both leaves flagged and
        /// k(d-k) have exactly one. Example: d = 4 and k = 2 give 1 + 2*2 = 5, which is the 6 pairs
        /// of ties less the one pair of two unflagged leaves. Vertices of degree 0 or 1 form no
        /// pair and are skipped.
        /// </summary>
        public static double numofX2sB100(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                double connections = 0;
                if (gm.gX.degreeA[i] > 1)
                {
                    // j walks up the B indices and c counts ties found, so the scan ends at the
                    // d-th neighbour; it depends on degreeA[i] equalling the number of B vertices
                    // for which getEdge(i, j) is true.
                    for (int c = 0, j=0; c < gm.gX.degreeA[i]; j++)
                    {
                        if (gm.gX.getEdge(i, j))
                        {
                            if (gm.gX.binAttrB[j, attr_index])
                                connections++;
                            c++;
                        }
                    }               
                }

                // With no flagged neighbour the formula gives 0, so such vertices add nothing.
                if(connections>0)
                sum += connections * (connections - 1) * 0.5 + connections*(gm.gX.degreeA[i]-connections);
            }
            return sum;
        }

        /// <summary>
        /// The new tie estart–eend pairs with each of estart's existing ties to form a new
        /// two-star. If eend is flagged, every such star has a flagged leaf, so the change is
        /// degreeA[estart]. Otherwise only stars whose other leaf is flagged count, and the
        /// neighbour scan finds them. Example: estart with 3 ties, one of them to a flagged B
        /// vertex, and an unflagged eend gives 1.
        /// </summary>
        public static double changeX2sB100(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            double change=0;
            if (gm.gX.binAttrB[eend, attr_index])
                return gm.gX.degreeA[estart];
            else
            {
                // With no existing ties there is nothing to pair with, so the scan is skipped and
                // change stays 0.
                if (gm.gX.degreeA[estart] > 0)
                    for (int c = 0, j=0; c < gm.gX.degreeA[estart]; j++)
                    {
                        if (gm.gX.getEdge(estart, j))
                        {
                            if (gm.gX.binAttrB[j, attr_index])
                                change++;
                            c++;
                        }
                    }

                return change;
            }
        }

        /// <summary>
        /// Mirror of numofX2sB100: two-stars centred on each B vertex j with at least one flagged A
        /// leaf, scanning A indices i for ties into j.
        /// </summary>
        public static double numofX2sA100(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int j = 0; j < gm.num_vB; j++)
            {
                double connections = 0;
                if (gm.gX.degreeB[j] > 1) 
                {
                    for (int c = 0, i = 0; c < gm.gX.degreeB[j]; i++)
                    {
                        if (gm.gX.getEdge(i, j))
                        {
                            if (gm.gX.binAttrA[i, attr_index])
                                connections++;
                            c++;
                        }
                    }
                }

                
                if (connections > 0)
                    sum += connections * (connections - 1) * 0.5 + connections * (gm.gX.degreeB[j] - connections);
            }
            return sum;
        }

        public static double changeX2sA100(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            
            double change = 0;
            // A flagged estart gives the new star a flagged leaf at every existing tie of eend;
            // otherwise only eend's flagged A neighbours are counted.
            if (gm.gX.binAttrA[estart, attr_index])
                return gm.gX.degreeB[eend];
            else
            {
                if (gm.gX.degreeB[eend] > 0)
                    for (int c = 0, i=0; c < gm.gX.degreeB[eend]; i++)
                    {
                        if (gm.gX.getEdge(i, eend))
                        {
                            if (gm.gX.binAttrA[i, attr_index])
                                change++;
                            c++;
                        }
                    }
                return change;
            }
        }

        /// <summary>
        /// Counts two-stars centred on A vertices whose two B leaves are both flagged: k flagged
        /// neighbours give k(k-1)/2 such pairs. Example: an A vertex with 3 flagged and 2 unflagged
        /// neighbours adds 3*2 = 6, which the final halving turns into 3.
        /// </summary>
        public static double numofX2sB101(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                double connections = 0;
                if (gm.gX.degreeA[i] > 1)
                {
                    for (int c = 0, j=0; c < gm.gX.degreeA[i]; j++)
                    {
                        if (gm.gX.getEdge(i,j))
                        {
                            if (gm.gX.binAttrB[j, attr_index])
                                connections++;
                            c++;
                        }
                    }
                }

                // Fewer than two flagged neighbours form no flagged pair.
                if (connections > 1)
                    sum += connections * (connections - 1);
            }
            return sum * 0.5;
        }

        public static double changeX2sB101(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            double change = 0;
            // Both leaves must be flagged, so an unflagged eend adds nothing. A flagged eend forms
            // one new flagged pair with each flagged B neighbour that estart already has.
            if (gm.gX.binAttrB[eend, attr_index])
            {
                if (gm.gX.degreeA[estart] > 0)
                    for (int c = 0, j = 0; c < gm.gX.degreeA[estart]; j++)
                    {
                        if (gm.gX.getEdge(estart, j))
                        {
                            if (gm.gX.binAttrB[j, attr_index])
                                change++;
                            c++;
                        }
                    }
            }
            return change;
        }

        /// <summary>
        /// Mirror of numofX2sB101 for B-centred two-stars whose two A leaves are both flagged.
        /// </summary>
        public static double numofX2sA101(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int j = 0; j < gm.num_vB; j++)
            {
                double connections = 0;
                if (gm.gX.degreeB[j] > 1)
                {
                    for (int c = 0, i=0; c < gm.gX.degreeB[j]; i++)
                    {
                        if (gm.gX.getEdge(i, j))
                        {
                            if (gm.gX.binAttrA[i, attr_index])
                                connections++;
                            c++;
                        }
                    }       
                }

                // A single flagged neighbour adds 1*0 = 0, so this test gives the same total as
                // requiring two.
                if (connections > 0)
                    sum += connections * (connections - 1);
            }
            return sum*0.5;
        }

        public static double changeX2sA101(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            double change = 0;
            // Only a flagged estart can complete a flagged pair, one for each flagged A vertex
            // already tied to eend.
            if (gm.gX.binAttrA[estart, attr_index])
            {
                if (gm.gX.degreeB[eend] > 0)
                    for (int c = 0, i = 0; c < gm.gX.degreeB[eend]; i++)
                    {
                        if (gm.gX.getEdge(i, eend))
                        {
                            if (gm.gX.binAttrA[i, attr_index])
                                change++;
                            c++;
                        }
                    }
            }
            return change;
        }


        /// <summary>
        /// Counts X four-cycles (two A vertices sharing two B neighbours) in which at least one A
        /// vertex is flagged. A pair sharing m = vA2p B vertices holds m(m-1)/2 cycles. A pair of
        /// flagged vertices is met from both ends at half weight each time, while a flagged j with
        /// an unflagged i is met once at full weight. After the final halving, each qualifying pair
        /// therefore counts m(m-1)/2 once. Example: flagged j and unflagged i with m = 3 add 6,
        /// giving 3.
        /// </summary>
        public static double numofX4CA1(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int j = 0; j < gm.num_vA; j++)
            {
                if (gm.gX.degreeA[j] > 1 && gm.gX.binAttrA[j, attr_index])
                {
                    for (int i = 0; i < gm.num_vA; i++)
                    {
                        // The diagonal vA2p[j, j] is not a pair of distinct vertices.
                        if (j == i)
                            continue;

                        if (gm.gX.binAttrA[i, attr_index]==true)
                        {
                            if (gm.gX.vA2p[j, i] > 1)
                            {
                                sum += (gm.gX.vA2p[j, i] * (gm.gX.vA2p[j, i] - 1)) * 0.5;
                            }
                        }
                        else
                        {
                            if (gm.gX.vA2p[j, i] > 1)
                            {
                                sum += (gm.gX.vA2p[j, i] * (gm.gX.vA2p[j, i] - 1));
                            }
                        }
                    }
                }
            }
            return sum*0.5;
        }

        /// <summary>
        /// Adding estart–eend closes vA2p[i, estart] four-cycles with each other A vertex i tied to
        /// eend, one per B vertex that i shares with estart. If estart is flagged every such i
        /// counts; otherwise only flagged i do. Example: flagged estart, with eend tied to i1 (vA2p
        /// 2) and i2 (vA2p 0), gives 2 when adding. The loops stop once degreeB[eend] ties of eend
        /// have been found.
        /// </summary>
        public static double changeX4CA1(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            double sum = 0;
            // An A vertex with no ties shares no B vertex with anyone, so no cycle can close
            // through it.
            if (gm.gX.degreeA[estart] > 0)
            {
                if (gm.gX.binAttrA[estart, attr_index])
                    for (int it = 0,i=0; it < gm.gX.degreeB[eend]; i++)
                    {
                        if (gm.gX.getEdge(i, eend))
                        {
                            it++;
                            // A neighbour whose only tie is to eend shares no other B vertex with
                            // estart.
                            if (gm.gX.degreeA[i] > 1)
                            {
                                sum += gm.gX.vA2p[i, estart];
                                // For a removal one is taken off each shared count, because while
                                // the tie is still present that count includes eend itself.
                                if (isAdd == false)
                                    sum--;
                            }
                        }
                    }
                else
                    for (int it = 0,i=0; it < gm.gX.degreeB[eend]; i++)
                    {
                        if (gm.gX.getEdge(i, eend))
                        {
                            it++;
                            // With estart unflagged, a cycle qualifies only through a flagged
                            // partner i.
                            if (gm.gX.degreeA[i] > 1 && gm.gX.binAttrA[i, attr_index])
                            {
                                sum += gm.gX.vA2p[i, estart];
                                if (isAdd == false)
                                    sum--;
                            }
                        }
                    }
            }
            return sum;
        }

        /// <summary>
        /// Mirror of numofX4CA1 over pairs of B vertices sharing A neighbours, using vB2p and
        /// binAttrB.
        /// </summary>
        public static double numofX4CB1(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int j = 0; j < gm.num_vB; j++)
            {
                if (gm.gX.degreeB[j] > 1 && gm.gX.binAttrB[j, attr_index])
                {
                    for (int i = 0; i < gm.num_vB; i++)
                    {
                        if (gm.gX.binAttrB[i, attr_index]==true)
                        {
                            if (gm.gX.vB2p[j, i] > 1)
                            {
                                sum += (gm.gX.vB2p[j, i] * (gm.gX.vB2p[j, i] - 1)) * 0.5;
                            }
                        }
                        else
                        {
                            if (gm.gX.vB2p[j, i] > 1)
                            {
                                sum += (gm.gX.vB2p[j, i] * (gm.gX.vB2p[j, i] - 1)); 
                            }
                        }
                    }
                }
            }
            return sum*0.5;
        }

        /// <summary>
        /// Mirror of changeX4CA1 from the B side. It walks the B neighbours i of estart, up to
        /// degreeA[estart] of them, and adds the vB2p[i, eend] A vertices each one shares with
        /// eend. Every i counts if eend is flagged, and only flagged i otherwise; a removal takes
        /// one off each count.
        /// </summary>
        public static double changeX4CB1(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            double sum = 0;
            if (gm.gX.degreeB[eend] > 0)
            {
                if (gm.gX.binAttrB[eend, attr_index])
                    for (int it = 0,i=0; it < gm.gX.degreeA[estart]; i++)
                    {
                        if (gm.gX.getEdge(estart, i))
                        {
                            it++;
                            if (gm.gX.degreeB[i] > 1)
                            {
                                if (isAdd)
                                    sum += gm.gX.vB2p[i, eend];
                                else
                                    sum += gm.gX.vB2p[i, eend]-1;
                            }
                        }
                    }
                else
                    for (int it = 0,i=0; it < gm.gX.degreeA[estart]; i++)
                    {
                        if (gm.gX.getEdge(estart, i))
                        {
                            it++;
                            if (gm.gX.degreeB[i] > 1 && gm.gX.binAttrB[i, attr_index])
                            {
                                if (isAdd)
                                    sum += gm.gX.vB2p[i, eend];
                                else
                                    sum += gm.gX.vB2p[i, eend]-1;
                            }
                        }
                    }
            }

            return sum;
        }

        /// <summary>
        /// Counts X four-cycles whose two A vertices are both flagged. Each such pair is met from
        /// both ends, adding m(m-1) each time for m = vA2p shared B vertices, so the final quarter
        /// leaves m(m-1)/2. Example: two flagged vertices sharing 3 B vertices add 6 + 6 = 12,
        /// giving 3.
        /// </summary>
        public static double numofX4CA2(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int j = 0; j < gm.num_vA; j++)
            {
                if (gm.gX.degreeA[j] > 1 && gm.gX.binAttrA[j, attr_index])
                {
                    for (int i = 0; i < gm.num_vA; i++)
                    {
                        if (gm.gX.binAttrA[i, attr_index] && gm.gX.vA2p[j, i]>1)
                        {
                            sum += gm.gX.vA2p[j, i] * (gm.gX.vA2p[j, i] - 1);
                        }
                    }
                }
            }
            return sum*0.25;
        }

        /// <summary>
        /// Only a flagged estart can close a cycle between two flagged A vertices. Each flagged A
        /// vertex i tied to eend that has another tie closes vA2p[i, estart] new cycles, less one
        /// per i on removal while the count still includes eend. Unlike changeX4CA1, the scan runs
        /// over every A index instead of stopping after degreeB[eend] neighbours.
        /// </summary>
        public static double changeX4CA2(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            double sum = 0;
            if (gm.gX.binAttrA[estart, attr_index])
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, eend))
                    {
                        if (gm.gX.degreeA[i] > 1 && gm.gX.binAttrA[i, attr_index])
                        {
                            if (isAdd)
                                sum += gm.gX.vA2p[i, estart];
                            else
                                sum += gm.gX.vA2p[i, estart] - 1;
                        }

                    }
                }

            else
                return 0;
            return sum;
        }

        /// <summary>
        /// Mirror of numofX4CA2 for four-cycles whose two B vertices are both flagged.
        /// </summary>
        public static double numofX4CB2(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int j = 0; j < gm.num_vB; j++)
            {
                if (gm.gX.degreeB[j] > 1 && gm.gX.binAttrB[j, attr_index])
                {
                    for (int i = 0; i < gm.num_vB; i++)
                    {
                        if (gm.gX.binAttrB[i, attr_index] && gm.gX.vB2p[j, i]>1)
                        {
                            sum += gm.gX.vB2p[j, i] * (gm.gX.vB2p[j, i] - 1);
                        }
                    }
                }
            }
            return sum*0.25;
        }

        public static double changeX4CB2(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            double sum = 0;
            // Only a flagged eend counts; each flagged B neighbour i of estart that has another
            // tie adds the A vertices it shares with eend, less one on removal.
            if (gm.gX.binAttrB[eend, attr_index])
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(estart, i))
                    {
                        if (gm.gX.degreeB[i] > 1 && gm.gX.binAttrB[i, attr_index])
                        {
                            if (isAdd)
                                sum += gm.gX.vB2p[i, eend];
                            else
                                sum += gm.gX.vB2p[i, eend] - 1;
                        }
                    }
                }
            else
                return 0;
            return sum;
        }

        /// <summary>
        /// Rows for unflagged A vertices are skipped whole, because no tie from them can count.
        /// </summary>
        public static double numofBinXEdgeAB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gX.binAttrA[i, attr_index])
                {
                    // Counts X ties whose A and B ends are both flagged.
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.gX.getEdge(i, j) && gm.gX.binAttrB[j, attr_index])
                            sum ++;
                    }
                }
            }
            return sum;
        }

        public static double changeBinXEdgeAB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            // A tie adds 1 only when both of its ends carry the flag.
            if (gm.gX.binAttrA[estart, attr_index] && gm.gX.binAttrB[eend, attr_index])
                return 1;
            return 0;
        }

        /// <summary>
        /// Sums degree times a continuous attribute over A vertices, which equals the sum of the A
        /// end's value over all X ties. Example: degrees 2 and 1 with values 0.5 and 3 give 1 + 3 =
        /// 4.
        /// </summary>
        public static double numofXEdgeA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                sum += gm.gX.degreeA[i] * gm.gX.contAttrA[i, attr_index];

            }
            return sum;
        }

        public static double changeXEdgeA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            // Each tie carries its A end's value, so toggling it moves the total by
            // contAttrA[estart].
            return gm.gX.contAttrA[estart, attr_index];
        }

        /// <summary>
        /// Mirror of numofXEdgeA, weighting each tie by its B end's continuous value.
        /// </summary>
        public static double numofXEdgeB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int j = 0; j < gm.num_vB; j++)
            {
                sum += gm.gX.degreeB[j] * gm.gX.contAttrB[j, attr_index];

            }
            return sum;
        }

        public static double changeXEdgeB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            return gm.gX.contAttrB[eend, attr_index];
        }

        /// <summary>
        /// Two-stars centred on A vertices, each weighted by the centre's continuous value; degree
        /// d gives d(d-1)/2 stars. Example: degree 3 and value 2 add 3*2*2 = 12, halved to 6.
        /// Degrees 0 and 1 add 0 without any test.
        /// </summary>
        public static double numofX2sA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                sum += gm.gX.degreeA[i] * (gm.gX.degreeA[i] - 1) * gm.gX.contAttrA[i, attr_index];
            }
            return sum*0.5;
        }

        public static double changeX2sA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            // The new tie forms degreeA[estart] new stars at estart, each worth its value; a
            // degree of 0 gives 0 either way.
            if (gm.gX.degreeA[estart] > 0)
                return gm.gX.degreeA[estart] * gm.gX.contAttrA[estart, attr_index];
            return 0;
        }

        /// <summary>
        /// Mirror of numofX2sA centred on B vertices.
        /// </summary>
        public static double numofX2sB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int j = 0; j < gm.num_vB; j++)
            {
                sum += gm.gX.degreeB[j] * (gm.gX.degreeB[j] - 1) * gm.gX.contAttrB[j, attr_index];
            }
            return sum * 0.5;
        }

        public static double changeX2sB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;
            if (gm.gX.degreeB[eend] > 0)
                return gm.gX.degreeB[eend] * gm.gX.contAttrB[eend, attr_index];
            return 0;
        }

        /// <summary>
        /// Two-paths A–B–A weighted by a per-pair value: each unordered A pair i &lt; j adds its
        /// shared B count vA2p[i, j] times its sum_refA value. Starting j at i + 1 visits each pair
        /// once, so no halving is needed. Example: 2 shared B vertices and a pair value of 1.5 add
        /// 3.
        /// </summary>
        public static double numofX2sBSum(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                // A vertex without ties shares no B vertex with anyone.
                if (gm.gX.degreeA[i] > 0)
                {
                    for (int j = i+1; j < gm.num_vA; j++)
                    {
                        if (gm.gX.vA2p[i, j] > 0)
                        {
                            sum += gm.gX.vA2p[i, j] * gm.gX.sum_refA[attr_index, i, j];
                        }
                    }
                }
            }
            return sum;
        }

        /// <summary>
        /// Pairs with numofX2sASum. The new tie makes estart a shared neighbour of eend and of each
        /// B vertex j already tied to estart. That adds one two-path per such j, weighted by
        /// sum_refB for the pair j, eend.
        /// </summary>
        public static double changeX2sASum(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            double sum = 0;
            for (int j = 0; j < gm.num_vB; j++)
            {
                if (gm.gX.getEdge(estart, j))
                {
                    sum += gm.gX.sum_refB[attr_index, j, eend];
                }
            }
            return sum;
        }

        /// <summary>
        /// Two-paths B–A–B weighted by a per-pair value: each unordered B pair adds vB2p times
        /// sum_refB, and each pair is visited once.
        /// </summary>
        public static double numofX2sASum(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.gX.degreeB[i] > 0)
                {
                    for (int j = i + 1; j < gm.num_vB; j++)
                    {
                        if (gm.gX.vB2p[i, j] > 0)
                        {
                            sum += gm.gX.vB2p[i, j] * gm.gX.sum_refB[attr_index, i, j];
                        }
                    }
                }
            }
            return sum;
        }

        /// <summary>
        /// Pairs with numofX2sBSum: each A vertex i tied to eend gains estart as a partner through
        /// eend, adding sum_refA for the pair i, estart.
        /// </summary>
        public static double changeX2sBSum(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gX.getEdge(i, eend))
                {
                    sum += gm.gX.sum_refA[attr_index, i, estart];
                }
            }
            return sum;
        }

        /// <summary>
        /// Same as numofX2sASum, with the pair value read from diff_refB.
        /// </summary>
        public static double numofX2sADiff(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.gX.degreeB[i] > 0)
                {
                    for (int j = i + 1; j < gm.num_vB; j++)
                    {
                        if (gm.gX.vB2p[i, j] > 0)
                        {
                            sum += gm.gX.vB2p[i, j] * gm.gX.diff_refB[attr_index, i, j];
                        }
                    }
                }
            }
            return sum;
        }

        /// <summary>
        /// Each B neighbour j of estart adds diff_refB for the pair j, eend, as in changeX2sASum.
        /// </summary>
        public static double changeX2sADiff(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            double sum = 0;
            for (int j = 0; j < gm.num_vB; j++)
            {
                if (gm.gX.getEdge(estart, j))
                {
                    sum += gm.gX.diff_refB[attr_index, j, eend];
                }
            }
            return sum;
        }

        /// <summary>
        /// Same as numofX2sBSum, with the pair value read from diff_refA.
        /// </summary>
        public static double numofX2sBDiff(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gX.degreeA[i] > 0)
                {
                    for (int j = i + 1; j < gm.num_vA; j++)
                    {
                        if (gm.gX.vA2p[i, j] > 0)
                        {
                            sum += gm.gX.vA2p[i, j] * gm.gX.diff_refA[attr_index, i, j];
                        }
                    }
                }
            }
            return sum;
        }

        /// <summary>
        /// Each A vertex tied to eend adds diff_refA for its pair with estart, as in changeX2sBSum.
        /// </summary>
        public static double changeX2sBDiff(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gX.getEdge(i, eend))
                {
                    sum += gm.gX.diff_refA[attr_index, i, estart];
                }
            }
            return sum;
        }

        /// <summary>
        /// Four-cycles between each unordered A pair, m(m-1)/2 for m = vA2p shared B vertices,
        /// weighted by the pair's sum_refA value. Example: m = 3 and value 2 add 3*2*2 = 12, halved
        /// to 6. Pairs sharing fewer than two B vertices form no cycle and are skipped.
        /// </summary>
        public static double numofX4CASum(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gX.degreeA[i] > 1)
                {
                    for (int j = i + 1; j < gm.num_vA; j++)
                    {
                        if (gm.gX.vA2p[i, j] > 1)
                        {
                            sum += gm.gX.vA2p[i, j] * (gm.gX.vA2p[i, j] - 1) * gm.gX.sum_refA[attr_index, i, j];
                        }
                    }
                }
            }
            return sum * 0.5;
        }

        /// <summary>
        /// Each A vertex i tied to eend closes vA2p[i, estart] cycles with estart, each worth the
        /// pair's sum_refA value. For a removal one value comes off, giving (m - 1) times the
        /// value, because m then still counts eend. Example: m = 2 and value 1.5 give 3 when adding
        /// and 1.5 when removing.
        /// </summary>
        public static double changeX4CASum(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                // Partners sharing no B vertex are skipped, so they never add or take off
                // anything.
                if (gm.gX.getEdge(i, eend) && gm.gX.vA2p[i, estart] > 0)
                {
                    sum += gm.gX.vA2p[i, estart] * gm.gX.sum_refA[attr_index, i, estart];
                    if (!isAdd)
                        sum -= gm.gX.sum_refA[attr_index, i, estart];
                }
            }
            return sum;
        }

        /// <summary>
        /// Mirror of numofX4CASum over B pairs, using vB2p and sum_refB.
        /// </summary>
        public static double numofX4CBSum(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.gX.degreeB[i] > 1)
                {
                    for (int j = i + 1; j < gm.num_vB; j++)
                    {
                        if (gm.gX.vB2p[i, j] > 1)
                        {
                            sum += gm.gX.vB2p[i, j] * (gm.gX.vB2p[i, j] - 1) * gm.gX.sum_refB[attr_index, i, j];
                        }
                    }
                }
            }
            return sum * 0.5;
        }

        /// <summary>
        /// Mirror of changeX4CASum: each B neighbour i of estart sharing m = vB2p[i, eend] A
        /// vertices with eend adds m times sum_refB, or m - 1 times it on removal.
        /// </summary>
        public static double changeX4CBSum(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            double sum = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.gX.getEdge(estart, i) && gm.gX.vB2p[i, eend] > 0)
                {
                    sum += gm.gX.vB2p[i, eend] * gm.gX.sum_refB[attr_index, i, eend];
                    if (!isAdd)
                        sum -= gm.gX.sum_refB[attr_index, i, eend];
                }
            }
            return sum;
        }

        /// <summary>
        /// As numofX4CASum, with the pair value from diff_refA.
        /// </summary>
        public static double numofX4CADiff(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gX.degreeA[i] > 1)
                {
                    for (int j = i + 1; j < gm.num_vA; j++)
                    {
                        if (gm.gX.vA2p[i, j] > 1)
                        {
                            sum += gm.gX.vA2p[i, j] * (gm.gX.vA2p[i, j] - 1) * gm.gX.diff_refA[attr_index, i, j];
                        }
                    }
                }
            }
            return sum * 0.5;
        }

        /// <summary>
        /// As changeX4CASum, with diff_refA in place of sum_refA.
        /// </summary>
        public static double changeX4CADiff(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gX.getEdge(i, eend) && gm.gX.vA2p[i, estart] > 0)
                {
                    sum += gm.gX.vA2p[i, estart] * gm.gX.diff_refA[attr_index, i, estart];
                    if (!isAdd)
                        sum -= gm.gX.diff_refA[attr_index, i, estart];
                }
            }
            return sum;
        }

        /// <summary>
        /// As numofX4CBSum, with the pair value from diff_refB.
        /// </summary>
        public static double numofX4CBDiff(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.gX.degreeB[i] > 1)
                {
                    for (int j = i + 1; j < gm.num_vB; j++)
                    {
                        if (gm.gX.vB2p[i, j] > 1)
                        {
                            sum += gm.gX.vB2p[i, j] * (gm.gX.vB2p[i, j] - 1) * gm.gX.diff_refB[attr_index, i, j];
                        }
                    }
                }
            }
            return sum * 0.5;
        }

        /// <summary>
        /// As changeX4CBSum, with diff_refB in place of sum_refB.
        /// </summary>
        public static double changeX4CBDiff(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            double sum = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.gX.getEdge(estart, i) && gm.gX.vB2p[i, eend] > 0)
                {
                    sum += gm.gX.vB2p[i, eend] * gm.gX.diff_refB[attr_index, i, eend];
                    if (!isAdd)
                        sum -= gm.gX.diff_refB[attr_index, i, eend];
                }
            }
            return sum;
        }

        /// <summary>
        /// Sums each X tie's own value in sum_refAB, scanning the full num_vA by num_vB grid.
        /// </summary>
        public static double numofXEdgeABSum(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gX.getEdge(i, j))
                    {
                        sum += gm.gX.sum_refAB[attr_index, i, j];
                    }
                }
            }
            return sum;
        }

        public static double changeXEdgeABSum(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            // Toggling one tie moves the total by that tie's own value.
            return gm.gX.sum_refAB[attr_index, estart, eend];
        }

        /// <summary>
        /// As numofXEdgeABSum, with per-tie values from diff_refAB.
        /// </summary>
        public static double numofXEdgeABDifference(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gX.getEdge(i, j))
                    {
                        sum += gm.gX.diff_refAB[attr_index, i, j];
                    }
                }
            }
            return sum;
        }

        public static double changeXEdgeABDifference(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;

            return gm.gX.diff_refAB[attr_index, estart, eend];
        }

        /// <summary>
        /// Counts A–B–A two-paths whose two A ends share a categorical value: each unordered
        /// same-category A pair adds its shared B count vA2p, and pairs sharing nothing add 0.
        /// Example: A vertices 0, 1, 2 in categories 1, 1, 2 with vA2p[0, 1] = 2 give 2, since
        /// pairs 0–2 and 1–2 differ in category.
        /// </summary>
        public static double numofX2sAMatch(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = i + 1; j < gm.num_vA; j++)
                {
                    if (gm.gX.catAttrA[i, attr_index] == gm.gX.catAttrA[j, attr_index])
                    {
                        sum += gm.gX.vA2p[i, j];
                    }
                }
            }
            return sum;
        }

        /// <summary>
        /// Each A vertex i tied to eend that has estart's category becomes the far end of a new
        /// two-path estart–eend–i. Example: eend tied to three A vertices, two of them in estart's
        /// category, gives 2.
        /// </summary>
        public static double changeX2sAMatch(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;
            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gX.getEdge(i, eend) && gm.gX.catAttrA[estart, attr_index] == gm.gX.catAttrA[i, attr_index])
                    sum++;
            }
            return sum;
        }

        /// <summary>
        /// Like numofX2sAMatch, but counts only two-paths whose middle B vertex has category 1: for
        /// each same-category A pair, every B vertex tied to both with catAttrB equal to 1 adds
        /// one.
        /// </summary>
        public static double numofX2sABAMatch(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = i + 1; j < gm.num_vA; j++)
                {
                    if (gm.gX.catAttrA[i, attr_index] == gm.gX.catAttrA[j, attr_index])
                    {
                        for(int k =0;k<gm.num_vB;k++)
                            if(gm.gX.getEdge(i,k) && gm.gX.getEdge(j,k) && gm.gX.catAttrB[k,attr_index]==1)
                                sum++;
                    }
                }
            }
            return sum;
        }

        public static double changeX2sABAMatch(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;
            // A new tie into a B vertex outside category 1 cannot form a counted two-path.
            if (gm.gX.catAttrB[eend, attr_index] != 1)
                return 0;
            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gX.getEdge(i, eend) && gm.gX.catAttrA[estart, attr_index] == gm.gX.catAttrA[i, attr_index])
                    sum++;
            }
            return sum;
        }

        /// <summary>
        /// Counts B–A–B two-paths whose two B ends share a category, with each unordered pair
        /// adding vB2p.
        /// </summary>
        public static double numofX2sBMatch(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = i + 1; j < gm.num_vB; j++)
                {
                    if (gm.gX.catAttrB[i, attr_index] == gm.gX.catAttrB[j, attr_index])
                    {
                        sum += gm.gX.vB2p[i, j];
                    }
                }
            }
            return sum;
        }

        /// <summary>
        /// Each B vertex i tied to estart that is in eend's category gives a new two-path
        /// eend–estart–i.
        /// </summary>
        public static double changeX2sBMatch(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;
            double sum = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.gX.getEdge(estart,i) && gm.gX.catAttrB[eend, attr_index] == gm.gX.catAttrB[i, attr_index])
                    sum++;
            }
            return sum;
        }

        /// <summary>
        /// As numofX2sAMatch, but counting A pairs whose categories differ.
        /// </summary>
        public static double numofX2sAMismatch(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = i + 1; j < gm.num_vA; j++)
                {
                    if (gm.gX.catAttrA[i, attr_index] != gm.gX.catAttrA[j, attr_index])
                    {
                        sum += gm.gX.vA2p[i, j];
                    }
                }
            }
            return sum;
        }

        /// <summary>
        /// Counts A vertices tied to eend whose category differs from estart's.
        /// </summary>
        public static double changeX2sAMismatch(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;
            double sum = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gX.getEdge(i, eend) && gm.gX.catAttrA[estart, attr_index] != gm.gX.catAttrA[i, attr_index])
                    sum++;
            }
            return sum;
        }

        /// <summary>
        /// As numofX2sBMatch, for B pairs whose categories differ.
        /// </summary>
        public static double numofX2sBMismatch(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double sum = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = i + 1; j < gm.num_vB; j++)
                {
                    if (gm.gX.catAttrB[i, attr_index] != gm.gX.catAttrB[j, attr_index])
                    {
                        sum += gm.gX.vB2p[i, j];
                    }
                }
            }
            return sum;
        }

        /// <summary>
        /// Counts B neighbours of estart whose category differs from eend's.
        /// </summary>
        public static double changeX2sBMismatch(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
                return 0;
            double sum = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.gX.getEdge(estart,i) && gm.gX.catAttrB[eend, attr_index] != gm.gX.catAttrB[i, attr_index])
                    sum++;
            }
            return sum;
        }

    }
}
