using System;
using System.Linq;

namespace MPNetv1._04
{
    partial class GraphStats
    {
        #region this part of the codes concerns about "Algorithmic stats" effect (B)
        /// <summary>
        /// Change score for a four-cycle of reciprocated A ties, A–X–B–X, weighted by the absolute
        /// difference of a continuous A attribute. A1B2X3 picks the layer the toggled tie (estart,
        /// eend) lies in: 1 = A, 2 = B, 3 = X. lambda, table and isAdd are not read, so adding and
        /// removing a tie give the same unsigned score. Any other A1B2X3 value returns 0.
        /// </summary>
        public static double changeC4AXBDiffReciprocityA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double newValue = 0;

            if (A1B2X3 == 1)//y1 = ego, y2 = alter, y3 then = alter because y2 = alter
            {
                // The toggled A tie only closes a cycle when the reverse tie eend->estart already
                // exists, since both directions are required.
                if (gm.gA.getEdge(eend, estart))
                {
                    // Each X tie from estart to a B node v3 is paired with the B two-paths between
                    // v3 and eend. Both the in and out two-path arrays are summed, so either
                    // direction of the B tie counts once.
                    for (int v3 = 0; v3 < gm.num_vB; v3++)
                    {
                        if (gm.gX.getEdge(estart, v3))
                            newValue += (gm.inTwopathBX[v3, eend] + gm.outTwopathBX[v3, eend]) * Math.Abs(gm.contAttrMA[estart, attr_index] - gm.contAttrMA[eend, attr_index]);
                    }
                }
            } else if (A1B2X3 == 2)//y2 = ego, y3 = alter, y1 = alter on four students who have 2 reciprocal A.
            {
                // Here the toggled tie is a B tie. Every reciprocated A pair (v1, v2) with X ties
                // v1->estart and v2->eend closes one cycle. Each pair is met in both orders, but
                // the weight is symmetric, so each order adds the same amount.
                for (int v1 = 0; v1 < gm.num_vA; v1++)
                {
                    if (gm.gX.getEdge(v1, estart))
                    {
                        for (int v2 = 0; v2 < gm.num_vA; v2++)
                        {
                            if (gm.gA.getEdge(v1, v2) && gm.gA.getEdge(v2, v1) && gm.gX.getEdge(v2, eend))
                            {
                                // The weight rests only on the A pair. The B endpoints of the
                                // toggled tie add no weight. With values 3 and 7, each cycle adds
                                // 4.
                                newValue +=  Math.Abs(gm.contAttrMA[v1, attr_index] - gm.contAttrMA[v2, attr_index]);
                            }
                        }//if v2
                    }
                }//for v1
            }//if A1B2X3 == 2
            // Written as a separate if, not else-if, which is harmless because A1B2X3 can match
            // only one branch.
            if (A1B2X3 == 3)//y3 = ego and y1 = alter and then y2 = alter
            {
                for (int v = 0; v < gm.num_vA; v++)
                {
                    // For an X tie estart->eend, each reciprocated A partner v of estart closes
                    // cycles through the B two-paths between eend and v.
                    if (gm.gA.getEdge(estart, v) && gm.gA.getEdge(v, estart))
                        newValue += (gm.inTwopathBX[eend, v] + gm.outTwopathBX[eend, v]) * Math.Abs(gm.contAttrMA[v, attr_index] - gm.contAttrMA[estart, attr_index]);
                }
            }//if A1B2X3 == 3

            return newValue;
        }//change statistic for tie order

        /// <summary>
        /// Total weighted count of A–X–B–X four-cycles that pass through a directed B tie
        /// v1-&gt;v2, before any change. The weight is |attr(v1) - attr(v2)| on the continuous B
        /// attribute. Cost is O(nB² · nA).
        /// </summary>
        public static double numofC4AXBDiffEntrainmentB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double newValue = 0;
            // The v1, v2 order is not limited to v1 < v2 because the B tie is directed, so each
            // ordered pair is a separate pattern.
            for (int v1 = 0; v1 < gm.num_vB; v1++)
            {
                for (int v2 = 0; v2 < gm.num_vB; v2++)
                {
                    if (gm.gB.getEdge(v1, v2))// v1->v2
                    {
                        for (int v3 = 0; v3 < gm.num_vA; v3++)//four students v1, v2, v3, v4
                        {
                            // outTwopathAX[v3, v1] counts A paths that start at v3 and reach v1
                            // through X. Only this direction marks the entrainment form, as
                            // opposed to exchange.
                            if (gm.gX.getEdge(v3, v2))// v3->v2
                                newValue += gm.outTwopathAX[v3, v1] * Math.Abs(gm.contAttrMB[v1, attr_index] - gm.contAttrMB[v2, attr_index]);
                        }
                    }//if y1->y2
                }//for y2
            }//for y1

            return newValue;
        }//return the structure value before changing the network

        /// <summary>
        /// Change score that matches numofC4AXBDiffEntrainmentB. It uses the same branch codes: 1 =
        /// A tie, 2 = B tie, 3 = X tie.
        /// </summary>
        public static double changeC4AXBDiffEntrainmentB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double newValue = 0;
            // The toggled B tie estart->eend: each A node v with v->estart in X adds its in
            // two-paths to eend.
            if (A1B2X3 == 2)// y2 = ego, y3 then = alter
            {
                for (int v = 0; v < gm.num_vA; v++)
                {
                    // The > 0 test only skips adding zero. Leaving it out gives the same sum.
                    if (gm.gX.getEdge(v, estart) && gm.inTwopathAX[v, eend] > 0)
                        newValue += gm.inTwopathAX[v, eend] * Math.Abs(gm.contAttrMB[estart, attr_index] - gm.contAttrMB[eend, attr_index]);
                }
            }
            else if (A1B2X3 == 1)//y1 = ego, and two alters y3, y4
            {
                // For a toggled A tie estart->eend, each B tie v3->v4 with X ties estart->v3 and
                // eend->v4 closes a cycle. It is weighted by that B pair.
                for (int v3 = 0; v3 < gm.num_vB; v3++)
                {
                    if (gm.gX.getEdge(estart, v3))
                    {
                        for (int v4 = 0; v4 < gm.num_vB; v4++)
                        {
                            if (gm.gB.getEdge(v3, v4) && gm.gX.getEdge(eend, v4))
                            {
                                newValue += Math.Abs(gm.contAttrMB[v3, attr_index] - gm.contAttrMB[v4, attr_index]);
                            }
                        }//if x4
                    }
                }//for x3
            }//if A1B2X3 == 1
            // For a toggled X tie estart->eend, eend can sit at either end of the B tie. This is
            // why both directions are checked, each with its own two-path array.
            if (A1B2X3 == 3)//y3 = ego, and y1, y2 = alter.
            {
                for (int v = 0; v < gm.num_vB; v++)
                {
                    if (gm.gB.getEdge(eend, v) && gm.inTwopathAX[estart, v] > 0)
                        newValue += gm.inTwopathAX[estart, v] * Math.Abs(gm.contAttrMB[eend, attr_index] - gm.contAttrMB[v, attr_index]);
                    if (gm.gB.getEdge(v, eend) && gm.outTwopathAX[estart, v] > 0)
                        newValue += gm.outTwopathAX[estart, v] * Math.Abs(gm.contAttrMB[eend, attr_index] - gm.contAttrMB[v, attr_index]);
                }
            }
            return newValue;
        }//return the change statistic

        /// <summary>
        /// Like numofC4AXBDiffEntrainmentB, but it takes inTwopathAX[v3, v1], which marks the
        /// exchange direction of the A step.
        /// </summary>
        public static double numofC4AXBDiffExchangeB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double newValue = 0;
            for (int v1 = 0; v1 < gm.num_vB; v1++)
            {
                for (int v2 = 0; v2 < gm.num_vB; v2++)
                {
                    if (gm.gB.getEdge(v1, v2))//y1->y2
                    {
                        for (int v3 = 0; v3 < gm.num_vA; v3++)
                        {
                            if (gm.gX.getEdge(v3, v2))//y3->y2
                                newValue += gm.inTwopathAX[v3, v1] * Math.Abs(gm.contAttrMB[v1, attr_index] - gm.contAttrMB[v2, attr_index]);
                        }
                    }//if y1->y2
                }//for y2
            }//for y1

            return newValue;
        }//return the structure value before changing the network

        /// <summary>
        /// Change score that matches numofC4AXBDiffExchangeB. Each branch mirrors the entrainment
        /// version with the two-path direction, or the B tie direction, reversed.
        /// </summary>
        public static double changeC4AXBDiffExchangeB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double newValue = 0;
            if (A1B2X3 == 2)// y2 = ego, y3 then = alter
            {
                for (int v = 0; v < gm.num_vA; v++)
                {
                    if (gm.gX.getEdge(v, estart) && gm.outTwopathAX[v, eend] > 0)
                        newValue += gm.outTwopathAX[v, eend] * Math.Abs(gm.contAttrMB[estart, attr_index] - gm.contAttrMB[eend, attr_index]);
                }
            }
            else if (A1B2X3 == 1)//y1 = ego, y3, y4 = alter
            {
                for (int v3 = 0; v3 < gm.num_vB; v3++)
                {
                    if (gm.gX.getEdge(estart, v3))
                    {
                        for (int v4 = 0; v4 < gm.num_vB; v4++)
                        {
                            // The B tie runs v4->v3, the reverse of the entrainment case, because
                            // of the exchange orientation.
                            if (gm.gB.getEdge(v4, v3) && gm.gX.getEdge(eend, v4))
                            {
                                newValue += Math.Abs(gm.contAttrMB[v3, attr_index] - gm.contAttrMB[v4, attr_index]);
                            }
                        }//if x4
                    }
                }//for x3
            }//if A1B2X3 == 1
            if (A1B2X3 == 3)//y3 = ego, y1, y2 = alter.
            {
                for (int v = 0; v < gm.num_vB; v++)
                {
                    // In the X branch the roles of in and out two-paths swap compared with the
                    // entrainment form.
                    if (gm.gB.getEdge(v, eend) && gm.inTwopathAX[estart, v] > 0)
                        newValue += gm.inTwopathAX[estart, v] * Math.Abs(gm.contAttrMB[v, attr_index] - gm.contAttrMB[eend, attr_index]);
                    if (gm.gB.getEdge(eend, v) && gm.outTwopathAX[estart, v] > 0)
                        newValue += gm.outTwopathAX[estart, v] * Math.Abs(gm.contAttrMB[v, attr_index] - gm.contAttrMB[eend, attr_index]);
                }
            }//if A1B2X3 == 3
            return newValue;
        }//return the change statistic

        /// <summary>
        /// Weighted count of cycles on reciprocated B pairs. v2 starts at v1 + 1, so each mutual
        /// pair is taken once; without it every cycle would count twice. Both A two-path directions
        /// are summed.
        /// </summary>
        public static double numofC4AXBDiffReciprocityB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double newValue = 0;//weighted number of connections
            for (int v1 = 0; v1 < gm.num_vB; v1++)
            {
                for (int v2 = v1 + 1; v2 < gm.num_vB; v2++)
                {
                    if (gm.gB.getEdge(v1, v2) && gm.gB.getEdge(v2, v1))// v1->v2 and v2->v1
                    {
                        for (int v3 = 0; v3 < gm.num_vA; v3++)//four students v1, v2, v3, v4
                        {
                            if (gm.gX.getEdge(v3, v2))// v3->v2
                                newValue += (gm.outTwopathAX[v3, v1] + gm.inTwopathAX[v3, v1]) * Math.Abs(gm.contAttrMB[v1, attr_index] - gm.contAttrMB[v2, attr_index]);
                        }//for v3
                    }//if it is parallel
                }//for v2
            }//for v1

            return newValue;
        }//return the structure value before changing the network

        /// <summary>
        /// Change score that matches numofC4AXBDiffReciprocityB. A toggled B tie only matters when
        /// the reverse B tie already exists.
        /// </summary>
        public static double changeC4AXBDiffReciprocityB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double newValue = 0;

            if (A1B2X3 == 2)//y2 = ego, y3 = alter and then y1 = alter
            {
                if (gm.gB.getEdge(eend, estart))
                {
                    for (int v3 = 0; v3 < gm.num_vA; v3++)
                    {
                        if (gm.gX.getEdge(v3, estart))
                            newValue += (gm.inTwopathAX[v3, eend] + gm.outTwopathAX[v3, eend]) * Math.Abs(gm.contAttrMB[estart, attr_index] - gm.contAttrMB[eend, attr_index]);
                    }
                }
            }
            else if (A1B2X3 == 1)//y3 = ego, y4 = alter and then y2 = alter
            {
                // For a toggled A tie, each ordered reciprocated B pair (v3, v4) that links to
                // estart and eend through X adds its attribute difference.
                for (int v3 = 0; v3 < gm.num_vB; v3++)
                {
                    if (gm.gX.getEdge(estart, v3))
                    {
                        for (int v4 = 0; v4 < gm.num_vB; v4++)
                        {
                            if (gm.gB.getEdge(v3, v4) && gm.gB.getEdge(v4, v3) && gm.gX.getEdge(eend, v4))
                            {
                                newValue += Math.Abs(gm.contAttrMB[v3, attr_index] - gm.contAttrMB[v4, attr_index]);
                            }
                        }//if x4, x2, x3 construct one 4-star
                    }
                }//for x3
            }//if A1B2X3 == 1

            if (A1B2X3 == 3)//y3 = ego, and y1, y2 then = alter
            {
                for (int v = 0; v < gm.num_vB; v++)
                {
                    // For an X tie, eend must have a mutual B tie with v. Both two-path directions
                    // are then summed, as in the total count.
                    if (gm.gB.getEdge(eend, v) && gm.gB.getEdge(v, eend))
                        newValue += (gm.inTwopathAX[estart, v] + gm.outTwopathAX[estart, v]) * Math.Abs(gm.contAttrMB[v, attr_index] - gm.contAttrMB[eend, attr_index]);
                }
            }

            return newValue;
        }//return the change statistic

        /// <summary>
        /// Count of entrainment cycles through an A tie v1-&gt;v2 whose two ends share the same
        /// categorical A attribute value. It is unweighted, so every cycle adds its two-path
        /// multiplicity.
        /// </summary>
        public static double numofC4AXBMatchEntrainmentA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double newValue = 0;
            for (int v1 = 0; v1 < gm.num_vA; v1++)
            {
                for (int v2 = 0; v2 < gm.num_vA; v2++)
                {
                    // The == test on doubles relies on category codes being stored as exact
                    // values.
                    if (gm.catAttrMA[v2, attr_index] == gm.catAttrMA[v1, attr_index] && gm.gA.getEdge(v1, v2))//y1->y2
                    {
                        for (int v3 = 0; v3 < gm.num_vB; v3++)//three students v1, v2, v3
                        {
                            if (gm.gX.getEdge(v2, v3))// y2->y3
                                newValue += gm.outTwopathBX[v3, v1];
                        }
                    }//if y1->y2
                }//for y2
            }//for y1

            return newValue;
        }//return the structure value before changing the network

        /// <summary>
        /// Change score that matches numofC4AXBMatchEntrainmentA. The attribute match is tested on
        /// the pair of A nodes in the cycle, which in branch 3 are estart and v.
        /// </summary>
        public static double changeC4AXBMatchEntrainmentA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double newValue = 0;
            if (A1B2X3 == 1)//y1 = ego, y2 = alter, y3 then = equivalent positions of y2 and y3.
            {
                // A toggled A tie between different categories cannot form a match cycle, so the
                // result is 0.
                if (gm.catAttrMA[estart, attr_index] == gm.catAttrMA[eend, attr_index])
                {
                    for (int v3 = 0; v3 < gm.num_vB; v3++)//extend the two-path to a 3-star{y1, y2, v3}
                    {
                        if (gm.gX.getEdge(estart, v3) && gm.inTwopathBX[v3, eend] > 0)
                            newValue += gm.inTwopathBX[v3, eend];
                    }
                }
            }//if A1B2X3 == 1
            else if (A1B2X3 == 2)//y2 = ego, y3 = the one connected with ego as alter.
            {
                // For a toggled B tie, each matched A tie v1->v2 with X ties v1->estart and
                // v2->eend adds exactly 1.
                for (int v1 = 0; v1 < gm.num_vA; v1++)//construct a 3-star {v1, y2, v3}
                {
                    if (gm.gX.getEdge(v1, estart))
                    {
                        for (int v2 = 0; v2 < gm.num_vA; v2++)
                        {
                            if (gm.gA.getEdge(v1, v2) && gm.catAttrMA[v2, attr_index] == gm.catAttrMA[v1, attr_index] && gm.gX.getEdge(v2, eend))
                            {
                                newValue++;
                            }
                        }//if v2
                    }
                }//for v1
            }//if A1B2X3 == 2

            if (A1B2X3 == 3)//y3 = ego, y1 = the one connected with ego as alter.
            {
                for (int v = 0; v < gm.num_vA; v++)
                {
                    // The match is tested between v and estart, the A end of the toggled X tie.
                    // Both A tie directions are checked, so estart can be at either end.
                    if (gm.catAttrMA[v, attr_index] == gm.catAttrMA[estart, attr_index])// v has the same attribute as y1 since both are connected to y3
                    {
                        if (gm.gA.getEdge(estart, v) && gm.inTwopathBX[eend, v] > 0)//v->ego
                            newValue += gm.inTwopathBX[eend, v];
                        if (gm.gA.getEdge(v, estart) && gm.outTwopathBX[eend, v] > 0)//ego ->y
                            newValue += gm.outTwopathBX[eend, v];
                    }
                }
            }//if A1B2X3 == 1
            return newValue;
        }//return the change statistic

        /// <summary>
        /// Like numofC4AXBMatchEntrainmentA, but it uses inTwopathBX for the exchange direction.
        /// </summary>
        public static double numofC4AXBMatchExchangeA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double newValue = 0;
            for (int v1 = 0; v1 < gm.num_vA; v1++)
            {
                for (int v2 = 0; v2 < gm.num_vA; v2++)
                {
                    if (gm.catAttrMA[v2, attr_index] == gm.catAttrMA[v1, attr_index] && gm.gA.getEdge(v1, v2))//y1->y2
                    {
                        for (int v3 = 0; v3 < gm.num_vB; v3++)//three students v1, v2, v3
                        {
                            if (gm.gX.getEdge(v2, v3))// y2->y3
                                newValue += gm.inTwopathBX[v3, v1];
                        }
                    }//if y1->y2
                }//for y2
            }//for y1

            return newValue;
        }//return the structure value before changing the network

        /// <summary>
        /// Change score that matches numofC4AXBMatchExchangeA. The two-path direction and the A tie
        /// direction are reversed from the entrainment branch.
        /// </summary>
        public static double changeC4AXBMatchExchangeA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double newValue = 0;
            if (A1B2X3 == 1)//y1 = ego, y2 = alter, y3 then = equivalent positions of y2 and y3.
            {
                if (gm.catAttrMA[estart, attr_index] == gm.catAttrMA[eend, attr_index])
                {
                    for (int v3 = 0; v3 < gm.num_vB; v3++)//extend the two-path to a 3-star{y1, y2, v3}
                    {
                        if (gm.gX.getEdge(estart, v3) && gm.outTwopathBX[v3, eend] > 0)
                            newValue += gm.outTwopathBX[v3, eend];
                    }
                }
            }//if A1B2X3 == 1
            else if (A1B2X3 == 2)//y2 = ego, y3 = the one connected with ego as alter.
            {
                for (int v1 = 0; v1 < gm.num_vA; v1++)//construct a 3-star {v1, y2, v3}
                {
                    if (gm.gX.getEdge(v1, estart))
                    {
                        for (int v2 = 0; v2 < gm.num_vA; v2++)
                        {
                            // The A tie runs v2->v1, the reverse of entrainment, in line with the
                            // exchange orientation.
                            if (gm.gA.getEdge(v2, v1) && gm.catAttrMA[v2, attr_index] == gm.catAttrMA[v1, attr_index] && gm.gX.getEdge(v2, eend))
                            {
                                newValue++;
                            }
                        }//if v2
                    }
                }//for v1
            }//if A1B2X3 == 2

            if (A1B2X3 == 3)//y3 = ego, y1 = the one connected with ego as alter.
            {
                for (int v = 0; v < gm.num_vA; v++)
                {
                    if (gm.catAttrMA[v, attr_index] == gm.catAttrMA[estart, attr_index])// v has the same attribute as y1 since both are connected to y3
                    {
                        if (gm.gA.getEdge(v, estart) && gm.inTwopathBX[eend, v] > 0)//v->ego
                            newValue += gm.inTwopathBX[eend, v];
                        if (gm.gA.getEdge(estart, v) && gm.outTwopathBX[eend, v] > 0)//ego ->y
                            newValue += gm.outTwopathBX[eend, v];
                    }
                }
            }//if A1B2X3 == 1
            return newValue;
        }//return the change statistic

        /// <summary>
        /// Count of matched reciprocated A pairs, with each unordered pair taken once through v2
        /// &gt; v1. Both two-path directions are summed per X tie.
        /// </summary>
        public static double numofC4AXBMatchReciprocityA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double newValue = 0;//weighted number of connections
            for (int v1 = 0; v1 < gm.num_vA; v1++)
            {
                for (int v2 = v1 + 1; v2 < gm.num_vA; v2++)//make sure there are no double count
                {
                    if (gm.catAttrMA[v2, attr_index] == gm.catAttrMA[v1, attr_index] && gm.gA.getEdge(v1, v2) && gm.gA.getEdge(v2, v1))// v1->v2 and v2->v1
                    {
                        for (int v3 = 0; v3 < gm.num_vB; v3++)//four students v1, v2, v3, v4
                        {
                            if (gm.gX.getEdge(v2, v3))// v3->v2
                                newValue += gm.outTwopathBX[v3, v1] + gm.inTwopathBX[v3, v1];
                        }//for v3
                    }//if it is a parallel
                }
            }//for v1

            return newValue;
        }//return the structure value before changing the network

        /// <summary>
        /// Change score that matches numofC4AXBMatchReciprocityA. Every branch requires the A tie
        /// in both directions and the same category on that pair.
        /// </summary>
        public static double changeC4AXBMatchReciprocityA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double newValue = 0;
            if (A1B2X3 == 1)//y1 = ego, y2 = alter, y3 then = equivalent positions of y2 and y3.
            {
                // The toggled A tie completes a mutual pair only when eend->estart is already
                // present.
                if (gm.catAttrMA[estart, attr_index] == gm.catAttrMA[eend, attr_index] && gm.gA.getEdge(eend, estart))
                {
                    for (int v3 = 0; v3 < gm.num_vB; v3++)//extend the two-path to a 3-star{y1, y2, v3}
                    {
                        if (gm.gX.getEdge(estart, v3))
                            newValue += gm.inTwopathBX[v3, eend] + gm.outTwopathBX[v3, eend];
                    }
                }
            }//if A1B2X3 == 1
            else if (A1B2X3 == 2)//y2 = ego, y3 = the one connected with ego as alter.
            {
                for (int v1 = 0; v1 < gm.num_vA; v1++)//construct a 3-star {v1, y2, v3}
                {
                    if (gm.gX.getEdge(v1, estart))
                    {
                        for (int v2 = 0; v2 < gm.num_vA; v2++)
                        {
                            // Ordered pairs (v1, v2) are scanned, so a mutual pair may count once
                            // from each side when its X ties fit both ways.
                            if (gm.catAttrMA[v2, attr_index] == gm.catAttrMA[v1, attr_index] && gm.gA.getEdge(v1, v2) && gm.gA.getEdge(v2, v1) && gm.gX.getEdge(v2, eend))
                            {
                                newValue++;
                            }
                        }//if v2
                    }
                }//for v1
            }//if A1B2X3 == 2

            if (A1B2X3 == 3)//y3 = ego, y1, y2 = the ones connected with ego as alter.
            {
                for (int v = 0; v < gm.num_vA; v++)
                {
                    if (gm.catAttrMA[v, attr_index] == gm.catAttrMA[estart, attr_index] && gm.gA.getEdge(estart, v) && gm.gA.getEdge(v, estart))// v is symmetric to y1 since both are connected to y3
                    {
                        newValue += gm.inTwopathBX[eend, v] + gm.outTwopathBX[eend, v];
                    }
                }
            }//if A1B2X3 == 1
            return newValue;
        }//return the change statistic

        #endregion
        #region this part of the codes concerns about "Algorithmic stats" effect (X)

        /// <summary>
        /// The B-side counterpart of numofC4AXBMatchEntrainmentA. The match is on the categorical B
        /// attribute of a directed B tie v1-&gt;v2.
        /// </summary>
        public static double numofC4AXBMatchEntrainmentB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double newValue = 0;
            for (int v1 = 0; v1 < gm.num_vB; v1++)
            {
                for (int v2 = 0; v2 < gm.num_vB; v2++)
                {
                    if (gm.catAttrMB[v2, attr_index] == gm.catAttrMB[v1, attr_index] && gm.gB.getEdge(v1, v2))//y1->y2
                    {
                        for (int v3 = 0; v3 < gm.num_vA; v3++)//three students v1, v2, v3
                        {
                            if (gm.gX.getEdge(v3, v2))// y3->y2
                                newValue += gm.outTwopathAX[v3, v1];
                        }
                    }//if y1->y2
                }//for y2
            }//for y1

            return newValue;
        }//return the structure value before changing the network

        /// <summary>
        /// Change score that matches numofC4AXBMatchEntrainmentB. Branch 2 is the toggled B tie and
        /// tests the match on estart and eend.
        /// </summary>
        public static double changeC4AXBMatchEntrainmentB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double newValue = 0;

            if (A1B2X3 == 2)//y2 = ego, y3 = the one connected with ego as alter.
            {
                if (gm.catAttrMB[estart, attr_index] == gm.catAttrMB[eend, attr_index])
                {
                    for (int v3 = 0; v3 < gm.num_vA; v3++)//construct a 3-star {y1, ego, y3}
                    {
                        if (gm.gX.getEdge(v3, estart) && gm.inTwopathAX[v3, eend] > 0)
                            newValue += gm.inTwopathAX[v3, eend];
                    }
                }
            }//if A1B2X3 == 1
            else if (A1B2X3 == 1)//y1 = ego, y2 = the one connected with ego as alter.
            {
                // For a toggled A tie, each matched B tie v3->v4 that joins estart and eend
                // through X adds 1.
                for (int v3 = 0; v3 < gm.num_vB; v3++)
                {
                    if (gm.gX.getEdge(estart, v3))
                    {
                        for (int v4 = 0; v4 < gm.num_vB; v4++)
                        {
                            if (gm.gB.getEdge(v3, v4) && gm.catAttrMB[v4, attr_index] == gm.catAttrMB[v3, attr_index] && gm.gX.getEdge(eend, v4))
                            {
                                newValue++;
                            }
                        }//if x4
                    }
                }//for x3
            }//if A1B2X3 == 2

            if (A1B2X3 == 3)//y3 = ego, y1, y2 = the ones connected with ego as alter.
            {
                for (int v = 0; v < gm.num_vB; v++)
                {
                    // In branch 3, eend is the B end of the X tie, so the match is tested against
                    // eend and not estart.
                    if (gm.catAttrMB[v, attr_index] == gm.catAttrMB[eend, attr_index])// v has the same attribute as y1 since both are connected to y3
                    {
                        if (gm.gB.getEdge(v, eend) && gm.outTwopathAX[estart, v] > 0)//v->ego
                            newValue += gm.outTwopathAX[estart, v];
                        if (gm.gB.getEdge(eend, v) && gm.inTwopathAX[estart, v] > 0)//ego ->y
                            newValue += gm.inTwopathAX[estart, v];
                    }
                }
            }//if A1B2X3 == 1
            return newValue;
        }//return the change statistic

        /// <summary>
        /// Like numofC4AXBMatchEntrainmentB, but it uses inTwopathAX for the exchange direction.
        /// </summary>
        public static double numofC4AXBMatchExchangeB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double newValue = 0;
            for (int v1 = 0; v1 < gm.num_vB; v1++)
            {
                for (int v2 = 0; v2 < gm.num_vB; v2++)
                {
                    if (gm.catAttrMB[v2, attr_index] == gm.catAttrMB[v1, attr_index] && gm.gB.getEdge(v1, v2))//y1->y2
                    {
                        for (int v3 = 0; v3 < gm.num_vA; v3++)//three students v1, v2, v3
                        {
                            if (gm.gX.getEdge(v3, v2))// y3->y2
                                newValue += gm.inTwopathAX[v3, v1];
                        }
                    }//if y1->y2
                }//for y2
            }//for y1

            return newValue;
        }//return the structure value before changing the network

        /// <summary>
        /// Change score that matches numofC4AXBMatchExchangeB. The B tie direction and the two-path
        /// direction are reversed from entrainment.
        /// </summary>
        public static double changeC4AXBMatchExchangeB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double newValue = 0;
            if (A1B2X3 == 2)//y2 = ego, y3 = the one connected with ego as alter.
            {
                if (gm.catAttrMB[estart, attr_index] == gm.catAttrMB[eend, attr_index])
                {
                    for (int v3 = 0; v3 < gm.num_vA; v3++)//construct a 3-star {y1, ego, y3}
                    {
                        if (gm.gX.getEdge(v3, estart) && gm.outTwopathAX[v3, eend] > 0)
                            newValue += gm.outTwopathAX[v3, eend];
                    }
                }
            }//if A1B2X3 == 1
            else if (A1B2X3 == 1)//y1 = ego, y3 = the one connected with ego as alter.
            {
                for (int v3 = 0; v3 < gm.num_vB; v3++)
                {
                    if (gm.gX.getEdge(estart, v3))
                    {
                        for (int v4 = 0; v4 < gm.num_vB; v4++)
                        {
                            if (gm.gB.getEdge(v4, v3) && gm.catAttrMB[v4, attr_index] == gm.catAttrMB[v3, attr_index] && gm.gX.getEdge(eend, v4))
                            {
                                newValue++;
                            }
                        }//if x4
                    }
                }//for x3
            }//if A1B2X3 == 2
            if (A1B2X3 == 3)//y3 = ego, y1, y2 = the ones connected with ego as alter.
            {
                for (int v = 0; v < gm.num_vB; v++)
                {
                    if (gm.catAttrMB[v, attr_index] == gm.catAttrMB[eend, attr_index])// v has the same attribute as y1 since both are connected to y3
                    {
                        if (gm.gB.getEdge(eend, v) && gm.outTwopathAX[estart, v] > 0)//v->ego
                            newValue += gm.outTwopathAX[estart, v];
                        if (gm.gB.getEdge(v, eend) && gm.inTwopathAX[estart, v] > 0)//ego ->y
                            newValue += gm.inTwopathAX[estart, v];
                    }
                }
            }//if A1B2X3 == 1
            return newValue;
        }//return the change statistic

        /// <summary>
        /// Count of matched reciprocated B pairs, with each unordered pair taken once through v2
        /// &gt; v1.
        /// </summary>
        public static double numofC4AXBMatchReciprocityB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double newValue = 0;//weighted number of connections
            for (int v1 = 0; v1 < gm.num_vB; v1++)
            {
                for (int v2 = v1 + 1; v2 < gm.num_vB; v2++)//avoid double counting
                {
                    if (gm.catAttrMB[v2, attr_index] == gm.catAttrMB[v1, attr_index] && gm.gB.getEdge(v1, v2) && gm.gB.getEdge(v2, v1))// v1->v2 and v2->v1
                    {
                        for (int v3 = 0; v3 < gm.num_vA; v3++)//four students v1, v2, v3, v4
                        {
                            if (gm.gX.getEdge(v3, v2))// v3->v2
                                newValue += gm.outTwopathAX[v3, v1] + gm.inTwopathAX[v3, v1];
                        }//for v3
                    }//if it is a parallel
                }//for v2
            }//for v1

            return newValue;
        }//return the structure value before changing the network

        /// <summary>
        /// Change score that matches numofC4AXBMatchReciprocityB. The toggled B tie needs the
        /// reverse tie and a category match.
        /// </summary>
        public static double changeC4AXBMatchReciprocityB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double newValue = 0;

            if (A1B2X3 == 2)//y2 = ego, y3 = the one connected with ego as alter.
            {
                if (gm.catAttrMB[estart, attr_index] == gm.catAttrMB[eend, attr_index] && gm.gB.getEdge(eend, estart))
                {
                    for (int v3 = 0; v3 < gm.num_vA; v3++)//construct a 3-star {y1, ego, y3}
                    {
                        if (gm.gX.getEdge(v3, estart))
                            newValue += gm.inTwopathAX[v3, eend] + gm.outTwopathAX[v3, eend];
                    }
                }
            }//if A1B2X3 == 1
            else if (A1B2X3 == 1)//y1 = ego, y3 = the one connected with ego as alter.
            {
                for (int v3 = 0; v3 < gm.num_vB; v3++)
                {
                    if (gm.gX.getEdge(estart, v3))
                    {
                        for (int v4 = 0; v4 < gm.num_vB; v4++)
                        {
                            if (gm.catAttrMB[v4, attr_index] == gm.catAttrMB[v3, attr_index] && gm.gB.getEdge(v3, v4) && gm.gB.getEdge(v4, v3) && gm.gX.getEdge(eend, v4))
                            {
                                newValue++;
                            }
                        }//if x4
                    }
                }//for x3
            }//if A1B2X3 == 2

            if (A1B2X3 == 3)//y3 = ego, y1, y2 = the ones connected with ego as alter.
            {
                for (int v = 0; v < gm.num_vB; v++)
                {
                    // v needs a mutual B tie with eend and the same category as eend. Both
                    // two-path directions are summed.
                    if (gm.catAttrMB[v, attr_index] == gm.catAttrMB[eend, attr_index] && gm.gB.getEdge(eend, v) && gm.gB.getEdge(v, eend))// v is symmetric to y1 since both are connected to y3
                    {
                        newValue += gm.inTwopathAX[estart, v] + gm.outTwopathAX[estart, v];
                    }
                }
            }//if A1B2X3 == 1 and

            return newValue;
        }//return the change statistic
        #endregion
        #region this part of the codes concerns about "Algorithmic stats" effect (B)
        /// <summary>
        /// Like numofC4AXBMatchEntrainmentA, but only ties whose ends have different categories are
        /// counted. For each A tie, the match and mismatch counts add up to the plain entrainment
        /// count.
        /// </summary>
        public static double numofC4AXBMismatchEntrainmentA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double newValue = 0;
            for (int v1 = 0; v1 < gm.num_vA; v1++)
            {
                for (int v2 = 0; v2 < gm.num_vA; v2++)
                {
                    if (gm.catAttrMA[v2, attr_index] != gm.catAttrMA[v1, attr_index] && gm.gA.getEdge(v1, v2))//y1->y2
                    {
                        for (int v3 = 0; v3 < gm.num_vB; v3++)//three students v1, v2, v3
                        {
                            if (gm.gX.getEdge(v2, v3))// y2->y3
                                newValue += gm.outTwopathBX[v3, v1];
                        }
                    }//if y1->y2
                }//for y2
            }//for y1

            return newValue;
        }//return the structure value before changing the network

        /// <summary>
        /// Change score that matches numofC4AXBMismatchEntrainmentA. Every match test is turned
        /// into an inequality.
        /// </summary>
        public static double changeC4AXBMismatchEntrainmentA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double newValue = 0;
            if (A1B2X3 == 1)//y1 = ego, y2 = alter, y3 then = equivalent positions of y2 and y3.
            {
                // An A tie between nodes of the same category can form no mismatch cycle, so the
                // result is 0.
                if (gm.catAttrMA[estart, attr_index] != gm.catAttrMA[eend, attr_index])
                {
                    for (int v3 = 0; v3 < gm.num_vB; v3++)//extend the two-path to a 3-star{y1, y2, v3}
                    {
                        if (gm.gX.getEdge(estart, v3) && gm.inTwopathBX[v3, eend] > 0)
                            newValue += gm.inTwopathBX[v3, eend];
                    }
                }
            }//if A1B2X3 == 1
            else if (A1B2X3 == 2)//y2 = ego, y3 = the one connected with ego as alter.
            {
                for (int v1 = 0; v1 < gm.num_vA; v1++)//construct a 3-star {v1, y2, v3}
                {
                    if (gm.gX.getEdge(v1, estart))
                    {
                        for (int v2 = 0; v2 < gm.num_vA; v2++)
                        {
                            if (gm.gA.getEdge(v1, v2) && gm.catAttrMA[v2, attr_index] != gm.catAttrMA[v1, attr_index] && gm.gX.getEdge(v2, eend))
                            {
                                newValue++;
                            }
                        }//if v2
                    }
                }//for v1
            }//if A1B2X3 == 2

            if (A1B2X3 == 3)//y3 = ego, y1 = the one connected with ego as alter, y2 not symmetric to y1.
            {
                for (int v = 0; v < gm.num_vA; v++)
                {
                    if (gm.catAttrMA[v, attr_index] != gm.catAttrMA[estart, attr_index])// v and y2 not symmetric since both are connected to y3
                    {
                        if (gm.gA.getEdge(estart, v) && gm.inTwopathBX[eend, v] > 0)//v->ego
                            newValue += gm.inTwopathBX[eend, v];
                        if (gm.gA.getEdge(v, estart) && gm.outTwopathBX[eend, v] > 0)//ego ->y
                            newValue += gm.outTwopathBX[eend, v];
                    }
                }
            }//if A1B2X3 == 1
            return newValue;
        }//return the change statistic

        /// <summary>
        /// Mismatch count in the exchange direction, using inTwopathBX.
        /// </summary>
        public static double numofC4AXBMismathcExchangeA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double newValue = 0;
            for (int v1 = 0; v1 < gm.num_vA; v1++)
            {
                for (int v2 = 0; v2 < gm.num_vA; v2++)
                {
                    if (gm.catAttrMA[v2, attr_index] != gm.catAttrMA[v1, attr_index] && gm.gA.getEdge(v1, v2))//y1->y2
                    {
                        for (int v3 = 0; v3 < gm.num_vB; v3++)//three students v1, v2, v3
                        {
                            if (gm.gX.getEdge(v2, v3))// y2->y3
                                newValue += gm.inTwopathBX[v3, v1];
                        }
                    }//if y1->y2
                }//for y2
            }//for y1

            return newValue;
        }//return the structure value before changing the network

        /// <summary>
        /// Change score that matches numofC4AXBMismatchExchangeA.
        /// </summary>
        public static double changeC4AXBMismatchExchangeA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double newValue = 0;
            if (A1B2X3 == 1)//y1 = ego, y2 = alter, y3 then = equivalent positions of y2 and y3.
            {
                if (gm.catAttrMA[estart, attr_index] != gm.catAttrMA[eend, attr_index])
                {
                    for (int v3 = 0; v3 < gm.num_vB; v3++)//extend the two-path to a 3-star{y1, y2, v3}
                    {
                        if (gm.gX.getEdge(estart, v3) && gm.outTwopathBX[v3, eend] > 0)
                            newValue += gm.outTwopathBX[v3, eend];
                    }
                }
            }//if A1B2X3 == 1
            else if (A1B2X3 == 2)//y2 = ego, y3 = the one connected with ego as alter.
            {
                for (int v1 = 0; v1 < gm.num_vA; v1++)//construct a 3-star {v1, y2, v3}
                {
                    if (gm.gX.getEdge(v1, estart))
                    {
                        for (int v2 = 0; v2 < gm.num_vA; v2++)
                        {
                            if (gm.gA.getEdge(v2, v1) && gm.catAttrMA[v2, attr_index] != gm.catAttrMA[v1, attr_index] && gm.gX.getEdge(v2, eend))
                            {
                                newValue++;
                            }
                        }//if v2
                    }
                }//for v1
            }//if A1B2X3 == 2

            if (A1B2X3 == 3)//y3 = ego, y1 = the one connected with ego as alter. y2 not symmetric to y1.
            {
                for (int v = 0; v < gm.num_vA; v++)
                {
                    if (gm.catAttrMA[v, attr_index] != gm.catAttrMA[estart, attr_index])// v has a different attribute from y1 since both are connected to y3
                    {
                        if (gm.gA.getEdge(v, estart) && gm.inTwopathBX[eend, v] > 0)//v->ego
                            newValue += gm.inTwopathBX[eend, v];
                        if (gm.gA.getEdge(estart, v) && gm.outTwopathBX[eend, v] > 0)//ego ->y
                            newValue += gm.outTwopathBX[eend, v];
                    }
                }
            }//if A1B2X3 == 1
            return newValue;
        }//return the change statistic

        /// <summary>
        /// Count of mismatched reciprocated A pairs, with each unordered pair taken once.
        /// </summary>
        public static double numofC4AXBMismatchReciprocityA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double newValue = 0;//weighted number of connections
            for (int v1 = 0; v1 < gm.num_vA; v1++)
            {
                for (int v2 = v1 + 1; v2 < gm.num_vA; v2++)//make sure there is no double count
                {
                    if (gm.catAttrMA[v2, attr_index] != gm.catAttrMA[v1, attr_index] && gm.gA.getEdge(v1, v2) && gm.gA.getEdge(v2, v1))// v1->v2 and v2->v1
                    {
                        for (int v3 = 0; v3 < gm.num_vB; v3++)//four students v1, v2, v3, v4
                        {
                            if (gm.gX.getEdge(v2, v3))// v3->v2
                                newValue += gm.outTwopathBX[v3, v1] + gm.inTwopathBX[v3, v1];
                        }//for v3

                    }//if it is a parallel
                }
            }//for v1

            return newValue;
        }//return the structure value before changing the network

        /// <summary>
        /// Change score that matches numofC4AXBMismatchReciprocityA. Both A tie directions are
        /// required in every branch.
        /// </summary>
        public static double changeC4AXBMismatchReciprocityA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double newValue = 0;
            if (A1B2X3 == 1)//y1 = ego, y2 = alter, y3 then = equivalent positions of y2 and y3.
            {
                if (gm.catAttrMA[estart, attr_index] != gm.catAttrMA[eend, attr_index] && gm.gA.getEdge(eend, estart))
                {
                    for (int v3 = 0; v3 < gm.num_vB; v3++)//extend the two-path to a 3-star{y1, y2, v3}
                    {
                        if (gm.gX.getEdge(estart, v3))
                            newValue += gm.inTwopathBX[v3, eend] + gm.outTwopathBX[v3, eend];
                    }
                }
            }//if A1B2X3 == 1
            else if (A1B2X3 == 2)//y2 = ego, y3 = the one connected with ego as alter.
            {
                for (int v1 = 0; v1 < gm.num_vA; v1++)//construct a 3-star {v1, y2, v3}
                {
                    if (gm.gX.getEdge(v1, estart))
                    {
                        for (int v2 = 0; v2 < gm.num_vA; v2++)
                        {
                            if (gm.catAttrMA[v2, attr_index] != gm.catAttrMA[v1, attr_index] && gm.gA.getEdge(v1, v2) && gm.gA.getEdge(v2, v1) && gm.gX.getEdge(v2, eend))
                            {
                                newValue++;
                            }
                        }//if v2
                    }
                }//for v1
            }//if A1B2X3 == 2

            if (A1B2X3 == 3)//y3 = ego, y1, y2 = different from y1.
            {
                for (int v = 0; v < gm.num_vA; v++)
                {
                    if (gm.catAttrMA[v, attr_index] != gm.catAttrMA[estart, attr_index] && gm.gA.getEdge(estart, v) && gm.gA.getEdge(v, estart))// v is different to y1 since both are connected to y3
                    {
                        newValue += gm.inTwopathBX[eend, v] + gm.outTwopathBX[eend, v];
                    }
                }
            }//if A1B2X3 == 1
            return newValue;
        }//return the change statistic

        /// <summary>
        /// B-side mismatch entrainment count over directed B ties whose ends differ in category.
        /// </summary>
        public static double numofC4AXBMismatchEntrainmentB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double newValue = 0;
            for (int v1 = 0; v1 < gm.num_vB; v1++)
            {
                for (int v2 = 0; v2 < gm.num_vB; v2++)
                {
                    if (gm.catAttrMB[v2, attr_index] != gm.catAttrMB[v1, attr_index] && gm.gB.getEdge(v1, v2))//y1->y2
                    {
                        for (int v3 = 0; v3 < gm.num_vA; v3++)//three students v1, v2, v3
                        {
                            if (gm.gX.getEdge(v3, v2))// y3->y2
                                newValue += gm.outTwopathAX[v3, v1];
                        }
                    }//if y1->y2
                }//for y2
            }//for y1

            return newValue;
        }//return the structure value before changing the network

        /// <summary>
        /// Change score that matches numofC4AXBMismatchEntrainmentB.
        /// </summary>
        public static double changeC4AXBMismatchEntrainmentB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double newValue = 0;

            if (A1B2X3 == 2)//y2 = ego, y3 = the one connected with ego as alter.
            {
                if (gm.catAttrMB[estart, attr_index] != gm.catAttrMB[eend, attr_index])
                {
                    for (int v3 = 0; v3 < gm.num_vA; v3++)//construct a 3-star {y1, ego, y3}
                    {
                        if (gm.gX.getEdge(v3, estart) && gm.inTwopathAX[v3, eend] > 0)
                            newValue += gm.inTwopathAX[v3, eend];
                    }
                }
            }//if A1B2X3 == 1
            else if (A1B2X3 == 1)//y1 = ego, y2 = the one connected with ego as alter.
            {
                for (int v3 = 0; v3 < gm.num_vB; v3++)
                {
                    if (gm.gX.getEdge(estart, v3))
                    {
                        for (int v4 = 0; v4 < gm.num_vB; v4++)
                        {
                            if (gm.gB.getEdge(v3, v4) && gm.catAttrMB[v4, attr_index] != gm.catAttrMB[v3, attr_index] && gm.gX.getEdge(eend, v4))
                            {
                                newValue++;
                            }
                        }//if x4
                    }
                }//for x3
            }//if A1B2X3 == 2

            if (A1B2X3 == 3)//y3 = ego, y1, y2 not symmetric.
            {
                for (int v = 0; v < gm.num_vB; v++)
                {
                    // The mismatch is tested between v and eend, the B end of the toggled X tie.
                    if (gm.catAttrMB[v, attr_index] != gm.catAttrMB[eend, attr_index])// v has a different attribute from y1 since both are connected to y3
                    {
                        if (gm.gB.getEdge(v, eend) && gm.outTwopathAX[estart, v] > 0)//v->ego
                            newValue += gm.outTwopathAX[estart, v];
                        if (gm.gB.getEdge(eend, v) && gm.inTwopathAX[estart, v] > 0)//ego ->y
                            newValue += gm.inTwopathAX[estart, v];
                    }
                }
            }//if A1B2X3 == 1
            return newValue;
        }//return the change statistic

        /// <summary>
        /// B-side mismatch count in the exchange direction, using inTwopathAX.
        /// </summary>
        public static double numofC4AXBMismatchExchangeB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double newValue = 0;
            for (int v1 = 0; v1 < gm.num_vB; v1++)
            {
                for (int v2 = 0; v2 < gm.num_vB; v2++)
                {
                    if (gm.catAttrMB[v2, attr_index] != gm.catAttrMB[v1, attr_index] && gm.gB.getEdge(v1, v2))//y1->y2
                    {
                        for (int v3 = 0; v3 < gm.num_vA; v3++)//three students v1, v2, v3
                        {
                            if (gm.gX.getEdge(v3, v2))// y3->y2
                                newValue += gm.inTwopathAX[v3, v1];
                        }
                    }//if y1->y2
                }//for y2
            }//for y1

            return newValue;
        }//return the structure value before changing the network

        /// <summary>
        /// Change score that matches numofC4AXBMismatchExchangeB.
        /// </summary>
        public static double changeC4AXBMismatchExchangeB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double newValue = 0;
            if (A1B2X3 == 2)//y2 = ego, y3 = the one connected with ego as alter.
            {
                if (gm.catAttrMB[estart, attr_index] != gm.catAttrMB[eend, attr_index])
                {
                    for (int v3 = 0; v3 < gm.num_vA; v3++)//construct a 3-star {y1, ego, y3}
                    {
                        if (gm.gX.getEdge(v3, estart) && gm.outTwopathAX[v3, eend] > 0)
                            newValue += gm.outTwopathAX[v3, eend];
                    }
                }
            }//if A1B2X3 == 1
            else if (A1B2X3 == 1)//y1 = ego, y3 = the one connected with ego as alter.
            {
                for (int v3 = 0; v3 < gm.num_vB; v3++)
                {
                    if (gm.gX.getEdge(estart, v3))
                    {
                        for (int v4 = 0; v4 < gm.num_vB; v4++)
                        {
                            if (gm.gB.getEdge(v4, v3) && gm.catAttrMB[v4, attr_index] != gm.catAttrMB[v3, attr_index] && gm.gX.getEdge(eend, v4))
                            {
                                newValue++;
                            }
                        }//if x4
                    }
                }//for x3
            }//if A1B2X3 == 2
            if (A1B2X3 == 3)//y3 = ego, y1, y2 = the ones connected with ego as alter.
            {
                for (int v = 0; v < gm.num_vB; v++)
                {
                    if (gm.catAttrMB[v, attr_index] != gm.catAttrMB[eend, attr_index])// v has a different attribute from y1 since both are connected to y3
                    {
                        if (gm.gB.getEdge(eend, v) && gm.outTwopathAX[estart, v] > 0)//v->ego
                            newValue += gm.outTwopathAX[estart, v];
                        if (gm.gB.getEdge(v, eend) && gm.inTwopathAX[estart, v] > 0)//ego ->y
                            newValue += gm.inTwopathAX[estart, v];
                    }
                }
            }//if A1B2X3 == 1
            return newValue;
        }//return the change statistic

        /// <summary>
        /// Count of mismatched reciprocated B pairs, with each unordered pair taken once through v2
        /// &gt; v1.
        /// </summary>
        public static double numofC4AXBMismatchReciprocityB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double newValue = 0;//weighted number of connections
            for (int v1 = 0; v1 < gm.num_vB; v1++)
            {
                for (int v2 = v1 + 1; v2 < gm.num_vB; v2++)//avoid double counting
                {
                    if (gm.catAttrMB[v2, attr_index] != gm.catAttrMB[v1, attr_index] && gm.gB.getEdge(v1, v2) && gm.gB.getEdge(v2, v1))// v1->v2 and v2->v1
                    {
                        for (int v3 = 0; v3 < gm.num_vA; v3++)//four students v1, v2, v3, v4
                        {
                            if (gm.gX.getEdge(v3, v2))// v3->v2
                                newValue += gm.outTwopathAX[v3, v1] + gm.inTwopathAX[v3, v1];
                        }//for v3
                    }//if it is a parallel
                }//for v2
            }//for v1

            return newValue;
        }//return the structure value before changing the network

        /// <summary>
        /// Change score that matches numofC4AXBMismatchReciprocityB. The toggled B tie needs the
        /// reverse tie and a category mismatch.
        /// </summary>
        public static double changeC4AXBMismatchReciprocityB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double newValue = 0;

            if (A1B2X3 == 2)//y2 = ego, y3 = the one connected with ego as alter.
            {
                if (gm.catAttrMB[estart, attr_index] != gm.catAttrMB[eend, attr_index] && gm.gB.getEdge(eend, estart))
                {
                    for (int v3 = 0; v3 < gm.num_vA; v3++)//construct a 3-star {y1, ego, y3}
                    {
                        if (gm.gX.getEdge(v3, estart))
                            newValue += gm.inTwopathAX[v3, eend] + gm.outTwopathAX[v3, eend];
                    }
                }
            }//if A1B2X3 == 1
            else if (A1B2X3 == 1)//y1 = ego, y3 = the one connected with ego as alter.
            {
                for (int v3 = 0; v3 < gm.num_vB; v3++)
                {
                    if (gm.gX.getEdge(estart, v3))
                    {
                        for (int v4 = 0; v4 < gm.num_vB; v4++)
                        {
                            if (gm.catAttrMB[v4, attr_index] != gm.catAttrMB[v3, attr_index] && gm.gB.getEdge(v3, v4) && gm.gB.getEdge(v4, v3) && gm.gX.getEdge(eend, v4))
                            {
                                newValue++;
                            }
                        }//if x4
                    }
                }//for x3
            }//if A1B2X3 == 2

            if (A1B2X3 == 3)//y3 = ego, y1, y2 = the ones connected with ego as alter.
            {
                for (int v = 0; v < gm.num_vB; v++)
                {
                    // v needs a mutual B tie with eend and a category other than eend's. Both
                    // two-path directions are summed.
                    if (gm.catAttrMB[v, attr_index] != gm.catAttrMB[eend, attr_index] && gm.gB.getEdge(eend, v) && gm.gB.getEdge(v, eend))// v is symmetric to y1 since both are connected to y3
                    {
                        newValue += gm.inTwopathAX[estart, v] + gm.outTwopathAX[estart, v];
                    }
                }
            }//if A1B2X3 == 1 and

            return newValue;
        }//return the change statistic
        #endregion
        // A nodes with the outcome: out-ties to alters of the same category
        public static double numofo_7MatchA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.getEdge(i, j) && gm.gA.catAttr[j, attr_index] == gm.gA.catAttr[i, attr_index]) { counter = counter + 1; }
            return counter;
        }
        public static double changeo_7MatchA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 1) { for (int j = 0; j < gm.num_vA; j++) if (gm.gA.getEdge(Anode, j) && gm.gA.catAttr[j, attr_index] == gm.gA.catAttr[Anode, attr_index]) counter = counter + 1; }
            return counter;
        }
        // A nodes with the outcome: out-ties to alters of a different category
        public static double numofo_7MismatchA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.getEdge(i, j) && gm.gA.catAttr[j, attr_index] != gm.gA.catAttr[i, attr_index]) { counter = counter + 1; }
            return counter;
        }
        public static double changeo_7MismatchA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 1) { for (int j = 0; j < gm.num_vA; j++) if (gm.gA.getEdge(Anode, j) && gm.gA.catAttr[j, attr_index] != gm.gA.catAttr[Anode, attr_index]) counter = counter + 1; }
            return counter;
        }
        // A nodes with the outcome: in-ties from alters of the same category
        public static double numofo7_MatchA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.getEdge(j, i) && gm.gA.catAttr[j, attr_index] == gm.gA.catAttr[i, attr_index]) { counter = counter + 1; }
            return counter;
        }
        public static double changeo7_MatchA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 1) { for (int j = 0; j < gm.num_vA; j++) if (gm.gA.getEdge(j, Anode) && gm.gA.catAttr[j, attr_index] == gm.gA.catAttr[Anode, attr_index]) counter = counter + 1; }
            return counter;
        }
        // A nodes with the outcome: in-ties from alters of a different category
        public static double numofo7_MismatchA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.getEdge(j, i) && gm.gA.catAttr[j, attr_index] != gm.gA.catAttr[i, attr_index]) { counter = counter + 1; }
            return counter;
        }
        public static double changeo7_MismatchA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 1) { for (int j = 0; j < gm.num_vA; j++) if (gm.gA.getEdge(j, Anode) && gm.gA.catAttr[j, attr_index] != gm.gA.catAttr[Anode, attr_index]) counter = counter + 1; }
            return counter;
        }
        // A nodes with the outcome: reciprocated ties with alters of the same category
        public static double numofo7_7MatchA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.getEdge(j, i) && gm.gA.getEdge(i, j) && gm.gA.catAttr[j, attr_index] == gm.gA.catAttr[i, attr_index]) { counter = counter + 1; }
            return counter;
        }
        public static double changeo7_7MatchA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 1) { for (int j = 0; j < gm.num_vA; j++) if (gm.gA.getEdge(j, Anode) && gm.gA.getEdge(Anode, j) && gm.gA.catAttr[j, attr_index] == gm.gA.catAttr[Anode, attr_index]) counter = counter + 1; }
            return counter;
        }
        // A nodes with the outcome: reciprocated ties with alters of a different category
        public static double numofo7_7MismatchA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.getEdge(j, i) && gm.gA.getEdge(i, j) && gm.gA.catAttr[j, attr_index] != gm.gA.catAttr[i, attr_index]) { counter = counter + 1; }
            return counter;
        }
        public static double changeo7_7MismatchA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 1) { for (int j = 0; j < gm.num_vA; j++) if (gm.gA.getEdge(j, Anode) && gm.gA.getEdge(Anode, j) && gm.gA.catAttr[j, attr_index] != gm.gA.catAttr[Anode, attr_index]) counter = counter + 1; }
            return counter;
        }
        // B nodes with the outcome: out-ties to alters of the same category
        public static double numofo_7MatchB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gB.getEdge(i, j) && gm.gB.catAttr[j, attr_index] == gm.gB.catAttr[i, attr_index]) { counter = counter + 1; }
            return counter;
        }
        public static double changeo_7MatchB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 2) { for (int j = 0; j < gm.num_vB; j++) if (gm.gB.getEdge(Bnode, j) && gm.gB.catAttr[j, attr_index] == gm.gB.catAttr[Bnode, attr_index]) counter = counter + 1; }
            return counter;
        }
        // B nodes with the outcome: out-ties to alters of a different category
        public static double numofo_7MismatchB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gB.getEdge(i, j) && gm.gB.catAttr[j, attr_index] != gm.gB.catAttr[i, attr_index]) { counter = counter + 1; }
            return counter;
        }
        public static double changeo_7MismatchB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 2) { for (int j = 0; j < gm.num_vB; j++) if (gm.gB.getEdge(Bnode, j) && gm.gB.catAttr[j, attr_index] != gm.gB.catAttr[Bnode, attr_index]) counter = counter + 1; }
            return counter;
        }
        // B nodes with the outcome: in-ties from alters of the same category
        public static double numofo7_MatchB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gB.getEdge(j, i) && gm.gB.catAttr[j, attr_index] == gm.gB.catAttr[i, attr_index]) { counter = counter + 1; }
            return counter;
        }
        public static double changeo7_MatchB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 2) { for (int j = 0; j < gm.num_vB; j++) if (gm.gB.getEdge(j, Bnode) && gm.gB.catAttr[j, attr_index] == gm.gB.catAttr[Bnode, attr_index]) counter = counter + 1; }
            return counter;
        }
        // B nodes with the outcome: in-ties from alters of a different category
        public static double numofo7_MismatchB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gB.getEdge(j, i) && gm.gB.catAttr[j, attr_index] != gm.gB.catAttr[i, attr_index]) { counter = counter + 1; }
            return counter;
        }
        public static double changeo7_MismatchB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 2) { for (int j = 0; j < gm.num_vB; j++) if (gm.gB.getEdge(j, Bnode) && gm.gB.catAttr[j, attr_index] != gm.gB.catAttr[Bnode, attr_index]) counter = counter + 1; }
            return counter;
        }
        // B nodes with the outcome: reciprocated ties with alters of the same category
        public static double numofo7_7MatchB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gB.getEdge(j, i) && gm.gB.getEdge(i, j) && gm.gB.catAttr[j, attr_index] == gm.gB.catAttr[i, attr_index]) { counter = counter + 1; }
            return counter;
        }
        public static double changeo7_7MatchB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 2) { for (int j = 0; j < gm.num_vB; j++) if (gm.gB.getEdge(j, Bnode) && gm.gB.getEdge(Bnode, j) && gm.gB.catAttr[j, attr_index] == gm.gB.catAttr[Bnode, attr_index]) counter = counter + 1; }
            return counter;
        }
        // B nodes with the outcome: reciprocated ties with alters of a different category
        public static double numofo7_7MismatchB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gB.getEdge(j, i) && gm.gB.getEdge(i, j) && gm.gB.catAttr[j, attr_index] != gm.gB.catAttr[i, attr_index]) { counter = counter + 1; }
            return counter;
        }
        public static double changeo7_7MismatchB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 2) { for (int j = 0; j < gm.num_vB; j++) if (gm.gB.getEdge(j, Bnode) && gm.gB.getEdge(Bnode, j) && gm.gB.catAttr[j, attr_index] != gm.gB.catAttr[Bnode, attr_index]) counter = counter + 1; }
            return counter;
        }
    }
}
