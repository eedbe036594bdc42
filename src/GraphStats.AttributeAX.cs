/*
 * Computes whole-graph statistics and their per-tie change values for a graph with three tie sets:
 * directed ties among A nodes (gA), ties among B nodes (gB), and A–B ties (gX). Many of the
 * statistics are weighted by a binary, continuous or categorical A-node attribute, or by a
 * continuous B-node attribute, with attr_index choosing the column. Methods come in pairs. A
 * numof… method sums the statistic over the whole graph. The matching change… method scores one
 * tie (estart, eend) using only its ends and their neighbours, with A1B2X3 naming the tie set: 1
 * for gA, 2 for gB, and otherwise gX, where estart is an A node and eend a B node. Every method is
 * static and only reads gm, so the degrees, vA2p and two-path tables it reads must already match
 * the current ties.
 */
using System;
 

namespace MPNetv1._04
{
    partial class GraphStats
    {
       
        /// <summary>
        /// An A tie (code 1) scores eend's gX degree times lambda·(1 − Utility.power(gA in-degree
        /// of eend, table)); a B tie (code 2) does the same with gB. For an X tie it returns
        /// lambda² times the per-pair term built from the gA in-degree of estart and the gB
        /// in-degree of eend. Degrees are divided by lambda, a double, so the division is in
        /// floating point: an in-degree of 3 with lambda 2 gives 1.5. No lambda &gt; 1 test is made
        /// here, unlike in the numof… sums.
        /// </summary>
        public static double changeAinSAXAinSB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double d = 0.0;
            if (A1B2X3 == 1)
            {
                if (gm.gX.degreeA[eend] > 0)
                {
                    // Example: gX degree 2 and lambda 2 give 2·2·(1 − p) = 4 − 4p, where p is
                    // Utility.power's value for the in-degree.
                    d += gm.gX.degreeA[eend] * (lambda * (1 - Utility.power(gm.gA.indegree[eend], table)));
                }
            }
            else if (A1B2X3 == 2)
            {
                if (gm.gX.degreeB[eend] > 0)
                {
                    d += gm.gX.degreeB[eend] * (lambda * (1 - Utility.power(gm.gB.indegree[eend], table)));
                }
            }


            else
                return lambda * lambda * (Utility.power(gm.gA.indegree[estart], table) + (gm.gA.indegree[estart] / lambda) + Utility.power(gm.gB.indegree[eend], table) + (gm.gB.indegree[eend] / lambda) - 2);
            return d;
        }

        /// <summary>
        /// For each A–B pair joined in gX, takes the gA out-degree of the A node and the gB
        /// out-degree of the B node. Each degree is passed once through Utility.power and once
        /// divided by lambda, then 2 is subtracted. The total is scaled by lambda². The double loop
        /// calls getEdge num_vA·num_vB times. When lambda is 1 or less, the result is 0 and no loop
        /// runs.
        /// </summary>
        public static double numofAoutSAXAoutSB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            if (lambda > 1)
            {
                double d = 0.0;
                for (int e1 = 0; e1 < gm.num_vA; e1++)
                {
                    for (int e2 = 0; e2 < gm.num_vB; e2++)
                    {
                        if (gm.gX.getEdge(e1, e2) == true)
                        {
                            // Example: out-degrees 3 and 1 with lambda 2 add power(3) + 1.5 +
                            // power(1) + 0.5 − 2, before the final scaling.
                            d += Utility.power(gm.gA.outdegree[e1], table) + (gm.gA.outdegree[e1] / lambda) + Utility.power(gm.gB.outdegree[e2], table) + (gm.gB.outdegree[e2] / lambda) - 2;
                        }
                    }
                }
                // The lambda² factor is applied once to the whole sum rather than to each pair.
                return lambda * lambda * d;
            }
            else
                return 0;
        }

        /// <summary>
        /// Mirrors changeAinSAXAinSB but reads out-degrees of estart, because an A or B tie raises
        /// its sender's out-degree. For code 2, estart indexes B nodes in both degreeB and gB. The
        /// X case returns lambda² times the term numofAoutSAXAoutSB adds for the pair (estart,
        /// eend).
        /// </summary>
        public static double changeAoutSAXAoutSB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double d = 0.0;
            if (A1B2X3 == 1)
            {
                if (gm.gX.degreeA[estart] > 0)
                {
                    d += gm.gX.degreeA[estart] * (lambda * (1 - Utility.power(gm.gA.outdegree[estart], table)));
                }
            }
            else if (A1B2X3 == 2)
            {
                if (gm.gX.degreeB[estart] > 0)
                {
                    d += gm.gX.degreeB[estart] * (lambda * (1 - Utility.power(gm.gB.outdegree[estart], table)));
                }
            }


            else
                return lambda * lambda * (Utility.power(gm.gA.outdegree[estart], table) + (gm.gA.outdegree[estart] / lambda) + Utility.power(gm.gB.outdegree[eend], table) + (gm.gB.outdegree[eend] / lambda) - 2);
            return d;
        }


        /// <summary>
        /// Same loop as numofAoutSAXAoutSB, except that the A side reads gA in-degree and the B
        /// side reads gB out-degree.
        /// </summary>
        public static double numofAinSAXAoutSB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            if (lambda > 1)
            {
                double d = 0.0;
                for (int e1 = 0; e1 < gm.num_vA; e1++)
                {
                    for (int e2 = 0; e2 < gm.num_vB; e2++)
                    {
                        if (gm.gX.getEdge(e1, e2) == true)
                        {
                            d += Utility.power(gm.gA.indegree[e1], table) + (gm.gA.indegree[e1] / lambda) + Utility.power(gm.gB.outdegree[e2], table) + (gm.gB.outdegree[e2] / lambda) - 2;
                        }
                    }
                }
                return lambda * lambda * d;
            }
            else
                return 0;
        }

        /// <summary>
        /// Which end of the tie is scored follows the degree each side of numofAinSAXAoutSB reads.
        /// An A tie uses eend, whose in-degree grows. A B tie uses estart, whose out-degree grows.
        /// The X case gives lambda² times that method's per-pair term for (estart, eend).
        /// </summary>
        public static double changeAinSAXAoutSB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double d = 0.0;
            if (A1B2X3 == 1)
            {
                if (gm.gX.degreeA[eend] > 0)
                {
                    d += gm.gX.degreeA[eend] * (lambda * (1 - Utility.power(gm.gA.indegree[eend], table)));
                }
            }
            else if (A1B2X3 == 2)
            {
                if (gm.gX.degreeB[estart] > 0)
                {
                    d += gm.gX.degreeB[estart] * (lambda * (1 - Utility.power(gm.gB.outdegree[estart], table)));
                }
            }


            else
                return lambda * lambda * (Utility.power(gm.gA.indegree[estart], table) + (gm.gA.indegree[estart] / lambda) + Utility.power(gm.gB.outdegree[eend], table) + (gm.gB.outdegree[eend] / lambda) - 2);
            return d;
        }


        /// <summary>
        /// Same loop as numofAoutSAXAoutSB, with gA out-degree on the A side and gB in-degree on
        /// the B side.
        /// </summary>
        public static double numofAoutSAXAinSB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            if (lambda > 1)
            {
                double d = 0.0;
                for (int e1 = 0; e1 < gm.num_vA; e1++)
                {
                    for (int e2 = 0; e2 < gm.num_vB; e2++)
                    {
                        if (gm.gX.getEdge(e1, e2))
                        {
                            d += Utility.power(gm.gA.outdegree[e1], table) + (gm.gA.outdegree[e1] / lambda) + Utility.power(gm.gB.indegree[e2], table) + (gm.gB.indegree[e2] / lambda) - 2;
                        }
                    }
                }
                return lambda * lambda * d;
            }
            else
                return 0;
        }

        /// <summary>
        /// An A tie scores estart, whose out-degree grows; a B tie scores eend, whose in-degree
        /// grows. The X case gives lambda² times numofAoutSAXAinSB's term for (estart, eend).
        /// </summary>
        public static double changeAoutSAXAinSB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double d = 0.0;
            if (A1B2X3 == 1)
            {
                if (gm.gX.degreeA[estart] > 0)
                {
                    d += gm.gX.degreeA[estart] * (lambda * (1 - Utility.power(gm.gA.outdegree[estart], table)));
                }
            }
            else if (A1B2X3 == 2)
            {
                if (gm.gX.degreeB[eend] > 0)
                {
                    d += gm.gX.degreeB[eend] * (lambda * (1 - Utility.power(gm.gB.indegree[eend], table)));
                }
            }


            else
                return lambda * lambda * (Utility.power(gm.gA.outdegree[estart], table) + (gm.gA.outdegree[estart] / lambda) + Utility.power(gm.gB.indegree[eend], table) + (gm.gB.indegree[eend] / lambda) - 2);
            return d;
        }
        /// <summary>
        /// Sums gA out-degree times gX degree over the A nodes whose binary attribute is true. For
        /// example, such a node with out-degree 2 and 3 X ties adds 6; nodes whose attribute is
        /// false add nothing.
        /// </summary>
        public static double numofStar2AXSender(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double o = 0.0; 
            for (int e1 = 0; e1 < gm.num_vA; e1++)
            {
                if (gm.binAttrMA[e1, attr_index])
                    o += gm.gA.outdegree[e1] * gm.gX.degreeA[e1];
            }
            return o;

        }

        /// <summary>
        /// Returns the rise in numofStar2AXSender's total when the tie is added. An A tie from
        /// estart lifts its out-degree by one, adding its gX degree. An X tie lifts estart's gX
        /// degree by one, adding its out-degree. Both cases add nothing unless estart's attribute
        /// is true. In the example above, a new A tie adds 3 and a new X tie adds 2. B ties change
        /// neither degree, so code 2 gives 0.
        /// </summary>
        public static double changeStar2AXSender(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double d = 0.0;
            if (A1B2X3 == 1)
            {
                if (gm.binAttrMA[estart, attr_index]) d = gm.gX.degreeA[estart];
            }
            else
                if (A1B2X3 == 2)
                {
                    d = 0.0;
                }
                else
                {
                    if (gm.binAttrMA[estart, attr_index]) d = gm.gA.outdegree[estart];
                }
            return d;
        }

        /// <summary>
        /// The in-degree counterpart of numofStar2AXSender.
        /// </summary>
        public static double numofStar2AXReciver(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double o = 0.0;
            for (int e1 = 0; e1 < gm.num_vA; e1++)
            {
                if (gm.binAttrMA[e1, attr_index])
                    o += gm.gA.indegree[e1] * gm.gX.degreeA[e1];
            }
            return o;

        }

        /// <summary>
        /// An A tie raises its receiver's in-degree, so the A case tests and reads eend. The X case
        /// reads estart, which is the A end of an X tie.
        /// </summary>
        public static double changeStar2AXReceiver(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double d = 0.0;
            if (A1B2X3 == 1)
            {
                if (gm.binAttrMA[eend, attr_index]) d = gm.gX.degreeA[eend];
            }
            else
                if (A1B2X3 == 2)
                {
                    d = 0.0;
                }
                else
                {
                    if (gm.binAttrMA[estart, attr_index]) d = gm.gA.indegree[estart];
                }
            return d;
        }


        ////attribute matrix of B0
        public static double numofL3XAXAlterSenderB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each X tie (e1, e3), adds contAttrMB[e3] times inTwopathAX[e1, e4] for every B
            // node e4 other than e3. The worst-case cost is num_vB·num_vA·num_vB steps.
            double o = 0.0;
            for (int e3 = 0; e3 < gm.num_vB; e3++)
            {
                for (int e1 = 0; e1 < gm.num_vA; e1++)
                    if (gm.gX.getEdge(e1, e3))
                    {
                        for (int e4 = 0; e4 < gm.num_vB; e4++)
                        {
                            // Skipping e4 == e3 keeps the partner's own column out of its product.
                            if (e4 != e3)
                                o += gm.contAttrMB[e3, attr_index] * gm.inTwopathAX[e1, e4];
                        }
                    }
            }
            return o;

        }

        /// <summary>
        /// For an A tie, adds contAttrMB[e3] for each pairing of an X partner e3 of estart with a
        /// different X partner e4 of eend. For example, if estart is tied to B nodes 0 and 1 and
        /// eend to node 1, the result is contAttrMB[0] only, because the pair (1, 1) is skipped.
        /// For an X tie, it loops over the other B nodes e4. Each adds eend's attribute times
        /// inTwopathAX[estart, e4], plus e4's attribute times outTwopathAX[estart, e4]. A code
        /// other than 1, 2 or 3 returns 0.
        /// </summary>
        public static double changeL3XAXAlterSenderB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double o = 0.0;
            if (A1B2X3 == 1)
            {
                for (int e3 = 0; e3 < gm.num_vB; e3++)
                    if (gm.gX.getEdge(estart, e3))
                    {
                        for (int e4 = 0; e4 < gm.num_vB; e4++)
                        {
                            if (e3 != e4)
                            {
                                if (gm.gX.getEdge(eend, e4))
                                    o += gm.contAttrMB[e3, attr_index];
                            }
                        }
                    }
                return o;
            }
            else if (A1B2X3 == 2)

                return 0.0;
            else
                if (A1B2X3 == 3)
            {
                for (int e4 = 0; e4 < gm.num_vB; e4++)
                {
                    if (e4 != eend)
                        o += gm.contAttrMB[eend, attr_index] * gm.inTwopathAX[estart, e4] + gm.contAttrMB[e4, attr_index] * gm.outTwopathAX[estart, e4];
                }
                return o;
            }
            else
                return o;
        }
        ////attribute matrix of B0
        public static double numofStar2AXAlterSenderC(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Sums, over every X tie (e1, e3), the gA out-degree of e1 times the B attribute of
            // e3. This equals each A node's out-degree times the summed attribute of its X
            // partners.
            double o = 0.0;
            for (int e1 = 0; e1 < gm.num_vA; e1++)
            {
                for (int e3 = 0; e3 < gm.num_vB; e3++)
                    if (gm.gX.getEdge(e1, e3))
                        o += gm.gA.outdegree[e1] * gm.contAttrMB[e3, attr_index];
            }
            return o;

        }

        /// <summary>
        /// An A tie from estart raises its out-degree by one, so the change is the sum of the B
        /// attributes of estart's X partners. An X tie adds eend's attribute weighted by estart's
        /// out-degree: out-degree 2 and attribute 0.5 give 1.0.
        /// </summary>
        public static double changeStar2AXAlterSenderC(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double o = 0.0;
            if (A1B2X3 == 1)
            {
                for (int e3 = 0; e3 < gm.num_vB; e3++)
                    if (gm.gX.getEdge(estart, e3))
                        o += gm.contAttrMB[e3, attr_index];
                return o;
            }
            else if (A1B2X3 == 2)
                return 0.0;
            else
                return gm.gA.outdegree[estart] * gm.contAttrMB[eend, attr_index];
        }

        ////attribute matrix of B0
        public static double numofStar2AXAlterReceiverC(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // The in-degree counterpart of numofStar2AXAlterSenderC.
            double o = 0.0;
            for (int e1 = 0; e1 < gm.num_vA; e1++)
            {
                for (int e3 = 0; e3 < gm.num_vB; e3++)
                    if (gm.gX.getEdge(e1, e3))
                        o += gm.gA.indegree[e1] * gm.contAttrMB[e3, attr_index];
            }
            return o;

        }

        /// <summary>
        /// An A tie raises eend's in-degree, so the A case sums the attributes over eend's X
        /// partners. The X case weights eend's B attribute by estart's gA in-degree.
        /// </summary>
        public static double changeStar2AXAlterReceiverC(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double o = 0.0;
            if (A1B2X3 == 1)
            {
                for (int e3 = 0; e3 < gm.num_vB; e3++)
                    if (gm.gX.getEdge(eend, e3))
                        o += gm.contAttrMB[e3, attr_index];
                return o;
            }
            else if (A1B2X3 == 2)
                return 0.0;
            else
                return gm.gA.indegree[estart] * gm.contAttrMB[eend, attr_index];
        }

        /// <summary>
        /// Sums gX.vA2p[e1, e2] over ordered A ties e1→e2 where both ends hold the binary
        /// attribute. A mutual pair therefore counts twice, once per direction.
        /// </summary>
        public static double numofTXAXInteractionArc(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double o = 0.0;
            for (int e1 = 0; e1 < gm.num_vA; e1++)
            {
                if (gm.binAttrMA[e1, attr_index])
                    for (int e2 = 0; e2 < gm.num_vA; e2++)
                    {
                        if (gm.binAttrMA[e2, attr_index] && gm.gA.getEdge(e1, e2)) o += gm.gX.vA2p[e1, e2];
                    }
            }
            return o;

        }

        /// <summary>
        /// An A tie between two attribute holders adds vA2p for that ordered pair. For an X tie,
        /// estart must hold the attribute. Each attribute-holding A node e3 that is X-tied to eend
        /// then adds one for a tie estart→e3 and one for e3→estart, so a mutual pair adds 2. Code 1
        /// with either attribute false falls through to the final 0.
        /// </summary>
        public static double changeTXAXInteractionArc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
            {
                if (gm.binAttrMA[estart, attr_index] && gm.binAttrMA[eend, attr_index]) return gm.gX.vA2p[estart, eend];
            }
            else
                if (A1B2X3 == 2)
                {
                    return 0.0;
                }
                else
                {
                    if (gm.binAttrMA[estart, attr_index])
                    {
                        double o = 0.0;
                        for (int e3 = 0; e3 < gm.num_vA; e3++)
                        {
                            if (gm.binAttrMA[e3, attr_index] && gm.gX.getEdge(e3, eend))
                            {
                                if (gm.gA.getEdge(estart, e3)) o++;
                                if (gm.gA.getEdge(e3, estart)) o++;
                            }
                        }
                        return o;
                    }
                }
            return 0.0;
        }

        /// <summary>
        /// Visits each unordered pair once, since e2 starts at e1 + 1. A pair counts only when ties
        /// run both ways, weighted by vA2p[e1, e2].
        /// </summary>
        public static double numofTXAXInteractionReciprocity(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double o = 0.0;
            for (int e1 = 0; e1 < gm.num_vA; e1++)
            {
                if (gm.binAttrMA[e1, attr_index])
                {
                    for (int e2 = e1 + 1; e2 < gm.num_vA; e2++)
                    {
                        if (gm.binAttrMA[e2, attr_index] && gm.gA.getEdge(e1, e2) && gm.gA.getEdge(e2, e1)) o += gm.gX.vA2p[e1, e2];
                    }
                }
            }
            return o;

        }

        /// <summary>
        /// A new A tie completes a mutual pair only if the reverse tie eend→estart already exists,
        /// so that tie is required alongside both attributes. For an X tie, each attribute-holding
        /// mutual partner e3 of estart that is also X-tied to eend adds one. There is no
        /// per-direction doubling, because mutual pairs count once in the total.
        /// </summary>
        public static double changeTXAXInteractionReciprocity(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
            {
                if (gm.binAttrMA[estart, attr_index] && gm.binAttrMA[eend, attr_index] && gm.gA.getEdge(eend, estart)) return gm.gX.vA2p[estart, eend];
            }
            else
                if (A1B2X3 == 2)
                {
                    return 0.0;
                }
                else
                {
                    if (gm.binAttrMA[estart, attr_index])
                    {
                        double o = 0.0;
                        for (int e3 = 0; e3 < gm.num_vA; e3++)
                        {
                            if (gm.binAttrMA[e3, attr_index] && gm.gA.getEdge(e3, estart) && gm.gA.getEdge(estart, e3) && gm.gX.getEdge(e3, eend))
                            {
                                o++;
                            }
                        }
                        return o;

                    }
                }
            return 0.0;

        }

        /// <summary>
        /// Like numofTXAXInteractionArc, but each qualifying arc is weighted by the product of both
        /// ends' gX degrees; degrees 2 and 3 add 6.
        /// </summary>
        public static double numofL3XAXInteractionArc(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double o = 0.0;
            for (int e1 = 0; e1 < gm.num_vA; e1++)
            {
                if (gm.binAttrMA[e1, attr_index])
                    for (int e2 = 0; e2 < gm.num_vA; e2++)
                    {
                        if (gm.binAttrMA[e2, attr_index] && gm.gA.getEdge(e1, e2)) o += gm.gX.degreeA[e1] * gm.gX.degreeA[e2];
                    }
            }
            return o;

        }

        /// <summary>
        /// An A tie adds the product of the two gX degrees when both ends hold the attribute. An X
        /// tie lifts estart's gX degree by one, so each attribute-holding gA neighbour e3 adds its
        /// own gX degree once per tie direction. If estart lacks the attribute, the result is 0.
        /// </summary>
        public static double changeL3XAXInteractionArc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
            {
                if (gm.binAttrMA[estart, attr_index] && gm.binAttrMA[eend, attr_index])
                    return gm.gX.degreeA[estart] * gm.gX.degreeA[eend];
                else
                    return 0;
            }
            else
                if (A1B2X3 == 2)
            {
                return 0;
            }
            else
            {
                double o = 0.0;
                if (gm.binAttrMA[estart, attr_index])
                {
                    for (int e3 = 0; e3 < gm.num_vA; e3++)
                    {
                        if (gm.binAttrMA[e3, attr_index])
                        {
                            if (gm.gA.getEdge(estart, e3)) o += gm.gX.degreeA[e3];
                            if (gm.gA.getEdge(e3, estart)) o += gm.gX.degreeA[e3];
                        }
                    }
                    return o;
                }
            }
            return 0.0;
        }

        /// <summary>
        /// Sums the degree products over unordered mutual pairs of attribute holders, counting each
        /// pair once.
        /// </summary>
        public static double numofL3XAXInteractionReciprocity(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double o = 0.0;
            for (int e1 = 0; e1 < gm.num_vA; e1++)
            {
                if (gm.binAttrMA[e1, attr_index])
                {
                    for (int e2 = e1 + 1; e2 < gm.num_vA; e2++)
                    {
                        if (gm.binAttrMA[e2, attr_index] && gm.gA.getEdge(e1, e2) && gm.gA.getEdge(e2, e1)) o += gm.gX.degreeA[e1] * gm.gX.degreeA[e2];
                    }
                }

            }
            return o;

        }

        /// <summary>
        /// Code 1 needs the reverse tie, as in changeTXAXInteractionReciprocity. For an X tie, each
        /// mutual attribute-holding partner e3 of estart adds its gX degree once.
        /// </summary>
        public static double changeL3XAXInteractionReciprocity(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
            {
                if (gm.binAttrMA[estart, attr_index] && gm.binAttrMA[eend, attr_index] && gm.gA.getEdge(eend, estart))
                    return gm.gX.degreeA[estart] * gm.gX.degreeA[eend];
                else
                    return 0;
            }
            else
                if (A1B2X3 == 2)
            {
                return 0;
            }
            else
            {
                double o = 0.0;
                if (gm.binAttrMA[estart, attr_index])
                {
                    for (int e3 = 0; e3 < gm.num_vA; e3++)
                    {
                        if (gm.binAttrMA[e3, attr_index] && gm.gA.getEdge(estart, e3) && gm.gA.getEdge(e3, estart))
                        {
                            o += gm.gX.degreeA[e3];
                        }
                    }
                }
                return o;
            }
        }
        ////attribute matrix of A0
        public static double numofStar2AXSenderC(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Sums out-degree × gX degree × continuous attribute over every A node. There is no
            // attribute filter; a zero attribute value removes a node's contribution.
            double o = 0.0;
            for (int e1 = 0; e1 < gm.num_vA; e1++)
            {
                o += gm.gA.outdegree[e1] * gm.gX.degreeA[e1] * gm.contAttrMA[e1, attr_index];
            }
            return o;

        }
        /// <summary>
        /// Follows changeStar2AXSender, with the continuous attribute as a multiplier. An A tie
        /// adds estart's gX degree times its attribute; gX degree 4 and attribute 0.25 give 1.0. An
        /// X tie adds estart's out-degree times its attribute.
        /// </summary>
        public static double changeStar2AXSenderC(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
            {
                return gm.gX.degreeA[estart] * gm.contAttrMA[estart, attr_index];
            }
            else
                if (A1B2X3 == 2)
                {
                    return 0.0;
                }
                else
                {
                    return gm.gA.outdegree[estart] * gm.contAttrMA[estart, attr_index];
                }

        }
        ////attribute matrix of A0
        public static double numofStar2AXReciverC(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // The in-degree counterpart of numofStar2AXSenderC.
            double o = 0.0;
            for (int e1 = 0; e1 < gm.num_vA; e1++)
            {
                o += gm.gA.indegree[e1] * gm.gX.degreeA[e1] * gm.contAttrMA[e1, attr_index];
            }
            return o;
        }

        /// <summary>
        /// An A tie raises eend's in-degree, so the A case uses eend's gX degree and attribute. The
        /// X case uses estart's in-degree and attribute.
        /// </summary>
        public static double changeStar2AXReceiverC(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
                return gm.gX.degreeA[eend] * gm.contAttrMA[eend, attr_index];
            else
                if (A1B2X3 == 2)
                return 0.0;
            else
                return gm.gA.indegree[estart] * gm.contAttrMA[estart, attr_index];
        }
        /// <summary>
        /// Each ordered A tie i→j adds vA2p[i, j] times the sum of both ends' attributes, so a
        /// mutual pair is counted once per direction.
        /// </summary>
        public static double numofTXAXSumArc(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double o = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j))
                    {
                        o += gm.gX.vA2p[i, j] * (gm.contAttrMA[i, attr_index] + gm.contAttrMA[j, attr_index]);
                    }
                }
            }
            return o;

        }

        /// <summary>
        /// The A case returns the term for that single pair. For an X tie, each A node i that is
        /// X-tied to eend adds estart's attribute plus i's, once per direction of gA tie between
        /// estart and i. For example, attributes 1 and 2 with a mutual tie add 3 + 3 = 6.
        /// </summary>
        public static double changeTXAXSumArc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) return gm.gX.vA2p[estart, eend] * (gm.contAttrMA[estart, attr_index] + gm.contAttrMA[eend, attr_index]);
            else
                if (A1B2X3 == 2)
            {
                return 0.0;
            }
            else
            {
                double o = 0.0;
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, eend))
                    {
                        if (gm.gA.getEdge(estart, i)) o += gm.contAttrMA[estart, attr_index] + gm.contAttrMA[i, attr_index];
                        if (gm.gA.getEdge(i, estart)) o += gm.contAttrMA[estart, attr_index] + gm.contAttrMA[i, attr_index];
                    }
                }
                return o;
            }
        }


        /// <summary>
        /// Counts only unordered mutual pairs, each weighted by vA2p and the attribute sum.
        /// </summary>
        public static double numofTXAXSumReciprocity(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double o = 0.0;
            for (int e1 = 0; e1 < gm.num_vA; e1++)
            {
                for (int e2 = e1 + 1; e2 < gm.num_vA; e2++)
                {
                    if (gm.gA.getEdge(e1, e2) && gm.gA.getEdge(e2, e1))
                    {
                        o += gm.gX.vA2p[e1, e2] * (gm.contAttrMA[e1, attr_index] + gm.contAttrMA[e2, attr_index]);
                    }
                }
            }
            return o;

        }

        /// <summary>
        /// Code 1 scores only when the reverse tie exists. For an X tie, each mutual partner e1 of
        /// estart that is also X-tied to eend adds the attribute sum once.
        /// </summary>
        public static double changeTXAXSumReciprocity(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
            {
                if (gm.gA.getEdge(eend, estart)) return gm.gX.vA2p[estart, eend] * (gm.contAttrMA[estart, attr_index] + gm.contAttrMA[eend, attr_index]);
            }
            else
                if (A1B2X3 == 2)
            {
                return 0.0;
            }
            else
            {
                double o = 0.0;
                for (int e1 = 0; e1 < gm.num_vA; e1++)
                {
                    if (gm.gX.getEdge(e1, eend) && gm.gA.getEdge(estart, e1) && gm.gA.getEdge(e1, estart))
                    {
                        o += gm.contAttrMA[estart, attr_index] + gm.contAttrMA[e1, attr_index];
                    }
                }
                return o;
            }
            // Reached only when code 1 finds no reverse tie.
            return 0.0;

        }

        /// <summary>
        /// Weights each ordered A tie by the product of both ends' gX degrees times their attribute
        /// sum.
        /// </summary>
        public static double numofL3XAXSumArc(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double o = 0.0;
            for (int e1 = 0; e1 < gm.num_vA; e1++)
            {
                for (int e2 = 0; e2 < gm.num_vA; e2++)
                {
                    if (gm.gA.getEdge(e1, e2))
                    {
                        o += gm.gX.degreeA[e1] * gm.gX.degreeA[e2] * (gm.contAttrMA[e1, attr_index] + gm.contAttrMA[e2, attr_index]);
                    }
                }
            }
            return o;

        }

        /// <summary>
        /// An X tie raises estart's gX degree by one. So each gA neighbour e1 adds its own gX
        /// degree times the attribute sum, per tie direction: neighbour degree 2, attributes 1 and
        /// 3, a one-way tie → 8.
        /// </summary>
        public static double changeL3XAXSumArc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
            {
                return gm.gX.degreeA[estart] * gm.gX.degreeA[eend] * (gm.contAttrMA[estart, attr_index] + gm.contAttrMA[eend, attr_index]);
            }
            else
                if (A1B2X3 == 2)
            {
                return 0.0;
            }
            else
            {
                double o = 0.0;
                for (int e1 = 0; e1 < gm.num_vA; e1++)
                {
                    if (gm.gA.getEdge(estart, e1)) o += gm.gX.degreeA[e1] * (gm.contAttrMA[estart, attr_index] + gm.contAttrMA[e1, attr_index]);
                    if (gm.gA.getEdge(e1, estart)) o += gm.gX.degreeA[e1] * (gm.contAttrMA[estart, attr_index] + gm.contAttrMA[e1, attr_index]);
                }
                return o;
            }
        }

        /// <summary>
        /// Sums the same product over unordered mutual pairs, counting each pair once.
        /// </summary>
        public static double numofL3XAXSumReciprocity(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double o = 0.0;
            for (int e1 = 0; e1 < gm.num_vA; e1++)
            {
                for (int e2 = e1 + 1; e2 < gm.num_vA; e2++)
                {
                    if (gm.gA.getEdge(e1, e2) && gm.gA.getEdge(e2, e1))
                    {
                        o += gm.gX.degreeA[e1] * gm.gX.degreeA[e2] * (gm.contAttrMA[e1, attr_index] + gm.contAttrMA[e2, attr_index]);
                    }
                }
            }
            return o;

        }
        /// <summary>
        /// Code 1 needs the reverse tie. For an X tie, each mutual neighbour adds its gX degree
        /// times the attribute sum once; code 1 without a reverse tie falls through to 0.
        /// </summary>
        public static double changeL3XAXSumReciprocity(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
            {
                if (gm.gA.getEdge(eend, estart)) return gm.gX.degreeA[estart] * gm.gX.degreeA[eend] * (gm.contAttrMA[estart, attr_index] + gm.contAttrMA[eend, attr_index]);
            }
            else
                if (A1B2X3 == 2)
            {
                return 0.0;
            }
            else
            {
                double o = 0.0;
                for (int e1 = 0; e1 < gm.num_vA; e1++)
                {
                    if (gm.gA.getEdge(estart, e1) && gm.gA.getEdge(e1, estart))
                        o += gm.gX.degreeA[e1] * (gm.contAttrMA[estart, attr_index] + gm.contAttrMA[e1, attr_index]);
                }
                return o;
            }
            return 0.0;
        }

        /// <summary>
        /// Like numofTXAXSumArc but uses the absolute attribute difference, so pairs with equal
        /// attributes add nothing, whatever their vA2p.
        /// </summary>
        public static double numofTXAXDiffArc(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double o = 0.0;
            for (int e1 = 0; e1 < gm.num_vA; e1++)
            {
                for (int e2 = 0; e2 < gm.num_vA; e2++)
                {
                    if (gm.gA.getEdge(e1, e2))
                    {
                        o += gm.gX.vA2p[e1, e2] * Math.Abs(gm.contAttrMA[e1, attr_index] - gm.contAttrMA[e2, attr_index]);
                    }
                }
            }
            return o;

        }

        /// <summary>
        /// For an X tie, each A node i that is X-tied to eend adds |attribute of estart − attribute
        /// of i| per direction of gA tie; values 1.5 and 4 with a one-way tie add 2.5.
        /// </summary>
        public static double changeTXAXDiffArc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) return gm.gX.vA2p[estart, eend] * Math.Abs(gm.contAttrMA[estart, attr_index] - gm.contAttrMA[eend, attr_index]);
            else
                if (A1B2X3 == 2)
            {
                return 0.0;
            }
            else
            {
                double o = 0.0;
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, eend))
                    {
                        if (gm.gA.getEdge(estart, i)) o += Math.Abs(gm.contAttrMA[estart, attr_index] - gm.contAttrMA[i, attr_index]);
                        if (gm.gA.getEdge(i, estart)) o += Math.Abs(gm.contAttrMA[estart, attr_index] - gm.contAttrMA[i, attr_index]);
                    }
                }
                return o;
            }
        }


        /// <summary>
        /// Counts only unordered mutual pairs, each weighted by vA2p and the absolute difference.
        /// </summary>
        public static double numofTXAXDiffReciprocity(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double o = 0.0;
            for (int e1 = 0; e1 < gm.num_vA; e1++)
            {
                for (int e2 = e1 + 1; e2 < gm.num_vA; e2++)
                {
                    if (gm.gA.getEdge(e1, e2) && gm.gA.getEdge(e2, e1))
                    {
                        o += gm.gX.vA2p[e1, e2] * Math.Abs(gm.contAttrMA[e1, attr_index] - gm.contAttrMA[e2, attr_index]);
                    }
                }
            }
            return o;

        }

        /// <summary>
        /// Code 1 scores only if eend→estart exists. For an X tie, each mutual partner that is
        /// X-tied to eend adds its absolute difference once.
        /// </summary>
        public static double changeTXAXDiffReciprocity(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
            {
                if (gm.gA.getEdge(eend, estart)) return gm.gX.vA2p[estart, eend] * Math.Abs(gm.contAttrMA[estart, attr_index] - gm.contAttrMA[eend, attr_index]);
            }
            else
                if (A1B2X3 == 2)
            {
                return 0.0;
            }
            else
            {
                double o = 0.0;
                for (int e1 = 0; e1 < gm.num_vA; e1++)
                {
                    if (gm.gX.getEdge(e1, eend) && gm.gA.getEdge(estart, e1) && gm.gA.getEdge(e1, estart))
                    {
                        o += Math.Abs(gm.contAttrMA[estart, attr_index] - gm.contAttrMA[e1, attr_index]);
                    }
                }
                return o;
            }
            return 0.0;
        }

        /// <summary>
        /// Weights each ordered A tie by the product of both gX degrees times the absolute
        /// attribute difference.
        /// </summary>
        public static double numofL3XAXDiffArc(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double o = 0.0;
            for (int e1 = 0; e1 < gm.num_vA; e1++)
            {
                for (int e2 = 0; e2 < gm.num_vA; e2++)
                {
                    if (gm.gA.getEdge(e1, e2))
                    {
                        o += gm.gX.degreeA[e1] * gm.gX.degreeA[e2] * Math.Abs(gm.contAttrMA[e1, attr_index] - gm.contAttrMA[e2, attr_index]);
                    }
                }
            }
            return o;

        }

        /// <summary>
        /// For an X tie, each gA neighbour adds its gX degree times its absolute difference from
        /// estart, once per direction of tie.
        /// </summary>
        public static double changeL3XAXDiffArc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
            {
                return gm.gX.degreeA[estart] * gm.gX.degreeA[eend] * Math.Abs(gm.contAttrMA[estart, attr_index] - gm.contAttrMA[eend, attr_index]);
            }
            else
                if (A1B2X3 == 2)
            {
                return 0.0;
            }
            else
            {
                double o = 0.0;
                for (int e1 = 0; e1 < gm.num_vA; e1++)
                {
                    if (gm.gA.getEdge(estart, e1)) o += gm.gX.degreeA[e1] * Math.Abs(gm.contAttrMA[estart, attr_index] - gm.contAttrMA[e1, attr_index]);
                    if (gm.gA.getEdge(e1, estart)) o += gm.gX.degreeA[e1] * Math.Abs(gm.contAttrMA[estart, attr_index] - gm.contAttrMA[e1, attr_index]);
                }
                return o;
            }
        }

        /// <summary>
        /// Sums the same product over unordered mutual pairs, counting each pair once.
        /// </summary>
        public static double numofL3XAXDiffReciprocity(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double o = 0.0;
            for (int e1 = 0; e1 < gm.num_vA; e1++)
            {
                for (int e2 = e1 + 1; e2 < gm.num_vA; e2++)
                {
                    if (gm.gA.getEdge(e1, e2) && gm.gA.getEdge(e2, e1))
                    {
                        o += gm.gX.degreeA[e1] * gm.gX.degreeA[e2] * Math.Abs(gm.contAttrMA[e1, attr_index] - gm.contAttrMA[e2, attr_index]);
                    }
                }
            }
            return o;

        }

        /// <summary>
        /// Code 1 needs the reverse tie. For an X tie, each mutual neighbour adds its gX degree
        /// times the difference once.
        /// </summary>
        public static double changeL3XAXDiffReciprocity(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
            {
                if (gm.gA.getEdge(eend, estart)) return gm.gX.degreeA[estart] * gm.gX.degreeA[eend] * Math.Abs(gm.contAttrMA[estart, attr_index] - gm.contAttrMA[eend, attr_index]);
            }
            else
                if (A1B2X3 == 2)
            {
                return 0.0;
            }
            else
            {
                double o = 0.0;
                for (int e1 = 0; e1 < gm.num_vA; e1++)
                {
                    if (gm.gA.getEdge(estart, e1) && gm.gA.getEdge(e1, estart))
                        o += gm.gX.degreeA[e1] * Math.Abs(gm.contAttrMA[estart, attr_index] - gm.contAttrMA[e1, attr_index]);
                }
                return o;
            }
            return 0.0;
        }

        /// <summary>
        /// Sums vA2p over ordered A ties whose ends share the same category value in column
        /// attr_index.
        /// </summary>
        public static double numofTXAXMatchArc(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double o = 0.0;
            for (int e1 = 0; e1 < gm.num_vA; e1++)
            {
                for (int e2 = 0; e2 < gm.num_vA; e2++)
                {
                    if (gm.catAttrMA[e1, attr_index] == gm.catAttrMA[e2, attr_index] && gm.gA.getEdge(e1, e2)) o += gm.gX.vA2p[e1, e2];
                }
            }
            return o;

        }

        /// <summary>
        /// An A tie scores when both ends share a category. For an X tie, each A node in estart's
        /// category that is X-tied to eend adds one per direction of gA tie with estart. Code 1
        /// with differing categories returns 0.
        /// </summary>
        public static double changeTXAXMatchArc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
            {
                if (gm.catAttrMA[estart, attr_index] == gm.catAttrMA[eend, attr_index]) return gm.gX.vA2p[estart, eend];
            }
            else
                if (A1B2X3 == 2)
            {
                return 0.0;
            }
            else
            {
                double o = 0.0;
                for (int e3 = 0; e3 < gm.num_vA; e3++)
                {
                    if (gm.catAttrMA[e3, attr_index] == gm.catAttrMA[estart, attr_index] && gm.gX.getEdge(e3, eend))
                    {
                        if (gm.gA.getEdge(estart, e3)) o++;
                        if (gm.gA.getEdge(e3, estart)) o++;
                    }
                }
                return o;
            }
            return 0.0;
        }
        /// <summary>
        /// Counts unordered mutual pairs in the same category once each, weighted by vA2p.
        /// </summary>
        public static double numofTXAXMatchReciprocity(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double o = 0.0;
            for (int e1 = 0; e1 < gm.num_vA; e1++)
            {
                for (int e2 = e1 + 1; e2 < gm.num_vA; e2++)
                {
                    if (gm.catAttrMA[e2, attr_index] == gm.catAttrMA[e1, attr_index] && gm.gA.getEdge(e1, e2) && gm.gA.getEdge(e2, e1))
                    {
                        o += gm.gX.vA2p[e1, e2];
                    }
                }
            }
            return o;

        }

        /// <summary>
        /// Code 1 needs a shared category and the reverse tie. For an X tie, each same-category
        /// mutual partner of estart that is X-tied to eend adds one.
        /// </summary>
        public static double changeTXAXMatchReciprocity(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
            {
                if (gm.catAttrMA[estart, attr_index] == gm.catAttrMA[eend, attr_index] && gm.gA.getEdge(eend, estart)) return gm.gX.vA2p[estart, eend];
            }
            else
                if (A1B2X3 == 2)
            {
                return 0.0;
            }
            else
            {
                double o = 0.0;
                for (int e1 = 0; e1 < gm.num_vA; e1++)
                {
                    if (gm.catAttrMA[e1, attr_index] == gm.catAttrMA[estart, attr_index] && gm.gA.getEdge(e1, estart) && gm.gA.getEdge(estart, e1) && gm.gX.getEdge(e1, eend))
                    {
                        o++;
                    }
                }
                return o;
            }
            return 0.0;
        }
    }
}
