/*
 * Computes counts and weighted sums over a two-layer graph gm. The graph has A nodes, B nodes,
 * cross-layer ties in gm.gX, within-layer ties in gm.gA and gm.gB, and a per-node attribute flag;
 * a tie or structure counts only when every node it touches has the flag set. Each numof method
 * scans the whole graph and returns a total. Most numof methods have a matching change method that
 * works around one focal node: A1B2X3 of 1 takes Anode and scans its B partners, 2 takes Bnode and
 * scans its A partners, and any other value returns 0. B node j's attribute is read as
 * getAttr(num_vA + j), so A and B share one attribute index space with B placed after A. Several
 * statistics weight ties by the degree arrays of gA and gB or by the two-path tables held on gm,
 * so their results follow those arrays as they stand when called.
 */
namespace MPNetv1._04 {
    partial class GraphStats {

        /// <summary>
        /// Counts X ties (i, j) where both A node i and B node j have their attribute set. For
        /// example, if attribute node A0 is tied to attribute node B0 and to B1 without the
        /// attribute, this adds 1.
        /// </summary>
        public static double numofXContagionAB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                // Checking the A attribute first skips the whole B scan for A nodes without it,
                // which is the larger cost on big graphs.
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        // B node j is at index num_vA + j in the attribute space, but gX.getEdge
                        // takes the plain B index j.
                        if (gm.getAttr(gm.num_vA+j) && gm.gX.getEdge(i, j))
                        { a = a + 1; }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// Returns the number of terms of numofXContagionAB that involve the focal node. The focal
        /// node's own attribute is never read, so the result is the amount the total moves when
        /// only that node's attribute changes. Example: Anode tied to B2 and B5, both with the
        /// attribute, gives 2.
        /// </summary>
        public static double changeXContagionAB(MLgraph gm,int Anode, int Bnode, 
            double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            // The Anode branch scans one row of gX and the Bnode branch scans one column, so the
            // cost is num_vB or num_vA, not their product.
            if (A1B2X3 == 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i) &&
                        gm.gX.getEdge(Anode, i)) a = a + 1;
                }
            }
            else if (A1B2X3 == 2)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) &&
                        gm.gX.getEdge(i, Bnode)) a = a + 1;
                }
            }
            return a;
        }


        /// <summary>
        /// Sums gA.indegree of the A end over every X tie whose two ends both have the attribute.
        /// The B-outer loop order gives the same total as A-outer. Example: A3 with indegree 4,
        /// tied to two attribute B nodes, adds 8.
        /// </summary>
        public static double numofXContagionABIn2StarA(MLgraph gm,double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int j = 0; j < gm.num_vB; j++)
            {
                if (gm.getAttr(gm.num_vA + j))
                {
                    for (int i = 0; i < gm.num_vA; i++)
                    {
                        if (gm.getAttr(i) && gm.gX.getEdge(i, j))
                        {
                            a += gm.gA.indegree[i];
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// Gives the part of numofXContagionABIn2StarA that involves the focal node, with its own
        /// attribute not read. For Bnode, it sums the indegrees of its attribute A partners; for
        /// Anode, it adds Anode's indegree once per attribute B partner.
        /// </summary>
        public static double changeXContagionABIn2StarA(MLgraph gm,int Anode, int Bnode, 
            double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 2)
            {
                // When gX.degreeB[Bnode] is below 1, the scan is skipped and 0 is returned.
                if (gm.gX.degreeB[Bnode] < 1) return 0;
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) &&
                        gm.gX.getEdge(i, Bnode))
                    {
                        a += gm.gA.indegree[i];
                    }
                }
            }
            else if (A1B2X3 == 1)
            {
                // Each term here equals gA.indegree[Anode], so a zero indegree would only add
                // zeros and the loop is skipped.
                if (gm.gA.indegree[Anode] > 0)
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        // The result is Anode's indegree times its number of attribute B partners.
                        // For example, an indegree of 3 with 2 such partners gives 6.
                        if (gm.getAttr(gm.num_vA + j) &&
                            gm.gX.getEdge(Anode, j) && gm.gX.getEdge(Anode, j) 
                            ) a += gm.gA.indegree[Anode];
                    }
                }
            }
            return a;
        }

        /// <summary>
        /// Like the A variant, but each matched X tie (i, j) is weighted by the in-degree of its B
        /// end in gB. Example: B1 with gB indegree 2, tied to three attribute A nodes, adds 6.
        /// </summary>
        public static double numofXContagionABIn2StarB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gX.getEdge(i, j))
                        {
                            a += gm.gB.indegree[j];
                        }
                    }
                }
            }
                return a;
        }


        /// <summary>
        /// For Anode, it sums gB.indegree over its attribute B partners. For Bnode, it multiplies
        /// gB.indegree[Bnode] by the number of its attribute A partners. The focal node's attribute
        /// is not read.
        /// </summary>
        public static double changeXContagionABIn2StarB(MLgraph gm, int Anode, int Bnode, 
            double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 1)
            {
                // When gX.degreeA[Anode] is below 1, the scan is skipped and 0 is returned.
                if (gm.gX.degreeA[Anode] < 1) return 0;
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.getAttr(gm.num_vA + j) &&
                        gm.gX.getEdge(Anode, j))
                    {
                        a += gm.gB.indegree[j];
                    }
                }
            }
            else if (A1B2X3 == 2)
            {
                // Every term in this branch is gB.indegree[Bnode], so a zero value lets the loop
                // be skipped.
                if (gm.gB.indegree[Bnode] > 0)
                {
                    for (int i = 0; i < gm.num_vA; i++)
                    {
                        if (gm.getAttr(i) &&
                            gm.gX.getEdge(i, Bnode)) a += gm.gB.indegree[Bnode];
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// Sums gA.outdegree of the A end over every X tie between attribute nodes. This is the
        /// out-degree counterpart of numofXContagionABIn2StarA.
        /// </summary>
        public static double numofXContagionABOut2StarA(MLgraph gm,double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int j = 0; j < gm.num_vB; j++)
            {
                if (gm.getAttr(gm.num_vA + j))
                {
                    for (int i = 0; i < gm.num_vA; i++)
                    {
                        if (gm.getAttr(i) && gm.gX.getEdge(i, j))
                        {
                            a += gm.gA.outdegree[i];
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// Works like changeXContagionABIn2StarA but reads gA.outdegree. The Bnode branch sums its
        /// attribute A partners' out-degrees; the Anode branch multiplies Anode's out-degree by its
        /// count of attribute B partners.
        /// </summary>
        public static double changeXContagionABOut2StarA(MLgraph gm, int Anode, int Bnode, 
                double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 2)
            {
                // When gX.degreeB[Bnode] is below 1, the scan is skipped and 0 is returned.
                if (gm.gX.degreeB[Bnode] < 1) return 0;
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) &&
                        gm.gX.getEdge(i, Bnode))
                    {
                        a += gm.gA.outdegree[i];
                    }
                }
            }
            else if (A1B2X3 == 1)
            {
                // Each added term is gA.outdegree[Anode], so a zero out-degree skips the loop. For
                // example, an out-degree of 2 with three attribute partners gives 6.
                if (gm.gA.outdegree[Anode] > 0)
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && 
                            gm.gX.getEdge(Anode, j)) a += gm.gA.outdegree[Anode];
                    }
                }
            }
            return a;
        }

        /// <summary>
        /// Sums gB.outdegree of the B end over every X tie between attribute nodes.
        /// </summary>
        public static double numofXContagionABOut2StarB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gX.getEdge(i, j))
                        {
                            a += gm.gB.outdegree[j];
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// For Anode, it sums gB.outdegree over its attribute B partners. For Bnode, it gives
        /// gB.outdegree[Bnode] times its number of attribute A partners.
        /// </summary>
        public static double changeXContagionABOut2StarB(MLgraph gm, int Anode, int Bnode, 
                double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 1)
            {
                // When gX.degreeA[Anode] is below 1, the scan is skipped and 0 is returned.
                if (gm.gX.degreeA[Anode] < 1) return 0;
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.getAttr(gm.num_vA + j) &&
                        gm.gX.getEdge(Anode, j))
                    {
                        a += gm.gB.outdegree[j];
                    }
                }
            }
            else if (A1B2X3 == 2)
            {
                // Every term in this branch is gB.outdegree[Bnode], so a zero value skips the
                // loop.
                if (gm.gB.outdegree[Bnode] > 0)
                {
                    for (int i = 0; i < gm.num_vA; i++)
                    {
                        if (gm.getAttr(i) &&
                            gm.gX.getEdge(i, Bnode)) a += gm.gB.outdegree[Bnode];
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// Weights each X tie between attribute nodes by the value stored in gm.inTwopathAX at [A
        /// index, B index]. The result depends on that table being current with the graph when this
        /// is called.
        /// </summary>
        public static double numofXContagionABSenderTXAX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gX.getEdge(i, j))
                        { 
                            a += gm.inTwopathAX[i,j];
                        }
                    }
                }
            }
            return a;
        }

        /// <summary>
        /// Sums inTwopathAX over the focal node's attribute partners. The Bnode branch reads column
        /// Bnode and the Anode branch reads row Anode.
        /// </summary>
        public static double changeXContagionABSenderTXAX(MLgraph gm, int Anode, int Bnode, 
            double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 2)
            {
                // When gX.degreeB[Bnode] is below 2, the scan is skipped and 0 is returned, so a
                // Bnode with one X tie contributes 0 here. The Anode branch has no such check.
                if (gm.gX.degreeB[Bnode] < 2) return 0;
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) &&
                        gm.gX.getEdge(i, Bnode))
                    {
                        a += gm.inTwopathAX[i,Bnode];
                    }
                }
            }
            else if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.getAttr(gm.num_vA + j) &&
                        gm.gX.getEdge(Anode, j)) a += gm.inTwopathAX[Anode, j];
                }
            }
            return a;
        }


        /// <summary>
        /// Same pattern as the sender form, but each attribute-matched X tie (i, j) is weighted by
        /// gm.outTwopathAX[i, j].
        /// </summary>
        public static double numofXContagionABReceiverTXAX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gX.getEdge(i, j))
                        { 
                            a += gm.outTwopathAX[i,j];
                        }
                    }
                }
            }
            return a;
        }

        /// <summary>
        /// For the focal node's attribute partners, reads outTwopathAX at [partner, Bnode] in the
        /// Bnode branch and at [Anode, partner] in the Anode branch.
        /// </summary>
        public static double changeXContagionABReceiverTXAX(MLgraph gm, int Anode, int Bnode, 
                double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 2)
            {
                // When gX.degreeB[Bnode] is below 2, the scan is skipped and 0 is returned.
                if (gm.gX.degreeB[Bnode] < 2) return 0;
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) &&
                        gm.gX.getEdge(i, Bnode))
                    {
                        a += gm.outTwopathAX[i,Bnode];
                    }
                }
            }
            else if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.getAttr(gm.num_vA + j) &&
                        gm.gX.getEdge(Anode, j)) a += gm.outTwopathAX[Anode, j];
                }
            }
            return a;
        }


        /// <summary>
        /// Weights each attribute-matched X tie by inTwopathBX. That table is indexed [B index, A
        /// index], so tie (i, j) reads [j, i].
        /// </summary>
        public static double numofXContagionABSenderTXBX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gX.getEdge(i, j))
                        { 
                            a += gm.inTwopathBX[j,i];
                        }
                    }
                }
            }
            return a;
        }

        /// <summary>
        /// Here the guard sits on the Anode branch instead of the Bnode branch. In the Anode branch
        /// the loop variable i runs over B nodes, and each tied attribute partner adds
        /// inTwopathBX[i, Anode].
        /// </summary>
        public static double changeXContagionABSenderTXBX(MLgraph gm, int Anode, int Bnode, 
                double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 1)
            {
                // When gX.degreeA[Anode] is below 2, the scan is skipped and 0 is returned.
                if (gm.gX.degreeA[Anode] < 2) return 0;
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i) &&
                        gm.gX.getEdge(Anode, i))
                    {
                        a += gm.inTwopathBX[i,Anode];
                    }
                }
            }
            else if (A1B2X3 == 2)
            {
                // The Bnode branch has no degree check; it adds inTwopathBX[Bnode, i] for each
                // attribute A partner i.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) &&
                        gm.gX.getEdge(i, Bnode)) a += gm.inTwopathBX[Bnode, i];
                }
            }
            return a;
        }

        /// <summary>
        /// Weights each attribute-matched X tie (i, j) by outTwopathBX[j, i], using the same [B, A]
        /// index order as the sender form.
        /// </summary>
        public static double numofXContagionABReceiverTXBX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gX.getEdge(i, j))
                        { 
                            a += gm.outTwopathBX[j,i];
                        }
                    }
                }
            }
            return a;
        }

        /// <summary>
        /// For Anode, it sums outTwopathBX[B partner, Anode]; for Bnode, it sums
        /// outTwopathBX[Bnode, A partner]. Only attribute partners count.
        /// </summary>
        public static double changeXContagionABReceiverTXBX(MLgraph gm, int Anode, int Bnode, 
                double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 1)
            {
                // When gX.degreeA[Anode] is below 2, the scan is skipped and 0 is returned.
                if (gm.gX.degreeA[Anode] < 2) return 0;
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i) &&
                        gm.gX.getEdge(Anode, i))
                    {
                        a += gm.outTwopathBX[i,Anode];
                    }
                }
            }
            else if (A1B2X3 == 2)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) &&
                        gm.gX.getEdge(i, Bnode)) a += gm.outTwopathBX[Bnode, i];
                }
            }
            return a;
        }


        /// <summary>
        /// Weights each attribute-matched X tie (i, j) by gA.indegree[i] times gB.indegree[j]. For
        /// example, 2 × 3 adds 6, and a zero on either side adds nothing.
        /// </summary>
        public static double numofXContagionABInL3AXB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gX.getEdge(i, j))
                        {
                            a += gm.gA.indegree[i] * gm.gB.indegree[j];
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// The Anode branch adds gA.indegree[Anode] times each attribute B partner's gB indegree.
        /// The Bnode branch adds each attribute A partner's gA indegree times gB.indegree[Bnode].
        /// </summary>
        public static double changeXContagionABInL3AXB(MLgraph gm, int Anode, int Bnode, 
            double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i) &&
                        gm.gX.getEdge(Anode, i)) a += gm.gA.indegree[Anode] * gm.gB.indegree[i];
                }
            }
            else if (A1B2X3 == 2)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) &&
                        gm.gX.getEdge(i, Bnode)) a += gm.gA.indegree[i] * gm.gB.indegree[Bnode];
                }
            }
            return a;
        }


        /// <summary>
        /// Same as the in-degree form but multiplies the out-degrees of both ends, gA.outdegree[i]
        /// times gB.outdegree[j].
        /// </summary>
        public static double numofXContagionABoutL3AXB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gX.getEdge(i, j))
                        {
                            a += gm.gA.outdegree[i] * gm.gB.outdegree[j];
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// For each attribute partner of the focal node, adds the product of the two ends'
        /// out-degrees. The focal node's own factor is the same in every term.
        /// </summary>
        public static double changeXContagionABoutL3AXB(MLgraph gm, int Anode, int Bnode, 
            double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i) &&
                        gm.gX.getEdge(Anode, i)) a += gm.gA.outdegree[Anode] * gm.gB.outdegree[i];
                }
            }
            else if (A1B2X3 == 2)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) &&
                        gm.gX.getEdge(i, Bnode)) a += gm.gA.outdegree[i] * gm.gB.outdegree[Bnode];
                }
            }
            return a;
        }


        /// <summary>
        /// Mixed product for each attribute-matched X tie: the A end's in-degree in gA times the B
        /// end's out-degree in gB. Example: 1 × 4 adds 4.
        /// </summary>
        public static double numofXContagionABL3AXB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gX.getEdge(i, j))
                        {
                            a += gm.gA.indegree[i] * gm.gB.outdegree[j];
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// For each attribute partner of the focal node, adds gA.indegree of the A end times
        /// gB.outdegree of the B end.
        /// </summary>
        public static double changeXContagionABL3AXB(MLgraph gm, int Anode, int Bnode, 
            double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i) &&
                        gm.gX.getEdge(Anode, i)) a += gm.gA.indegree[Anode] * gm.gB.outdegree[i];
                }
            }
            else if (A1B2X3 == 2)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) &&
                        gm.gX.getEdge(i, Bnode)) a += gm.gA.indegree[i] * gm.gB.outdegree[Bnode];
                }
            }
            return a;
        }


        /// <summary>
        /// The reverse mix of numofXContagionABL3AXB: the A end's out-degree in gA times the B
        /// end's in-degree in gB.
        /// </summary>
        public static double numofXContagionABL3BXA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gX.getEdge(i, j))
                        {
                            a += gm.gA.outdegree[i] * gm.gB.indegree[j];
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// For each attribute partner of the focal node, adds gA.outdegree of the A end times
        /// gB.indegree of the B end.
        /// </summary>
        public static double changeXContagionABL3BXA(MLgraph gm, int Anode, int Bnode, 
            double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i) &&
                        gm.gX.getEdge(Anode, i)) a += gm.gA.outdegree[Anode] * gm.gB.indegree[i];
                }
            }
            else if (A1B2X3 == 2)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) &&
                        gm.gX.getEdge(i, Bnode)) a += gm.gA.outdegree[i] * gm.gB.indegree[Bnode];
                }
            }
            return a;
        }


        /// <summary>
        /// For each attribute-matched X tie (i, j) and each B node q with a gB tie from j to q,
        /// adds inTwopathAX[i, q]. The attribute of q is not checked. The triple loop costs up to
        /// num_vA × num_vB², and the result follows the current contents of inTwopathAX.
        /// </summary>
        public static double numofXContagionABSenderC4AXB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gX.getEdge(i, j))
                        {
                            for (int q = 0; q < gm.num_vB; q++)
                            {
                                if (gm.gB.getEdge(j, q)) a += gm.inTwopathAX[i, q];
                            }
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// Builds a value around one focal node from gB or gA ties and the two-path tables.
        /// </summary>
        public static double changeXContagionABSenderC4AXB(MLgraph gm, int Anode, int Bnode, 
            double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 1)
            {
                // For Anode, it repeats the inner sums of numofXContagionABSenderC4AXB with i
                // fixed at Anode.
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.getAttr(gm.num_vA + j) &&
                        gm.gX.getEdge(Anode, j))
                    {
                        for (int q = 0; q < gm.num_vB; q++)
                        {
                            if (gm.gB.getEdge(j, q)) a += gm.inTwopathAX[Anode, q];
                        }
                    }
                }
            }
            else if (A1B2X3 == 2)
            {
                // For Bnode, it works from the A side: for each attribute A partner i and each p
                // with a gA tie from i to p, it adds inTwopathBX[Bnode, p]. This reads the BX
                // table instead of the AX table.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) &&
                        gm.gX.getEdge(i, Bnode))
                    {
                        for (int p = 0; p < gm.num_vA; p++)
                        {
                            if (gm.gA.getEdge(i, p)) {
                                a += gm.inTwopathBX[Bnode, p];
                            }
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// Like the sender form, but q runs over B nodes with a gB tie into j (getEdge(q, j)), and
        /// each such q adds outTwopathAX[i, q].
        /// </summary>
        public static double numofXContagionABReceiverC4AXB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gX.getEdge(i, j))
                        {
                            for (int q = 0; q < gm.num_vB; q++)
                            {
                                if (gm.gB.getEdge(q, j)) a += gm.outTwopathAX[i, q];
                            }
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// The Anode branch matches the total with i fixed at Anode.
        /// </summary>
        public static double changeXContagionABReceiverC4AXB(MLgraph gm, int Anode, int Bnode, 
            double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.getAttr(gm.num_vA + j) &&
                        gm.gX.getEdge(Anode, j))
                    {
                        for (int q = 0; q < gm.num_vB; q++)
                        {
                            if (gm.gB.getEdge(q, j)) a += gm.outTwopathAX[Anode, q];
                        }
                    }
                }
            }
            else if (A1B2X3 == 2)
            {
                // For each attribute A partner i of Bnode, every p with a gA tie into i
                // (getEdge(p, i)) adds outTwopathBX[Bnode, p].
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) &&
                        gm.gX.getEdge(i, Bnode))
                    {
                        for (int p = 0; p < gm.num_vA; p++)
                        {
                            if (gm.gA.getEdge(p, i))
                            {
                                a += gm.outTwopathBX[Bnode, p];
                            }
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// Combines a gB tie into j (getEdge(q, j)) with inTwopathAX[i, q] for each
        /// attribute-matched X tie (i, j). The attribute of q is not checked.
        /// </summary>
        public static double numofXContagionABExchangeC4AXB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gX.getEdge(i, j))
                        {
                            for (int q = 0; q < gm.num_vB; q++)
                            {
                                if (gm.gB.getEdge(q, j)) a += gm.inTwopathAX[i, q];
                            }
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// The Anode branch repeats the total's inner sums with i fixed at Anode.
        /// </summary>
        public static double changeXContagionABExchangeC4AXB(MLgraph gm, int Anode, int Bnode, 
            double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.getAttr(gm.num_vA + j) &&
                        gm.gX.getEdge(Anode, j))
                    {
                        for (int q = 0; q < gm.num_vB; q++)
                        {
                            if (gm.gB.getEdge(q, j)) a += gm.inTwopathAX[Anode, q];
                        }
                    }
                }
            }
            else if (A1B2X3 == 2)
            {
                // For each attribute A partner i of Bnode, every p with a gA tie from i
                // (getEdge(i, p)) adds outTwopathBX[Bnode, p].
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) &&
                        gm.gX.getEdge(i, Bnode))
                    {
                        for (int p = 0; p < gm.num_vA; p++)
                        {
                            if (gm.gA.getEdge(i, p))
                            {
                                a += gm.outTwopathBX[Bnode, p];
                            }
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// Combines a gB tie out of j (getEdge(j, q)) with outTwopathAX[i, q] for each
        /// attribute-matched X tie (i, j).
        /// </summary>
        public static double numofXContagionABExchangeC4BXA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gX.getEdge(i, j))
                        {
                            for (int q = 0; q < gm.num_vB; q++)
                            {
                                if (gm.gB.getEdge(j, q)) a += gm.outTwopathAX[i, q];
                            }
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// The Anode branch repeats the total's inner sums with i fixed at Anode.
        /// </summary>
        public static double changeXContagionABExchangeC4BXA(MLgraph gm, int Anode, int Bnode, 
            double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 1)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.getAttr(gm.num_vA + j) &&
                        gm.gX.getEdge(Anode, j))
                    {
                        for (int q = 0; q < gm.num_vB; q++)
                        {
                            if (gm.gB.getEdge(j, q)) a += gm.outTwopathAX[Anode, q];
                        }
                    }
                }
            }
            else if (A1B2X3 == 2)
            {
                // For each attribute A partner i of Bnode, every p with a gA tie into i
                // (getEdge(p, i)) adds inTwopathBX[Bnode, p].
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) &&
                        gm.gX.getEdge(i, Bnode))
                    {
                        for (int p = 0; p < gm.num_vA; p++)
                        {
                            if (gm.gA.getEdge(p, i))
                            {
                                a += gm.inTwopathBX[Bnode, p];
                            }
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// Counts X ties whose two ends both have the attribute. This loop is the same as in
        /// numofXContagionAB, so both return the same value on the same graph.
        /// </summary>
        public static double numofAllEdgeAB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gX.getEdge(i, j))
                        { a = a + 1; }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// Counts the focal node's attribute partners across gX, giving the same result as
        /// changeXContagionAB for the same arguments.
        /// </summary>
        public static double changeAllEdgeAB(MLgraph gm, int Anode, int Bnode, 
            double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i) &&
                        gm.gX.getEdge(Anode, i)) a = a + 1;
                }
            }
            else if (A1B2X3 == 2)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) &&
                        gm.gX.getEdge(i, Bnode)) a = a + 1;
                }
            }
            return a;
        }

        /// <summary>
        /// For each attribute A node, counts unordered pairs of its attribute B partners. Starting
        /// q at j + 1 counts each pair once. Example: three such partners give 3 pairs.
        /// </summary>
        public static double numofAllStar2BAB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gX.getEdge(i, j))
                        {
                            for (int q = j + 1; q < gm.num_vB; q++)
                            {
                                if (gm.getAttr(gm.num_vA + q) && gm.gX.getEdge(i, q)) a++;
                            }
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// The Anode branch counts pairs of Anode's attribute B partners. The Bnode branch counts
        /// shared A partners between Bnode and each attribute B node.
        /// </summary>
        public static double changeAllStar2BAB(MLgraph gm, int Anode, int Bnode, 
            double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 1)
            {
                // When gX.degreeA[Anode] is below 2, the scan is skipped and 0 is returned, since
                // fewer than two partners can form no pair.
                if (gm.gX.degreeA[Anode] < 2) return 0;
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.getAttr(gm.num_vA + j) && gm.gX.getEdge(Anode, j))
                    {
                        for (int q = j + 1; q < gm.num_vB; q++)
                        {
                            if (gm.getAttr(gm.num_vA + q) && gm.gX.getEdge(Anode, q)) a++;
                        }
                    }
                }
            }
            else if (A1B2X3 == 2)
            {
                // The loop variable i runs over every B node, including Bnode itself when its
                // attribute is set; there the test reduces to j being tied to Bnode. Each
                // attribute A node j tied to both Bnode and i adds 1.
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i))
                    {
                        for (int j = 0; j < gm.num_vA; j++)
                        {
                            if (gm.getAttr(j) && gm.gX.getEdge(j, Bnode) && gm.gX.getEdge(j, i)) a++;
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// For each attribute B node, counts unordered pairs of its attribute A partners, counting
        /// each pair once because q starts at j + 1.
        /// </summary>
        public static double numofAllStar2ABA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.getAttr(j) && gm.gX.getEdge(j, i))
                        {
                            for (int q = j + 1; q < gm.num_vA; q++)
                            {
                                if (gm.getAttr(q) && gm.gX.getEdge(q, i)) a++;
                            }
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// The Bnode branch counts pairs among Bnode's attribute A partners. The Anode branch
        /// counts, for each attribute A node, the attribute B nodes it shares with Anode.
        /// </summary>
        public static double changeAllStar2ABA(MLgraph gm, int Anode, int Bnode, 
            double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 2)
            {
                // When gX.degreeB[Bnode] is below 2, the scan is skipped and 0 is returned, since
                // no pair of partners is possible.
                if (gm.gX.degreeB[Bnode] < 2) return 0;
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) && gm.gX.getEdge(i, Bnode))
                    {
                        for (int j = i + 1; j < gm.num_vA; j++)
                        {
                            if (gm.getAttr(j) && gm.gX.getEdge(j, Bnode)) a++;
                        }
                    }
                }
            }
            else if (A1B2X3 == 1)
            {
                // The loop variable i includes Anode itself when its attribute is set, so that
                // pass counts Anode's own attribute B partners.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i))
                    {
                        for (int j = 0; j < gm.num_vB; j++)
                        {
                            if (gm.getAttr(gm.num_vA + j) && gm.gX.getEdge(Anode, j) && gm.gX.getEdge(i, j)) a++;
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// Counts triangles made of two attribute A nodes i &lt; j with a gA tie from i to j, plus
        /// an attribute B node tied to both. Only the i-to-j direction of gA is read. Example: one
        /// such A pair sharing two B partners adds 2.
        /// </summary>
        public static double numofAllTXAX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = i + 1; j < gm.num_vA; j++)
                    {
                        if (gm.getAttr(j) && gm.gA.getEdge(i, j))
                        {
                            for (int q = 0; q < gm.num_vB; q++)
                            {
                                if (gm.getAttr(gm.num_vA + q) &&
                                    gm.gX.getEdge(i, q) && gm.gX.getEdge(j, q)) a++;
                            }
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// Counts triangles that touch the focal node, using gA for the A-side tie and gX for both
        /// cross ties.
        /// </summary>
        public static double changeAllTXAX(MLgraph gm, int Anode, int Bnode,
            double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 2)
            {
                // When gX.degreeB[Bnode] is below 2, the scan is skipped and 0 is returned, since
                // a triangle needs two A partners of Bnode.
                if (gm.gX.degreeB[Bnode] < 2) return 0;
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) && gm.gX.getEdge(i, Bnode))
                    {
                        // Pairs i < j of Bnode's attribute A partners count when gA has a tie from
                        // i to j.
                        for (int j = i + 1; j < gm.num_vA; j++)
                        {
                            if (gm.getAttr(j) && gm.gA.getEdge(i, j) && gm.gX.getEdge(j, Bnode)) a++;
                        }
                    }
                }
            }
            else if (A1B2X3 == 1)
            {
                // For Anode, it scans attribute A nodes i with a gA tie from Anode to i, then
                // attribute B nodes tied to both Anode and i.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i) && gm.gA.getEdge(Anode, i))
                    {
                        for (int j = 0; j < gm.num_vB; j++)
                        {
                            if (gm.getAttr(gm.num_vA + j) && 
                                gm.gX.getEdge(Anode, j) && gm.gX.getEdge(i, j)) a++;
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// Counts triangles made of two attribute B nodes i &lt; j with a gB tie from i to j, plus
        /// an attribute A node tied to both through gX.
        /// </summary>
        public static double numofAllTXBX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = i + 1; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gB.getEdge(i, j))
                        {
                            for (int q = 0; q < gm.num_vA; q++)
                            {
                                if (gm.getAttr(q) && gm.gX.getEdge(q, i) &&
                                    gm.gX.getEdge(q, j)) a++;
                            }
                        }
                    }
                }
            }
            return a;
        }


        /// <summary>
        /// Counts the triangles from numofAllTXBX that touch the focal node.
        /// </summary>
        public static double changeAllTXBX(MLgraph gm, int Anode, int Bnode,
            double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if (A1B2X3 == 1)
            {
                // When gX.degreeA[Anode] is below 2, the scan is skipped and 0 is returned, since
                // a triangle needs two B partners of Anode.
                if (gm.gX.degreeA[Anode] < 2) return 0;
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.getAttr(gm.num_vA + j) && gm.gX.getEdge(Anode, j))
                    {
                        for (int q = j + 1; q < gm.num_vB; q++)
                        {
                            if (gm.getAttr(gm.num_vA + q) && gm.gB.getEdge(j, q) &&
                                gm.gX.getEdge(Anode, j) && gm.gX.getEdge(Anode, q)) a++;
                        }
                    }
                }
            }
            else if (A1B2X3 == 2)
            {
                // For Bnode, it scans attribute B nodes i with a gB tie from Bnode to i, then
                // counts attribute A nodes tied to both Bnode and i.
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i) && gm.gB.getEdge(Bnode, i))
                    {
                        for (int j = 0; j < gm.num_vA; j++)
                        {
                            if (gm.getAttr(j) && gm.gX.getEdge(j, Bnode) && gm.gX.getEdge(j, i)) a++;
                        }
                    }
                }
            }
            return a;
        }

        /// <summary>
        /// Counts four-cycles between an attribute A pair i &lt; j linked in gA (i to j) and an
        /// attribute B pair q &lt; qq linked in gB (q to qq). A cycle counts when the cross ties
        /// join the two pairs. The four nested loops cost up to num_vA² × num_vB².
        /// </summary>
        public static double numofAllC4(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = i + 1; j < gm.num_vA; j++)
                    {
                        if (gm.getAttr(j) && gm.gA.getEdge(i, j))
                        {
                            for (int q = 0; q < gm.num_vB; q++)
                            {
                                if (gm.getAttr(gm.num_vA + q))
                                {
                                    for (int qq = q + 1; qq < gm.num_vB; qq++)
                                    {
                                        if (gm.getAttr(gm.num_vA + qq) && gm.gB.getEdge(q, qq))
                                        {
                                            // Checks the straight matching: i tied to q and j tied
                                            // to qq.
                                            if (gm.gX.getEdge(i, q) && gm.gX.getEdge(j, qq)) a++;
                                            // Checks the crossed matching: i tied to qq and j tied
                                            // to q. If all four cross ties exist, both checks pass
                                            // and the pair of pairs adds 2.
                                            if (gm.gX.getEdge(i, qq) && gm.gX.getEdge(j, q)) a++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return a;
        }


    }
}
