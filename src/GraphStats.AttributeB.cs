/*
 * Computes network statistics for the B network held in an MLgraph, plus some that join B to the A
 * network through gX ties. Each statistic comes as a pair: a numof method scans the whole current
 * graph for the total, and a change method returns how much that total rises when one tie
 * estart->eend is added. Change methods read degrees and adjacency as they stand, so the
 * degree-based ones, such as the two-star changes, match the totals only when gm does not yet hold
 * the tie. Each change method returns 0 unless A1B2X3 selects the network it reads: 2 for B-only
 * statistics, 1 or 3 for cross-level ones.
 */
namespace MPNetv1._04
{
    partial class GraphStats
    {
        // binary control on Sender, attribute link, sending in one direction
        public static double numofBinSenderB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Adds up the out-degrees of nodes flagged at attr_index, so each tie counts once when
            // its sender is flagged; an empty graph or an all-false flag column gives 0.
            double counter = 0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.gB.binAttr[i, attr_index]) { counter = counter + gm.gB.outdegree[i]; }
            return counter;
        }
        /// <summary>
        /// A tie estart-&gt;eend adds 1 when the sender is flagged. Any mode other than 2 gives 0.
        /// </summary>
        public static double changeBinSenderB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            //For adding only cases
            if (!(A1B2X3 == 2)) return 0;
            else
            if (gm.gB.binAttr[estart, attr_index]) return 1; else return 0;
        }
        // binary control on receiver, attribute link
        public static double numofBinReceiverB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Mirror of the sender total: each tie counts once when its receiver is flagged,
            // obtained as the sum of flagged in-degrees.
            double counter = 0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.gB.binAttr[i, attr_index]) { counter = counter + gm.gB.indegree[i]; }
            return counter;
        }
        /// <summary>
        /// Adding estart-&gt;eend raises only eend's in-degree among the terms of the receiver
        /// total, so the rise is 1 exactly when eend is flagged and 0 when it is not or when A1B2X3
        /// is not 2.
        /// </summary>
        public static double changeBinReceiverB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            //For adding only cases
            if (!(A1B2X3 == 2)) return 0;
            else
            if (gm.gB.binAttr[eend, attr_index]) return 1; else return 0;
        }

        /// <summary>
        /// Sums degree[v] over flagged nodes; the paired change method scores one unit for each
        /// flagged end of an added tie.
        /// </summary>
        public static double numofBinActivityB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int v = 0; v < gm.num_vB; v++)
            {
                if (gm.gB.binAttr[v, attr_index])
                    s += gm.gB.degree[v];
            }
            return s;
        }

        /// <summary>
        /// Returns 2, 1 or 0 according to how many of the two tie ends are flagged. For example, a
        /// flagged estart with an unflagged eend gives 1.
        /// </summary>
        public static double changeBinActivityB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 2)
                return 0;
            // The both-flagged test must run before the either-flagged test, or a tie between two
            // flagged nodes would be cut to 1.
            if (gm.gB.binAttr[estart, attr_index] && gm.gB.binAttr[eend, attr_index]) return 2;
            if (gm.gB.binAttr[estart, attr_index] || gm.gB.binAttr[eend, attr_index]) return 1;
            return 0;
        }

        /// <summary>
        /// Counts ties whose two ends are both flagged by visiting every ordered pair (i, j) and
        /// asking getEdge.
        /// </summary>
        public static double numofBinInteractionB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int i = 0; i < gm.num_vB; i++)
                for (int j = 0; j < gm.num_vB; j++)
                    if (gm.gB.getEdge(i, j) && gm.gB.binAttr[i, attr_index] && gm.gB.binAttr[j, attr_index])
                    {
                        // For a non-directed graph only j > i is counted, so a tie met from both
                        // orders adds 1, not 2, and i == j is never counted. A directed graph
                        // counts every ordered pair that passes.
                        if (gm.gB.isNonDirected && j > i)
                        {
                            s++;
                        }
                        else if (!gm.gB.isNonDirected)
                        {
                            s++;
                        }
                    }
            return s;
        }
        /// <summary>
        /// One added tie adds one count when both of its ends are flagged, whatever its direction;
        /// otherwise it adds 0.
        /// </summary>
        public static double changeBinInteactionB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                if (gm.gB.binAttr[estart, attr_index] == true && gm.gB.binAttr[eend, attr_index] == true) { return 1; } else { return 0; }
            } else { return 0; }
        }

        // binary control, reciprocated links where at least one node has the attribute
        public static double numofBinActivityReciB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Visits each unordered pair once, since j starts at i + 1, and counts it when ties
            // run both ways and at least one end is flagged.
            double counter = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = i + 1; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) && gm.gB.getEdge(j, i) && (gm.gB.binAttr[i, attr_index] || gm.gB.binAttr[j, attr_index])) { counter++; }
                }
            }
            return counter;
        }
        /// <summary>
        /// Adding estart-&gt;eend completes a mutual pair only when eend-&gt;estart already exists;
        /// that pair then counts once if either end is flagged. Without the reverse tie the new tie
        /// forms no mutual pair and the change is 0.
        /// </summary>
        public static double changeBinActivityReciB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            //For adding only cases
            if (!(A1B2X3 == 2)) return 0;
            else
            if (gm.gB.getEdge(eend, estart) && (gm.gB.binAttr[estart, attr_index] || gm.gB.binAttr[eend, attr_index])) return 1; else return 0;
        }

        // binary control, reciprocated links where both nodes have the attribute
        public static double numofBinInteractionReciB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same unordered-pair scan as the one-flag mutual count, but here both ends must be
            // flagged.
            double counter = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = i + 1; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) && gm.gB.getEdge(j, i) && gm.gB.binAttr[i, attr_index] && gm.gB.binAttr[j, attr_index]) { counter++; }
                }
            }
            return counter;
        }
        /// <summary>
        /// Returns 1 only when the reverse tie eend-&gt;estart exists and both ends are flagged,
        /// which is the one pair the numof scan would newly find.
        /// </summary>
        public static double changeBinInteactionReciB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            //For adding only cases
            if (!(A1B2X3 == 2)) return 0;
            else
            if (gm.gB.getEdge(eend, estart) && gm.gB.binAttr[estart, attr_index] && gm.gB.binAttr[eend, attr_index]) return 1; else return 0;
        }

        /// <summary>
        /// Counts in-two-stars centred on flagged nodes. A node with in-degree d holds d(d-1)/2
        /// pairs of incoming ties, so d = 4 gives 6. Nodes with d below 2 add nothing, which the
        /// guard skips, and the halving is applied once to the whole sum.
        /// </summary>
        public static double numofBinIn2s010B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int v = 0; v < gm.num_vB; v++)
            {
                if (gm.gB.binAttr[v, attr_index])
                {
                    if (gm.gB.indegree[v] > 1)
                    {
                        s = s + gm.gB.indegree[v] * (gm.gB.indegree[v] - 1);
                    }
                }
            }
            return s * 0.5;
        }


        /// <summary>
        /// For a flagged eend with in-degree d, the star count goes from d(d-1)/2 to (d+1)d/2, a
        /// rise of exactly d. For example, d = 3 goes from 3 to 6, so 3 is returned; an unflagged
        /// receiver gives 0.
        /// </summary>
        public static double changeBinIn2s010B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 2)
                return 0;
            if (!gm.gB.binAttr[eend, attr_index]) return 0;
            return gm.gB.indegree[eend];
        }

        /// <summary>
        /// Out-direction twin of the in-two-star total: each flagged node adds d(d-1)/2 for its
        /// out-degree d.
        /// </summary>
        public static double numofBinOut2s010B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int v = 0; v < gm.num_vB; v++)
            {
                if (gm.gB.binAttr[v, attr_index])
                {
                    if (gm.gB.outdegree[v] > 1)
                    {
                        s = s + gm.gB.outdegree[v] * (gm.gB.outdegree[v] - 1);
                    }
                }
            }
            return s * 0.5;
        }

        /// <summary>
        /// By the same d(d-1)/2 arithmetic, a flagged sender of out-degree d gains d stars; for
        /// example, out-degree 2 gives a rise of 2. An unflagged sender gives 0.
        /// </summary>
        public static double changeBinOut2s010B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 2)
                return 0;
            if (!gm.gB.binAttr[estart, attr_index]) return 0;
            return gm.gB.outdegree[estart];
        }
        /// <summary>
        /// Each flagged node adds outdegree times indegree, the count of pairs of one incoming and
        /// one outgoing tie, minus degree[v]. The paired change method takes one off per end when
        /// the reverse tie already exists.
        /// </summary>
        public static double numofBinMix2s010B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int v = 0; v < gm.num_vB; v++)
            {
                if (gm.gB.binAttr[v, attr_index])
                {
                    s = s + gm.gB.outdegree[v] * gm.gB.indegree[v] - gm.gB.degree[v];
                }
            }
            return s;
        }

        /// <summary>
        /// The new tie is an out-tie of estart, pairing with each of estart's existing in-ties, and
        /// an in-tie of eend, pairing with each of eend's existing out-ties. Each flagged end adds
        /// its own count.
        /// </summary>
        public static double changeBinMix2s010B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 2)
                return 0;
            double s = 0;
            // When eend->estart exists, one pairing at each end runs back along that reverse tie
            // (eend->estart->eend), so each flagged end adds one less. For example, a flagged
            // estart with in-degree 3 and an unflagged eend gives 2 with the reverse tie and 3
            // without it.
            if (gm.gB.getEdge(eend, estart))
            {
                if (gm.gB.binAttr[estart, attr_index]) s = s + (gm.gB.indegree[estart] - 1);
                if (gm.gB.binAttr[eend, attr_index]) s = s + (gm.gB.outdegree[eend] - 1);
            }
            else
            {
                if (gm.gB.binAttr[estart, attr_index]) s = s + (gm.gB.indegree[estart]);
                if (gm.gB.binAttr[eend, attr_index]) s = s + (gm.gB.outdegree[eend]);
            }
            return s;
        }
        /// <summary>
        /// For each tie i-&gt;j and each third node h with j-&gt;h, scores the two-path
        /// i-&gt;j-&gt;h by how many of its end nodes i and h are flagged (0, 1 or 2). The flag of
        /// the centre j is not read.
        /// </summary>
        public static double numofBin2p100B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true)
                    {
                        for (int h = 0; h < gm.num_vB; h++)
                        {
                            if (h != i && h != j && gm.gB.getEdge(j,h) == true)
                            {
                                if (gm.gB.binAttr[i, attr_index] == true) { count++; }
                                if (gm.gB.binAttr[h, attr_index] == true) { count++; }
                            }
                        }
                    }
                }
            }
            // With a symmetric adjacency each two-path is met once from each end, and this 0.5
            // undoes that double count.
            return count * 0.5;
        }
        /// <summary>
        /// Adding the tie creates a path estart-eend-h for each h tied to eend and a path
        /// eend-estart-h for each h tied to estart, each scored by its flagged ends. h must differ
        /// from both tie ends.
        /// </summary>
        public static double changeBin2p100B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                double count = 0;
                for (int h = 0; h < gm.num_vB; h++) { 
                    if(h != estart && h != eend){
                        // The first two tests score the ends estart and h of paths through eend;
                        // the last two score eend and h of paths through estart. For example, with
                        // estart flagged, eend unflagged and one flagged h tied to eend, the
                        // result is 1 + 1 = 2.
                        if (gm.gB.binAttr[estart, attr_index] == true && gm.gB.getEdge(h, eend) == true) { count++; }
                        if (gm.gB.binAttr[h, attr_index] == true && gm.gB.getEdge(h, eend) == true) { count++; }
                        if (gm.gB.binAttr[eend, attr_index] == true && gm.gB.getEdge(h, estart) == true) { count++; }
                        if (gm.gB.binAttr[h, attr_index] == true && gm.gB.getEdge(h, estart) == true) { count++; }
                    }
                }
                return count;
            } else { return 0; }
        }
        /// <summary>
        /// Counts two-paths whose centre is flagged: a flagged node of degree d centres d(d-1)/2 of
        /// them, so degree 3 gives 3.
        /// </summary>
        public static double numofBin2p010B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.gB.binAttr[i, attr_index] == true)
                {
                    count = count + (gm.gB.degree[i] * (gm.gB.degree[i] - 1));
                }
            }
            return count * 0.5;
        }
        /// <summary>
        /// Each flagged tie end gains one new centred two-path for every other node h tied to it.
        /// For example, a flagged estart with neighbours h1 and h2 and an unflagged eend gives 2.
        /// Skipping h equal to either end keeps the new tie from pairing with itself.
        /// </summary>
        public static double changeBin2p010B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                double count = 0;
                for (int h = 0; h < gm.num_vB; h++)
                {
                    if (h != estart && h != eend)
                    {
                        if (gm.gB.binAttr[estart, attr_index] == true && gm.gB.getEdge(h, estart) == true) { count++; }
                        if (gm.gB.binAttr[eend, attr_index] == true && gm.gB.getEdge(h, eend) == true) { count++; }
                    }
                }
                return count;
            } else { return 0; }
        }
        /// <summary>
        /// Like the end-scored two-path total, but a path enters only when its centre j is flagged,
        /// and it is then scored by its flagged ends; the final 0.5 again undoes meeting a path
        /// from both ends.
        /// </summary>
        public static double numofBin2p110B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.binAttr[j, attr_index] == true && gm.gB.getEdge(i, j) == true)
                    {
                        for (int h = 0; h < gm.num_vB; h++)
                        {
                            if (h != i && h != j && gm.gB.getEdge(j,h) == true)
                            {
                                if (gm.gB.binAttr[i, attr_index] == true) { count++; }
                                if (gm.gB.binAttr[h, attr_index] == true) { count++; }
                            }
                        }
                    }
                }
            }
            return count * 0.5;
        }
        /// <summary>
        /// The four tests cover both new paths, estart-eend-h centred on eend and eend-estart-h
        /// centred on estart. In each, the centre must be flagged and every flagged path end adds
        /// 1.
        /// </summary>
        public static double changeBin2p110B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                double count = 0;
                for (int h = 0; h < gm.num_vB; h++) { 
                    if(h != estart && h != eend){
                        // These two tests need both tie ends flagged: one tie end is the flagged
                        // centre and the other is a flagged path end, for each h tied to the
                        // centre.
                        if (gm.gB.binAttr[estart, attr_index] == true && gm.gB.binAttr[eend, attr_index] == true && gm.gB.getEdge(h, eend) == true) { count++; }
                        if (gm.gB.binAttr[estart, attr_index] == true && gm.gB.binAttr[eend, attr_index] == true && gm.gB.getEdge(h, estart) == true) { count++; }
                        // These two tests score the third node h as the flagged path end, centred
                        // on eend and then on estart. For example, with both ends flagged and one
                        // flagged h tied only to eend, the first and third tests each add 1,
                        // giving 2.
                        if (gm.gB.binAttr[eend, attr_index] == true && gm.gB.binAttr[h, attr_index] == true && gm.gB.getEdge(h, eend) == true) { count++; }
                        if (gm.gB.binAttr[estart, attr_index] == true && gm.gB.binAttr[h, attr_index] == true && gm.gB.getEdge(h, estart) == true) { count++; }
                    }
                }
                return count;
            } else { return 0; }
        }
        /// <summary>
        /// For each node i, edge_count counts the flagged nodes tied from i, and
        /// edge_count(edge_count-1)/2 two-paths through i join two flagged ends. The flag of i is
        /// not read; for example, 3 flagged neighbours give 3.
        /// </summary>
        public static double numofBin2p101B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                double edge_count = 0;
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true && gm.gB.binAttr[j, attr_index] == true)
                    {
                        edge_count++;
                    }
                }
                count = count + (edge_count * (edge_count - 1));
            }
            return count * 0.5;
        }
        /// <summary>
        /// Counts new two-paths whose two ends are both flagged, for flagged h. The path
        /// estart-eend-h needs estart flagged and h tied to eend; the path eend-estart-h needs eend
        /// flagged and h tied to estart.
        /// </summary>
        public static double changeBin2p101B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                double count = 0;
                for (int h = 0; h < gm.num_vB; h++) { 
                    if(h != estart && h != eend){
                        if (gm.gB.binAttr[h, attr_index] == true){
                            if (gm.gB.binAttr[estart, attr_index] == true && gm.gB.getEdge(h, eend) == true) { count++; }
                            if (gm.gB.binAttr[eend, attr_index] == true && gm.gB.getEdge(h, estart) == true) { count++; }
                        }
                    }
                }
                return count;
            } else { return 0; }
        }
        /// <summary>
        /// Same per-node count of flagged neighbours, but only flagged nodes serve as centres, so
        /// all three nodes of each counted two-path are flagged.
        /// </summary>
        public static double numofBin2p111B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.gB.binAttr[i, attr_index] == true)
                {
                    double edge_count = 0;
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.gB.getEdge(i, j) == true && gm.gB.binAttr[j, attr_index] == true)
                        {
                            edge_count++;
                        }
                    }
                    count = count + (edge_count * (edge_count - 1));
                }
            }
            return count * 0.5;
        }
        /// <summary>
        /// If either tie end is unflagged it can be neither centre nor end of an all-flagged path,
        /// so the result stays 0. Otherwise each flagged h tied to estart or eend adds one path,
        /// and an h tied to both adds 2.
        /// </summary>
        public static double changeBin2p111B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                double count = 0;
                if (gm.gB.binAttr[estart, attr_index] == true && gm.gB.binAttr[eend, attr_index] == true)
                {
                    for (int h = 0; h < gm.num_vB; h++)
                    {
                        if (h != estart && h != eend)
                        {
                            if (gm.gB.binAttr[h, attr_index] == true)
                            {
                                if (gm.gB.getEdge(h, estart) == true) { count++; }
                                if (gm.gB.getEdge(h, eend) == true) { count++; }
                            }
                        }
                    }
                }
                return count;
            } else { return 0; }
        }
        
        /// <summary>
        /// Finds each triangle once with i &lt; j &lt; h and scores it by its number of flagged
        /// corners, 0 to 3. Adjacency is always read with the lower index first.
        /// </summary>
        public static double numofBinT1B(MLgraph gm, double lambda, double[] table, int attr_index) {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = i + 1; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true)
                    {
                        for (int h = j + 1; h < gm.num_vB; h++) { 
                            if(gm.gB.getEdge(i, h) == true && gm.gB.getEdge(j, h) == true){
                                if (gm.gB.binAttr[i, attr_index] == true) { count++; }
                                if (gm.gB.binAttr[j, attr_index] == true) { count++; }
                                if (gm.gB.binAttr[h, attr_index] == true) { count++; }
                            }
                        }
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Each h tied to both estart and eend closes one new triangle, scored by its flagged
        /// corners. For example, estart and h flagged with eend unflagged gives 2 for that h.
        /// </summary>
        public static double changeBinT1B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                double count = 0;
                for (int h = 0; h < gm.num_vB; h++) { 
                    if(h != estart && h != eend){
                        if (gm.gB.getEdge(h, estart) && gm.gB.getEdge(h, eend)) { 
                            if (gm.gB.binAttr[estart, attr_index] == true) { count++; }
                            if (gm.gB.binAttr[eend, attr_index] == true) { count++; }
                            if (gm.gB.binAttr[h, attr_index] == true) { count++; }
                        }
                    }
                }
                return count;
            } else { return 0; }
        }
        /// <summary>
        /// Same triangle scan, but scored by flagged pairs of corners: 1 for two flagged corners
        /// and 3 for three. For example, i and h flagged with j unflagged gives 1.
        /// </summary>
        public static double numofBinT2B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = i + 1; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true)
                    {
                        for (int h = j + 1; h < gm.num_vB; h++) { 
                            if(gm.gB.getEdge(i, h) == true && gm.gB.getEdge(j, h) == true){
                                if (gm.gB.binAttr[i, attr_index] == true) { 
                                    if (gm.gB.binAttr[j, attr_index] == true) { count++; }
                                    if (gm.gB.binAttr[h, attr_index] == true) { count++; }
                                }
                                if (gm.gB.binAttr[j, attr_index] == true) { 
                                    if (gm.gB.binAttr[h, attr_index] == true) { count++; }
                                }
                            }
                        }
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Each new triangle estart-eend-h adds its flagged corner pairs, one test per pair, so
        /// three flagged corners give 3 and a single flagged corner gives 0.
        /// </summary>
        public static double changeBinT2B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                double count = 0;
                for (int h = 0; h < gm.num_vB; h++) { 
                    if(h != estart && h != eend){
                        if (gm.gB.getEdge(h, estart) && gm.gB.getEdge(h, eend)) { 
                            if (gm.gB.binAttr[estart, attr_index] == true) { 
                                if (gm.gB.binAttr[eend, attr_index] == true) { count++; }
                            }
                            if (gm.gB.binAttr[eend, attr_index] == true) { 
                                if (gm.gB.binAttr[h, attr_index] == true) { count++; }
                            }
                            if (gm.gB.binAttr[h, attr_index] == true) { 
                                if (gm.gB.binAttr[estart, attr_index] == true) { count++; }
                            }
                        }
                    }
                }
                return count;
            } else { return 0; }
        }
        /// <summary>
        /// Counts triangles whose three corners are all flagged; testing the flags of i and j first
        /// lets unflagged nodes cut off the inner loops.
        /// </summary>
        public static double numofBinT3B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.gB.binAttr[i, attr_index] == true)
                {
                    for (int j = i + 1; j < gm.num_vB; j++)
                    {
                        if (gm.gB.binAttr[j, attr_index] && gm.gB.getEdge(i, j) == true)
                        {
                            for (int h = j + 1; h < gm.num_vB; h++) { 
                                if(gm.gB.binAttr[h, attr_index] == true && gm.gB.getEdge(i, h) == true && gm.gB.getEdge(j, h) == true){
                                    count++;
                                }
                            }
                        }
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// A new all-flagged triangle needs both tie ends flagged; otherwise control falls through
        /// to the final 0. When both are flagged, the result counts the flagged h tied to both
        /// ends.
        /// </summary>
        public static double changeBinT3B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                if (gm.gB.binAttr[estart, attr_index] == true && gm.gB.binAttr[eend, attr_index] == true) 
                { 
                    double count = 0;
                    for (int h = 0; h < gm.num_vB; h++) { 
                        if(h != estart && h != eend){
                            if (gm.gB.binAttr[h, attr_index] && gm.gB.getEdge(h, estart) == true && gm.gB.getEdge(h, eend) == true)
                            {
                                count++;
                            }
                        }
                    }
                    return count;
                }
            } 
            return 0;
        }
        
        /// <summary>
        /// Weights each node's degree by its continuous attribute, so a tie adds the values of
        /// both its ends.
        /// </summary>
        public static double numofContActivityB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                // Every node enters, scaled by its own value, so a zero value drops a node out and
                // negative values lower the total.
                count += gm.gB.contAttr[i, attr_index] * gm.gB.degree[i];
            }
            return count;
        }
        /// <summary>
        /// The total gains the value of each tie end, so the rise is the two values added together.
        /// For example, 1.5 and -0.5 give 1.0.
        /// </summary>
        public static double changeContActivityB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                return gm.gB.contAttr[estart, attr_index] + gm.gB.contAttr[eend, attr_index];
            } else { return 0; }
        }
        /// <summary>
        /// Each tie adds its sender's value, computed per node as value times out-degree.
        /// </summary>
        public static double numofSenderB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                count += gm.gB.contAttr[i, attr_index] * gm.gB.outdegree[i];
            }
            return count;
        }
        /// <summary>
        /// Only the sender's out-degree term grows, so the rise is the sender's value.
        /// </summary>
        public static double changeSenderB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                return gm.gB.contAttr[estart, attr_index];
            } else { return 0; }
        }
        /// <summary>
        /// Each tie adds its receiver's value, computed per node as value times in-degree.
        /// </summary>
        public static double numofReceiverB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                count += gm.gB.contAttr[i, attr_index] * gm.gB.indegree[i];
            }
            return count;
        }
        /// <summary>
        /// Only the receiver's in-degree term grows, so the rise is the receiver's value.
        /// </summary>
        public static double changeReceiverB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                return gm.gB.contAttr[eend, attr_index];
            } else { return 0; }
        }
        /// <summary>
        /// Adds sum_ref[attr_index, i, j] for every tie i-&gt;j, read as stored.
        /// </summary>
        public static double numofSumB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true)
                    {
                        // A non-directed graph keeps only j > i, so each tie adds its entry once,
                        // read with the lower index first.
                        if (gm.gB.isNonDirected)
                        {
                            if (j > i) count += gm.gB.sum_ref[attr_index, i, j];
                        }
                        else
                        {
                            count += gm.gB.sum_ref[attr_index, i, j];
                        }
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// The rise is the table entry at (estart, eend), in the order the tie is given.
        /// </summary>
        public static double changeSumB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                return gm.gB.sum_ref[attr_index, estart, eend];
            } else { return 0; }
        }
        /// <summary>
        /// Same tie scan as the sum total, over diff_ref instead of sum_ref.
        /// </summary>
        public static double numofDiffB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true)
                    {
                        if (gm.gB.isNonDirected)
                        {
                            if (j > i) count += gm.gB.diff_ref[attr_index, i, j];
                        }
                        else
                        {
                            count += gm.gB.diff_ref[attr_index, i, j];
                        }
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Returns the diff_ref entry at (estart, eend), in the order the tie is given.
        /// </summary>
        public static double changeDiffB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                return gm.gB.diff_ref[attr_index, estart, eend];
            } else { return 0; }
        }
        /// <summary>
        /// Same tie scan as the sum total, over prod_ref.
        /// </summary>
        public static double numofProdB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true)
                    {
                        if (gm.gB.isNonDirected)
                        {
                            if (j > i) count += gm.gB.prod_ref[attr_index, i, j];
                        }
                        else
                        {
                            count += gm.gB.prod_ref[attr_index, i, j];
                        }
                    }
                }
            }
            return count;
        }
        public static double changeProdB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                return gm.gB.prod_ref[attr_index, estart, eend];
            } else { return 0; }
        }

        /// <summary>
        /// Adds sum_ref once for each mutual pair, read at (i, j) with i &lt; j.
        /// </summary>
        public static double numofSumReciB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = i+1; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true && gm.gB.getEdge(j, i) == true){
                        count += gm.gB.sum_ref[attr_index, i, j];
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// A new tie adds the pair's entry only when eend-&gt;estart already exists. The entry is
        /// read at (estart, eend), which may put the larger index first.
        /// </summary>
        public static double changeSumReciB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                if (gm.gB.getEdge(eend, estart))
                {
                    return gm.gB.sum_ref[attr_index, estart, eend];
                } else { return 0; }
            } else { return 0; }
        }
        /// <summary>
        /// Same mutual-pair scan, over diff_ref.
        /// </summary>
        public static double numofDiffReciB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = i+1; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true && gm.gB.getEdge(j, i) == true){
                        count += gm.gB.diff_ref[attr_index, i, j];
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Adds the diff_ref entry at (estart, eend) only when the reverse tie already exists.
        /// </summary>
        public static double changeDiffReciB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                if (gm.gB.getEdge(eend, estart))
                {
                    return gm.gB.diff_ref[attr_index, estart, eend];
                } else { return 0; }
            } else { return 0; }
        }
        /// <summary>
        /// Same mutual-pair scan, over prod_ref.
        /// </summary>
        public static double numofProdReciB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = i+1; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true && gm.gB.getEdge(j, i) == true){
                        count += gm.gB.prod_ref[attr_index, i, j];
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Adds the prod_ref entry at (estart, eend) only when the reverse tie already exists.
        /// </summary>
        public static double changeProdReciB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                if (gm.gB.getEdge(eend, estart))
                {
                    return gm.gB.prod_ref[attr_index, estart, eend];
                } else { return 0; }
            } else { return 0; }
        }

        /// <summary>
        /// Weights each node's in-two-star count d(d-1)/2 by its value. Every node enters, and d of
        /// 0 or 1 adds 0.
        /// </summary>
        public static double numofContIn2sB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                count += gm.gB.contAttr[i, attr_index] * gm.gB.indegree[i] * (gm.gB.indegree[i]-1);
            }
            return count * 0.5;
        }
        /// <summary>
        /// The rise is the receiver's value times its in-degree d. For example, value 0.5 and d = 3
        /// go from 1.5 to 3, a rise of 1.5.
        /// </summary>
        public static double changeContIn2sB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                return gm.gB.contAttr[eend, attr_index] * gm.gB.indegree[eend];
            } else { return 0; }
        }
        /// <summary>
        /// Weights each node's out-two-star count d(d-1)/2 by its value.
        /// </summary>
        public static double numofContOut2sB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                count += gm.gB.contAttr[i, attr_index] * gm.gB.outdegree[i] * (gm.gB.outdegree[i]-1);
            }
            return count * 0.5;
        }
        /// <summary>
        /// The rise is the sender's value times its out-degree, by the same arithmetic as the
        /// in-direction form.
        /// </summary>
        public static double changeContOut2sB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                return gm.gB.contAttr[estart, attr_index] * gm.gB.outdegree[estart];
            } else { return 0; }
        }
        /// <summary>
        /// Continuous form of the flagged mixed two-star total: each node's value times (indegree
        /// times outdegree minus degree).
        /// </summary>
        public static double numofContMix2sB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                count += gm.gB.contAttr[i, attr_index] * (gm.gB.indegree[i] * gm.gB.outdegree[i] - gm.gB.degree[i]);
            }
            return count;
        }
        /// <summary>
        /// Same pairing as the flagged mixed form, weighted by each end's value; when
        /// eend-&gt;estart exists each end's count drops by one. For example, value 2 at estart
        /// with in-degree 3, value 0 at eend and the reverse tie present gives 2 x 2 = 4.
        /// </summary>
        public static double changeContMix2sB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                if(gm.gB.getEdge(eend, estart))
                {
                    return gm.gB.contAttr[estart, attr_index] * (gm.gB.indegree[estart] - 1) + gm.gB.contAttr[eend, attr_index] * (gm.gB.outdegree[eend] - 1);
                } else { return gm.gB.contAttr[estart, attr_index] * gm.gB.indegree[estart] + gm.gB.contAttr[eend, attr_index] * gm.gB.outdegree[eend]; }
            } 
            return 0;
        }
        /// <summary>
        /// Counts ordered tied pairs whose categories match at attr_index. For a non-directed graph
        /// the total is halved, so each tie met from both orders adds 1.
        /// </summary>
        public static double numofMatchB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true && gm.gB.catAttr[i, attr_index] == gm.gB.catAttr[j, attr_index])
                    {
                        count++;
                    }
                }
            }
            if (gm.gB.isNonDirected) return count * 0.5; else return count;
        }
        /// <summary>
        /// A new tie adds 1 when both ends share the category and 0 otherwise.
        /// </summary>
        public static double changeMatchB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                if (gm.gB.catAttr[estart, attr_index] == gm.gB.catAttr[eend, attr_index])
                {
                    return 1;
                } else { return 0; }
            } else { return 0; }
        }
        /// <summary>
        /// Counts ordered tied pairs whose categories differ, halved for non-directed graphs as in
        /// the match total.
        /// </summary>
        public static double numofMismatchB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true && gm.gB.catAttr[i, attr_index] != gm.gB.catAttr[j, attr_index])
                    {
                        count++;
                    }
                }
            }
            if (gm.gB.isNonDirected) return count * 0.5; else return count;
        }
        /// <summary>
        /// The exact complement of the match change: 1 when the categories differ.
        /// </summary>
        public static double changeMismatchB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                if (gm.gB.catAttr[estart, attr_index] == gm.gB.catAttr[eend, attr_index])
                {
                    return 0;
                } else { return 1; }
            } else { return 0; }
        }
        /// <summary>
        /// Counts mutual pairs i &lt; j with equal category, each pair once.
        /// </summary>
        public static double numofMatchReciB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = i+1; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true && gm.gB.getEdge(j,i) == true && gm.gB.catAttr[i, attr_index] == gm.gB.catAttr[j, attr_index])
                    {
                        count++;
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Adds 1 only when the reverse tie exists and the categories match.
        /// </summary>
        public static double changeMatchReciB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                if (gm.gB.getEdge(eend,estart) && gm.gB.catAttr[estart, attr_index] == gm.gB.catAttr[eend, attr_index])
                {
                    return 1;
                } else { return 0; }
            } else { return 0; }
        }
        /// <summary>
        /// Counts mutual pairs i &lt; j whose categories differ.
        /// </summary>
        public static double numofMismatchReciB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = i+1; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true && gm.gB.getEdge(j,i) == true && gm.gB.catAttr[i, attr_index] != gm.gB.catAttr[j, attr_index])
                    {
                        count++;
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Adds 1 only when the reverse tie exists and the categories differ.
        /// </summary>
        public static double changeMismatchReciB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                if (gm.gB.getEdge(eend,estart) && gm.gB.catAttr[estart, attr_index] != gm.gB.catAttr[eend, attr_index])
                {
                    return 1;
                } else { return 0; }
            } else { return 0; }
        }
        /// <summary>
        /// For each A node, sums the B dyadic covariate over every unordered pair h &lt; i of B
        /// nodes it reaches in gX. For example, an A node tied to three B nodes adds three entries.
        /// </summary>
        public static double numofCovTXBX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int mcmcA = 0; mcmcA < gm.num_vA; mcmcA++)
            {
                for (int h = 0; h < gm.num_vB; h++)
                {
                    if (gm.gX.getEdge(mcmcA, h))
                    {
                        for (int i = h + 1; i < gm.num_vB; i++)
                        {
                            if (gm.gX.getEdge(mcmcA, i))
                            {
                                count += gm.gB.dyAttr[attr_index, h, i];
                            }
                        }
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Only an X tie, with A1B2X3 equal to 3, changes this total. estart is the A node and eend
        /// the B node, and the new tie pairs eend with each other B node i that estart already
        /// reaches, adding dyAttr at (eend, i).
        /// </summary>
        public static double changeCovTXBX(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double count = 0;
            if (A1B2X3 == 3) {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    // Skipping i == eend stops the new tie from pairing with itself if gX already
                    // reports it.
                    if (i == eend)
                    {
                        continue;
                    }
                    else if (gm.gX.getEdge(estart, i))
                    {
                        count += gm.gB.dyAttr[attr_index, eend, i];
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// For every A tie between nodes of different category (column 0 of catAttr), sums the B
        /// dyadic covariate over all pairs i != j with i tied to the sender and j tied to the
        /// receiver in X. A nodes without X ties can add nothing, so they are skipped early.
        /// </summary>
        public static double numofMismatchC4AXBarc(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int mcmcA = 0; mcmcA < gm.num_vA; mcmcA++)
            {
                if (gm.gX.degreeA[mcmcA] > 0)
                {
                    for (int mcmcA2 = 0; mcmcA2 < gm.num_vA; mcmcA2++)
                    {
                        if (gm.gX.degreeA[mcmcA2] > 0)
                        {
                            if (gm.gA.catAttr[mcmcA, 0] != gm.gA.catAttr[mcmcA2, 0] && gm.gA.getEdge(mcmcA, mcmcA2))
                            {
                                for (int i = 0; i < gm.num_vB; i++)
                                {
                                    if (gm.gX.getEdge(mcmcA, i))
                                    {
                                        for (int j = 0; j < gm.num_vB; j++)
                                        {
                                            if (j != i && gm.gX.getEdge(mcmcA2, j))
                                            {
                                                count += gm.gB.dyAttr[attr_index, i, j];
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return count;
        }
        public static double changeMismatchC4AXBarc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double count = 0;
            // For an A tie estart->eend, the new terms are those the numof loop adds for this
            // ordered pair: every i tied to estart and j tied to eend in gX, with i != j.
            if (A1B2X3 == 1) {
                // Pairs in the same category never enter the total, so the change is 0.
                if (gm.gA.catAttr[estart, 0] == gm.gA.catAttr[eend, 0]) return count;
                // An end with no X ties leaves the double loop empty, so this test only saves the
                // scan.
                if (gm.gX.degreeA[estart] > 0 && gm.gX.degreeA[eend] > 0)
                {
                    for (int i = 0; i < gm.num_vB; i++)
                    {
                        for (int j = 0; j < gm.num_vB; j++)
                        {
                            if (i != j && gm.gX.getEdge(estart, i) && gm.gX.getEdge(eend, j))
                            {
                                count += gm.gB.dyAttr[attr_index, i, j];
                            }
                        }
                    }
                }
            }
            // For an X tie, estart is an A node and eend a B node, and eend becomes a new i on
            // each A tie that estart has.
            if (A1B2X3 == 3) {
                for (int mcmcA2 = 0; mcmcA2 < gm.num_vA; mcmcA2++)
                {
                    // Only A partners of a different category that have X ties of their own can
                    // add terms.
                    if (gm.gA.catAttr[estart, 0] != gm.gA.catAttr[mcmcA2, 0] && gm.gX.degreeA[mcmcA2] > 0)
                    {
                        // For the tie estart->mcmcA2, eend pairs with each B node mcmcA2 reaches,
                        // other than eend itself.
                        if (gm.gA.getEdge(estart, mcmcA2))
                        {
                            for (int i = 0; i < gm.num_vB; i++)
                            {
                                if (i == eend)
                                {
                                    continue;
                                }
                                else if (gm.gX.getEdge(mcmcA2, i))
                                {
                                    count += gm.gB.dyAttr[attr_index, eend, i];
                                }
                            }
                        }
                        // The tie mcmcA2->estart adds the same sum again, so a mutual A pair
                        // counts eend's terms once per arc. Both branches read the entry as (eend,
                        // i).
                        if (gm.gA.getEdge(mcmcA2, estart))
                        {
                            for (int i = 0; i < gm.num_vB; i++)
                            {
                                if (i == eend)
                                {
                                    continue;
                                }
                                else if (gm.gX.getEdge(mcmcA2, i))
                                {
                                    count += gm.gB.dyAttr[attr_index, eend, i];
                                }
                            }
                        }
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Same A-tie by X-tie sum as the mismatch version, taken over every A tie whatever its
        /// category.
        /// </summary>
        public static double numofCovC4AXBarc(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int mcmcA = 0; mcmcA < gm.num_vA; mcmcA++)
            {
                if (gm.gX.degreeA[mcmcA] > 0)
                {
                    for (int mcmcA2 = 0; mcmcA2 < gm.num_vA; mcmcA2++)
                    {
                        if (gm.gX.degreeA[mcmcA2] > 0)
                        {
                            if (gm.gA.getEdge(mcmcA, mcmcA2))
                            {
                                for (int i = 0; i < gm.num_vB; i++)
                                {
                                    if (gm.gX.getEdge(mcmcA, i))
                                    {
                                        for (int j = 0; j < gm.num_vB; j++)
                                        {
                                            if (j != i && gm.gX.getEdge(mcmcA2, j))
                                            {
                                                count += gm.gB.dyAttr[attr_index, i, j];
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return count;
        }
        public static double changeCovC4AXBarc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double count = 0;
            // For an A tie, sums over B pairs i != j that estart and eend reach in gX; an end with
            // no X ties leaves the sum at 0.
            if (A1B2X3 == 1) {
                if (gm.gX.degreeA[estart] > 0 && gm.gX.degreeA[eend] > 0)
                {
                    for (int i = 0; i < gm.num_vB; i++)
                    {
                        for (int j = 0; j < gm.num_vB; j++)
                        {
                            if (i != j && gm.gX.getEdge(estart, i) && gm.gX.getEdge(eend, j))
                            {
                                count += gm.gB.dyAttr[attr_index, i, j];
                            }
                        }
                    }
                }
            }
            // For an X tie from A node estart to B node eend, adds eend's terms once for each A
            // arc between estart and a partner with X ties, in either direction.
            if (A1B2X3 == 3) {
                for (int mcmcA2 = 0; mcmcA2 < gm.num_vA; mcmcA2++)
                {
                    if (gm.gX.degreeA[mcmcA2] > 0)
                    {
                        if (gm.gA.getEdge(estart, mcmcA2))
                        {
                            for (int i = 0; i < gm.num_vB; i++)
                            {
                                if (i == eend)
                                {
                                    continue;
                                }
                                else if (gm.gX.getEdge(mcmcA2, i))
                                {
                                    count += gm.gB.dyAttr[attr_index, eend, i];
                                }
                            }
                        }
                        if (gm.gA.getEdge(mcmcA2, estart))
                        {
                            for (int i = 0; i < gm.num_vB; i++)
                            {
                                if (i == eend)
                                {
                                    continue;
                                }
                                else if (gm.gX.getEdge(mcmcA2, i))
                                {
                                    count += gm.gB.dyAttr[attr_index, eend, i];
                                }
                            }
                        }
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Visits each unordered A pair once (mcmcA2 &gt; mcmcA). When A ties run both ways, it
        /// adds dyAttr over all B pairs i, j with i reached from mcmcA and j from mcmcA2 in gX;
        /// pairs with i equal to j are included here.
        /// </summary>
        public static double numofCovC4AXBreciprocity(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int mcmcA = 0; mcmcA < gm.num_vA; mcmcA++)
            {
                // The degree tests only skip A nodes that cannot belong to a mutual pair or cannot
                // reach any B node.
                if (gm.gA.degree[mcmcA] > 0 && gm.gX.degreeA[mcmcA] > 0)
                {
                    for (int mcmcA2 = mcmcA + 1; mcmcA2 < gm.num_vA; mcmcA2++)
                    {
                        if (gm.gA.degree[mcmcA2] > 0 && gm.gX.degreeA[mcmcA2] > 0)
                        {
                            if (gm.gA.getEdge(mcmcA, mcmcA2) && gm.gA.getEdge(mcmcA2, mcmcA))
                            {
                                for (int i = 0; i < gm.num_vB; i++)
                                {
                                    if (gm.gX.getEdge(mcmcA, i))
                                    {
                                        for (int j = 0; j < gm.num_vB; j++)
                                        {
                                            if (gm.gX.getEdge(mcmcA2, j))
                                            {
                                                count += gm.gB.dyAttr[attr_index, i, j];
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return count;
        }
        public static double changeCovC4AXBreciprocity(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double count = 0;
            // An A tie completes a mutual pair only when eend->estart exists; the new pair then
            // adds its full i, j sum.
            if (A1B2X3 == 1) {
                if (gm.gA.getEdge(eend, estart) && gm.gX.degreeA[estart] > 0 && gm.gX.degreeA[eend] > 0)
                {
                    for (int i = 0; i < gm.num_vB; i++)
                    {
                        for (int j = 0; j < gm.num_vB; j++)
                        {
                            if (gm.gX.getEdge(estart, i) && gm.gX.getEdge(eend, j))
                            {
                                count += gm.gB.dyAttr[attr_index, i, j];
                            }
                        }
                    }
                }
            }
            // An X tie from estart to eend adds dyAttr at (eend, i) for every B node i of each
            // mutual A partner, once per partner, with i equal to eend included.
            if (A1B2X3 == 3) {
                for (int mcmcA2 = 0; mcmcA2 < gm.num_vA; mcmcA2++)
                {
                    if (gm.gX.degreeA[mcmcA2] > 0)
                    {
                        if (gm.gA.getEdge(estart, mcmcA2) && gm.gA.getEdge(mcmcA2, estart))
                        {
                            for (int i = 0; i < gm.num_vB; i++)
                            {
                                if (gm.gX.getEdge(mcmcA2, i))
                                {
                                    count += gm.gB.dyAttr[attr_index, eend, i];
                                }
                            }
                        }
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Adds the B dyadic covariate for every tie, counting only j &gt; i for non-directed
        /// graphs so each tie adds once.
        /// </summary>
        public static double numofCovEdgeB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = 0; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) == true)
                    {
                        if (gm.gB.isNonDirected)
                        {
                            if (j > i) count += gm.gB.dyAttr[attr_index, i, j];
                        }
                        else
                        {
                            count += gm.gB.dyAttr[attr_index, i, j];
                        }
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// The rise is dyAttr at (estart, eend), in the order the tie is given.
        /// </summary>
        public static double changeCovEdgeB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 2) {
                return gm.gB.dyAttr[attr_index, estart, eend];
            } else { return 0; }
        }
        /// <summary>
        /// Counts gX ties whose A end is flagged in binAttrA, scanning every B node for each
        /// flagged A node.
        /// </summary>
        public static double numofBinXEdgeA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int mcmcA = 0; mcmcA < gm.num_vA; mcmcA++)
            {
                if (gm.gX.binAttrA[mcmcA, attr_index])
                {
                    for (int h = 0; h < gm.num_vB; h++)
                    {
                        if (gm.gX.getEdge(mcmcA, h))
                        {
                            count++;
                        }
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// An X tie adds 1 when its A end estart is flagged; other values of A1B2X3 give 0.
        /// </summary>
        public static double changeBinXEdgeA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 3) {
                if (gm.gX.binAttrA[estart, attr_index])
                {
                    return 1;
                }
                else { return 0; }
            } else { return 0; }
        }
        /// <summary>
        /// Counts gX ties whose B end is flagged in binAttrB, scanning every A node for each
        /// flagged B node.
        /// </summary>
        public static double numofBinXEdgeB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.gX.binAttrB[i, attr_index])
                {
                    for (int mcmcA = 0; mcmcA < gm.num_vA; mcmcA++)
                    {
                        if (gm.gX.getEdge(mcmcA, i))
                        {
                            count++;
                        }
                    }
                }
            }
            return count;
        }
    }
}
