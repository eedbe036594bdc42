/*
 * Computes node and edge statistics over an MLgraph as pairs of methods: a numof method that
 * rebuilds the whole total from the current graph, and a change method that returns what one step
 * adds to it. Most pairs sum a term over nodes whose gm.getAttr flag is set, with A nodes at flag
 * positions 0 to num_vA-1 and B nodes shifted up by num_vA. Their change method returns that term
 * for Anode when A1B2X3 is 1, or for Bnode when it is 2, and 0 otherwise, without reading the
 * node's own flag. Each term reads only gA, gB or gX edges and attributes and never another node's
 * flag, so the total with the node flagged minus the total without it equals the change value. The
 * final A->A group ignores the flags and counts gA edges, mutual pairs and two-paths by a binary
 * attribute, with change methods giving the gain from adding estart->eend. No method writes to gm,
 * and none reads lambda, table or isAdd.
 */
using System;

namespace MPNetv1._04
{
    partial class GraphStats
    {
        // A-level versions of the B outcome statistics below
        public static double numofContoOA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Number of new node in Agent1

            double counter = 0;
            // Adds contAttr for each flagged A node and skips the rest, so with no flags set, or
            // num_vA of 0, the total is 0. Example: flagged nodes with values 2.5 and -1 give 1.5.
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i)) { counter = counter + gm.gA.contAttr[i, attr_index]; }
            return counter;
        }
        /// <summary>
        /// Gain from flipping Anode's flag: its own contAttr value, the one term numofContoOA gains
        /// or loses for that node. Bnode is ignored, and any A1B2X3 other than 1 returns 0 because
        /// this statistic reads only A nodes.
        /// </summary>
        public static double changeContoOA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) { return gm.gA.contAttr[Anode, attr_index]; }

            return 0;
        }

        /// <summary>
        /// Weights each flagged A node's value by its gA outdegree. Example: outdegree 3 and value
        /// 0.5 add 1.5, while a flagged node with outdegree 0 adds nothing whatever its value.
        /// </summary>
        public static double numofContoO_7A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Number of new node in Agent1 with Attribute * Outdegree
            double counter = 0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i)) { counter = counter + gm.gA.outdegree[i] * gm.gA.contAttr[i, attr_index]; }
            return counter;
        }
        /// <summary>
        /// Returns outdegree times value for Anode, the single term its flag controls in
        /// numofContoO_7A; the outdegree is whatever gA holds when this is called.
        /// </summary>
        public static double changeContoO_7A(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Number of new node in Agent1 * Outdegree
            if (A1B2X3 == 1) { return gm.gA.outdegree[Anode] * gm.gA.contAttr[Anode, attr_index]; }

            return 0;
        }
        // Number of new node in Agent1 * Indegree
        public static double numofContoO7_A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Same sum with indegree as the weight. Example: indegree 2 and value -1.5 add -3.
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i)) { counter = counter + gm.gA.indegree[i] * gm.gA.contAttr[i, attr_index]; }
            return counter;
        }
        /// <summary>
        /// Anode's indegree-weighted term, matching what numofContoO7_A counts for that node; 0
        /// unless A1B2X3 is 1.
        /// </summary>
        public static double changeContoO7_A(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) { return gm.gA.indegree[Anode] * gm.gA.contAttr[Anode, attr_index]; }
            return 0;
        }

        // Number of new node in Agent1 * Degree
        public static double numofContoO7_7A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Weights by the degree array instead. Example: degree 4 and value 0.25 add 1.
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i)) { counter = counter + gm.gA.degree[i] * gm.gA.contAttr[i, attr_index]; }
            return counter;
        }
        /// <summary>
        /// Anode's degree-weighted term from numofContoO7_7A; other A1B2X3 values give 0.
        /// </summary>
        public static double changeContoO7_7A(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Number of new node in Agent1 * Degree
            if (A1B2X3 == 1) { return gm.gA.degree[Anode] * gm.gA.contAttr[Anode, attr_index]; }
            return 0;
        }

        // Sum of the continuous attribute over the out-neighbours of new nodes in Agent1
        public static double numofConto_7OA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // For each flagged A node i, scans every j and adds j's value for each gA edge i->j,
            // so the cost grows with num_vA squared. Example: i sends to nodes valued 2.0 and 3.0,
            // adding 5.0. Since j also runs over i, an edge i->i reported by getEdge would add i's
            // own value.
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.getEdge(i, j)) { counter = counter + gm.gA.contAttr[j, attr_index]; }

            }
            return counter;
        }
        /// <summary>
        /// Runs the inner scan of numofConto_7OA with i fixed at Anode, so the result equals
        /// Anode's term in that total; 0 when A1B2X3 is not 1.
        /// </summary>
        public static double changeConto_7OA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 1) { for (int j = 0; j < gm.num_vA; j++) if (gm.gA.getEdge(Anode, j)) counter = counter + gm.gA.contAttr[j, attr_index]; ; }
            return counter;
        }

        // Sum of the continuous attribute over the in-neighbours of new nodes in Agent1
        public static double numofConto7_OA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Mirror of numofConto_7OA reading edges j->i, so it sums the values of the nodes that
            // send to each flagged node.
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.getEdge(j, i)) { counter = counter + gm.gA.contAttr[j, attr_index]; }
            }
            return counter;
        }
        /// <summary>
        /// Anode's term in numofConto7_OA: the values of every j that has an edge into Anode.
        /// </summary>
        public static double changeConto7_OA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 1) { for (int j = 0; j < gm.num_vA; j++) if (gm.gA.getEdge(j, Anode)) { counter = counter + gm.gA.contAttr[j, attr_index]; ; } }
            return counter;
        }
        // Sum of the continuous attribute over the reciprocated neighbours of new nodes in Agent1
        public static double numofConto7_7OA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Only j with edges in both directions count. Example: i<->j with j valued 4 and i->k
            // alone with k valued 9 adds 4, not 13.
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.getEdge(j, i) && gm.gA.getEdge(i, j)) { counter = counter + gm.gA.contAttr[j, attr_index]; }
            }
            return counter;
        }
        /// <summary>
        /// Anode's term in numofConto7_7OA, requiring both j-&gt;Anode and Anode-&gt;j.
        /// </summary>
        public static double changeConto7_7OA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 1) { for (int j = 0; j < gm.num_vA; j++) if (gm.gA.getEdge(j, Anode) && gm.gA.getEdge(Anode, j)) counter = counter + gm.gA.contAttr[j, attr_index]; ; }
            return counter;
        }
        public static double numofoO_7ODiffA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // For each flagged A node i and each out-neighbour j, adds the absolute difference of
            // their values. Example: i at 1.0 sending to j at 4.0 and k at 0.5 adds 3.0 + 0.5 =
            // 3.5.
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.getEdge(i, j))
                        { counter = counter + Math.Abs(gm.gA.contAttr[i, attr_index] - gm.gA.contAttr[j, attr_index]); }
            return counter;
        }
        /// <summary>
        /// The operands are in the opposite order from numofoO_7ODiffA, but Math.Abs makes each
        /// difference the same, so this still equals Anode's term there.
        /// </summary>
        public static double changeoO_7ODiffA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 1) { for (int j = 0; j < gm.num_vA; j++) if (gm.gA.getEdge(Anode, j)) counter = counter + Math.Abs(gm.gA.contAttr[j, attr_index] - gm.gA.contAttr[Anode, attr_index]); }
            return counter;
        }
        public static double numofoO7_ODiffA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Same absolute differences, taken over nodes j that send to each flagged i.
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.getEdge(j, i))
                        { counter = counter + Math.Abs(gm.gA.contAttr[i, attr_index] - gm.gA.contAttr[j, attr_index]); }
            return counter;
        }
        /// <summary>
        /// Anode's term in numofoO7_ODiffA, scanning its senders.
        /// </summary>
        public static double changeoO7_ODiffA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 1) { for (int j = 0; j < gm.num_vA; j++) if (gm.gA.getEdge(j, Anode)) counter = counter + Math.Abs(gm.gA.contAttr[j, attr_index] - gm.gA.contAttr[Anode, attr_index]); }
            return counter;
        }

        public static double numofoO7_7ODiffA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Absolute differences over mutual neighbours only. Example: i at 2 and j at 5 tied
            // both ways add 3; a one-way tie adds nothing.
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.getEdge(j, i) && gm.gA.getEdge(i, j))
                        { counter = counter + Math.Abs(gm.gA.contAttr[i, attr_index] - gm.gA.contAttr[j, attr_index]); }
            return counter;
        }
        /// <summary>
        /// Mirrors the reciprocated-difference sum in numofoO7_7ODiffA for Anode alone, needing
        /// edges both ways.
        /// </summary>
        public static double changeBinoO7_7ODiffA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 1) { for (int j = 0; j < gm.num_vA; j++) if (gm.gA.getEdge(j, Anode) && gm.gA.getEdge(Anode, j)) counter = counter + Math.Abs(gm.gA.contAttr[j, attr_index] - gm.gA.contAttr[Anode, attr_index]); }
            return counter;
        }
        //For binary attributes 
        public static double numofBinoOA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Counts A nodes with both the binary attribute and the flag. Example: three flagged
            // nodes, two with the attribute, give 2.
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.gA.binAttr[i, attr_index] && gm.getAttr(i)) { counter++; }
            return counter;
        }
        /// <summary>
        /// Flipping Anode changes the count by 1 only if it holds the attribute; otherwise by 0.
        /// </summary>
        public static double changeBinoOA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) { if (gm.gA.binAttr[Anode, attr_index]) return 1; else return 0; }

            return 0;
        }

        // Number of new node in Agent1 * Outdegree
        public static double numofBinoO_7A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Sums gA outdegree over flagged A nodes holding the binary attribute. Example: such
            // nodes with outdegrees 2 and 5 give 7.
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.gA.binAttr[i, attr_index] && gm.getAttr(i)) { counter = counter + gm.gA.outdegree[i]; }
            return counter;
        }
        /// <summary>
        /// Anode's outdegree if it holds the attribute, else 0, matching its term in numofBinoO_7A.
        /// </summary>
        public static double changeBinoO_7A(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) { if (gm.gA.binAttr[Anode, attr_index]) return gm.gA.outdegree[Anode]; else return 0; }
            return 0;
        }
        public static double numofBinoO7_A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Same as numofBinoO_7A with indegree.
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.gA.binAttr[i, attr_index] && gm.getAttr(i)) { counter = counter + gm.gA.indegree[i]; }
            return counter;
        }
        /// <summary>
        /// Anode's indegree when it holds the attribute, else 0.
        /// </summary>
        public static double changeBinoO7_A(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) { if (gm.gA.binAttr[Anode, attr_index]) return gm.gA.indegree[Anode]; else return 0; }
            return 0;
        }
        public static double numofBinoO7_7A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            {
                // Same as numofBinoO_7A with the degree array.
                for (int i = 0; i < gm.num_vA; i++)
                    if (gm.gA.binAttr[i, attr_index] && gm.getAttr(i)) { counter = counter + gm.gA.degree[i]; }
                return counter;
            }
        }
        /// <summary>
        /// Anode's degree when it holds the attribute, else 0.
        /// </summary>
        public static double changeBinoO7_7A(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) { if (gm.gA.binAttr[Anode, attr_index]) return gm.gA.degree[Anode]; else return 0; }
            return 0;
        }

        public static double numofBino_7OA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Counts gA edges from flagged A nodes to nodes holding the attribute; the sender's
            // own attribute is not checked here, unlike numofBinoO_7OA. Example: a flagged i
            // sending to two holders and one non-holder adds 2.
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(i, j)) { counter = counter + 1; }
            return counter;
        }
        /// <summary>
        /// Anode's term in numofBino_7OA: the number of attribute holders it sends to.
        /// </summary>
        public static double changeBino_7OA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 1) { for (int j = 0; j < gm.num_vA; j++) if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(Anode, j)) counter = counter + 1; }
            return counter;
        }
        public static double numofBino7_OA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Counts edges into flagged nodes from senders holding the attribute.
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(j, i)) { counter = counter + 1; }
            return counter;
        }
        /// <summary>
        /// Counts holders that send to Anode.
        /// </summary>
        public static double changeBino7_OA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 1) { for (int j = 0; j < gm.num_vA; j++) if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(j, Anode)) counter = counter + 1; }
            return counter;
        }
        public static double numofBino7_7OA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Counts mutual ties between flagged nodes and attribute holders; a one-way tie adds
            // nothing.
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(i, j) && gm.gA.getEdge(j, i)) { counter = counter + 1; }
            return counter;
        }
        /// <summary>
        /// Counts holders tied to Anode in both directions.
        /// </summary>
        public static double changeBino7_7OA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 1) { for (int j = 0; j < gm.num_vA; j++) if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(j, Anode) && gm.gA.getEdge(Anode, j)) counter = counter + 1; }
            return counter;
        }

        //For binary attributes 
        public static double numofBinoO_7OA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Both ends must hold the attribute, and the sender must also be flagged. Example: a
            // flagged holder i sending to one holder and one non-holder adds 1, while a flagged
            // non-holder adds 0 whatever it sends to.
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.gA.binAttr[i, attr_index] && gm.getAttr(i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(i, j)) { counter = counter + 1; }
            return counter;
        }
        /// <summary>
        /// The binAttr test on Anode matches the filter on i in numofBinoO_7OA, so a node without
        /// the attribute returns 0 even when it has edges to holders.
        /// </summary>
        public static double changeBinoO_7OA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 1) if (gm.gA.binAttr[Anode, attr_index]) { for (int j = 0; j < gm.num_vA; j++) if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(Anode, j)) counter = counter + 1; }
            return counter;
        }

        //For binary attributes 
        public static double numofBinoO7_OA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Like numofBinoO_7OA, but counts holders that send to each flagged holder.
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.gA.binAttr[i, attr_index] && gm.getAttr(i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(j, i)) { counter = counter + 1; }
            return counter;
        }
        /// <summary>
        /// 0 unless A1B2X3 is 1 and Anode holds the attribute; otherwise counts holders sending to
        /// it.
        /// </summary>
        public static double changeBinoO7_OA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 1) if (gm.gA.binAttr[Anode, attr_index]) { for (int j = 0; j < gm.num_vA; j++) if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(j, Anode)) counter = counter + 1; }
            return counter;
        }
        //For binary attributes 
        public static double numofBinaoO7_7OA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Counts mutual ties in which both ends hold the attribute and node i is flagged.
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.gA.binAttr[i, attr_index] && gm.getAttr(i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(j, i) && gm.gA.getEdge(i, j)) { counter = counter + 1; }
            return counter;
        }
        /// <summary>
        /// Anode's term in numofBinaoO7_7OA: mutual ties to holders, counted only when Anode is a
        /// holder.
        /// </summary>
        public static double changeBinoO7_7OA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 1) if (gm.gA.binAttr[Anode, attr_index]) { for (int j = 0; j < gm.num_vA; j++) if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(j, Anode) && gm.gA.getEdge(Anode, j)) counter = counter + 1; }
            return counter;
        }

        public static double numofContoOB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Number of new node in Agent2

            double counter = 0;
            // B version of numofContoOA, reading gB arrays with B-local index i and flags at
            // num_vA + i. Example: with num_vA of 10, B node 3 reads flag 13 but gB.contAttr row
            // 3.
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i)) { counter = counter + gm.gB.contAttr[i, attr_index]; }
            return counter;
        }
        /// <summary>
        /// Bnode indexes gB arrays directly, without the num_vA offset used for flags; any A1B2X3
        /// other than 2 returns 0.
        /// </summary>
        public static double changeContoOB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int 
                    attr_index)
        {
            if (A1B2X3 == 2) { return gm.gB.contAttr[Bnode, attr_index]; }

            return 0;
        }

        public static double numofContoO_7B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Number of new node in Agent2 with Attribute * Outdegree
            double counter = 0;
            // B nodes' values weighted by their gB outdegree, filtered by the shifted flag.
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i)) { counter = counter + gm.gB.outdegree[i] * gm.gB.contAttr[i, attr_index]; }
            return counter;
        }
        /// <summary>
        /// Bnode's outdegree times value, its term in numofContoO_7B.
        /// </summary>
        public static double changeContoO_7B(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Number of new node in Agent2 * Outdegree
            if (A1B2X3 == 2) { return gm.gB.outdegree[Bnode] * gm.gB.contAttr[Bnode, attr_index]; }

            return 0;
        }
        // Number of new node in Agent2 * Indegree
        public static double numofContoO7_B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // B version weighted by indegree.
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i)) { counter = counter + gm.gB.indegree[i] * gm.gB.contAttr[i, attr_index]; }
            return counter;
        }
        /// <summary>
        /// Bnode's indegree-weighted term.
        /// </summary>
        public static double changeContoO7_B(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) { return gm.gB.indegree[Bnode] * gm.gB.contAttr[Bnode, attr_index]; }
            return 0;
        }

        // Number of new node in Agent2 * Degree
        public static double numofContoO7_7B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // B version weighted by degree.
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i)) { counter = counter + gm.gB.degree[i] * gm.gB.contAttr[i, attr_index]; }
            return counter;
        }
        /// <summary>
        /// Bnode's degree-weighted term.
        /// </summary>
        public static double changeContoO7_7B(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Number of new node in Agent2 * Degree
            if (A1B2X3 == 2) { return gm.gB.degree[Bnode] * gm.gB.contAttr[Bnode, attr_index]; }
            return 0;
        }

        // Sum of the continuous attribute over the out-neighbours of new nodes in Agent2
        public static double numofConto_7OB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // For each flagged B node, adds the values of its gB out-neighbours; j runs over
            // num_vB only, since gB edges join B nodes.
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gB.getEdge(i, j)) { counter = counter + gm.gB.contAttr[j, attr_index]; }

            }
            return counter;
        }
        /// <summary>
        /// Bnode's term in numofConto_7OB.
        /// </summary>
        public static double changeConto_7OB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 2) { for (int j = 0; j < gm.num_vB; j++) if (gm.gB.getEdge(Bnode, j)) counter = counter + gm.gB.contAttr[j, attr_index]; ; }
            return counter;
        }

        // Sum of the continuous attribute over the in-neighbours of new nodes in Agent2
        public static double numofConto7_OB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Sums the values of gB senders into each flagged B node.
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gB.getEdge(j, i)) { counter = counter + gm.gB.contAttr[j, attr_index]; }
            }
            return counter;
        }
        /// <summary>
        /// Bnode's term in numofConto7_OB.
        /// </summary>
        public static double changeConto7_OB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 2) { for (int j = 0; j < gm.num_vB; j++) if (gm.gB.getEdge(j, Bnode)) { counter = counter + gm.gB.contAttr[j, attr_index]; ; } }
            return counter;
        }
        // Sum of the continuous attribute over the reciprocated neighbours of new nodes in Agent2
        public static double numofConto7_7OB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Sums over mutual gB neighbours of flagged B nodes.
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gB.getEdge(j, i) && gm.gB.getEdge(i, j)) { counter = counter + gm.gB.contAttr[j, attr_index]; }
            }
            return counter;
        }
        /// <summary>
        /// Bnode's mutual-neighbour sum, 0 unless A1B2X3 is 2.
        /// </summary>
        public static double changeConto7_7OB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 2) { for (int j = 0; j < gm.num_vB; j++) if (gm.gB.getEdge(j, Bnode) && gm.gB.getEdge(Bnode, j)) counter = counter + gm.gB.contAttr[j, attr_index]; ; }
            return counter;
        }
        public static double numofoO_7ODiffB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Absolute value differences between flagged B nodes and their gB out-neighbours; same
            // arithmetic as numofoO_7ODiffA.
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gB.getEdge(i, j))
                        { counter = counter + Math.Abs(gm.gB.contAttr[i, attr_index] - gm.gB.contAttr[j, attr_index]); }
            return counter;
        }
        /// <summary>
        /// Bnode's term; operand order does not matter under Math.Abs.
        /// </summary>
        public static double changeoO_7ODiffB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 2) { for (int j = 0; j < gm.num_vB; j++) if (gm.gB.getEdge(Bnode, j)) counter = counter + Math.Abs(gm.gB.contAttr[j, attr_index] - gm.gB.contAttr[Bnode, attr_index]); }
            return counter;
        }
        public static double numofoO7_ODiffB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Absolute differences against gB senders into flagged B nodes.
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gB.getEdge(j, i))
                        { counter = counter + Math.Abs(gm.gB.contAttr[i, attr_index] - gm.gB.contAttr[j, attr_index]); }
            return counter;
        }
        /// <summary>
        /// Bnode's term in numofoO7_ODiffB.
        /// </summary>
        public static double changeoO7_ODiffB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 2) { for (int j = 0; j < gm.num_vB; j++) if (gm.gB.getEdge(j, Bnode)) counter = counter + Math.Abs(gm.gB.contAttr[j, attr_index] - gm.gB.contAttr[Bnode, attr_index]); }
            return counter;
        }

        public static double numofoO7_7ODiffB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Absolute differences over mutual gB ties of flagged B nodes.
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gB.getEdge(j, i) && gm.gB.getEdge(i, j))
                        { counter = counter + Math.Abs(gm.gB.contAttr[i, attr_index] - gm.gB.contAttr[j, attr_index]); }
            return counter;
        }
        /// <summary>
        /// Bnode's term in numofoO7_7ODiffB.
        /// </summary>
        public static double changeBinoO7_7ODiffB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 2) { for (int j = 0; j < gm.num_vB; j++) if (gm.gB.getEdge(j, Bnode) && gm.gB.getEdge(Bnode, j)) counter = counter + Math.Abs(gm.gB.contAttr[j, attr_index] - gm.gB.contAttr[Bnode, attr_index]); }
            return counter;
        }
        //For binary attributes 
        public static double numofBinoOB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Counts B nodes with both gB binary attribute and flag.
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.gB.binAttr[i, attr_index] && gm.getAttr(gm.num_vA + i)) { counter++; }
            return counter;
        }
        /// <summary>
        /// 1 if Bnode holds the attribute, else 0.
        /// </summary>
        public static double changeBinoOB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) { if (gm.gB.binAttr[Bnode, attr_index]) return 1; else return 0; }

            return 0;
        }

        // Number of new node in Agent2 * Outdegree
        public static double numofBinoO_7B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Sums gB outdegree of flagged B holders.
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.gB.binAttr[i, attr_index] && gm.getAttr(gm.num_vA + i)) { counter = counter + gm.gB.outdegree[i]; }
            return counter;
        }
        /// <summary>
        /// Bnode's outdegree if it is a holder.
        /// </summary>
        public static double changeBinoO_7B(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) { if (gm.gB.binAttr[Bnode, attr_index]) return gm.gB.outdegree[Bnode]; else return 0; }
            return 0;
        }
        public static double numofBinoO7_B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Sums gB indegree of flagged B holders.
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.gB.binAttr[i, attr_index] && gm.getAttr(gm.num_vA + i)) { counter = counter + gm.gB.indegree[i]; }
            return counter;
        }
        /// <summary>
        /// Bnode's indegree if it is a holder.
        /// </summary>
        public static double changeBinoO7_B(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) { if (gm.gB.binAttr[Bnode, attr_index]) return gm.gB.indegree[Bnode]; else return 0; }
            return 0;
        }
        public static double numofBinoO7_7B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            {
                // Sums degree of flagged B holders.
                for (int i = 0; i < gm.num_vB; i++)
                    if (gm.gB.binAttr[i, attr_index] && gm.getAttr(gm.num_vA + i)) { counter = counter + gm.gB.degree[i]; }
                return counter;
            }
        }
        /// <summary>
        /// Bnode's degree if it is a holder.
        /// </summary>
        public static double changeBinoO7_7B(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) { if (gm.gB.binAttr[Bnode, attr_index]) return gm.gB.degree[Bnode]; else return 0; }
            return 0;
        }

        public static double numofBino_7OB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Counts gB edges from flagged B nodes to holders; the sender's attribute is not
            // checked.
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gB.binAttr[j, attr_index] && gm.gB.getEdge(i, j)) { counter = counter + 1; }
            return counter;
        }
        /// <summary>
        /// Holders that Bnode sends to.
        /// </summary>
        public static double changeBino_7OB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 2) { for (int j = 0; j < gm.num_vB; j++) if (gm.gB.binAttr[j, attr_index] && gm.gB.getEdge(Bnode, j)) counter = counter + 1; }
            return counter;
        }
        public static double numofBino7_OB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Counts holders sending into flagged B nodes.
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gB.binAttr[j, attr_index] && gm.gB.getEdge(j, i)) { counter = counter + 1; }
            return counter;
        }
        /// <summary>
        /// Holders that send to Bnode.
        /// </summary>
        public static double changeBino7_OB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 2) { for (int j = 0; j < gm.num_vB; j++) if (gm.gB.binAttr[j, attr_index] && gm.gB.getEdge(j, Bnode)) counter = counter + 1; }
            return counter;
        }
        public static double numofBino7_7OB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Counts mutual gB ties between flagged B nodes and holders.
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gB.binAttr[j, attr_index] && gm.gB.getEdge(i, j) && gm.gB.getEdge(j, i)) { counter = counter + 1; }
            return counter;
        }
        /// <summary>
        /// Holders tied to Bnode both ways.
        /// </summary>
        public static double changeBino7_7OB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 2) { for (int j = 0; j < gm.num_vB; j++) if (gm.gB.binAttr[j, attr_index] && gm.gB.getEdge(j, Bnode) && gm.gB.getEdge(Bnode, j)) counter = counter + 1; }
            return counter;
        }

        //For binary attributes 
        public static double numofBinoO_7OB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Edges between B holders where the sender is also flagged.
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.gB.binAttr[i, attr_index] && gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gB.binAttr[j, attr_index] && gm.gB.getEdge(i, j)) { counter = counter + 1; }
            return counter;
        }
        /// <summary>
        /// 0 unless Bnode is a holder; otherwise counts holders it sends to.
        /// </summary>
        public static double changeBinoO_7OB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 2) if (gm.gB.binAttr[Bnode, attr_index]) { for (int j = 0; j < gm.num_vB; j++) if (gm.gB.binAttr[j, attr_index] && gm.gB.getEdge(Bnode, j)) counter = counter + 1; }
            return counter;
        }

        //For binary attributes 
        public static double numofBinoO7_OB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Edges into flagged B holders from B holders.
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.gB.binAttr[i, attr_index] && gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gB.binAttr[j, attr_index] && gm.gB.getEdge(j, i)) { counter = counter + 1; }
            return counter;
        }
        /// <summary>
        /// Holders sending to Bnode, counted only when Bnode is a holder.
        /// </summary>
        public static double changeBinoO7_OB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 2) if (gm.gB.binAttr[Bnode, attr_index]) { for (int j = 0; j < gm.num_vB; j++) if (gm.gB.binAttr[j, attr_index] && gm.gB.getEdge(j, Bnode)) counter = counter + 1; }
            return counter;
        }
        //For binary attributes 
        public static double numofBinaoO7_7OB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Mutual ties between B holders where node i is flagged.
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.gB.binAttr[i, attr_index] && gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gB.binAttr[j, attr_index] && gm.gB.getEdge(j, i) && gm.gB.getEdge(i, j)) { counter = counter + 1; }
            return counter;
        }
        /// <summary>
        /// Bnode's mutual ties to holders, only when Bnode is a holder.
        /// </summary>
        public static double changeBinoO7_7OB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 2) if (gm.gB.binAttr[Bnode, attr_index]) { for (int j = 0; j < gm.num_vB; j++) if (gm.gB.binAttr[j, attr_index] && gm.gB.getEdge(j, Bnode) && gm.gB.getEdge(Bnode, j)) counter = counter + 1; }
            return counter;
        }

        public static double numofContaO(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Reads the A-side attribute table held on gX, contAttrA, rather than gA.contAttr;
            // otherwise the same sum as numofContoOA.
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i)) { counter = counter + gm.gX.contAttrA[i, attr_index]; }
            return counter;
        }
        /// <summary>
        /// Anode's contAttrA value when A1B2X3 is 1.
        /// </summary>
        public static double changeContaO(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) { return gm.gX.contAttrA[Anode, attr_index]; }
            return 0;
        }

        // Agent 2
        public static double numofContbO(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // B-side table gX.contAttrB, with flags at num_vA + i.
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i)) { counter = counter + gm.gX.contAttrB[i, attr_index]; }
            return counter;
        }
        /// <summary>
        /// Bnode's contAttrB value when A1B2X3 is 2.
        /// </summary>
        public static double changeContbO(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) { return gm.gX.contAttrB[Bnode, attr_index]; }
            return 0;
        }

        // Agent 1
        public static double numofBinaO(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Counts flagged A nodes whose gX.binAttrA entry is true.
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.gX.binAttrA[i, attr_index] && gm.getAttr(i)) { counter++; }
            return counter;
        }
        /// <summary>
        /// 1 if Anode holds binAttrA, else 0; the trailing return covers every A1B2X3 other than 1.
        /// </summary>
        public static double changeBinaO(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) { if (gm.gX.binAttrA[Anode, attr_index]) return 1; else return 0; } return 0;
        }

        // Agent 2
        public static double numofBinbO(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Counts flagged B nodes holding gX.binAttrB.
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.gX.binAttrB[i, attr_index] && gm.getAttr(gm.num_vA + i)) { counter++; }
            return counter;
        }
        /// <summary>
        /// 1 if Bnode holds binAttrB, else 0.
        /// </summary>
        public static double changeBinbO(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) { if (gm.gX.binAttrB[Bnode, attr_index]) return 1; else return 0; } return 0;
        }
        // binary A with degree
        public static double numofBinaO_(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Sums gX.degreeA over flagged A holders. Example: holders with degree 1 and 4 give 5.
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.gX.binAttrA[i, attr_index] && gm.getAttr(i)) { counter = counter + gm.gX.degreeA[i]; }
            return counter;
        }
        /// <summary>
        /// Anode's degreeA when it is a holder.
        /// </summary>
        public static double changeBinaO_(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) { if (gm.gX.binAttrA[Anode, attr_index]) return gm.gX.degreeA[Anode]; else return 0; } return 0;
        }
        // binary B with degree
        public static double numofBinbO_(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Sums gX.degreeB over flagged B holders.
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.gX.binAttrB[i, attr_index] && gm.getAttr(gm.num_vA + i)) { counter = counter + gm.gX.degreeB[i]; }
            return counter;
        }
        /// <summary>
        /// Bnode's degreeB when it is a holder.
        /// </summary>
        public static double changeBinbO_(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) { if (gm.gX.binAttrB[Bnode, attr_index]) return gm.gX.degreeB[Bnode]; else return 0; } return 0;
        }

        // Links from Agent A nodes to Agent B nodes with the attribute
        public static double numofBina_O(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // For each flagged A node i, counts B nodes j holding binAttrB with a gX edge i->j;
            // gX.getEdge takes the A index first and the B index second. Example: i links to three
            // B nodes, two of them holders, adding 2.
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i)) { for (int j = 0; j < gm.num_vB; j++) if (gm.gX.binAttrB[j, attr_index] && gm.gX.getEdge(i, j)) { counter++; } }
            return counter;
        }
        /// <summary>
        /// Counts holder B nodes that Anode links to in gX.
        /// </summary>
        public static double changeBina_O(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 1) { for (int j = 0; j < gm.num_vB; j++) if (gm.gX.binAttrB[j, attr_index] && gm.gX.getEdge(Anode, j)) counter++; } return counter;
        }
        // Links to Agent B nodes from Agent A nodes with the attribute
        public static double numofBinb_O(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // For each flagged B node i, counts A holders j with a gX edge; the call is getEdge(j,
            // i), keeping the A index first.
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i)) { for (int j = 0; j < gm.num_vA; j++) if (gm.gX.binAttrA[j, attr_index] && gm.gX.getEdge(j, i)) { counter++; } }
            return counter;
        }
        /// <summary>
        /// Counts A holders linked to Bnode in gX.
        /// </summary>
        public static double changeBinb_O(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 2) { for (int j = 0; j < gm.num_vA; j++) if (gm.gX.binAttrA[j, attr_index] && gm.gX.getEdge(j, Bnode)) counter++; }
            return counter;
        }

        // All the Agent A nodes with the same attribute sending to Agent B 
        public static double numofBinaO_O(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Both ends must hold the same attr_index column, on the A side and the B side, and
            // the A node must be flagged.
            for (int i =
                0; i < gm.num_vA; i++)
                if (gm.getAttr(i) && gm.gX.binAttrA[i, attr_index])
                { for (int j = 0; j < gm.num_vB; j++) if (gm.gX.binAttrB[j, attr_index] && gm.gX.getEdge(i, j)) { counter++; } }
            return counter;
        }
        /// <summary>
        /// 0 unless A1B2X3 is 1 and Anode holds binAttrA; otherwise counts B holders it links to.
        /// </summary>
        public static double changeBinaO_O(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 1) if (gm.gX.binAttrA[Anode, attr_index]) { for (int j = 0; j < gm.num_vB; j++) if (gm.gX.binAttrB[j, attr_index] && gm.gX.getEdge(Anode, j)) counter++; } return counter;
        }
        public static double numofBinbO_O(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // B-side counterpart: flagged B holders counted once per linked A holder.
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i) && gm.gX.binAttrB[i, attr_index])
                { for (int j = 0; j < gm.num_vA; j++) if (gm.gX.binAttrA[j, attr_index] && gm.gX.getEdge(j, i)) { counter++; } }
            return counter;
        }
        /// <summary>
        /// 0 unless A1B2X3 is 2 and Bnode holds binAttrB; otherwise counts A holders linked to it.
        /// </summary>
        public static double changeBinbO_O(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double counter = 0;
            if (A1B2X3 == 2) if (gm.gX.binAttrB[Bnode, attr_index]) { for (int j = 0; j < gm.num_vA; j++) if (gm.gX.binAttrA[j, attr_index] && gm.gX.getEdge(j, Bnode)) counter++; }
            return counter;
        }

        ////////////////////////////////////////////////
        /// For A -> A
        /// ///////////////////////////////////////////

        // binary control on Sender, attribute link, sending in one direction
        public static double numofBinSenderA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Summing outdegree over attribute holders counts every gA edge whose sender holds the
            // attribute; flags play no part. Example: holders with outdegrees 2 and 3 give 5.
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.gA.binAttr[i, attr_index]) { counter = counter + gm.gA.outdegree[i]; }
            return counter;
        }
        /// <summary>
        /// Adding estart-&gt;eend raises the total by 1 exactly when estart holds the attribute;
        /// eend's attribute does not matter.
        /// </summary>
        public static double changeBinSenderA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            //For adding only cases
            if (!(A1B2X3 == 1)) return 0;
            else
            if (gm.gA.binAttr[estart, attr_index]) return 1; else return 0;
        }
        // binary control on receiver, attribute link
        public static double numofBinReceiverA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            // Counts gA edges whose receiver holds the attribute, via indegree.
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.gA.binAttr[i, attr_index]) { counter = counter + gm.gA.indegree[i]; }
            return counter;
        }
        /// <summary>
        /// Gain is 1 when eend holds the attribute, whatever estart holds.
        /// </summary>
        public static double changeBinReceiverA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            //For adding only cases
            if (!(A1B2X3 == 1)) return 0;
            else
            if (gm.gA.binAttr[eend, attr_index]) return 1; else return 0;
        }

        // binary control, reciprocated links where at least one node has the attribute
        public static double numofBinActivityReciA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                // Starting j at i + 1 visits each unordered pair once, so a mutual pair counts 1,
                // not 2. Example: i<->j with only j a holder adds 1.
                for (int j = i + 1; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) && gm.gA.getEdge(j, i) && (gm.gA.binAttr[i, attr_index] || gm.gA.binAttr[j, attr_index])) { counter++; }
                }
            }
            return counter;
        }
        /// <summary>
        /// Adding estart-&gt;eend completes a mutual pair only if eend-&gt;estart already exists,
        /// and it counts when either end holds the attribute.
        /// </summary>
        public static double changeBinActivityReciA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            //For adding only cases
            if (!(A1B2X3 == 1)) return 0;
            else
            if (gm.gA.getEdge(eend, estart) && (gm.gA.binAttr[estart, attr_index] || gm.gA.binAttr[eend, attr_index])) return 1; else return 0;
        }

        // binary control, reciprocated links where both nodes have the attribute
        public static double numofBinInteractionReciA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                // Same pair scan, but both nodes must hold the attribute.
                for (int j = i + 1; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) && gm.gA.getEdge(j, i) && gm.gA.binAttr[i, attr_index] && gm.gA.binAttr[j, attr_index]) { counter++; }
                }
            }
            return counter;
        }
        /// <summary>
        /// 1 when eend-&gt;estart already exists and both ends hold the attribute, else 0.
        /// </summary>
        public static double changeBinInteactionReciA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            //For adding only cases
            if (!(A1B2X3 == 1)) return 0;
            else
            if (gm.gA.getEdge(eend, estart) && gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index]) return 1; else return 0;
        }

        ///////////////////////////////////////////////////////////////
        // two path - two incoming edges: binary control
        public static double numofBinIn2s101A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.gA.binAttr[i, attr_index])
                {
                    // Sums U2p over each unordered pair of attribute holders once, using j > i.
                    for (int j = i + 1; j < gm.num_vA; j++)
                        if (gm.gA.binAttr[j, attr_index])
                        {
                            // U2P between two nodes i and j
                            counter += gm.gA.U2p[i, j];
                        }
                }
            return counter;
        }
        public static double changeBinIn2s101A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (!(A1B2X3 == 1)) return 0;
            else
            {
                // If estart lacks the attribute, 0 is returned without scanning, matching a total
                // that reads only pairs of holders.
                if (gm.gA.binAttr[estart, attr_index])
                {
                    // (node i, node j) in2path contributed by node k
                    double counter = 0;
                    // Counts holders k that already send to eend; each such k and estart now both
                    // send to eend. Example: eend receives from holder k1 and non-holder k2,
                    // giving 1. k equal to estart is counted only if getEdge(estart, eend) is
                    // already true when called.
                    for (int k = 0; k < gm.num_vA; k++)
                        if (gm.gA.getEdge(k, eend) && gm.gA.binAttr[k, attr_index])
                            counter++;

                    return counter;
                }
                else return 0;
            }
        }
        // two path - two out-going edges: binary control
        public static double numofBinOut2s101A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.gA.binAttr[i, attr_index])
                {
                    // Sums D2p over each unordered pair of attribute holders once.
                    for (int j = i + 1; j < gm.num_vA; j++)
                        if (gm.gA.binAttr[j, attr_index])
                        {
                            // D2P between two nodes i and j
                            counter += gm.gA.D2p[i, j];
                        }
                }
            return counter;
        }
        public static double changeBinOut2s101A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (!(A1B2X3 == 1)) return 0;
            else
            {
                // Returns 0 unless eend holds the attribute.
                if (gm.gA.binAttr[eend, attr_index])
                {
                    // (node i, node j) out2path contributed by node k
                    double counter = 0;
                    // Counts holders k that estart already sends to; each now shares estart as a
                    // sender with eend. Example: estart sends to two holders and one non-holder,
                    // giving 2.
                    for (int k = 0; k < gm.num_vA; k++)
                        if (gm.gA.getEdge(estart, k) && gm.gA.binAttr[k, attr_index])
                            counter++;

                    return counter;
                }
                else return 0;
            }
        }

        // two path - mix incoming-outing two edges: binary control
        public static double numofBinMix2s101A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.gA.binAttr[i, attr_index])
                {
                    // For each holder pair, adds twopath in both directions, so both orientations
                    // of paths between them count.
                    for (int j = i + 1; j < gm.num_vA; j++)
                        if (gm.gA.binAttr[j, attr_index])
                        {
                            // two-paths between two nodes i and j in both directions
                            counter += gm.gA.twopath[i, j] + gm.gA.twopath[j, i];
                        }
                }
            return counter;
        }
        /// <summary>
        /// Counts the two-paths with both ends flagged that estart-&gt;eend creates:
        /// estart-&gt;eend-&gt;k and k-&gt;estart-&gt;eend.
        /// </summary>
        public static double changeBinMix2s101A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (!(A1B2X3 == 1)) return 0;
            else
            {
                double counter = 0;
                // A flagged sender: each flagged k other than estart that eend sends to adds 1.
                if (gm.gA.binAttr[estart, attr_index])
                {
                    for (int k = 0; k < gm.num_vA; k++)
                        if (gm.gA.getEdge(eend, k) && gm.gA.binAttr[k, attr_index] && k != estart)
                            counter++;


                }
                // When eend holds the attribute, each holder k other than eend that already sends
                // to estart adds 1 for the path k->estart->eend; both branches after this block
                // return the same counter. Example: both ends holders, eend sends to one holder k
                // and one holder k' sends to estart, giving 2.
                if (gm.gA.binAttr[eend, attr_index])
                {
                    for (int k = 0; k < gm.num_vA; k++)
                        if (gm.gA.getEdge(k, estart) && gm.gA.binAttr[k, attr_index] && k != eend)
                            counter++;

                }
                else return counter; return counter;
            }
        }



        // two -degree away of distinct attributes
        public static double numofBinT2DA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double counter = 0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.gA.binAttr[i, attr_index])
                {
                    // For each pair of holders joined by an edge, adds D2p for that edge's
                    // direction; a mutual pair adds both D2p[i,j] and D2p[j,i].
                    for (int j = i + 1; j < gm.num_vA; j++)
                        if (gm.gA.binAttr[j, attr_index])
                        {
                            if (gm.gA.getEdge(i, j))
                                counter += gm.gA.D2p[i, j];
                            if (gm.gA.getEdge(j, i))
                                counter += gm.gA.D2p[j, i];

                        }
                }
            return counter;
        }
        /// <summary>
        /// When both ends are flagged, D2p[estart, eend] is added. When eend is flagged, each
        /// flagged k that estart sends to adds 1 for each tie between k and eend.
        /// </summary>
        public static double changeBinT2DA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (!(A1B2X3 == 1)) return 0;
            else
            {
                double counter = 0;
                // Uses D2p[estart, eend] as stored at call time; nothing here updates it, and it
                // is the only term assigned rather than added.
                if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index]) counter = gm.gA.D2p[estart, eend];
                if (gm.gA.binAttr[eend, attr_index])
                {
                    // Example: holder eend, estart sending to holder k, with k and eend tied both
                    // ways, makes k add 2; if estart is also a holder and D2p[estart, eend] is 3,
                    // the result is 5. A k with no tie to eend adds nothing.
                    for (int k = 0; k < gm.num_vA; k++)
                        if (gm.gA.getEdge(estart, k) && gm.gA.binAttr[k, attr_index])
                        {
                            if (gm.gA.getEdge(eend, k))
                                counter++;
                            if (gm.gA.getEdge(k, eend))
                                counter++;

                        }
                }

                else return counter; return counter;
            }
        }
    }
}
