/*
 * Computes attribute-weighted statistics over three sets of ties read from an MLgraph: gA edges
 * among A actors, gB edges among B actors, and gX edges from A actors to B actors. Each statistic
 * comes as a pair. A numof method recounts the whole graph, and a change method returns only the
 * part of that total that involves one toggled tie, so a running value can be updated without a
 * full recount. The change methods take that tie as estart and eend, and A1B2X3 (1 for gA, 2 for
 * gB, 3 for gX) sets which index range each end belongs to. Weights come from binary flags,
 * continuous values, degree arrays and the two-path tables held on gm. Every method only reads gm,
 * so results reflect whatever those arrays and tables hold at call time.
 */
using System;
using System.Windows.Forms;

namespace MPNetv1._04
{
    partial class GraphStats
    {
        //L3AXB sender A and B: X ties between flagged actors weighted by outdegree A times outdegree B
        public static double numofL3AXBSenderAB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Sums, over every gX edge i -> j whose two ends both carry the flag in column
            // attr_index, i's gA outdegree times j's gB outdegree. Untied or unflagged pairs add
            // nothing, so a graph with no flagged actors gives 0. Example: one flagged edge with
            // outdegrees 2 and 3 gives 6.
            double stat = 0;
            // Every A-B pair is visited, so the cost is num_vA times num_vB getEdge calls however
            // sparse gX is; the change method below avoids this full scan.
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gX.getEdge(i, j) && gm.binAttrMA[i, attr_index] && gm.binAttrMB[j, attr_index])
                    {
                        stat += gm.gA.outdegree[i] * gm.gB.outdegree[j];
                    }
                }
            }
            return stat;
        }
        /// <summary>
        /// Returns how far numofL3AXBSenderAB moves when the tie estart -&gt; eend is toggled. The
        /// total is a sum of degree products, so for a gA or gB tie the branch sums the other
        /// degree factor over the affected flagged gX edges, which is what the total moves by when
        /// one outdegree moves by one. The same value is returned for adding and for removing.
        /// </summary>
        public static double changeL3AXBSenderAB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double stat = 0;
            // gA toggle: estart and eend are both A actors, and only estart's outdegree enters the
            // total, so eend is not read. Each flagged B partner i of estart adds its gB
            // outdegree; for example, partners with outdegrees 1 and 4 give 5.
            if (A1B2X3 == 1)
            {
                // If estart is unflagged, none of its gX edges are in the total, so the change
                // stays 0.
                if (gm.binAttrMA[estart, attr_index])
                {
                    for (int i = 0; i < gm.num_vB; i++)
                    {
                        if (gm.gX.getEdge(estart, i) && gm.binAttrMB[i, attr_index])
                        {
                            stat += gm.gB.outdegree[i];
                        }
                    }
                }
            }
            else
                if (A1B2X3 == 2)
            {
                // gB toggle: both ends are B actors and only estart's gB outdegree is involved.
                // When estart is flagged, each flagged A actor with a gX edge to estart adds its
                // own gA outdegree.
                if (gm.binAttrMB[estart, attr_index])
                {
                    for (int i = 0; i < gm.num_vA; i++)
                    {
                        if (gm.gX.getEdge(i, estart) && gm.binAttrMA[i, attr_index])
                        {
                            stat += gm.gA.outdegree[i];
                        }
                    }
                }
            }
            else
                if (gm.binAttrMA[estart, attr_index] && gm.binAttrMB[eend, attr_index]) stat = gm.gA.outdegree[estart] * gm.gB.outdegree[eend];
            // Any A1B2X3 other than 1 or 2 reaches the final else and is handled as a gX toggle.
            // The edge estart -> eend then contributes its whole product of current outdegrees
            // when both ends are flagged; for example, 2 times 3 gives 6.
            return stat;
        }
        //L3AXB receiver A and B: X ties between flagged actors weighted by indegree A times indegree B
        public static double numofL3AXBReceiverAB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same traversal as the sender statistic, but each flagged gX edge i -> j is weighted
            // by i's gA indegree times j's gB indegree.
            double stat = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gX.getEdge(i, j) && gm.binAttrMA[i, attr_index] && gm.binAttrMB[j, attr_index])
                    {
                        stat += gm.gA.indegree[i] * gm.gB.indegree[j];
                    }
                }
            }
            return stat;
        }
        /// <summary>
        /// Incoming ties are what count here. A gA or gB tie estart -&gt; eend touches the indegree
        /// of eend, so the first two branches key on eend rather than estart, and the gX branch
        /// uses the current indegrees of both ends.
        /// </summary>
        public static double changeL3AXBReceiverAB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double stat = 0;
            // gA toggle: the change is the sum of the gB indegrees of eend's flagged gX partners,
            // taken only when eend is flagged; for example, partners with indegrees 0 and 2 give
            // 2.
            if (A1B2X3 == 1)
            {
                if (gm.binAttrMA[eend, attr_index])
                {
                    for (int i = 0; i < gm.num_vB; i++)
                    {
                        if (gm.gX.getEdge(eend, i) && gm.binAttrMB[i, attr_index])
                        {
                            stat += gm.gB.indegree[i];
                        }
                    }
                }
            }
            else
                if (A1B2X3 == 2)
            {
                // gB toggle: when eend is flagged, each flagged A actor with a gX edge to eend
                // adds its gA indegree.
                if (gm.binAttrMB[eend, attr_index])
                {
                    for (int i = 0; i < gm.num_vA; i++)
                    {
                        if (gm.gX.getEdge(i, eend) && gm.binAttrMA[i, attr_index])
                        {
                            stat += gm.gA.indegree[i];
                        }
                    }
                }
            }
            else
                if (gm.binAttrMA[estart, attr_index] && gm.binAttrMB[eend, attr_index]) stat = gm.gA.indegree[estart] * gm.gB.indegree[eend];
            // Any value other than 1 or 2 is taken as a gX toggle and yields indegree(estart)
            // times indegree(eend) when both ends are flagged, and 0 otherwise.
            return stat;
        }
        //L3 A sender X B receiver path: X ties between flagged actors weighted by outdegree A times indegree B
        public static double numofL3ASXBRpath(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Mixed weighting: the A end counts outgoing gA ties and the B end counts incoming gB
            // ties. So a flagged gX edge from an A actor with outdegree 3 to a B actor with
            // indegree 2 adds 6.
            double stat = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gX.getEdge(i, j) && gm.binAttrMA[i, attr_index] && gm.binAttrMB[j, attr_index])
                    {
                        stat += gm.gA.outdegree[i] * gm.gB.indegree[j];
                    }
                }
            }
            return stat;
        }
        /// <summary>
        /// A gA toggle involves estart's outdegree and a gB toggle involves eend's indegree, so the
        /// two branches below key on different ends. Which end matters follows from which degree
        /// the full count reads on that side.
        /// </summary>
        public static double changeL3ASXBRpath(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double stat = 0;
            // gA toggle: when estart is flagged, sum the gB indegrees of its flagged gX partners.
            if (A1B2X3 == 1)
            {
                if (gm.binAttrMA[estart, attr_index])
                {
                    for (int i = 0; i < gm.num_vB; i++)
                    {
                        if (gm.gX.getEdge(estart, i) && gm.binAttrMB[i, attr_index])
                        {
                            stat += gm.gB.indegree[i];
                        }
                    }
                }
            }
            else
                if (A1B2X3 == 2)
            {
                // gB toggle: eend's incoming count is the one involved, so each flagged A actor
                // with a gX edge to eend contributes its gA outdegree.
                if (gm.binAttrMB[eend, attr_index])
                {
                    for (int i = 0; i < gm.num_vA; i++)
                    {
                        if (gm.gX.getEdge(i, eend) && gm.binAttrMA[i, attr_index])
                        {
                            stat += gm.gA.outdegree[i];
                        }
                    }
                }
            }
            else
                if (gm.binAttrMA[estart, attr_index] && gm.binAttrMB[eend, attr_index]) stat = gm.gA.outdegree[estart] * gm.gB.indegree[eend];
            // Any value other than 1 or 2 is handled as a gX toggle and returns outdegree(estart)
            // times indegree(eend) for a flagged pair.
            return stat;
        }
        //L3 A receiver X B sender path: X ties between flagged actors weighted by indegree A times outdegree B
        public static double numofL3ARXBSpath(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Mirror of the previous pair: each flagged gX edge i -> j adds i's gA indegree times
            // j's gB outdegree.
            double stat = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gX.getEdge(i, j) && gm.binAttrMA[i, attr_index] && gm.binAttrMB[j, attr_index])
                    {
                        stat += gm.gA.indegree[i] * gm.gB.outdegree[j];
                    }
                }
            }
            return stat;
        }
        /// <summary>
        /// Here a gA toggle involves eend's indegree and a gB toggle involves estart's outdegree,
        /// the reverse of the path statistic above. Swapping which end a branch reads would compute
        /// a different statistic.
        /// </summary>
        public static double changeL3ARXBSpath(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double stat = 0;
            // gA toggle: when eend is flagged, add the gB outdegree of each flagged B actor that
            // eend reaches through gX.
            if (A1B2X3 == 1)
            {
                if (gm.binAttrMA[eend, attr_index])
                {
                    for (int i = 0; i < gm.num_vB; i++)
                    {
                        if (gm.gX.getEdge(eend, i) && gm.binAttrMB[i, attr_index])
                        {
                            stat += gm.gB.outdegree[i];
                        }
                    }
                }
            }
            else
                if (A1B2X3 == 2)
            {
                // gB toggle: when estart is flagged, add the gA indegree of each flagged A actor
                // with a gX edge to estart.
                if (gm.binAttrMB[estart, attr_index])
                {
                    for (int i = 0; i < gm.num_vA; i++)
                    {
                        if (gm.gX.getEdge(i, estart) && gm.binAttrMA[i, attr_index])
                        {
                            stat += gm.gA.indegree[i];
                        }
                    }
                }
            }
            else
                if (gm.binAttrMA[estart, attr_index] && gm.binAttrMB[eend, attr_index]) stat = gm.gA.indegree[estart] * gm.gB.outdegree[eend];
            // Any value other than 1 or 2 is the gX case: indegree(estart) times outdegree(eend)
            // for a flagged pair; for example, 1 times 5 gives 5.
            return stat;
        }
        #region ////C4////
        //C4AXB entrainment A
        public static double numofC4AXBentrainmentA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Counts closed patterns anchored on a gA edge i -> j between two flagged A actors.
            // For every B actor k that j reaches through gX, the outTwopathBX entry at (k, i) is
            // added. Only A actors are filtered by the flag; B actors enter unfiltered. Cost grows
            // as num_vA squared times num_vB.
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                // Testing i's flag before the inner loops skips whole rows, so each unflagged
                // sender costs a single lookup.
                if (gm.binAttrMA[i, attr_index] == true)
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.binAttrMA[j, attr_index] == true && gm.gA.getEdge(i, j) == true)
                        {
                            for (int k = 0; k < gm.num_vB; k++)
                            {
                                if (gm.gX.getEdge(j, k) == true)
                                {
                                    // This adds the paths at (k, i) that close the cycle back to i.
                                    a = a + gm.outTwopathBX[k, i];
                                }
                            }
                        }
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// Returns the count of patterns in numofC4AXBentrainmentA that contain the toggled tie,
        /// reading the two-path tables where a direct count would need another loop. Branches match
        /// A1B2X3 values 1, 2 and 3; any other value matches none of them and returns 0.
        /// </summary>
        public static double changeC4AXBentrainmentA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            // gA toggle estart -> eend: both ends must be flagged, as the full count filters both
            // ends of the gA edge. Unlike the full count, which starts from the receiver's gX
            // partner and reads outTwopathBX, this branch starts from the sender's gX partner k
            // and reads inTwopathBX at (k, eend).
            if (A1B2X3 == 1)
            {
                if (gm.binAttrMA[estart, attr_index] == true && gm.binAttrMA[eend, attr_index] == true)
                {
                    for (int k = 0; k < gm.num_vB; k++)
                    {
                        // Entries of zero or below are skipped; a positive entry of 3 adds 3.
                        if (gm.gX.getEdge(estart, k) == true && gm.inTwopathBX[k, eend] > 0)
                        {
                            a = a + gm.inTwopathBX[k, eend];
                        }
                    }
                }
            }
            else if (A1B2X3 == 2)
            {
                // gB toggle estart -> eend, counted directly. It adds 1 for each flagged pair i, j
                // with a gX edge from i to estart, a gA edge i -> j and a gX edge from j to eend,
                // so the gB tie runs from the sender's partner to the receiver's partner. No flag
                // is read for estart or eend because this statistic flags only A actors.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.binAttrMA[i, attr_index] == true && gm.gX.getEdge(i, estart) == true)
                    {
                        for (int j = 0; j < gm.num_vA; j++)
                        {
                            if (gm.gA.getEdge(i, j) == true && gm.binAttrMA[j, attr_index] == true && gm.gX.getEdge(j, eend) == true)
                            {
                                a = a + 1;
                            }
                        }
                    }
                }
            }
            // gX toggle estart -> eend: the edge can sit on either side of a gA edge between
            // estart and a flagged j. When estart sends to j, inTwopathBX at (eend, j) is added.
            // When j sends to estart, estart is the receiver and outTwopathBX at (eend, j) is
            // added, in the same form the full count uses. A mutual pair adds both.
            if (A1B2X3 == 3)
            {
                // An unflagged estart cannot be part of any counted pattern, so this branch then
                // adds nothing.
                if (gm.binAttrMA[estart, attr_index] == true)
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.binAttrMA[j, attr_index] == true)
                        {
                            if (gm.gA.getEdge(estart, j) == true && gm.inTwopathBX[eend, j] > 0)
                            {
                                a = a + gm.inTwopathBX[eend, j];
                            }
                            if (gm.gA.getEdge(j, estart) == true && gm.outTwopathBX[eend, j] > 0)
                            {
                                a = a + gm.outTwopathBX[eend, j];
                            }
                        }
                    }
                }
            }
            return a;
        }
        //C4AXB exchanges A
        public static double numofC4AXBexchangeA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same loops as entrainment A, but the inTwopathBX entry at (k, i) is added. The
            // patterns differ only in the direction taken on the B side, as the gB branch of the
            // change method shows with explicit ties.
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.binAttrMA[i, attr_index] == true)
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.binAttrMA[j, attr_index] == true && gm.gA.getEdge(i, j) == true)
                        {
                            for (int k = 0; k < gm.num_vB; k++)
                            {
                                if (gm.gX.getEdge(j, k) == true)
                                {
                                    a = a + gm.inTwopathBX[k, i];
                                }
                            }
                        }
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// Change counterpart of numofC4AXBexchangeA. Its three branches mirror the entrainment
        /// version, with the in and out tables swapped and the gA direction reversed where ties are
        /// tested directly. A1B2X3 values outside 1 to 3 return 0.
        /// </summary>
        public static double changeC4AXBexchangeA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            // gA toggle: with both ends flagged, each gX partner k of estart adds outTwopathBX at
            // (k, eend).
            if (A1B2X3 == 1)
            {
                if (gm.binAttrMA[estart, attr_index] == true && gm.binAttrMA[eend, attr_index] == true)
                {
                    for (int k = 0; k < gm.num_vB; k++)
                    {
                        if (gm.gX.getEdge(estart, k) == true && gm.outTwopathBX[k, eend] > 0)
                        {
                            a = a + gm.outTwopathBX[k, eend];
                        }
                    }
                }
            }
            else if (A1B2X3 == 2)
            {
                // gB toggle: the gA edge is tested as j -> i, opposite to the entrainment version.
                // So the gB tie estart -> eend runs from the partner of the gA receiver i to the
                // partner of the gA sender j. Each flagged i, j that meets all three ties adds 1.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.binAttrMA[i, attr_index] == true && gm.gX.getEdge(i, estart) == true)
                    {
                        for (int j = 0; j < gm.num_vA; j++)
                        {
                            if (gm.gA.getEdge(j, i) == true && gm.binAttrMA[j, attr_index] == true && gm.gX.getEdge(j, eend) == true)
                            {
                                a = a + 1;
                            }
                        }
                    }
                }
            }
            // gX toggle: for a flagged j, a gA edge j -> estart pulls inTwopathBX at (eend, j),
            // and estart -> j pulls outTwopathBX at (eend, j). A mutual pair adds both.
            if (A1B2X3 == 3)
            {
                if (gm.binAttrMA[estart, attr_index] == true)
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.binAttrMA[j, attr_index] == true)
                        {
                            if (gm.gA.getEdge(j, estart) == true && gm.inTwopathBX[eend, j] > 0)
                            {
                                a = a + gm.inTwopathBX[eend, j];
                            }
                            if (gm.gA.getEdge(estart, j) == true && gm.outTwopathBX[eend, j] > 0)
                            {
                                a = a + gm.outTwopathBX[eend, j];
                            }
                        }
                    }
                }
            }
            return a;
        }
        //C4AXB Reciprocity A
        public static double numofC4AXBAReciprocityA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Only mutual gA pairs of flagged A actors count. Because j starts at i + 1, each
            // unordered pair is visited once. Both B-side directions are added at once by summing
            // outTwopathBX and inTwopathBX at (k, i) for each gX partner k of j. Example: entries
            // 2 and 1 add 3 for that k.
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.binAttrMA[i, attr_index] == true)
                {
                    for (int j = i + 1; j < gm.num_vA; j++)
                    {
                        if (gm.binAttrMA[j, attr_index] == true && gm.gA.getEdge(i, j) == true && gm.gA.getEdge(j, i) == true)
                        {
                            for (int k = 0; k < gm.num_vB; k++)
                            {
                                if (gm.gX.getEdge(j, k) == true)
                                {
                                    a = a + gm.outTwopathBX[k, i] + gm.inTwopathBX[k, i];
                                }
                            }
                        }
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// A single gA toggle matters only if it makes or breaks a mutual pair. So the gA branch
        /// needs the reverse tie eend -&gt; estart to exist already; without it the result is 0.
        /// A1B2X3 outside 1 to 3 also returns 0.
        /// </summary>
        public static double changeC4AXBAReciprocityA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 1)
            {
                if (gm.binAttrMA[estart, attr_index] == true && gm.binAttrMA[eend, attr_index] == true && gm.gA.getEdge(eend, estart) == true)
                {
                    // Both tables are summed at (k, eend) over the gX partners k of estart,
                    // covering both B-side directions as the full count does.
                    for (int k = 0; k < gm.num_vB; k++)
                    {
                        if (gm.gX.getEdge(estart, k) == true)
                        {
                            a = a + gm.inTwopathBX[k, eend] + gm.outTwopathBX[k, eend];
                        }
                    }
                }
            }
            else if (A1B2X3 == 2)
            {
                // gB toggle: j runs over all A actors rather than from i + 1. So the ordered pair
                // (i, j) counts when i links to estart and j to eend, and (j, i) counts in the
                // opposite case. Each fit adds 1.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.binAttrMA[i, attr_index] == true && gm.gX.getEdge(i, estart) == true)
                    {
                        for (int j = 0; j < gm.num_vA; j++)
                        {
                            if (gm.binAttrMA[j, attr_index] == true && gm.gA.getEdge(i, j) && gm.gA.getEdge(j, i) && gm.gX.getEdge(j, eend))
                            {
                                a = a + 1;
                            }
                        }
                    }
                }
            }
            // gX toggle: estart must be flagged and mutually tied in gA to a flagged j. Each such
            // j adds both table entries at (eend, j).
            if (A1B2X3 == 3)
            {
                if (gm.binAttrMA[estart, attr_index] == true)
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.binAttrMA[j, attr_index] == true && gm.gA.getEdge(estart, j) == true && gm.gA.getEdge(j, estart) == true)
                        {
                            a = a + gm.inTwopathBX[eend, j] + gm.outTwopathBX[eend, j];
                        }
                    }
                }
            }
            return a;
        }
        //C4AXB entrainment B
        public static double numofC4AXBentrainmentB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // B-side counterpart of entrainment A. The anchoring tie is a gB edge i -> j between
            // flagged B actors, the third actor k is an A actor with a gX edge to j, and
            // outTwopathAX at (k, i) is added. gX is always read with the A actor as the first
            // argument.
            double a = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.binAttrMB[i, attr_index] == true)
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.binAttrMB[j, attr_index] == true && gm.gB.getEdge(i, j) == true)
                        {
                            for (int k = 0; k < gm.num_vA; k++)
                            {
                                if (gm.gX.getEdge(k, j) == true)
                                {
                                    a = a + gm.outTwopathAX[k, i];
                                }
                            }
                        }
                    }
                }
            }
            return a;
        }
        //The value only includes contribution of actor estart and eend.
        public static double changeC4AXBentrainmentB(MLgraph gm, int estart, int eend, double lambda, double[] table,bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            // gB toggle comes first here because the flagged anchoring tie lies in gB. Both ends
            // must be flagged, and each A actor k with a gX edge to estart adds inTwopathAX at (k,
            // eend).
            if (A1B2X3 == 2)
            {
                if (gm.binAttrMB[estart, attr_index] == true && gm.binAttrMB[eend, attr_index] == true)
                {
                    for (int k = 0; k < gm.num_vA; k++)
                    {
                        if (gm.gX.getEdge(k, estart) == true && gm.inTwopathAX[k, eend] > 0)
                        {
                            a = a + gm.inTwopathAX[k, eend];
                        }
                    }
                }
            }
            else if (A1B2X3 == 1)
            {
                // gA toggle estart -> eend, counted directly. It adds 1 for each flagged gB edge i
                // -> j where estart has a gX edge to i and eend has one to j, so the gA and gB
                // ties point the same way. No flag is read for the A actors.
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.binAttrMB[i, attr_index] == true && gm.gX.getEdge(estart, i) == true)
                    {
                        for (int j = 0; j < gm.num_vB; j++)
                        {
                            if (gm.gB.getEdge(i, j) == true && gm.binAttrMB[j, attr_index] == true && gm.gX.getEdge(eend, j) == true)
                            {
                                a = a + 1;
                            }
                        }
                    }
                }
            }
            // gX toggle from A actor estart to B actor eend, which must be flagged. For each
            // flagged j, a gB edge j -> eend adds outTwopathAX at (estart, j), and eend -> j adds
            // inTwopathAX at (estart, j).
            if (A1B2X3 == 3)
            {
                if (gm.binAttrMB[eend, attr_index] == true)
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.binAttrMB[j, attr_index] == true)
                        {
                            if (gm.gB.getEdge(j, eend) == true && gm.outTwopathAX[estart, j] > 0)
                            {
                                a = a + gm.outTwopathAX[estart, j];
                            }
                            if (gm.gB.getEdge(eend, j) == true && gm.inTwopathAX[estart, j] > 0)
                            {
                                a = a + gm.inTwopathAX[estart, j];
                            }
                        }
                    }
                }
            }
            return a;
        }
        //C4AXB exchanges B
        public static double numofC4AXBexchangeB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Like entrainment B, but adds inTwopathAX at (k, i). The gA branch of the change
            // method shows this pairs the gB edge with an A tie pointing the other way.
            double a = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.binAttrMB[i, attr_index] == true)
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.binAttrMB[j, attr_index] == true && gm.gB.getEdge(i, j) == true)
                        {
                            for (int k = 0; k < gm.num_vA; k++)
                            {
                                if (gm.gX.getEdge(k, j) == true)
                                {
                                    a = a + gm.inTwopathAX[k, i];
                                }
                            }
                        }
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// Change counterpart of numofC4AXBexchangeB; A1B2X3 values outside 1 to 3 return 0.
        /// </summary>
        public static double changeC4AXBexchangeB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            // gB toggle: with both ends flagged, each A actor k with a gX edge to estart adds
            // outTwopathAX at (k, eend).
            if (A1B2X3 == 2)
            {
                if (gm.binAttrMB[estart, attr_index] == true && gm.binAttrMB[eend, attr_index] == true)
                {
                    for (int k = 0; k < gm.num_vA; k++)
                    {
                        if (gm.gX.getEdge(k, estart) == true && gm.outTwopathAX[k, eend] > 0)
                        {
                            a = a + gm.outTwopathAX[k, eend];
                        }
                    }
                }
            }
            else if (A1B2X3 == 1)
            {
                // gA toggle: the gB edge is tested as j -> i, so the gA tie estart -> eend runs
                // from the partner of the gB receiver to the partner of the gB sender. Each
                // flagged match adds 1.
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.binAttrMB[i, attr_index] == true && gm.gX.getEdge(estart, i) == true)
                    {
                        for (int j = 0; j < gm.num_vB; j++)
                        {
                            if (gm.gB.getEdge(j, i) == true && gm.binAttrMB[j, attr_index] == true && gm.gX.getEdge(eend, j) == true)
                            {
                                a = a + 1;
                            }
                        }
                    }
                }
            }
            // gX toggle: with eend flagged, a flagged j with gB edge eend -> j adds outTwopathAX
            // at (estart, j), and j -> eend adds inTwopathAX at (estart, j). This is the reverse
            // of the pairing in entrainment B.
            if (A1B2X3 == 3)
            {
                if (gm.binAttrMB[eend, attr_index] == true)
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.binAttrMB[j, attr_index] == true)
                        {
                            if (gm.gB.getEdge(eend, j) == true && gm.outTwopathAX[estart, j] > 0)
                            {
                                a = a + gm.outTwopathAX[estart, j];
                            }
                            if (gm.gB.getEdge(j, eend) == true && gm.inTwopathAX[estart, j] > 0)
                            {
                                a = a + gm.inTwopathAX[estart, j];
                            }
                        }
                    }
                }
            }
            return a;
        }
        //C4AXB Reciprocity B
        public static double numofC4AXBAReciprocityB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Mutual gB pairs of flagged B actors, each unordered pair once since j starts at i +
            // 1. For every A actor k with a gX edge to j, both AX table entries at (k, i) are
            // added.
            double a = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.binAttrMB[i, attr_index] == true)
                {
                    for (int j = i + 1; j < gm.num_vB; j++)
                    {
                        if (gm.binAttrMB[j, attr_index] == true && gm.gB.getEdge(i, j) == true && gm.gB.getEdge(j, i))
                        {
                            for (int k = 0; k < gm.num_vA; k++)
                            {
                                if (gm.gX.getEdge(k, j) == true)
                                {
                                    a = a + gm.outTwopathAX[k, i] + gm.inTwopathAX[k, i];
                                }
                            }
                        }
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// The gB branch needs the reverse gB tie eend -&gt; estart already present; otherwise no
        /// mutual pair is made or broken and the result is 0. A1B2X3 outside 1 to 3 also returns 0.
        /// </summary>
        public static double changeC4AXBAReciprocityB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 2)
            {
                if (gm.binAttrMB[estart, attr_index] == true && gm.binAttrMB[eend, attr_index] == true && gm.gB.getEdge(eend, estart))
                {
                    for (int k = 0; k < gm.num_vA; k++)
                    {
                        if (gm.gX.getEdge(k, estart) == true)
                        {
                            a = a + gm.inTwopathAX[k, eend] + gm.outTwopathAX[k, eend];
                        }
                    }
                }
            }
            else if (A1B2X3 == 1)
            {
                // gA toggle: ordered loops over both i and j count a mutual flagged pair in each
                // orientation that fits the gX partners of estart and eend, adding 1 per fit.
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.binAttrMB[i, attr_index] == true && gm.gX.getEdge(estart, i) == true)
                    {
                        for (int j = 0; j < gm.num_vB; j++)
                        {
                            if (gm.binAttrMB[j, attr_index] == true && gm.gB.getEdge(i, j) && gm.gB.getEdge(j, i) && gm.gX.getEdge(eend, j))
                            {
                                a = a + 1;
                            }
                        }
                    }
                }
            }
            // gX toggle: eend must be flagged, and each flagged j mutually tied to eend adds both
            // AX entries at (estart, j).
            if (A1B2X3 == 3)
            {
                if (gm.binAttrMB[eend, attr_index] == true)
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.binAttrMB[j, attr_index] == true && gm.gB.getEdge(eend, j) == true && gm.gB.getEdge(j, eend) == true)
                        {
                            a = a + gm.inTwopathAX[estart, j] + gm.outTwopathAX[estart, j];
                        }
                    }
                }
            }
            return a;
        }

        //C4AXBSum entrainment A
        public static double numofC4AXBSumEntrainmentA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same patterns as entrainment A but with no flag filter: every gA edge i -> j counts.
            // Each pattern is weighted by the sum of the two A actors' continuous values in column
            // attr_index. Example: an outTwopathBX entry of 3 with values 2 and 5 adds 3 times 7,
            // which is 21. Negative values lower the total.
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) == true)
                    {
                        for (int k = 0; k < gm.num_vB; k++)
                        {
                            if (gm.gX.getEdge(j, k) == true)
                            {
                                a = a + gm.outTwopathBX[k, i] * (gm.contAttrMA[i, attr_index] + gm.contAttrMA[j, attr_index]);
                            }
                        }
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// Change counterpart of numofC4AXBSumEntrainmentA. Each branch finds the same patterns as
        /// the unweighted change method and multiplies them by the value sum of the gA pair
        /// involved. A1B2X3 outside 1 to 3 returns 0.
        /// </summary>
        public static double changeC4AXBSumEntrainmentA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            // gA toggle: the pair is always estart and eend, so every term shares one weight. For
            // example, entries 1 and 2 with values 1 and 1.5 give 3 times 2.5, which is 7.5.
            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gX.getEdge(estart, j) == true && gm.inTwopathBX[j, eend] > 0)
                    {
                        a = a + gm.inTwopathBX[j, eend] * (gm.contAttrMA[estart, attr_index] + gm.contAttrMA[eend, attr_index]);
                    }
                }
            }
            else if (A1B2X3 == 2)
            {
                // gB toggle: each matching gA edge i -> j adds its own pair's value sum instead of
                // 1, so patterns through different gA pairs can add different amounts.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, estart) == true)
                    {
                        for (int j = 0; j < gm.num_vA; j++)
                        {
                            if (gm.gA.getEdge(i, j) == true && gm.gX.getEdge(j, eend) == true)
                            {
                                a = a + gm.contAttrMA[i, attr_index] + gm.contAttrMA[j, attr_index];
                            }
                        }
                    }
                }
            }
            // gX toggle: the gA partner j varies, so each term uses the sum of estart's value and
            // that j's value. A mutual pair contributes through both tests.
            if (A1B2X3 == 3)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(estart, j) == true && gm.inTwopathBX[eend, j] > 0)
                    {
                        a = a + gm.inTwopathBX[eend, j] * (gm.contAttrMA[estart, attr_index] + gm.contAttrMA[j, attr_index]);
                    }
                    if (gm.gA.getEdge(j, estart) == true && gm.outTwopathBX[eend, j] > 0)
                    {
                        a = a + gm.outTwopathBX[eend, j] * (gm.contAttrMA[estart, attr_index] + gm.contAttrMA[j, attr_index]);
                    }
                }
            }
            return a;
        }
        //C4AXBSum exchanges A
        public static double numofC4AXBSumExchangeA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Exchange patterns read through inTwopathBX at (k, i), taken over all A actors
            // without a flag test, and weighted by the value sum of the gA pair.
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) == true)
                    {
                        for (int k = 0; k < gm.num_vB; k++)
                        {
                            if (gm.gX.getEdge(j, k) == true)
                            {
                                a = a + gm.inTwopathBX[k, i] * (gm.contAttrMA[i, attr_index] + gm.contAttrMA[j, attr_index]);
                            }
                        }
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// Weighted change for the exchange patterns. The gB branch tests the gA edge as j -&gt; i,
        /// as the unweighted exchange version does. The order of the two values in each sum does
        /// not affect the result.
        /// </summary>
        public static double changeC4AXBSumExchangeA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            // gA toggle: each gX partner j of estart adds outTwopathBX at (j, eend) times the
            // value sum of estart and eend; j is a B actor index here.
            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gX.getEdge(estart, j) == true && gm.outTwopathBX[j, eend] > 0)
                    {
                        a = a + gm.outTwopathBX[j, eend] * (gm.contAttrMA[estart, attr_index] + gm.contAttrMA[eend, attr_index]);
                    }
                }
            }
            else if (A1B2X3 == 2)
            {
                // gB toggle: each A pair with a gX edge from i to estart, a gA edge j -> i and a
                // gX edge from j to eend adds the value sum of i and j.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, estart) == true)
                    {
                        for (int j = 0; j < gm.num_vA; j++)
                        {
                            if (gm.gA.getEdge(j, i) == true && gm.gX.getEdge(j, eend))
                            {
                                a = a + gm.contAttrMA[i, attr_index] + gm.contAttrMA[j, attr_index];
                            }
                        }
                    }
                }
            }
            // gX toggle: a gA edge j -> estart draws on inTwopathBX and estart -> j on
            // outTwopathBX, both at (eend, j), each multiplied by the value sum of j and estart.
            if (A1B2X3 == 3)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(j, estart) == true && gm.inTwopathBX[eend, j] > 0)
                    {
                        a = a + gm.inTwopathBX[eend, j] * (gm.contAttrMA[j, attr_index] + gm.contAttrMA[estart, attr_index]);
                    }
                    if (gm.gA.getEdge(estart, j) == true && gm.outTwopathBX[eend, j] > 0)
                    {
                        a = a + gm.outTwopathBX[eend, j] * (gm.contAttrMA[j, attr_index] + gm.contAttrMA[estart, attr_index]);
                    }
                }
            }
            return a;
        }
        //C4AXBSum Reciprocity A
        public static double numofC4AXBSumReciprocityA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Mutual gA pairs, each unordered pair once. Both BX table entries at (k, i) are
            // summed and then multiplied by the pair's value sum; no flag is read.
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = i + 1; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) == true && gm.gA.getEdge(j, i) == true)
                    {
                        for (int k = 0; k < gm.num_vB; k++)
                        {
                            if (gm.gX.getEdge(j, k) == true)
                            {
                                a = a + (gm.outTwopathBX[k, i] + gm.inTwopathBX[k, i]) * (gm.contAttrMA[i, attr_index] + gm.contAttrMA[j, attr_index]);
                            }
                        }
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// Weighted change for reciprocity A. Only a toggled gA tie whose reverse already exists
        /// can make or break a mutual pair, so the gA branch checks gA eend -&gt; estart first.
        /// Values outside 1 to 3 return 0.
        /// </summary>
        public static double changeC4AXBSumReciprocityA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 1)
            {
                if (gm.gA.getEdge(eend, estart) == true)
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.gX.getEdge(estart, j) == true)
                        {
                            a = a + (gm.inTwopathBX[j, eend] + gm.outTwopathBX[j, eend]) * (gm.contAttrMA[estart, attr_index] + gm.contAttrMA[eend, attr_index]);
                        }
                    }
                }
            }
            else if (A1B2X3 == 2)
            {
                // gB toggle: ordered loops over i and j count a mutual pair in each orientation
                // that matches the gX partners of estart and eend, and each fit adds its value
                // sum.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, estart) == true)
                    {
                        for (int j = 0; j < gm.num_vA; j++)
                        {
                            if (gm.gA.getEdge(i, j) == true && gm.gA.getEdge(j, i) == true && gm.gX.getEdge(j, eend) == true)
                            {
                                a = a + gm.contAttrMA[i, attr_index] + gm.contAttrMA[j, attr_index];
                            }
                        }
                    }
                }
            }
            // gX toggle: every A actor j mutually tied to estart adds both BX entries at (eend, j)
            // times the value sum of j and estart.
            if (A1B2X3 == 3)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(estart, j) == true && gm.gA.getEdge(j, estart) == true)
                    {
                        a = a + (gm.inTwopathBX[eend, j] + gm.outTwopathBX[eend, j]) * (gm.contAttrMA[j, attr_index] + gm.contAttrMA[estart, attr_index]);
                    }
                }
            }
            return a;
        }
        //---------------------------------------------------------------------
        //C4AXBSum entrainment B
        public static double numofC4AXBSumEntrainmentB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Weighted entrainment on the B side. For every gB edge i -> j and each A actor k with
            // a gX edge to j, outTwopathAX at (k, i) is multiplied by the sum of the two B actors'
            // values. No flag is read.
            double a = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true)
                    {
                        for (int k = 0; k < gm.num_vA; k++)
                        {
                            if (gm.gX.getEdge(k, j) == true)
                            {
                                a = a + gm.outTwopathAX[k, i] * (gm.contAttrMB[i, attr_index] + gm.contAttrMB[j, attr_index]);
                            }
                        }
                    }
                }
            }
            return a;
        }
        public static double changeC4AXBSumEntrainmentB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 2)
            {
                // gB toggle, handled first since the weighted pair lies in gB. Every term shares
                // the weight of estart's value plus eend's value.
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gX.getEdge(j, estart) == true && gm.inTwopathAX[j, eend] > 0)
                    {
                        a = a + gm.inTwopathAX[j, eend] * (gm.contAttrMB[estart, attr_index] + gm.contAttrMB[eend, attr_index]);
                    }
                }
            }
            else if (A1B2X3 == 1)
            {
                // gA toggle: each gB edge i -> j, where estart reaches i and eend reaches j
                // through gX, adds the value sum of i and j.
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(estart, i) == true)
                    {
                        for (int j = 0; j < gm.num_vB; j++)
                        {
                            if (gm.gB.getEdge(i, j) == true && gm.gX.getEdge(eend, j) == true)
                            {
                                a = a + gm.contAttrMB[i, attr_index] + gm.contAttrMB[j, attr_index];
                            }
                        }
                    }
                }
            }
            // gX toggle: for each B actor j, a gB edge eend -> j draws on inTwopathAX at (estart,
            // j) and j -> eend draws on outTwopathAX at (estart, j). Each is weighted by the sum
            // of eend's and j's values.
            if (A1B2X3 == 3)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(eend, j) == true && gm.inTwopathAX[estart, j] > 0)
                    {
                        a = a + gm.inTwopathAX[estart, j] * (gm.contAttrMB[eend, attr_index] + gm.contAttrMB[j, attr_index]);
                    }
                    if (gm.gB.getEdge(j, eend) == true && gm.outTwopathAX[estart, j] > 0)
                    {
                        a = a + gm.outTwopathAX[estart, j] * (gm.contAttrMB[eend, attr_index] + gm.contAttrMB[j, attr_index]);
                    }
                }
            }
            return a;
        }
        //C4AXBSum exchanges B
        public static double numofC4AXBSumExchangeB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Weighted exchange on the B side: inTwopathAX at (k, i) times the value sum of the gB
            // pair i -> j.
            double a = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true)
                    {
                        for (int k = 0; k < gm.num_vA; k++)
                        {
                            if (gm.gX.getEdge(k, j) == true)
                            {
                                a = a + gm.inTwopathAX[k, i] * (gm.contAttrMB[i, attr_index] + gm.contAttrMB[j, attr_index]);
                            }
                        }
                    }
                }
            }
            return a;
        }
        public static double changeC4AXBSumExchangeB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 2)
            {
                // gB toggle: each A actor j with a gX edge to estart adds outTwopathAX at (j,
                // eend) times the value sum of estart and eend; j is an A actor index here.
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gX.getEdge(j, estart) == true && gm.outTwopathAX[j, eend] > 0)
                    {
                        a = a + gm.outTwopathAX[j, eend] * (gm.contAttrMB[estart, attr_index] + gm.contAttrMB[eend, attr_index]);
                    }
                }
            }
            else if (A1B2X3 == 1)
            {
                // gA toggle: the gB edge is tested as j -> i, so the gA tie runs against it. Each
                // match adds the value sum of i and j.
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(estart, i) == true)
                    {
                        for (int j = 0; j < gm.num_vB; j++)
                        {
                            if (gm.gB.getEdge(j, i) == true && gm.gX.getEdge(eend, j) == true)
                            {
                                a = a + gm.contAttrMB[i, attr_index] + gm.contAttrMB[j, attr_index];
                            }
                        }
                    }
                }
            }
            // gX toggle: a gB edge j -> eend draws on inTwopathAX and eend -> j on outTwopathAX,
            // both at (estart, j), the reverse of the summed entrainment B.
            if (A1B2X3 == 3)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(j, eend) == true && gm.inTwopathAX[estart, j] > 0)
                    {
                        a = a + gm.inTwopathAX[estart, j] * (gm.contAttrMB[j, attr_index] + gm.contAttrMB[eend, attr_index]);
                    }
                    if (gm.gB.getEdge(eend, j) == true && gm.outTwopathAX[estart, j] > 0)
                    {
                        a = a + gm.outTwopathAX[estart, j] * (gm.contAttrMB[j, attr_index] + gm.contAttrMB[eend, attr_index]);
                    }
                }
            }
            return a;
        }
        //L3AXB out B sender: X ties weighted by outdegree A, outdegree B and the B value
        public static double numofL3AXBOutBSender(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Like the sender statistic but with no flag test and a third factor. Each gX edge i
            // -> j adds i's gA outdegree times j's gB outdegree times j's continuous value.
            // Example: 2 times 3 times 0.5 gives 3.
            double stat = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gX.getEdge(i, j))
                    {
                        stat += gm.gA.outdegree[i] * gm.gB.outdegree[j] * gm.contAttrMB[j, attr_index];
                    }
                }
            }
            return stat;
        }
        /// <summary>
        /// A gA or gB toggle reaches the total only through one degree, so those branches sum the
        /// remaining factors over the gX edges touching the end whose degree is involved. Any other
        /// A1B2X3 value falls to the final else and gives one whole gX product.
        /// </summary>
        public static double changeL3AXBOutBSender(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double stat = 0;
            // gA toggle: estart's outdegree is the one involved, so each gX partner i of estart
            // adds its gB outdegree times its own value.
            if (A1B2X3 == 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(estart, i))
                    {
                        stat += gm.gB.outdegree[i] * gm.contAttrMB[i, attr_index];
                    }
                }
            }
            else
                if (A1B2X3 == 2)
            {
                // gB toggle: estart's value is the same in every term, so the result equals that
                // value times the sum of gA outdegrees of the A actors tied to estart.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, estart))
                    {
                        stat += gm.gA.outdegree[i] * gm.contAttrMB[estart, attr_index];
                    }
                }
            }
            else
                stat = gm.gA.outdegree[estart] * gm.gB.outdegree[eend] * gm.contAttrMB[eend, attr_index];
            // The gX case returns the whole product for estart and eend; for example, outdegrees 1
            // and 4 with value 2 give 8.
            return stat;
        }
        //L3BXA path B receiver: X ties weighted by outdegree A, indegree B and the B value
        public static double numofL3BXAPathBReceiver(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Each gX edge i -> j adds i's gA outdegree times j's gB indegree times j's value,
            // with no flag filter.
            double stat = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gX.getEdge(i, j))
                    {
                        stat += gm.gA.outdegree[i] * gm.gB.indegree[j] * gm.contAttrMB[j, attr_index];
                    }
                }
            }
            return stat;
        }
        /// <summary>
        /// A gA toggle involves estart's outdegree and a gB toggle involves eend's indegree, so the
        /// gB branch keys on eend, unlike the out-sender statistic above.
        /// </summary>
        public static double changeL3BXAPathBReceiver(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double stat = 0;
            if (A1B2X3 == 1)
            {
                // gA toggle: each gX partner i of estart adds its gB indegree times its value.
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(estart, i))
                    {
                        stat += gm.gB.indegree[i] * gm.contAttrMB[i, attr_index];
                    }
                }
            }
            else
                if (A1B2X3 == 2)
            {
                // gB toggle: each A actor tied by gX to eend adds its gA outdegree times eend's
                // value.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, eend))
                    {
                        stat += gm.gA.outdegree[i] * gm.contAttrMB[eend, attr_index];
                    }
                }
            }
            else
                stat = gm.gA.outdegree[estart] * gm.gB.indegree[eend] * gm.contAttrMB[eend, attr_index];
            // Any value other than 1 or 2 is the gX case: outdegree(estart) times indegree(eend)
            // times eend's value.
            return stat;
        }
        //C4AXB entrainment B, weighted by the value of the B tie's sender
        public static double numofC4AXBEntrainmentBSender(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Entrainment patterns on gB edges i -> j with no flag filter. Each pattern is
            // weighted only by the sender i's value, not by a pair sum.
            double a = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true)
                    {
                        for (int k = 0; k < gm.num_vA; k++)
                        {
                            if (gm.gX.getEdge(k, j) == true)
                            {
                                a = a + gm.outTwopathAX[k, i] * gm.contAttrMB[i, attr_index];
                            }
                        }
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// Change for the sender-weighted entrainment B. Unlike the flagged and summed versions,
        /// the final branch is a plain else, so any A1B2X3 other than 1 or 2 is treated as a gX
        /// toggle.
        /// </summary>
        public static double changeC4AXBEntrainmentBSender(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            // gB toggle estart -> eend: estart is the sender, so its value weights every term. For
            // example, entries 1 and 2 with value 3 give 9.
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gX.getEdge(j, estart) == true && gm.inTwopathAX[j, eend] > 0)
                    {
                        a = a + gm.inTwopathAX[j, eend] * gm.contAttrMB[estart, attr_index];
                    }
                }
            }
            else if (A1B2X3 == 1)
            {
                // A–A toggle. Each B tie i -> j reached from estart and eend adds i's value.
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(estart, i) == true)
                    {
                        for (int j = 0; j < gm.num_vB; j++)
                        {
                            if (gm.gB.getEdge(i, j) == true && gm.gX.getEdge(eend, j) == true)
                            {
                                a = a + gm.contAttrMB[i, attr_index];
                            }
                        }
                    }
                }
            }
            else
            {
                // Cross toggle. The sender is eend for eend -> j and j for j -> eend.
                for (int j = 0; j < gm.num_vB; j++)
                {
                    // The table pairing is the same as in unweighted entrainment B: eend -> j
                    // reads inTwopathAX and j -> eend reads outTwopathAX, both at (estart, j).
                    // Only the weight differs.
                    if (gm.gB.getEdge(eend, j) == true && gm.inTwopathAX[estart, j] > 0)
                    {
                        a = a + gm.inTwopathAX[estart, j] * gm.contAttrMB[eend, attr_index];
                    }
                    if (gm.gB.getEdge(j, eend) == true && gm.outTwopathAX[estart, j] > 0)
                    {
                        a = a + gm.outTwopathAX[estart, j] * gm.contAttrMB[j, attr_index];
                    }
                }
            }
            return a;
        }
        //C4AXB entrainment B, weighted by the value of the B tie's receiver
        public static double numofC4AXBEntrainmentBReceiver(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same patterns as the sender-weighted version, but each is weighted by the receiver
            // j's value.
            double a = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true)
                    {
                        for (int k = 0; k < gm.num_vA; k++)
                        {
                            if (gm.gX.getEdge(k, j) == true)
                            {
                                a = a + gm.outTwopathAX[k, i] * gm.contAttrMB[j, attr_index];
                            }
                        }
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// Change for the receiver-weighted entrainment B. As in the sender version, any A1B2X3
        /// other than 1 or 2 falls to the gX branch.
        /// </summary>
        public static double changeC4AXBEntrainmentBReceiver(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            // gB toggle: eend receives the toggled tie, so eend's value weights each inTwopathAX
            // term.
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gX.getEdge(j, estart) == true && gm.inTwopathAX[j, eend] > 0)
                    {
                        a = a + gm.inTwopathAX[j, eend] * gm.contAttrMB[eend, attr_index];
                    }
                }
            }
            else if (A1B2X3 == 1)
            {
                // A–A toggle. Each B tie i -> j reached from estart and eend adds j's value.
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(estart, i) == true)
                    {
                        for (int j = 0; j < gm.num_vB; j++)
                        {
                            if (gm.gB.getEdge(i, j) == true && gm.gX.getEdge(eend, j) == true)
                            {
                                a = a + gm.contAttrMB[j, attr_index];
                            }
                        }
                    }
                }
            }
            else
            {
                // Cross toggle. The receiver is j for eend -> j and eend for j -> eend.
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(eend, j) == true && gm.inTwopathAX[estart, j] > 0)
                    {
                        a = a + gm.inTwopathAX[estart, j] * gm.contAttrMB[j, attr_index];
                    }
                    if (gm.gB.getEdge(j, eend) == true && gm.outTwopathAX[estart, j] > 0)
                    {
                        a = a + gm.outTwopathAX[estart, j] * gm.contAttrMB[eend, attr_index];
                    }
                }
            }
            return a;
        }
        //C4AXB exchanges B, weighted by the value of the B tie's sender
        public static double numofC4AXBExchangeBSender(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Exchange patterns on gB edges i -> j, read through inTwopathAX at (k, i) and
            // weighted by the sender i's value.
            double a = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true)
                    {
                        for (int k = 0; k < gm.num_vA; k++)
                        {
                            if (gm.gX.getEdge(k, j) == true)
                            {
                                a = a + gm.inTwopathAX[k, i] * gm.contAttrMB[i, attr_index];
                            }
                        }
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// Change for the sender-weighted exchange B. Any A1B2X3 other than 1 or 2 is handled by
        /// the final gX branch.
        /// </summary>
        public static double changeC4AXBExchangeBSender(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            // gB toggle: estart sends the toggled tie, so its value weights each outTwopathAX
            // term.
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gX.getEdge(j, estart) == true && gm.outTwopathAX[j, eend] > 0)
                    {
                        a = a + gm.outTwopathAX[j, eend] * gm.contAttrMB[estart, attr_index];
                    }
                }
            }
            else if (A1B2X3 == 1)
            {
                // A–A toggle. The B tie runs j -> i, so j's value is added.
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(estart, i) == true)
                    {
                        for (int j = 0; j < gm.num_vB; j++)
                        {
                            if (gm.gB.getEdge(j, i) == true && gm.gX.getEdge(eend, j) == true)
                            {
                                a = a + gm.contAttrMB[j, attr_index];
                            }
                        }
                    }
                }
            }
            else
            {
                // Cross toggle. The sender is j for j -> eend and eend for eend -> j.
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(j, eend) == true && gm.inTwopathAX[estart, j] > 0)
                    {
                        a = a + gm.inTwopathAX[estart, j] * gm.contAttrMB[j, attr_index];
                    }
                    if (gm.gB.getEdge(eend, j) == true && gm.outTwopathAX[estart, j] > 0)
                    {
                        a = a + gm.outTwopathAX[estart, j] * gm.contAttrMB[eend, attr_index];
                    }
                }
            }
            return a;
        }
        //C4AXB exchanges B, weighted by the value of the B tie's receiver
        public static double numofC4AXBExchangeBReceiver(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Exchange patterns weighted by the value of the receiver j of each gB edge.
            double a = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true)
                    {
                        for (int k = 0; k < gm.num_vA; k++)
                        {
                            if (gm.gX.getEdge(k, j) == true)
                            {
                                a = a + gm.inTwopathAX[k, i] * gm.contAttrMB[j, attr_index];
                            }
                        }
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// Change for the receiver-weighted exchange B, with the same branch layout as the sender
        /// version, including the plain else for gX.
        /// </summary>
        public static double changeC4AXBExchangeBReceiver(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            // gB toggle: eend receives the toggled tie, so eend's value weights each term.
            if (A1B2X3 == 2)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gX.getEdge(j, estart) == true && gm.outTwopathAX[j, eend] > 0)
                    {
                        a = a + gm.outTwopathAX[j, eend] * gm.contAttrMB[eend, attr_index];
                    }
                }
            }
            else if (A1B2X3 == 1)
            {
                // A–A toggle. The B tie runs j -> i, so i's value is added.
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(estart, i) == true)
                    {
                        for (int j = 0; j < gm.num_vB; j++)
                        {
                            if (gm.gB.getEdge(j, i) == true && gm.gX.getEdge(eend, j) == true)
                            {
                                a = a + gm.contAttrMB[i, attr_index];
                            }
                        }
                    }
                }
            }
            else
            {
                // Cross toggle. The receiver is eend for j -> eend and j for eend -> j.
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(j, eend) == true && gm.inTwopathAX[estart, j] > 0)
                    {
                        a = a + gm.inTwopathAX[estart, j] * gm.contAttrMB[eend, attr_index];
                    }
                    if (gm.gB.getEdge(eend, j) == true && gm.outTwopathAX[estart, j] > 0)
                    {
                        a = a + gm.outTwopathAX[estart, j] * gm.contAttrMB[j, attr_index];
                    }
                }
            }
            return a;
        }
        //C4AXBSum Reciprocity B
        public static double numofC4AXBSumReciprocityB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Mutual gB pairs, each unordered pair once. Both AX entries at (k, i) are summed and
            // multiplied by the pair's value sum, with no flag filter.
            double a = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = i + 1; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true && gm.gB.getEdge(j, i) == true)
                    {
                        for (int k = 0; k < gm.num_vA; k++)
                        {
                            if (gm.gX.getEdge(k, j) == true)
                            {
                                a = a + (gm.outTwopathAX[k, i] + gm.inTwopathAX[k, i]) * (gm.contAttrMB[i, attr_index] + gm.contAttrMB[j, attr_index]);
                            }
                        }
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// Weighted change for reciprocity B. The gB branch requires the reverse tie eend -&gt;
        /// estart, and A1B2X3 values outside 1 to 3 return 0.
        /// </summary>
        public static double changeC4AXBSumReciprocityB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 2)
            {
                if (gm.gB.getEdge(eend, estart) == true)
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.gX.getEdge(j, estart) == true)
                        {
                            a = a + (gm.inTwopathAX[j, eend] + gm.outTwopathAX[j, eend]) * (gm.contAttrMB[estart, attr_index] + gm.contAttrMB[eend, attr_index]);
                        }
                    }
                }
            }
            else if (A1B2X3 == 1)
            {
                // gA toggle: both orientations of a mutual gB pair can match the gX partners of
                // estart and eend, and each match adds its value sum.
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gX.getEdge(estart, i) == true)
                    {
                        for (int j = 0; j < gm.num_vB; j++)
                        {
                            if (gm.gB.getEdge(i, j) == true && gm.gB.getEdge(j, i) == true && gm.gX.getEdge(eend, j) == true)
                            {
                                a = a + gm.contAttrMB[i, attr_index] + gm.contAttrMB[j, attr_index];
                            }
                        }
                    }
                }
            }
            // gX toggle: each B actor j mutually tied to eend adds both AX entries at (estart, j)
            // times the value sum of j and eend.
            if (A1B2X3 == 3)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(eend, j) == true && gm.gB.getEdge(j, eend) == true)
                    {
                        a = a + (gm.inTwopathAX[estart, j] + gm.outTwopathAX[estart, j]) * (gm.contAttrMB[j, attr_index] + gm.contAttrMB[eend, attr_index]);
                    }
                }
            }
            return a;
        }

        /// <summary>
        /// Counts entrainment A patterns over all gA edges, each weighted by the absolute
        /// difference of the two A actors' values instead of their sum, so pairs with equal values
        /// add nothing. Example: an entry of 2 with values 4 and 1 adds 2 times 3, which is 6.
        /// </summary>
        public static double numofC4AXBDiffEntrainmentA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) == true)
                    {
                        for (int k = 0; k < gm.num_vB; k++)
                        {
                            if (gm.gX.getEdge(j, k) == true)
                            {
                                a = a + gm.outTwopathBX[k, i] * Math.Abs(gm.contAttrMA[i, attr_index] - gm.contAttrMA[j, attr_index]);
                            }
                        }
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// Change counterpart, with the branches of the summed entrainment A but the absolute
        /// difference as weight. Since that difference is symmetric, operand order in any term does
        /// not change the result. Values outside 1 to 3 return 0.
        /// </summary>
        public static double changeC4AXBDiffEntrainmentA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            // gA toggle: the weight is fixed at the absolute difference between estart's and
            // eend's values, so equal values make the whole change 0 even when patterns exist.
            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gX.getEdge(estart, j) == true && gm.inTwopathBX[j, eend] > 0)
                    {
                        a = a + gm.inTwopathBX[j, eend] * Math.Abs(gm.contAttrMA[estart, attr_index] - gm.contAttrMA[eend, attr_index]);
                    }
                }
            }
            else if (A1B2X3 == 2)
            {
                // gB toggle: each matching gA edge i -> j adds the absolute difference of the
                // values of i and j.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, estart) == true)
                    {
                        for (int j = 0; j < gm.num_vA; j++)
                        {
                            if (gm.gA.getEdge(i, j) == true && gm.gX.getEdge(j, eend) == true)
                            {
                                a = a + Math.Abs(gm.contAttrMA[i, attr_index] - gm.contAttrMA[j, attr_index]);
                            }
                        }
                    }
                }
            }
            // gX toggle: each gA neighbour j of estart, in either direction, contributes its table
            // entry times the absolute difference between estart's and j's values.
            if (A1B2X3 == 3)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(estart, j) == true && gm.inTwopathBX[eend, j] > 0)
                    {
                        a = a + gm.inTwopathBX[eend, j] * Math.Abs(gm.contAttrMA[estart, attr_index] - gm.contAttrMA[j, attr_index]);
                    }
                    if (gm.gA.getEdge(j, estart) == true && gm.outTwopathBX[eend, j] > 0)
                    {
                        a = a + gm.outTwopathBX[eend, j] * Math.Abs(gm.contAttrMA[estart, attr_index] - gm.contAttrMA[j, attr_index]);
                    }
                }
            }
            return a;
        }

        //C4AXBDiff exchanges A
        public static double numofC4AXBDiffExchangeA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Exchange A patterns, read through inTwopathBX at (k, i) and weighted by the absolute
            // value difference of the gA pair.
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) == true)
                    {
                        for (int k = 0; k < gm.num_vB; k++)
                        {
                            if (gm.gX.getEdge(j, k) == true)
                            {
                                a = a + gm.inTwopathBX[k, i] * Math.Abs(gm.contAttrMA[i, attr_index] - gm.contAttrMA[j, attr_index]);
                            }
                        }
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// Change counterpart for the difference-weighted exchange A; A1B2X3 values outside 1 to 3
        /// return 0.
        /// </summary>
        public static double changeC4AXBDiffExchangeA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gX.getEdge(estart, j) == true && gm.outTwopathBX[j, eend] > 0)
                    {
                        a = a + gm.outTwopathBX[j, eend] * Math.Abs(gm.contAttrMA[estart, attr_index] - gm.contAttrMA[eend, attr_index]);
                    }
                }
            }
            else if (A1B2X3 == 2)
            {
                // gB toggle: the gA edge is tested as j -> i, as in the other exchange methods,
                // and each match adds the absolute value difference of i and j.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, estart) == true)
                    {
                        for (int j = 0; j < gm.num_vA; j++)
                        {
                            if (gm.gA.getEdge(j, i) == true && gm.gX.getEdge(j, eend))
                            {
                                a = a + Math.Abs(gm.contAttrMA[i, attr_index] - gm.contAttrMA[j, attr_index]);
                            }
                        }
                    }
                }
            }
            // gX toggle: j -> estart draws on inTwopathBX and estart -> j on outTwopathBX, both at
            // (eend, j).
            if (A1B2X3 == 3)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(j, estart) == true && gm.inTwopathBX[eend, j] > 0)
                    {
                        a = a + gm.inTwopathBX[eend, j] * Math.Abs(gm.contAttrMA[j, attr_index] - gm.contAttrMA[estart, attr_index]);
                    }
                    if (gm.gA.getEdge(estart, j) == true && gm.outTwopathBX[eend, j] > 0)
                    {
                        a = a + gm.outTwopathBX[eend, j] * Math.Abs(gm.contAttrMA[j, attr_index] - gm.contAttrMA[estart, attr_index]);
                    }
                }
            }
            return a;
        }
        //C4AXBDiff Reciprocity A
        public static double numofC4AXBDiffReciprocityA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Mutual gA pairs visited once each. Both BX entries at (k, i) are summed, then
            // multiplied by the absolute value difference, so a mutual pair with equal values adds
            // 0 however many patterns it closes.
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = i + 1; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) == true && gm.gA.getEdge(j, i) == true)
                    {
                        for (int k = 0; k < gm.num_vB; k++)
                        {
                            if (gm.gX.getEdge(j, k) == true)
                            {
                                a = a + (gm.outTwopathBX[k, i] + gm.inTwopathBX[k, i]) * Math.Abs(gm.contAttrMA[i, attr_index] - gm.contAttrMA[j, attr_index]);
                            }
                        }
                    }
                }
            }
            return a;
        }
        #endregion
    }
}
