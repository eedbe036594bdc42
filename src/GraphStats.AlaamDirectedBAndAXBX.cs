/*
 * Computes network statistics on an MLgraph in pairs. Each numof method scans the whole graph for
 * a total. The matching change method adds up the same kind of term around one given node.
 * Attribute flags come from one getAttr sequence in which A node i is at position i and B node i
 * is at position num_vA + i. Only flagged nodes are summed over, though most change methods do not
 * test the flag of the node they are given. Ties are read through getEdge, degree arrays and
 * precomputed pair tables such as D2p, U2p, twopath, vA2p and twopathAX, so all of these must be
 * current before a call. Each change method returns 0 unless A1B2X3 is 2 for the B-level forms or
 * 1 for the A-level forms.
 */
using System.Linq;

namespace MPNetv1._04
{
    partial class GraphStats
    {

        //B

        //Star K = 2, include 1A1A, 1A2A, 2A2A
        //1A1A
        public static double changeAlterIn2Star1B(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Sums row Bnode of gm.gB.D2p over every B node, with no flag test on either end. For
            // example, with num_vB = 3 and row Bnode holding 0, 2 and 1, the result is 3. Any
            // A1B2X3 other than 2 leaves the sum at 0.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    re = re + gm.gB.D2p[Bnode, i];
                }
            }
            return re;
        }

        //1A1A
        public static double numofAlterIn2Star2B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Adds gm.gB.D2p[i, j] once for each unordered pair of flagged B nodes. Only the entry
            // with the smaller index first is read. Example: if B nodes 0 and 2 are the only
            // flagged ones and D2p[0, 2] = 4, the result is 4, and D2p[2, 0] is not consulted.
            double re = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    // Starting j at i + 1 skips both the diagonal entry D2p[i, i] and the mirror
                    // entry [j, i], so no pair is counted twice.
                    for (int j = i + 1; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j))
                            re = re + gm.gB.D2p[i, j];
                    }
                }
            }
            return re;
        }

        //2A2A
        public static double changeAlterIn2Star2B(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Sums the positive entries of row Bnode of gm.gB.D2p, keeping only columns whose B
            // node is flagged. Bnode's own flag is not checked. If Bnode is flagged, its diagonal
            // entry is included when positive.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i))
                    {
                        // A zero entry would add nothing anyway, so this test only keeps negative
                        // entries out of the sum.
                        if (gm.gB.D2p[Bnode, i] > 0)
                        {
                            re = re + gm.gB.D2p[Bnode, i];
                        }
                    }
                }
            }
            return re;
        }

        //1A1B
        public static double numofAlterOut2Star1B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each flagged B node i, adds the whole row i of gm.gB.U2p across every column j,
            // including j == i, with no flag test on j. A flagged node whose row is 1, 0, 3 adds
            // 4. An unflagged node adds nothing whatever its row holds.
            double re = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        re = re + gm.gB.U2p[i, j];
                    }
                }
            }
            return re;
        }

        //1A1B
        public static double changeAlterOut2Star1B(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Returns the full row sum of gm.gB.U2p for Bnode, which is the single-node term of
            // numofAlterOut2Star1B. It does not check whether Bnode is flagged.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    re = re + gm.gB.U2p[Bnode, i];
                }
            }
            return re;
        }


        //1A2B
        public static double numofAlterOut2Star2B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same unordered-pair walk as numofAlterIn2Star2B, but reading gm.gB.U2p instead of
            // D2p. Both ends must be flagged, and only [i, j] with i < j is read. With flagged
            // nodes 1 and 3 and U2p[1, 3] = 2, the result is 2.
            double re = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    // j begins at i + 1, so the diagonal and the [j, i] entries are never added.
                    for (int j = i + 1; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j))
                            re = re + gm.gB.U2p[i, j];
                    }
                }
            }
            return re;
        }

        //1A2B
        public static double changeAlterOut2Star2B(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Sums the positive entries of row Bnode of gm.gB.U2p over columns of flagged B nodes.
            // The > 0 test has no effect on zero entries and only excludes negative values. Bnode
            // itself is not tested for the flag.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i))
                    {
                        if (gm.gB.U2p[Bnode, i] > 0)
                        {
                            re = re + gm.gB.U2p[Bnode, i];
                        }
                    }
                }
            }
            return re;
        }


        //2A2B, T = 1
        public static double numofT1TB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each flagged B node i, counts ordered pairs (j, k) where getEdge(j, i),
            // getEdge(i, k) and getEdge(j, k) all hold. Only i needs the flag; j and k can be any
            // B node. Each match adds exactly 1, so the result is a whole-number count stored as a
            // double.
            double re = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        // Testing getEdge(j, i) before the k loop skips the inner scan for every j
                        // that cannot match, which lowers the cost from num_vB cubed in the
                        // typical sparse case.
                        if (gm.gB.getEdge(j, i))
                        {
                            for (int k = 0; k < gm.num_vB; k++)
                            {
                                if (gm.gB.getEdge(i, k) && gm.gB.getEdge(j, k))
                                    re = re + 1;
                            }
                        }
                    }
                }
            }
            return re;
        }

        //2A2B
        public static double changeT1TB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Counts pairs (i, k) with getEdge(Bnode, i), getEdge(k, Bnode) and getEdge(k, i).
            // Bnode takes the middle place of the pattern numofT1TB counts, where it both receives
            // from k and sends to i. No node's flag is read. Example: ties 2->Bnode, Bnode->5 and
            // 2->5 add 1.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gB.getEdge(Bnode, i))
                    {
                        for (int k = 0; k < gm.num_vB; k++)
                        {
                            if (gm.gB.getEdge(k, Bnode) && gm.gB.getEdge(k, i))
                                re = re + 1;
                        }
                    }
                }
            }
            return re;
        }

        //2A2B, T = 2
        public static double numofT1CB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each flagged i, counts ordered (j, k) with getEdge(i, j), getEdge(j, k) and
            // getEdge(k, i), which is a directed three-cycle through i. A cycle on three distinct
            // flagged nodes is found once from each of its nodes, so it adds 3 to the total. The
            // result is not divided.
            double re = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.gB.getEdge(i, j))
                        {
                            for (int k = 0; k < gm.num_vB; k++)
                            {
                                if (gm.gB.getEdge(k, i) && gm.gB.getEdge(j, k))
                                    re = re + 1;
                            }
                        }
                    }
                }
            }
            return re;
        }

        //2A2B
        public static double changeT1CB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Counts pairs (i, k) with getEdge(Bnode, i), getEdge(i, k) and getEdge(k, Bnode),
            // which are the three-cycles through Bnode, with no flag test. Example: ties Bnode->1,
            // 1->2 and 2->Bnode give 1. Adding the reverse cycle Bnode->2->1->Bnode would give 2.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gB.getEdge(Bnode, i))
                    {
                        for (int k = 0; k < gm.num_vB; k++)
                        {
                            if (gm.gB.getEdge(k, Bnode) && gm.gB.getEdge(i, k))
                                re = re + 1;
                        }
                    }
                }
            }
            return re;
        }


        //2A2B, T = 3
        public static double numofT1DB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each flagged i, counts ordered (j, k) with getEdge(i, j), getEdge(i, k) and
            // getEdge(j, k). In this pattern i sends to both ends of a tie j->k.
            double re = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                // B nodes whose gm.gB.outdegree is 1 or less are skipped before any scan, because
                // the pattern needs i to send to two nodes.
                if (gm.getAttr(gm.num_vA + i) && gm.gB.outdegree[i] > 1)
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.gB.getEdge(i, j))
                        {
                            for (int k = 0; k < gm.num_vB; k++)
                            {
                                if (gm.gB.getEdge(i, k) && gm.gB.getEdge(j, k))
                                    re = re + 1;
                            }
                        }
                    }
                }
            }
            return re;
        }

        //2A2B
        public static double changeT1DB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Counts pairs (i, k) where Bnode sends to both i and k and i sends to k, so Bnode
            // takes the role of i in numofT1DB. There is no outdegree guard and no flag test. Each
            // match adds 1.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gB.getEdge(Bnode, i))
                    {
                        for (int k = 0; k < gm.num_vB; k++)
                        {
                            if (gm.gB.getEdge(Bnode, k) && gm.gB.getEdge(i, k))
                                re = re + 1;
                        }
                    }
                }
            }
            return re;
        }


        //2A2B, T = 4
        public static double numofT1UB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each flagged i whose gm.gB.indegree is above 1, counts ordered (j, k) where j
            // and k both send to i and j also sends to k. Nodes with at most one incoming tie are
            // skipped before scanning.
            double re = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i) && gm.gB.indegree[i] > 1)
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.gB.getEdge(j, i))
                        {
                            for (int k = 0; k < gm.num_vB; k++)
                            {
                                if (gm.gB.getEdge(k, i) && gm.gB.getEdge(j, k))
                                    re = re + 1;
                            }
                        }
                    }
                }
            }
            return re;
        }

        //2A2B
        public static double changeT1UB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Counts pairs (i, k) with getEdge(i, Bnode), getEdge(k, Bnode) and getEdge(k, i), so
            // Bnode is the common receiver. The indegree guard used by numofT1UB is not applied,
            // and neither node's flag is read.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gB.getEdge(i, Bnode))
                    {
                        for (int k = 0; k < gm.num_vB; k++)
                        {
                            if (gm.gB.getEdge(k, Bnode) && gm.gB.getEdge(k, i))
                                re = re + 1;
                        }
                    }
                }
            }
            return re;
        }


        //2A2B, T = 5
        public static double numofT2TB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Over ordered pairs of flagged B nodes with getEdge(i, j), adds gm.gB.twopath[i, j].
            // Direction matters: a mutual pair i, j contributes twopath[i, j] + twopath[j, i],
            // while a one-way tie i->j adds only twopath[i, j].
            double re = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gB.getEdge(i, j))
                        {
                            re = re + gm.gB.twopath[i, j];
                        }
                    }
                }
            }
            return re;
        }

        //2A2B
        public static double changeT2TB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // For each flagged i, adds twopath in the direction of each existing tie between Bnode
            // and i. A tie Bnode->i adds twopath[Bnode, i], and a tie i->Bnode adds twopath[i,
            // Bnode]. A mutual pair adds both, so with twopath[Bnode, i] = 2 and twopath[i, Bnode]
            // = 1 the pair adds 3.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i))
                    {
                        if (gm.gB.getEdge(Bnode, i))
                        {
                            re = re + gm.gB.twopath[Bnode, i];
                        }
                        // This test runs independently of the one above, so both directions of a
                        // mutual tie are counted.
                        if (gm.gB.getEdge(i, Bnode))
                        {
                            re = re + gm.gB.twopath[i, Bnode];
                        }
                    }
                }
            }
            return re;
        }

        //2A2B, T = 6
        public static double numofT2CB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Like numofT2TB, but reads twopath with the indices reversed: a tie i->j between
            // flagged nodes adds twopath[j, i]. Example: a tie 0->4 with twopath[4, 0] = 3 adds 3.
            double re = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gB.getEdge(i, j))
                        {
                            re = re + gm.gB.twopath[j, i];
                        }
                    }
                }
            }
            return re;
        }

        //2A2B
        public static double changeT2CB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Mirrors changeT2TB with reversed twopath indices. A tie Bnode->i adds twopath[i,
            // Bnode], and a tie i->Bnode adds twopath[Bnode, i]. Only flagged i are visited, and
            // Bnode's flag is not checked.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i))
                    {
                        if (gm.gB.getEdge(Bnode, i))
                        {
                            re = re + gm.gB.twopath[i, Bnode];
                        }
                        if (gm.gB.getEdge(i, Bnode))
                        {
                            re = re + gm.gB.twopath[Bnode, i];
                        }
                    }
                }
            }
            return re;
        }


        //2A2B, T = 7
        public static double numofT2UB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each ordered pair of flagged B nodes with getEdge(i, j), adds gm.gB.D2p[i, j]. A
            // mutual flagged pair therefore adds D2p[i, j] and D2p[j, i].
            double re = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gB.getEdge(i, j))
                        {
                            re = re + gm.gB.D2p[i, j];
                        }
                    }
                }
            }
            return re;
        }

        //2A2B
        public static double changeT2UB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // For each flagged i, adds D2p[Bnode, i] when Bnode->i holds and D2p[i, Bnode] when
            // i->Bnode holds. Both apply for a mutual pair.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i))
                    {
                        if (gm.gB.getEdge(Bnode, i))
                            re = re + gm.gB.D2p[Bnode, i];
                        if (gm.gB.getEdge(i, Bnode))
                            re = re + gm.gB.D2p[i, Bnode];
                    }
                }
            }
            return re;
        }


        //2A2B, T = 8
        public static double numofT2DB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same walk as numofT2UB, reading gm.gB.U2p in place of D2p. Each tie i->j between
            // flagged nodes adds U2p[i, j].
            double re = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gB.getEdge(i, j))
                        {
                            re = re + gm.gB.U2p[i, j];
                        }
                    }
                }
            }
            return re;
        }

        //2A2B
        public static double changeT2DB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Same as changeT2UB but reads gm.gB.U2p. A mutual tie with flagged i adds U2p[Bnode,
            // i] + U2p[i, Bnode].
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i))
                    {
                        if (gm.gB.getEdge(Bnode, i))
                            re = re + gm.gB.U2p[Bnode, i];
                        if (gm.gB.getEdge(i, Bnode))
                            re = re + gm.gB.U2p[i, Bnode];
                    }
                }
            }
            return re;
        }


        //2A3B
        //Count the triangle with one alter node and at least one of the other nodes is an alter
        //Under this setting, we only distinguish the triangle with at least one node is an alter, 
        //not the role in 2A (A is sender of the edge, or B is the sender of the edge), comparing to statnet
        //T = 1
        public static double numofT3TB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Walks flagged i, flagged j and flagged k > j, and tallies six tie patterns on the
            // triple, each noted by a three-digit code. The tally is then divided by 3. The k > j
            // bound means the pair (j, k) is met in one order only, while i ranges over every
            // flagged node.
            double re = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j))
                        {
                            // Branch for the tie i->j. Three of the six patterns are tallied here,
                            // depending on the ties between i and k and between j and k.
                            if (gm.gB.getEdge(i, j))
                            {
                                for (int k = j + 1; k < gm.num_vB; k++)
                                {
                                    if (gm.getAttr(gm.num_vA + k))
                                    {
                                        if (gm.gB.getEdge(i, k))
                                        {
                                            if (gm.gB.getEdge(j, k))
                                            {
                                                re++;//111
                                            }
                                            if (gm.gB.getEdge(k, j))
                                            {
                                                re++;//101
                                            }
                                        }
                                        if (gm.gB.getEdge(k, i))
                                        {
                                            if (gm.gB.getEdge(k, j))
                                            {
                                                re++;//011
                                            }
                                        }
                                    }
                                }
                            }
                            // Branch for the tie j->i. It is tested separately from the i->j
                            // branch, so a mutual pair i, j enters both and can add more than once
                            // for the same k.
                            if (gm.gB.getEdge(j, i))
                            {
                                for (int k = j + 1; k < gm.num_vB; k++)
                                {
                                    if (gm.getAttr(gm.num_vA + k))
                                    {
                                        if (gm.gB.getEdge(i, k))
                                        {
                                            if (gm.gB.getEdge(j, k))
                                            {
                                                re++;//110
                                            }
                                        }
                                        if (gm.gB.getEdge(k, i))
                                        {
                                            if (gm.gB.getEdge(k, j))
                                            {
                                                re++;//001
                                            }
                                            if (gm.gB.getEdge(j, k))
                                            {
                                                re++;//010
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The division is floating point because re is a double. A tally of 6 returns 2, while
            // a tally of 7 returns about 2.333.
            return re / 3;
        }

        //2A3B
        public static double changeT3TB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Counts patterns on triples of Bnode and flagged i < j in which Bnode has a tie with
            // i, tallying the ties Bnode has with j and the ties between i and j. Unlike
            // numofT3TB, the result is not divided. Bnode's own flag is not checked.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i))
                    {
                        if (gm.gB.getEdge(Bnode, i))
                        {
                            // j starts at i + 1, so each unordered pair of other nodes is met once
                            // per branch.
                            for (int j = i + 1; j < gm.num_vB; j++)
                            {
                                if (gm.getAttr(gm.num_vA + j))
                                {
                                    if (gm.gB.getEdge(Bnode, j))
                                    {
                                        if (gm.gB.getEdge(i, j))
                                        {
                                            re++;//u v kk
                                        }
                                        if (gm.gB.getEdge(j, i))
                                        {
                                            re++;//u v kk
                                        }
                                    }
                                    if (gm.gB.getEdge(j, Bnode))
                                    {
                                        if (gm.gB.getEdge(j, i))
                                        {
                                            re++;//c u v
                                        }
                                    }
                                }
                            }
                        }
                        // Second branch for the tie i->Bnode. It runs even when Bnode->i also
                        // held, so a mutual tie between Bnode and i can add from both branches.
                        if (gm.gB.getEdge(i, Bnode))
                        {
                            for (int j = i + 1; j < gm.num_vB; j++)
                            {
                                if (gm.getAttr(gm.num_vA + j))
                                {
                                    if (gm.gB.getEdge(j, Bnode))
                                    {
                                        if (gm.gB.getEdge(i, j))
                                        {
                                            re++;
                                        }
                                        if (gm.gB.getEdge(j, i))
                                        {
                                            re++;
                                        }
                                    }
                                    if (gm.gB.getEdge(Bnode, j))
                                    {
                                        if (gm.gB.getEdge(i, j))
                                        {
                                            re++;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return re;
        }


        //2A3B
        //Count the triangle with one alter node and one of the other nodes is an alter
        //Under this setting, we only distinguish the triangle with only two nodes are an alter, 
        //not the role in 2A (A is sender of the edge, or B is the sender of the edge), comparing to statnet
        //T = 2
        public static double numofT3CB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same walk as numofT3TB, but keeps only two patterns: i->j, j->k, k->i and j->i,
            // i->k, k->j, which are the two directed three-cycles on i, j, k. A cycle on three
            // distinct flagged nodes is found exactly once with each of its nodes as i. Dividing
            // by 3 therefore yields one per cycle.
            double re = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j))
                        {
                            if (gm.gB.getEdge(i, j))
                            {
                                for (int k = j + 1; k < gm.num_vB; k++)
                                {
                                    if (gm.getAttr(gm.num_vA + k))
                                    {
                                        if (gm.gB.getEdge(k, i) && gm.gB.getEdge(j, k))
                                        {
                                            re++;//101
                                        }
                                    }
                                }
                            }
                            if (gm.gB.getEdge(j, i))
                            {
                                for (int k = j + 1; k < gm.num_vB; k++)
                                {
                                    if (gm.getAttr(gm.num_vA + k))
                                    {
                                        if (gm.gB.getEdge(i, k) && gm.gB.getEdge(k, j))
                                        {
                                            re++;//011
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Because each cycle is reached exactly three times, this division gives a whole
            // number whenever every node involved is distinct.
            return re / 3;
        }

        //2A3B
        public static double changeT3CB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Counts directed three-cycles through Bnode whose other two nodes i < k are both
            // flagged. The first branch finds Bnode->i->k->Bnode and the second finds
            // Bnode->k->i->Bnode. Each cycle is found once, because the two branches cover the two
            // orientations of the unordered pair.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i))
                    {
                        if (gm.gB.getEdge(Bnode, i))
                        {
                            for (int k = i + 1; k < gm.num_vB; k++)
                            {
                                if (gm.getAttr(gm.num_vA + k))
                                {
                                    if (gm.gB.getEdge(k, Bnode) && gm.gB.getEdge(i, k))
                                    {
                                        re++;
                                    }
                                }
                            }
                        }
                        if (gm.gB.getEdge(i, Bnode))
                        {
                            for (int k = i + 1; k < gm.num_vB; k++)
                            {
                                if (gm.getAttr(gm.num_vA + k))
                                {
                                    if (gm.gB.getEdge(Bnode, k) && gm.gB.getEdge(k, i))
                                    {
                                        re++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return re;
        }


        //2B
        //Start K = 2, L = 3
        //2A3BAXAX
        public static double numofSender2StarAXEgoA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each flagged A node, multiplies its gm.gA.outdegree by gm.gX.degreeA and sums
            // the products. Example: a flagged node with outdegree 2 and degreeA 3 adds 6. A node
            // with either value 0 adds nothing.
            double re = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    re = re + gm.gA.outdegree[i] * gm.gX.degreeA[i];
                }
            }
            return re;
        }

        //2A3BAXAX
        public static double changeSender2StarAXEgoA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Returns the single-node product for Anode when A1B2X3 is 1, without checking Anode's
            // flag. Any other value of A1B2X3 returns 0.
            if (A1B2X3 == 1)//the corresponded A
            {
                return (gm.gA.outdegree[Anode] * gm.gX.degreeA[Anode]);
            }
            else
                return 0;
        }

        //2A3BAXAX
        public static double numofReceiver2StarAXEgoA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same as numofSender2StarAXEgoA, with gm.gA.indegree in place of outdegree. A flagged
            // node with indegree 4 and degreeA 1 adds 4.
            double re = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    re = re + gm.gA.indegree[i] * gm.gX.degreeA[i];
                }
            }
            return re;
        }

        //2A3BAXAX
        public static double changeReceiver2StarAXEgoA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Returns indegree times degreeA for Anode when A1B2X3 is 1, otherwise 0. Anode's flag
            // is not checked.
            if (A1B2X3 == 1)//the corresponded A
            {
                return (gm.gA.indegree[Anode] * gm.gX.degreeA[Anode]);
            }
            else
                return 0;
        }

        //2A3BAXAX
        public static double numofReciprocity2StarAXEgoA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same form as the sender and receiver versions, multiplying gm.gA.degree by
            // gm.gX.degreeA for each flagged A node.
            double re = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    re = re + gm.gA.degree[i] * gm.gX.degreeA[i];
                }
            }
            return re;
        }

        //2A3BAXAX
        public static double changeReciprocity2StarAXEgoA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Returns Anode's gm.gA.degree times its degreeA when A1B2X3 is 1, otherwise 0.
            if (A1B2X3 == 1)//the corresponded A
            {
                return (gm.gA.degree[Anode] * gm.gX.degreeA[Anode]);
            }
            else
                return 0;
        }








        //Start K = 2, L = 3. sender L = 1 and L = 2 absorbed! B
        //2A3BAXAX
        public static double numofSender2StarAXAlterA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Sums the positive entries of gm.outTwopathAX over rows of flagged A nodes and all
            // num_vB columns, so the table is indexed A node first and B node second. Example: a
            // flagged row 0, 2, 1 adds 3.
            double re = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.outTwopathAX[i, j] > 0)
                            re = re + gm.outTwopathAX[i, j];
                    }
                }
            }
            return re;
        }

        //2A3BAXAX
        public static double changeSender2StarAXAlterA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Sums the positive entries of row Anode of gm.outTwopathAX over every B column, with
            // no flag test on Anode.
            double re = 0;
            if (A1B2X3 == 1)//the corresponded A
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.outTwopathAX[Anode, i] > 0)
                    {
                        re = re + gm.outTwopathAX[Anode, i];
                    }
                }
            }
            return re;
        }

        //2A3BAXAX
        public static double numofReceiver2StarAXAlterA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same as numofSender2StarAXAlterA, reading gm.inTwopathAX instead.
            double re = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.inTwopathAX[i, j] > 0)
                            re = re + gm.inTwopathAX[i, j];
                    }
                }
            }
            return re;
        }

        //2A3BAXAX
        public static double changeReceiver2StarAXAlterA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Row-Anode sum of the positive entries of gm.inTwopathAX. The result is 0 unless
            // A1B2X3 is 1.
            double re = 0;
            if (A1B2X3 == 1)//the corresponded A
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.inTwopathAX[Anode, i] > 0)
                    {
                        re = re + gm.inTwopathAX[Anode, i];
                    }
                }
            }
            return re;
        }

        //2A3BAXAX
        public static double numofReciprocity2StarAXAlterA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same row scan over flagged A nodes, reading gm.twopathAX and keeping positive
            // entries only.
            double re = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.twopathAX[i, j] > 0)
                            re = re + gm.twopathAX[i, j];
                    }
                }
            }
            return re;
        }

        //2A3BAXAX
        public static double changeReciprocity2StarAXAlterA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Row-Anode sum of the positive entries of gm.twopathAX over all num_vB columns when
            // A1B2X3 is 1.
            double re = 0;
            if (A1B2X3 == 1)//the corresponded A
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.twopathAX[Anode, i] > 0)
                    {
                        re = re + gm.twopathAX[Anode, i];
                    }
                }
            }
            return re;
        }



        //2A3BAXAX1. 2A2A' A'2A.S. 2A2A'.R. Recip I.2A2A'.CT. Cont
        //2A3BAXAX Sender T = 1
        public static double numofSenderTXAX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each flagged A node i and each j with getEdge(i, j) on gm.gA, adds gm.gX.vA2p[i,
            // j]. The receiver j need not be flagged.
            double re = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.gA.getEdge(i, j)) ///i->j
                            re = re + gm.gX.vA2p[i, j];
                    }
                }
            }
            return re;
        }

        //2A3BAXAX
        public static double changeSenderTXAX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // For each out-tie Anode->i, adds vA2p with Anode as the second index. Anode's flag is
            // not checked.
            double re = 0;
            if (A1B2X3 == 1)//the corresponded A
            {
                for (int i = 0; i < gm.num_vA; i++)//Anode->i
                {
                    if (gm.gA.getEdge(Anode, i))
                    {
                        re = re + gm.gX.vA2p[i, Anode]; //i->Anode
                    }
                }
            }
            return re;
        }


        //2A3BAXAX
        //Receiver T = 2
        public static double numofReceiverTXAX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each flagged A node i and each j that sends to i, adds vA2p[j, i]. The sender j
            // need not be flagged.
            double re = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.gA.getEdge(j, i))///j->i
                            re = re + gm.gX.vA2p[j, i];
                    }
                }
            }
            return re;
        }

        //2A3BAXAX
        public static double changeReceiverTXAX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // For each in-tie i->Anode, adds vA2p[i, Anode]. This is the single-node term of
            // numofReceiverTXAX for receiver Anode.
            double re = 0;
            if (A1B2X3 == 1)//the corresponded A
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.getEdge(i, Anode))///i->Anode
                    {
                        re = re + gm.gX.vA2p[i, Anode];//i->Anode
                    }
                }
            }
            return re;
        }


        //2A3BAXAX
        //Reciprocity T = 3
        public static double numofReciprocityTXAX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Only mutual pairs count. Because j runs over all A nodes, a mutual pair whose ends
            // are both flagged is added twice, once from each end, as vA2p[i, j] + vA2p[j, i].
            double re = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.gA.getEdge(i, j) && gm.gA.getEdge(j, i))///i->j && j->i
                            re = re + gm.gX.vA2p[i, j];
                    }
                }
            }
            return re;
        }

        //2A3BAXAX
        public static double changeReciprocityTXAX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // For each mutual partner i of Anode, adds vA2p[i, Anode], with no flag test on either
            // node.
            double re = 0;
            if (A1B2X3 == 1)//the corresponded A
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.getEdge(Anode, i) && gm.gA.getEdge(i, Anode))
                    {
                        re = re + gm.gX.vA2p[i, Anode];
                    }
                }
            }
            return re;
        }


        //2A3BAXAX
        //number of trianlges with K=2 A-nodes that connected to at least one Beta Node, and send ties to K-1 A and to X, but there is no tie sent from alter nodes to any ego nodes T = 4
        public static double numofContagionTXAX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Both ends must be flagged and there must be a tie i->j. A mutual flagged pair
            // therefore adds both vA2p[i, j] and vA2p[j, i].
            double re = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.getAttr(j) && gm.gA.getEdge(i, j))
                        {
                            re = re + gm.gX.vA2p[i, j];
                        }
                    }
                }
            }
            return re;
        }

        //2A3BAXAX
        public static double changeContagionTXAX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // For each flagged i, adds vA2p[i, Anode] once for each tie direction present between
            // Anode and i. A mutual pair therefore adds that entry twice.
            double re = 0;
            if (A1B2X3 == 1)//the corresponded A
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i)) //i is alter
                    {
                        if (gm.gA.getEdge(Anode, i))//Anode->i
                            re = re + gm.gX.vA2p[i, Anode];
                        if (gm.gA.getEdge(i, Anode))//i->Anode
                            re = re + gm.gX.vA2p[i, Anode];
                    }
                }
            }
            return re;
        }

        //2A3BAXAX
        //Contagion Reciprocity T = 5
        public static double numofContagionReciprocityTXAX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // j starts at i + 1, so each flagged mutual pair is added once, as vA2p with the
            // smaller index first. Example: flagged nodes 1 and 4 with ties both ways and vA2p[1,
            // 4] = 5 add 5.
            double re = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = i + 1; j < gm.num_vA; j++)
                    {
                        if (gm.getAttr(j) && gm.gA.getEdge(i, j) && gm.gA.getEdge(j, i))
                        {
                            re = re + gm.gX.vA2p[i, j];
                        }
                    }
                }
            }
            return re;
        }


        //2A3BAXAX
        public static double changeContagionReciprocityTXAX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // For each flagged mutual partner i of Anode, adds vA2p[i, Anode] once. Anode's own
            // flag is not checked.
            double re = 0;
            if (A1B2X3 == 1)//the corresponded A
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.getEdge(Anode, i) && gm.gA.getEdge(i, Anode) && gm.getAttr(i))
                    {
                        re = re + gm.gX.vA2p[i, Anode];
                    }
                }
            }
            return re;
        }



        //2A3BAXAX
        //B
        //2A and X
        //Sender, L=3, R1=1, K = 2, Y = absolute
        public static double numofSenderL3XAX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each flagged A node i and each out-tie i->j, adds the product of their
            // gm.gX.degreeA values. Example: degreeA 2 for i and 3 for j adds 6 for that tie. If
            // j's degreeA is 0, the tie adds nothing.
            double re = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i)) //i is alter
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.gA.getEdge(i, j))//i->j
                        {
                            re = re + (gm.gX.degreeA[i]) * (gm.gX.degreeA[j]);
                        }
                    }
                }
            }
            return re;
        }

        //2A3BAXAX
        //Sender, L=3, R1=1, K = 2, Y = absolute
        public static double changeSenderL3XAX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // For each out-tie Anode->i, adds degreeA of i times degreeA of Anode. The result is 0
            // whenever Anode's degreeA is 0.
            double re = 0;
            if (A1B2X3 == 1)//the corresponded A
            {
                for (int i = 0; i < gm.num_vA; i++)//Anode->i
                {
                    if (gm.gA.getEdge(Anode, i)) //Anode->i
                    {
                        re = re + (gm.gX.degreeA[i]) * (gm.gX.degreeA[Anode]);
                    }
                }
            }
            return re;
        }







        //2A3BAXAX
        //Receiver T = 2; L=2, R1=2, K = 2, Y = absolute
        public static double numofReceiverL3XAX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each flagged A node i and each in-tie j->i, adds the degreeA product of i and j.
            // Here only the receiver needs the flag.
            double re = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i)) //i is alter
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.gA.getEdge(j, i))//j->i
                        {
                            re = re + (gm.gX.degreeA[i]) * (gm.gX.degreeA[j]);
                        }
                    }
                }
            }
            return re;
        }

        //2A3BAXAX
        //Receiver T = 2
        public static double changeReceiverL3XAX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // For each in-tie i->Anode, adds the degreeA product of i and Anode, with no flag
            // test.
            double re = 0;
            if (A1B2X3 == 1)//the corresponded A
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.getEdge(i, Anode))//i->Anode
                    {
                        re = re + (gm.gX.degreeA[i]) * (gm.gX.degreeA[Anode]);
                    }
                }
            }
            return re;
        }



        //2A3BAXAX
        //Reciprocity T = 3
        public static double numofReciprocityL3XAX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Visits each unordered mutual pair once (j > i), then adds the degree product once
            // for each end that is flagged, which is 0, 1 or 2 times. With both ends flagged and
            // degreeA values 2 and 3, the pair adds 12.
            double re = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = i + 1; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) && gm.gA.getEdge(j, i))///i->j && j->i
                    {
                        if (gm.getAttr(i))
                            re = re + (gm.gX.degreeA[i]) * (gm.gX.degreeA[j]);
                        if (gm.getAttr(j))
                            re = re + (gm.gX.degreeA[i]) * (gm.gX.degreeA[j]);
                    }
                }
            }
            return re;
        }


        //2A3BAXAX
        //Reciprocity T = 3
        public static double changeReciprocityL3XAX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // For each mutual partner i of Anode, adds the degreeA product once. No flag is tested
            // on either node.
            double re = 0;
            if (A1B2X3 == 1)//the corresponded A
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.getEdge(Anode, i) && gm.gA.getEdge(i, Anode))
                    {
                        re = re + (gm.gX.degreeA[i]) * (gm.gX.degreeA[Anode]);
                    }
                }
            }
            return re;
        }




        //2A3BAXAX
        //number of trianlges with K=2 A-nodes that connected to at least one Beta Node, and send ties to K-1 A and to X, but there is no tie sent from alter nodes to any ego nodes T = 4
        public static double numofContagionL3XAX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each unordered pair of flagged A nodes, adds the degreeA product once per tie
            // direction present. A mutual pair with degrees 1 and 5 therefore adds 10.
            double re = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = i + 1; j < gm.num_vA; j++)
                    {
                        if (gm.getAttr(j))
                        {
                            if (gm.gA.getEdge(i, j))
                            {
                                re = re + (gm.gX.degreeA[i]) * (gm.gX.degreeA[j]);
                            }
                            if (gm.gA.getEdge(j, i))
                            {
                                re = re + (gm.gX.degreeA[i]) * (gm.gX.degreeA[j]);
                            }
                        }
                    }
                }
            }
            return re;
        }

        //2A3BAXAX
        public static double changeContagionL3XAX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // For each flagged i, adds the degreeA product once for Anode->i and once for
            // i->Anode. This matches the per-direction counting of numofContagionL3XAX.
            double re = 0;
            if (A1B2X3 == 1)//the corresponded A
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i)) //i is alter
                    {
                        if (gm.gA.getEdge(Anode, i))//Anode->i
                            re = re + (gm.gX.degreeA[i]) * (gm.gX.degreeA[Anode]);
                        if (gm.gA.getEdge(i, Anode))//i->Anode
                            re = re + (gm.gX.degreeA[i]) * (gm.gX.degreeA[Anode]);
                    }
                }
            }
            return re;
        }

        //2A3BAXAX
        //Contagion Reciprocity T = 5
        public static double numofContagionReciprocityL3XAX2A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Each unordered pair of flagged A nodes with ties both ways adds the degreeA product
            // once. j > i keeps a pair from being added twice.
            double re = 0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                {
                    for (int j = i + 1; j < gm.num_vA; j++)
                    {
                        if (gm.gA.getEdge(i, j) && gm.gA.getEdge(j, i) && gm.getAttr(j))
                        {
                            re = re + (gm.gX.degreeA[i]) * (gm.gX.degreeA[j]);
                        }
                    }
                }
            }
            return re;
        }


        //2A3BAXAX
        public static double changeContagionReciprocityL3XAX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // For each flagged mutual partner i of Anode, adds degreeA of i times degreeA of
            // Anode.
            double re = 0;
            if (A1B2X3 == 1)//the corresponded A
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.getEdge(Anode, i) && gm.gA.getEdge(i, Anode) && gm.getAttr(i))
                    {
                        re = re + (gm.gX.degreeA[i]) * (gm.gX.degreeA[Anode]);
                    }
                }
            }
            return re;
        }



        //2B
        //2A3BBXBX
        public static double numofSender2StarBXEgoB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each flagged B node, multiplies its gm.gB.outdegree by gm.gX.degreeB and sums
            // the products. Example: outdegree 3 and degreeB 2 add 6.
            double re = 0;

            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    re = re + gm.gB.outdegree[i] * gm.gX.degreeB[i];
                }
            }
            return re;
        }

        //2A3BBXBX
        public static double changeSender2StarBXEgoB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Returns Bnode's outdegree times degreeB when A1B2X3 is 2, otherwise 0. Bnode's flag
            // is not checked.
            if (A1B2X3 == 2)//the corresponded B
            {
                return (gm.gB.outdegree[Bnode] * gm.gX.degreeB[Bnode]);
            }
            else
                return 0;
        }

        //2A3BBXBX
        public static double numofReceiver2StarBXEgoB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // B-level form of numofReceiver2StarAXEgoA.
            double re = 0;

            // The flag for B node i is read at position num_vA + i, while gm.gB.indegree and
            // gm.gX.degreeB are indexed by i directly.
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    re = re + gm.gB.indegree[i] * gm.gX.degreeB[i];
                }
            }
            return re;
        }

        //2A3BBXBX
        public static double changeReceiver2StarBXEgoB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Returns Bnode's indegree times degreeB when A1B2X3 is 2, otherwise 0.
            if (A1B2X3 == 2)//the corresponded B
            {
                return (gm.gB.indegree[Bnode] * gm.gX.degreeB[Bnode]);
            }
            else
                return 0;
        }

        //2A3BBXBX
        public static double numofReciprocity2StarBXEgoB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same statistic as numofStar2BXEgoB (gB.degree is the mutual count on a directed B).
            return numofStar2BXEgoB(gm, lambda, table, attr_index);
        }

        //2A3BBXBX
        public static double changeReciprocity2StarBXEgoB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Passes every argument through unchanged to changeStar2BXEgoB and returns its result,
            // so the A1B2X3 handling is whatever that method applies.
            return changeStar2BXEgoB(gm, Anode, Bnode, lambda, table, isAdd, A1B2X3, attr_index);
        }

        //2A3BBXBX
        public static double numofSender2StarBXAlterB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // B-level form of numofSender2StarAXAlterA. outTwopathBX is num_vB by num_vA.
            double re = 0;

            // Only positive entries in rows of flagged B nodes are summed, across all num_vA
            // columns.
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.outTwopathBX[i, j] > 0)
                            re = re + gm.outTwopathBX[i, j];
                    }
                }
            }
            return re;
        }

        //2A3BBXBX
        public static double changeSender2StarBXAlterB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Sums the positive entries of row Bnode of gm.outTwopathBX over all A columns when
            // A1B2X3 is 2. Bnode's flag is not checked.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.outTwopathBX[Bnode, i] > 0)
                    {
                        re = re + gm.outTwopathBX[Bnode, i];
                    }
                }
            }
            return re;
        }

        //2A3BBXBX
        public static double numofReceiver2StarBXAlterB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // B-level form of numofReceiver2StarAXAlterA.
            double re = 0;

            // Same scan over flagged B rows, reading gm.inTwopathBX and keeping positive entries.
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.inTwopathBX[i, j] > 0)
                            re = re + gm.inTwopathBX[i, j];
                    }
                }
            }
            return re;
        }

        //2A3BBXBX
        public static double changeReceiver2StarBXAlterB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Row-Bnode sum of the positive entries of gm.inTwopathBX. The result is 0 unless
            // A1B2X3 is 2.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.inTwopathBX[Bnode, i] > 0)
                    {
                        re = re + gm.inTwopathBX[Bnode, i];
                    }
                }
            }
            return re;
        }

        //2A3BBXBX
        public static double numofReciprocity2StarBXAlterB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same statistic as numofStar2BXAlterB.
            return numofStar2BXAlterB(gm, lambda, table, attr_index);
        }

        //2A3BBXBX
        public static double changeReciprocity2StarBXAlterB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // B-level form of changeReciprocity2StarAXAlterA.
            double re = 0;
            // Sums the positive entries of row Bnode of gm.twopathBX over all num_vA columns when
            // A1B2X3 is 2.
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.twopathBX[Bnode, i] > 0)
                    {
                        re = re + gm.twopathBX[Bnode, i];
                    }
                }
            }
            return re;
        }



        //2A3BBXBX Sender T = 1
        public static double numofSenderTXBX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same statistic as numofTXBX1B.
            return numofTXBX1B(gm, lambda, table, attr_index);
        }

        //2A3BBXBX
        public static double changeSenderTXBX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Passes all arguments through unchanged to changeTXBX1B and returns its result.
            return changeTXBX1B(gm, Anode, Bnode, lambda, table, isAdd, A1B2X3, attr_index);
        }


        //2A3BBXBX
        //Receiver T = 2
        public static double numofReceiverTXBX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // B-level form of numofReceiverTXAX.
            double re = 0;

            // For each flagged B node i and each j that sends to i, adds gm.gX.vB2p[j, i]. The
            // sender j need not be flagged.
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.gB.getEdge(j, i))///j->i
                            re = re + gm.gX.vB2p[j, i];
                    }
                }
            }
            return re;
        }

        //2A3BBXBX
        public static double changeReceiverTXBX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // For each in-tie i->Bnode, adds vB2p[i, Bnode], the single-node term of
            // numofReceiverTXBX for receiver Bnode.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gB.getEdge(i, Bnode))///i->Bnode
                    {
                        re = re + gm.gX.vB2p[i, Bnode];//i->Bnode
                    }
                }
            }
            return re;
        }


        //2A3BBXBX
        //Reciprocity T = 3
        public static double numofReciprocityTXBX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // B-level form of numofReciprocityTXAX.
            double re = 0;

            // Only mutual pairs count. With j running over all B nodes, a mutual pair with both
            // ends flagged adds vB2p[i, j] and vB2p[j, i].
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.gB.getEdge(i, j) && gm.gB.getEdge(j, i))///i->j && j->i
                            re = re + gm.gX.vB2p[i, j];
                    }
                }
            }
            return re;
        }

        //2A3BBXBX
        public static double changeReciprocityTXBX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // For each mutual partner i of Bnode, adds vB2p[i, Bnode], with no flag test.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gB.getEdge(Bnode, i) && gm.gB.getEdge(i, Bnode))
                    {
                        re = re + gm.gX.vB2p[i, Bnode];
                    }
                }
            }
            return re;
        }


        //2A3BBXBX
        //Contagion T = 4
        public static double numofContagionTXBX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // B-level form of numofContagionTXAX.
            double re = 0;

            // Both ends must be flagged and there must be a tie i->j. A mutual flagged pair adds
            // both orientations of vB2p.
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gB.getEdge(i, j))
                        {
                            re = re + gm.gX.vB2p[i, j];
                        }
                    }
                }
            }
            return re;
        }

        //2A3BBXBX
        public static double changeContagionTXBX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // For each flagged i, adds vB2p[i, Bnode] once for each tie direction between Bnode
            // and i. A mutual pair adds it twice.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i)) //i is alter
                    {
                        if (gm.gB.getEdge(Bnode, i))//Bnode->i
                            re = re + gm.gX.vB2p[i, Bnode];
                        if (gm.gB.getEdge(i, Bnode))//i->Bnode
                            re = re + gm.gX.vB2p[i, Bnode];
                    }
                }
            }
            return re;
        }

        //2A3BBXBX
        //Contagion Reciprocity T = 5
        public static double numofContagionReciprocityTXBX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // B-level form of numofContagionReciprocityTXAX.
            double re = 0;

            // j starts at i + 1, so each flagged mutual pair adds vB2p with the smaller index
            // first, once.
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = i + 1; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gB.getEdge(i, j) && gm.gB.getEdge(j, i))
                        {
                            re = re + gm.gX.vB2p[i, j];
                        }
                    }
                }
            }
            return re;
        }

        //2A3BBXBX
        public static double changeContagionReciprocityTXBX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // For each flagged mutual partner i of Bnode, adds vB2p[i, Bnode] once.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gB.getEdge(Bnode, i) && gm.gB.getEdge(i, Bnode) && gm.getAttr(gm.num_vA + i))
                    {
                        re = re + gm.gX.vB2p[i, Bnode];
                    }
                }
            }
            return re;
        }



        //2A3BBXBX
        //Sender, L=3, R1=1, K = 2, Y = absolute
        public static double numofSenderL3XBX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // B-level form of numofSenderL3XAX.
            double re = 0;

            // For each flagged B node i and each out-tie i->j, adds the product of gm.gX.degreeB
            // for i and j. Degrees 2 and 4 add 8.
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.gB.getEdge(i, j))//i->j
                        {
                            re = re + (gm.gX.degreeB[i]) * (gm.gX.degreeB[j]);
                        }
                    }
                }
            }
            return re;
        }

        //2A3BBXBX
        public static double changeSenderL3XBX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // For each out-tie Bnode->i, adds the degreeB product of i and Bnode, with no flag
            // test.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gB.getEdge(Bnode, i)) //Bnode->i
                    {
                        re = re + (gm.gX.degreeB[i]) * (gm.gX.degreeB[Bnode]);
                    }
                }
            }
            return re;
        }

        //2A3BBXBX
        //Receiver T = 2
        public static double numofReceiverL3XBX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // B-level form of numofReceiverL3XAX.
            double re = 0;

            // For each flagged B node i and each in-tie j->i, adds the degreeB product of i and j.
            // Only the receiver needs the flag.
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.gB.getEdge(j, i))//j->i
                        {
                            re = re + (gm.gX.degreeB[i]) * (gm.gX.degreeB[j]);
                        }
                    }
                }
            }
            return re;
        }

        //2A3BBXBX
        public static double changeReceiverL3XBX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // For each in-tie i->Bnode, adds the degreeB product of i and Bnode.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gB.getEdge(i, Bnode))//i->Bnode
                    {
                        re = re + (gm.gX.degreeB[i]) * (gm.gX.degreeB[Bnode]);
                    }
                }
            }
            return re;
        }

        //2A3BBXBX
        //Contagion T = 4
        public static double numofContagionL3XBX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // B-level form of numofContagionL3XAX.
            double re = 0;

            // For each unordered pair of flagged B nodes, adds the degreeB product once per tie
            // direction present. A mutual pair therefore adds it twice.
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = i + 1; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j))
                        {
                            if (gm.gB.getEdge(i, j))
                            {
                                re = re + (gm.gX.degreeB[i]) * (gm.gX.degreeB[j]);
                            }
                            if (gm.gB.getEdge(j, i))
                            {
                                re = re + (gm.gX.degreeB[i]) * (gm.gX.degreeB[j]);
                            }
                        }
                    }
                }
            }
            return re;
        }

        //2A3BBXBX
        public static double changeContagionL3XBX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // For each flagged i, adds the degreeB product once for Bnode->i and once for
            // i->Bnode.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.getAttr(gm.num_vA + i)) //i is alter
                    {
                        if (gm.gB.getEdge(Bnode, i))//Bnode->i
                            re = re + (gm.gX.degreeB[i]) * (gm.gX.degreeB[Bnode]);
                        if (gm.gB.getEdge(i, Bnode))//i->Bnode
                            re = re + (gm.gX.degreeB[i]) * (gm.gX.degreeB[Bnode]);
                    }
                }
            }
            return re;
        }

        //2A3BBXBX
        //Reciprocity T = 3
        public static double numofReciprocityL3XBX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // B-level form of numofReciprocityL3XAX.
            double re = 0;

            // Each unordered mutual pair is visited once (j > i) and adds the degreeB product once
            // for each flagged end. Both flagged with degrees 1 and 3 gives 6.
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = i + 1; j < gm.num_vB; j++)
                {
                    if (gm.gB.getEdge(i, j) && gm.gB.getEdge(j, i))///i->j && j->i
                    {
                        if (gm.getAttr(gm.num_vA + i))
                            re = re + (gm.gX.degreeB[i]) * (gm.gX.degreeB[j]);
                        if (gm.getAttr(gm.num_vA + j))
                            re = re + (gm.gX.degreeB[i]) * (gm.gX.degreeB[j]);
                    }
                }
            }
            return re;
        }

        //2A3BBXBX
        public static double changeReciprocityL3XBX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // For each mutual partner i of Bnode, adds the degreeB product once. No flag is
            // tested.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gB.getEdge(Bnode, i) && gm.gB.getEdge(i, Bnode))
                    {
                        re = re + (gm.gX.degreeB[i]) * (gm.gX.degreeB[Bnode]);
                    }
                }
            }
            return re;
        }

        //2A3BBXBX
        //Contagion Reciprocity T = 5
        public static double numofContagionReciprocityL3XBX2B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // B-level form of numofContagionReciprocityL3XAX2A.
            double re = 0;

            // Each unordered pair of flagged B nodes with ties both ways adds the degreeB product
            // once.
            for (int i = 0; i < gm.num_vB; i++)
            {
                if (gm.getAttr(gm.num_vA + i))
                {
                    for (int j = i + 1; j < gm.num_vB; j++)
                    {
                        if (gm.gB.getEdge(i, j) && gm.gB.getEdge(j, i) && gm.getAttr(gm.num_vA + j))
                        {
                            re = re + (gm.gX.degreeB[i]) * (gm.gX.degreeB[j]);
                        }
                    }
                }
            }
            return re;
        }

        //2A3BBXBX
        public static double changeContagionReciprocityL3XBX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // For each flagged mutual partner i of Bnode, adds the degreeB product of i and Bnode.
            // Bnode's flag is not checked.
            double re = 0;
            if (A1B2X3 == 2)//the corresponded B
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gB.getEdge(Bnode, i) && gm.gB.getEdge(i, Bnode) && gm.getAttr(gm.num_vA + i))
                    {
                        re = re + (gm.gX.degreeB[i]) * (gm.gX.degreeB[Bnode]);
                    }
                }
            }
            return re;
        }



    }
}
