/*
 * Computes statistics over the B layer (gm.gB) of an MLgraph, plus change statistics for the A
 * layer's alternating two-path terms. The numof functions scan the vertices and pairs of gB and
 * total up its stored degree, indegree, outdegree, twopath, D2p, U2p, triangle and vStar values.
 * The change functions return the change for the tie between estart and eend, and they return 0
 * unless A1B2X3 names their layer: 1 for the gA functions, 2 for the gB ones. Most weighted
 * statistics branch on lambda: above 1 they sum Utility.power lookups from table, at exactly 1
 * they count indicator values, and below 1 neither branch runs, so they return 0. Several change
 * functions shift stored counts by -1 when isAdd is false.
 */
using System;

namespace MPNetv1._04
{
    internal partial class GraphStats
    {
        // mod13-6
        public static double changeA2PTA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // add 1-2 200219
            if(A1B2X3 != 1) return 0;
            // end of add 200219
            double a;
            // n is the offset added to each stored count before the table lookup: 0 when adding
            // the tie and -1 when removing it, so on removal each count is read one lower.
            int n;
            if(isAdd) n = 0; else n = -1;
            a = 0.0;
            // With lambda above 1, each third vertex i can match two patterns. An edge eend to i
            // pairs with twopath[estart,i], and an edge i to estart pairs with twopath[i,eend].
            // Each match adds the table value for that shifted count.
            if(lambda > 1)
            {
                for(int i = 0; i < gm.num_vA; i++)
                {
                    // Skipping the endpoints keeps i a true third vertex, so the tie's own ends
                    // never count as neighbours of each other.
                    if(i == estart || i == eend) continue;
                    // The twopath count for the estart side is read only when eend reaches i.
                    if(gm.gA.getEdge(eend, i)) a += Utility.power(gm.gA.twopath[estart, i] + n, table);
                    if(gm.gA.getEdge(i, estart)) a += Utility.power(gm.gA.twopath[i, eend] + n, table);
                }
            }
            else if(lambda == 1)
            {
                // At lambda 1 only a flip of an indicator counts. On removal a count of exactly 1
                // is the one that drops to 0. On addition a count of 0 is the one that rises to 1.
                // For example, twopath[estart,i] at 0 with an edge eend to i adds 1 when isAdd is
                // true.
                for(int i = 0; i < gm.num_vA; i++)
                {
                    if(i == estart || i == eend) continue;
                    if(!isAdd)
                    {
                        if(gm.gA.twopath[estart, i] == 1 && gm.gA.getEdge(eend, i)) a += 1;
                        if(gm.gA.twopath[i, eend] == 1 && gm.gA.getEdge(i, estart)) a += 1;
                    }
                    else
                    {
                        if(gm.gA.twopath[estart, i] == 0 && gm.gA.getEdge(eend, i)) a += 1;
                        if(gm.gA.twopath[i, eend] == 0 && gm.gA.getEdge(i, estart)) a += 1;
                    }
                }
            }

            // A lambda below 1 skips both branches, so the result stays 0.
            return a;
        }

        // mod13-5
        public static double changeA2PDA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // add 1-2 200219
            if(A1B2X3 != 1) return 0;
            // end of add 200219
            double a;
            // This is the same -1 shift on removal as in changeA2PTA, applied here to D2p[eend,i].
            int n;
            if(isAdd) n = 0; else n = -1;
            a = 0.0;

            // Unlike changeA2PTA, this loop does not skip estart or eend, and it reads one pattern
            // per i.
            if(lambda > 1)           // lambda=1 case is the same with that of undirected graph
            {
                for(int i = 0; i < gm.num_vA; i++)
                {
                    // Each out-neighbour i of estart adds the table value for D2p[eend,i] plus n.
                    if(gm.gA.getEdge(estart, i)) a += Utility.power(gm.gA.D2p[eend, i] + n, table);
                }
            }
            else if(lambda == 1)
            {
                for(int i = 0; i < gm.num_vA; i++)
                {
                    if(!isAdd)
                    {
                        // Removal counts an i whose D2p[eend,i] is exactly 1, and addition counts
                        // one at 0. Either way, only out-neighbours of estart are counted.
                        if(gm.gA.D2p[eend, i] == 1 && gm.gA.getEdge(estart, i)) a += 1;
                    }
                    else
                    {
                        if(gm.gA.D2p[eend, i] == 0 && gm.gA.getEdge(estart, i)) a += 1;
                    }
                }
            }

            // A lambda below 1 returns 0.
            return a;
        }

        // mod13-4
        public static double changeA2PUA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // add 1-2 200219
            if(A1B2X3 != 1) return 0;
            // end of add 200219
            double a;
            // This is the same -1 shift on removal, applied to U2p[estart,i].
            int n;
            if(isAdd) n = 0; else n = -1;
            a = 0.0;

            if(lambda > 1)
            {
                for(int i = 0; i < gm.num_vA; i++)
                {
                    // This mirrors changeA2PDA in the other direction. Each in-neighbour i of eend
                    // (an edge i to eend) adds the table value for U2p[estart,i] plus n.
                    if(gm.gA.getEdge(i, eend)) a += Utility.power(gm.gA.U2p[estart, i] + n, table);
                }
            }
            else if(lambda == 1)
            {
                for(int i = 0; i < gm.num_vA; i++)
                {
                    // Removal counts in-neighbours whose U2p value is exactly 1, and addition
                    // counts those at 0.
                    if(!isAdd)
                    {
                        if(gm.gA.U2p[estart, i] == 1 && gm.gA.getEdge(i, eend)) a += 1;
                    }
                    else
                    {
                        if(gm.gA.U2p[estart, i] == 0 && gm.gA.getEdge(i, eend)) a += 1;
                    }
                }
            }

            // A lambda below 1 returns 0.
            return a;
        }

        // mod13-3
        public static double changeA2PTDA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Each part checks A1B2X3 itself, so this sum is 0 unless A1B2X3 is 1.
            return changeA2PTA(gm, estart, eend, lambda, table, isAdd, A1B2X3, attr_index) + changeA2PDA(gm, estart, eend, lambda, table, isAdd, A1B2X3, attr_index);
        }

        // mod13-2
        public static double changeA2PTUA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // This is the sum of the twopath-based and U2p-based parts. Both return 0 outside
            // layer 1.
            return changeA2PTA(gm, estart, eend, lambda, table, isAdd, A1B2X3, attr_index) + changeA2PUA(gm, estart, eend, lambda, table, isAdd, A1B2X3, attr_index);
        }

        // mod13
        public static double changeA2PDUA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // This is the sum of the D2p-based and U2p-based parts, with the same layer guard
            // inside each.
            return changeA2PDA(gm, estart, eend, lambda, table, isAdd, A1B2X3, attr_index) + changeA2PUA(gm, estart, eend, lambda, table, isAdd, A1B2X3, attr_index);
        }
        public static double changeA2PTDUA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // This adds all three parts, so a lambda below 1 or a layer other than 1 gives 0.
            return changeA2PTA(gm, estart, eend, lambda, table, isAdd, A1B2X3, attr_index) + changeA2PDA(gm, estart, eend, lambda, table, isAdd, A1B2X3, attr_index) + changeA2PUA(gm, estart, eend, lambda, table, isAdd, A1B2X3, attr_index);
        }

        // 13-1-2
        public static double numofEdgeB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Reads the edge count stored on gB directly, with no scan.
            return gm.gB.num_edges;
        }

        public static double numofStar2B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;

            // Sums vStar(i,2) over every B vertex. The 3-, 4- and 5-star totals below differ only
            // in vStar's second argument.
            for(int i = 0; i < gm.num_vB; i++)
            {
                a += gm.gB.vStar(i, 2);
            }

            return a;
        }

        public static double numofStar3B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;

            for(int i = 0; i < gm.num_vB; i++)
            {
                a += gm.gB.vStar(i, 3);
            }

            return a;
        }

        public static double numofStar4B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;

            for(int i = 0; i < gm.num_vB; i++)
            {
                a += gm.gB.vStar(i, 4);
            }

            return a;
        }

        public static double numofStar5B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;

            for(int i = 0; i < gm.num_vB; i++)
            {
                a += gm.gB.vStar(i, 5);
            }

            return a;
        }

        public static double numofTriangleB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;

            // The order i<j<k visits each vertex triple once, so each triangle adds exactly 1. The
            // three getEdge checks go around the cycle i-j-k. Cost grows with the cube of num_vB.
            for(int i = 0; i < gm.num_vB; i++)
            {
                for(int j = i + 1; j < gm.num_vB; j++)
                {
                    for(int k = j + 1; k < gm.num_vB; k++)
                        if(gm.gB.getEdge(i, j) && gm.gB.getEdge(j, k) && gm.gB.getEdge(k, i)) a += 1;
                }
            }

            return a;
        }
        
        public static double numofIsolatesB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            int i;
            double a = 0;

            for(i = 0; i < gm.num_vB; i++)
            {
                // A vertex counts as isolated only when its stored degree is 0.
                if(gm.gB.degree[i] == 0) a += 1;
            }

            return a;
        }

        public static double numofASB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            int i;

            // With lambda above 1, each vertex adds -1, plus the table value for its degree, plus
            // degree divided by lambda. The sum is then scaled by lambda squared.
            if(lambda > 1)
            {
                for(i = 0; i < gm.num_vB; i++)
                {
                    a += -1 + Utility.power(gm.gB.degree[i], table) + gm.gB.degree[i] / lambda;
                }
                return (lambda * lambda) * a;
            }
            else if(lambda == 1)
            {
                // At lambda 1 the result is isolates plus twice the edges minus the vertices. For
                // example, 3 vertices with one edge and one isolate give 1 + 2 - 3 = 0.
                for(i = 0; i < gm.num_vB; i++)
                {
                    if(gm.gB.degree[i] == 0) a += 1;
                }
                return a + 2 * gm.gB.num_edges - gm.num_vB;
            }
            else return a;
        }

        // mod-13-1-3
        public static double numofATB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            int i, j;

            // Only pairs i<j joined by an edge count. Each adds 1 minus the table value for
            // twopath[i,j], and the total is scaled by lambda.
            if(lambda > 1)
            {
                i = 0;
                while(i < gm.num_vB)
                {
                    j = i + 1;
                    while(j < gm.num_vB)
                    {
                        if(gm.gB.getEdge(i, j)) a += 1 - Utility.power(gm.gB.twopath[i, j], table);
                        j++;
                    }
                    i++;
                }
                a *= lambda;
            }
            else if(lambda == 1)
            {
                i = 0;
                while(i < gm.num_vB)
                {
                    j = i + 1;
                    while(j < gm.num_vB)
                    {
                        // At lambda 1, an edge counts once when its twopath value is positive.
                        if(gm.gB.getEdge(i, j) && gm.gB.twopath[i, j] > 0) a += 1;
                        j++;
                    }
                    i++;
                }
            }
            // A lambda below 1 returns 0.
            return a;
        }

        // mod13-1-2
        public static double numofA2PB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a;
            int i, j;

            a = 0;
            if(lambda > 1)
            {
                // Every unordered pair i<j adds 1 minus the table value for twopath[i,j], whether
                // or not the two vertices are joined. The total is then scaled by lambda.
                for(i = 0; i < gm.num_vB; i++)
                {
                    for(j = i + 1; j < gm.num_vB; j++)
                    {
                        a += 1 - Utility.power(gm.gB.twopath[i, j], table);
                    }
                }
                a *= lambda;
            }
            else if(lambda == 1)
                for(i = 0; i < gm.num_vB; i++)
                    for(j = i + 1; j < gm.num_vB; j++)
                        if(gm.gB.twopath[i, j] > 0) a += 1;
            // At lambda 1 the count is the number of pairs with a positive twopath value. Below 1
            // it is 0.
            return a;
        }

        public static double numofAETB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;

            for(int i = 0; i < gm.num_vB; i++)
            {
                // Each vertex adds triangle[i] times (1 minus the table value for degree[i]-2).
                // There is no lambda branch, so any lambda, even one at or below 1, scales the
                // total.
                a += gm.gB.triangle[i] - gm.gB.triangle[i] * Utility.power(gm.gB.degree[i] - 2, table);
            }
            return a * lambda;
        }

        // 13-2-1
        public static double changeEdgeB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if(A1B2X3 != 2) return 0;
            // Returns 1 whether isAdd is true or false. Only the layer check can make it 0.
            return 1;
        }

        // mod-13-2-2
        public static double changeStar2B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if(A1B2X3 != 2) return 0;
            // This is the sum of the two endpoint degrees; degrees 2 and 3 give 5. The k-star
            // versions below use vStar of order k-1 at each endpoint in the same way.
            return gm.gB.degree[estart] + gm.gB.degree[eend];
        }

        public static double changeStar3B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if(A1B2X3 != 2) return 0;
            return gm.gB.vStar(estart, 2) + gm.gB.vStar(eend, 2);
        }

        public static double changeStar4B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if(A1B2X3 != 2) return 0;
            return gm.gB.vStar(estart, 3) + gm.gB.vStar(eend, 3);
        }

        public static double changeStar5B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if(A1B2X3 != 2) return 0;
            return gm.gB.vStar(estart, 4) + gm.gB.vStar(eend, 4);
        }

        // mod-13-2-3
        public static double changeTriangleB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if(A1B2X3 != 2) return 0;
            // Returns twopath[estart,eend] as it is stored, with no shift for isAdd.
            return gm.gB.twopath[estart, eend];
        }

        public static double changeIsolatesB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double a = 0;
            if(A1B2X3 != 2) return 0;
            // Subtracts 1 for each endpoint whose degree is 0, for addition and removal alike.
            // Both endpoints at 0 give -2.
            if(gm.gB.degree[estart] == 0) a--;
            if(gm.gB.degree[eend] == 0) a--;
            return a;
        }

        // mod-13-2-1
        public static double changeASB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if(A1B2X3 != 2) return 0;
            // With lambda above 1 the result is lambda times (2 minus the table values for the two
            // endpoint degrees).
            if(lambda > 1) return lambda * (2 - Utility.power(gm.gB.degree[estart], table) - Utility.power(gm.gB.degree[eend], table));
            else if(lambda == 1)
            {
                // At lambda 1 the result is 2 when both endpoints already have a positive degree
                // and 1 when only one does. When neither does, control falls through to the final
                // 0.
                if(gm.gB.degree[estart] > 0 && gm.gB.degree[eend] > 0) return 2;
                if(gm.gB.degree[estart] > 0 || gm.gB.degree[eend] > 0) return 1;
            }
            // A lambda below 1 also ends here.
            return 0;
        }

        // mod-13-2-1
        public static double changeATB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if(A1B2X3 != 2) return 0;
            double a = 0;
            int i;
            int n;
            // The same add/remove offset applies to the twopath counts of common neighbours.
            if(isAdd) n = 0; else n = -1;

            if(lambda > 1)
            {
                i = 0;
                while(i < gm.num_vB)
                {
                    // The increment before continue is needed in this while loop. Without it, i
                    // would stay on an endpoint forever.
                    if(i == estart || i == eend) { i++; continue; }
                    // A common neighbour i of both endpoints adds the table values for
                    // twopath[estart,i] and twopath[i,eend], each shifted by n.
                    if(gm.gB.getEdge(estart, i) && gm.gB.getEdge(eend, i)) a += Utility.power(gm.gB.twopath[estart, i] + n, table) + Utility.power(gm.gB.twopath[i, eend] + n, table);
                    i++;
                }
                // The tie's own term is lambda times (1 minus the table value for
                // twopath[estart,eend]). It is the only part of this branch multiplied by lambda.
                a += lambda * (1 - Utility.power(gm.gB.twopath[estart, eend], table));
            }

            else if(lambda == 1)
            {
                for(i = 0; i < gm.num_vB; i++)
                {
                    if(i == estart || i == eend) continue;
                    if(gm.gB.getEdge(estart, i) && gm.gB.getEdge(eend, i))
                    {
                        if(!isAdd)
                        {
                            // On removal, a common neighbour's pair counts when its twopath value
                            // is exactly 1.
                            if(gm.gB.twopath[estart, i] == 1) a += 1;
                            if(gm.gB.twopath[eend, i] == 1) a += 1;
                        }
                        else
                        {
                            // Each of the two edges to i is counted when its indicator flips.
                            if(gm.gB.twopath[estart, i] == 0) a += 1;
                            if(gm.gB.twopath[eend, i] == 0) a += 1;
                        }
                    }
                }
                // Whatever isAdd is, the tie itself adds 1 when twopath between its endpoints is
                // positive.
                if(gm.gB.twopath[estart, eend] > 0) a += 1;
            }

            return a;
        }

        // mod-13-1-2
        public static double changeA2PB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if(A1B2X3 != 2) return 0;
            double a;
            int i, j;
            int n;
            // Same shift as before: stored counts are read one lower on removal.
            if(isAdd) n = 0; else n = -1;
            a = 0;

            if(lambda > 1)
            {
                for(i = 0; i < gm.num_vB; i++)
                {
                    // This follows the pattern of changeA2PTA, but on gB and guarded by layer 2.
                    // An edge eend to i pairs with twopath[estart,i], and an edge i to estart
                    // pairs with twopath[i,eend], for third vertices only.
                    if(gm.gB.getEdge(eend, i) && i != estart && i != eend)
                        a += Utility.power(gm.gB.twopath[estart, i] + n, table);
                    if(gm.gB.getEdge(i, estart) && i != estart && i != eend)
                        a += Utility.power(gm.gB.twopath[i, eend] + n, table);
                }
            }
            else if(lambda == 1)
            {
                for(i = 0; i < gm.num_vB; i++)
                {
                    // At lambda 1 each third vertex adds 1 per pattern whose count flips: exactly
                    // 1 on removal, 0 on addition.
                    if(i != estart && i != eend)
                    {
                        if(!isAdd)
                        {
                            if(gm.gB.getEdge(eend, i) && gm.gB.twopath[estart, i] == 1)
                            { 
                                a += 1;
                            }
                            if(gm.gB.getEdge(i, estart) && gm.gB.twopath[i, eend] == 1)
                            {
                                a += 1;
                            }
                        }
                        else 
                        {
                            if(gm.gB.getEdge(eend, i) && gm.gB.twopath[estart, i] == 0)
                            {
                                a += 1;
                            }
                            if(gm.gB.getEdge(i, estart) && gm.gB.twopath[i, eend] == 0)
                            {
                                a += 1;
                            }
                        }
                    }
                }
            }
            // A lambda below 1 returns 0.
            return a;
        }

        // mod13-1-1
        public static double changeAETB(MLgraph gm, int s, int e, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if(A1B2X3 != 2) return 0;
            int j;
            double a = 0;

            // Each common neighbour j of s and e adds 1 minus the table value for degree[j]-2.
            for(j = 0; j < gm.num_vB; j++)
            {
                if(gm.gB.getEdge(s, j) && gm.gB.getEdge(e, j))
                {
                    a += 1 - Utility.power(gm.gB.degree[j] - 2, table);
                }
            }
            // On addition, the endpoint terms take triangle plus twopath[s,e] against degree-1,
            // minus triangle against degree-2. On removal, triangle is taken against degree-1,
            // minus triangle less twopath[s,e] against degree-2.
            if(isAdd)
                a += (gm.gB.triangle[s] + gm.gB.twopath[s, e]) * (1 - Utility.power(gm.gB.degree[s] - 1, table)) + (gm.gB.triangle[e] + gm.gB.twopath[s, e]) * (1 - Utility.power(gm.gB.degree[e] - 1, table)) - gm.gB.triangle[s] * (1 - Utility.power(gm.gB.degree[s] - 2, table)) - gm.gB.triangle[e] * (1 - Utility.power(gm.gB.degree[e] - 2, table)); 
            else         
                a += gm.gB.triangle[s] * (1 - Utility.power(gm.gB.degree[s] - 1, table)) + gm.gB.triangle[e] * (1 - Utility.power(gm.gB.degree[e] - 1, table)) - (gm.gB.triangle[s] - gm.gB.twopath[s, e]) * (1 - Utility.power(gm.gB.degree[s] - 2, table)) - (gm.gB.triangle[e] - gm.gB.twopath[s, e]) * (1 - Utility.power(gm.gB.degree[e] - 2, table));
            

            // The whole sum is scaled by lambda, with no lambda branch, as in numofAETB.
            return a * lambda;
        }

        // 13-3-1
        public static double numofArcB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same stored edge count as numofEdgeB.
            return gm.gB.num_edges;
        }

        public static double numofReciprocityB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Reads the reciprocity count stored on gB.
            return gm.gB.num_reciprocity;
        }

        // mod-13-3-2
        public static double numofIn2StarB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;

            for(int i = 0; i < gm.num_vB; i++)
            {
                // An indegree d adds d(d-1), and the total is halved at the end, which gives d
                // choose 2 per vertex. For example, d of 4 gives 12, then 6 after halving.
                // Vertices below 2 would add 0, so they are skipped.
                if(gm.gB.indegree[i] > 1)
                    a += gm.gB.indegree[i] * (gm.gB.indegree[i] - 1);
            }

            return a / 2;
        }

        public static double numofOut2StarB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;

            for(int i = 0; i < gm.num_vB; i++)
            {
                // This is the outdegree version of the same d(d-1)/2 count.
                if(gm.gB.outdegree[i] > 1)
                    a += gm.gB.outdegree[i] * (gm.gB.outdegree[i] - 1);
            }

            return a / 2;
        }

        public static double numofIn3StarB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;

            for(int i = 0; i < gm.num_vB; i++)
            {
                // An indegree d adds d(d-1)(d-2), and the total is divided by 6. For example, d of
                // 4 gives 24/6 = 4.
                if(gm.gB.indegree[i] > 2)
                    a += gm.gB.indegree[i] * (gm.gB.indegree[i] - 1) * (gm.gB.indegree[i] - 2);
            }

            return a / 6;
        }

        public static double numofOut3StarB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;

            for(int i = 0; i < gm.num_vB; i++)
            {
                // This is the outdegree version of the same count, divided by 6.
                if(gm.gB.outdegree[i] > 2)
                    a += gm.gB.outdegree[i] * (gm.gB.outdegree[i] - 1) * (gm.gB.outdegree[i] - 2);
            }

            return a / 6;
        }

        // mod-13-3-3
        public static double numofTwopathB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;

            for(int i = 0; i < gm.num_vB; i++)
            {
                // Each vertex adds indegree times outdegree minus its stored degree. For example,
                // 2 in, 3 out and degree 1 give 5.
                a += gm.gB.indegree[i] * gm.gB.outdegree[i] - gm.gB.degree[i];
            }

            return a;
        }

        public static double numofTransitiveTB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;

            for(int i = 0; i < gm.num_vB; i++)
            {
                for(int j = 0; j < gm.num_vB; j++)
                {
                    // For each arc i to j, adds twopath[i,j]. Every ordered pair is visited, so
                    // cost grows with the square of num_vB.
                    if(gm.gB.getEdge(i, j))
                    {
                        a += gm.gB.twopath[i, j];
                    }
                }
            }
            return a;
        }

        public static double numofCyclicTB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;

            for(int i = 0; i < gm.num_vB; i++)
            {
                for(int j = 0; j < gm.num_vB; j++)
                {
                    if(gm.gB.getEdge(i, j))
                    {
                        // Reads twopath[j,i], the reverse pair of the arc. The grand total is
                        // divided by 3 at the end.
                        a += gm.gB.twopath[j, i];
                    }
                }
            }
            return a / 3;
        }

        public static double numofT1B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;

            for(int i = 0; i < gm.num_vB; i++)
            {
                for(int j = 0; j < gm.num_vB; j++)
                {
                    // Requires i and j mutual, then k mutual with both. The condition is unchanged
                    // under any reordering of i, j and k, so a triple of distinct vertices is
                    // counted 6 times and the total is divided by 6.
                    if(gm.gB.getEdge(i, j) && gm.gB.getEdge(j, i))
                    {
                        for(int k = 0; k < gm.num_vB; k++)
                        {
                            if(gm.gB.getEdge(i, k) && gm.gB.getEdge(k, i) && gm.gB.getEdge(j, k) && gm.gB.getEdge(k, j)) a += 1;
                        }
                    }
                }
            }

            return a / 6;
        }

        public static double numofT2B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;

            for(int i = 0; i < gm.num_vB; i++)
            {
                for(int j = 0; j < gm.num_vB; j++)
                {
                    if(gm.gB.getEdge(i, j) && gm.gB.getEdge(j, i))
                    {
                        for(int k = 0; k < gm.num_vB; k++)
                        {
                            // Requires k mutual with i and an arc j to k. The condition is not
                            // symmetric in i and j, so there is no division.
                            if(gm.gB.getEdge(i, k) && gm.gB.getEdge(k, i) && gm.gB.getEdge(j, k)) a += 1;
                        }
                    }
                }
            }

            return a;
        }

        public static double numofT3B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;

            for(int i = 0; i < gm.num_vB; i++)
            {
                for(int j = 0; j < gm.num_vB; j++)
                {
                    if(gm.gB.getEdge(i, j) && gm.gB.getEdge(j, i))
                    {
                        for(int k = 0; k < gm.num_vB; k++)
                        {
                            // Counts a path i to k to j alongside the mutual pair i, j, with no
                            // division.
                            if(gm.gB.getEdge(i, k) && gm.gB.getEdge(k, j)) a += 1;
                        }
                    }
                }
            }

            return a;
        }

        public static double numofT4B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // An int accumulator lets the final halving be a bit shift.
            int a = 0;

            for(int i = 0; i < gm.num_vB; i++)
            {
                for(int j = 0; j < gm.num_vB; j++)
                {
                    if(gm.gB.getEdge(i, j) && gm.gB.getEdge(j, i))
                    {
                        for(int k = 0; k < gm.num_vB; k++)
                        {
                            // Counts a k with arcs into both i and j. The condition is symmetric
                            // in i and j, so each case is met from (i,j) and from (j,i). The shift
                            // halves it, rounding down if the total is odd.
                            if(gm.gB.getEdge(k, i) && gm.gB.getEdge(k, j)) a += 1;
                        }
                    }
                }
            }

            return a >> 1;
        }

        public static double numofT5B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            int a = 0;

            for(int i = 0; i < gm.num_vB; i++)
            {
                for(int j = 0; j < gm.num_vB; j++)
                {
                    if(gm.gB.getEdge(i, j) && gm.gB.getEdge(j, i))
                    {
                        for(int k = 0; k < gm.num_vB; k++)
                        {
                            // Counts a k receiving arcs from both i and j. It is halved by the
                            // shift for the same symmetry as numofT4B.
                            if(gm.gB.getEdge(i, k) && gm.gB.getEdge(j, k)) a += 1;
                        }
                    }
                }
            }
            return a >> 1;
        }

        public static double numofT6B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            
            for(int i = 0; i < gm.num_vB; i++)
            {
                for(int j = 0; j < gm.num_vB; j++)
                {
                    if(gm.gB.getEdge(i, j) && gm.gB.getEdge(j, i))
                    {
                        // k starts above j, so each unordered pair {j,k} of mutual partners of i
                        // counts once per centre i.
                        for(int k = j + 1; k < gm.num_vB; k++)
                        {
                            if(gm.gB.getEdge(i, k) && gm.gB.getEdge(k, i)) a += 1;
                        }
                    }
                }
            }

            return a;
        }

        public static double numofT7B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;

            for(int i = 0; i < gm.num_vB; i++)
            {
                for(int j = 0; j < gm.num_vB; j++)
                {
                    if(gm.gB.getEdge(i, j) && gm.gB.getEdge(j, i))
                    {
                        int k;
                        k = 0;
                        while(k < gm.num_vB)
                        {
                            // The increment before continue keeps the while loop moving past i and
                            // j.
                            if(k == i || k == j) { k++; continue; }
                            // For each ordered mutual pair (i,j), counts every other vertex k with
                            // an arc into i.
                            if(gm.gB.getEdge(k, i)) a += 1;
                            k++;
                        }
                    }
                }
            }

            return a;
        }

        public static double numofT8B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;

            for(int i = 0; i < gm.num_vB; i++)
            {
                for(int j = 0; j < gm.num_vB; j++)
                {
                    if(gm.gB.getEdge(i, j) && gm.gB.getEdge(j, i))
                    {
                        int k;
                        k = 0;
                        while(k < gm.num_vB)
                        {
                            if(k == i || k == j) { k++; continue; }
                            // This mirrors numofT7B, counting arcs out of i to vertices other than
                            // i and j.
                            if(gm.gB.getEdge(i, k)) a += 1;
                            k++;
                        }
                    }
                }
            }

            return a;
        }

        public static double numofSinkB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;

            for(int i = 0; i < gm.num_vB; i++)
            {
                // A sink needs outdegree 0 and a positive indegree, so isolated vertices are left
                // out.
                if(gm.gB.outdegree[i] == 0 && gm.gB.indegree[i] != 0) a += 1;
            }

            return a;
        }

        public static double numofSourceB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;

            for(int i = 0; i < gm.num_vB; i++)
            {
                // A source needs indegree 0 and a positive outdegree.
                if(gm.gB.indegree[i] == 0 && gm.gB.outdegree[i] != 0) a += 1;
            }

            return a;
        }

        public static double numofDIsolateB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;

            for(int i = 0; i < gm.num_vB; i++)
            {
                // Counts vertices with neither in- nor out-arcs.
                if(gm.gB.indegree[i] == 0 && gm.gB.outdegree[i] == 0) a += 1;
            }

            return a;
        }

        public static double numofAinSB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            int i;

            if(lambda > 1)
            {
                for(i = 0; i < gm.num_vB; i++)
                {
                    // This follows numofASB with indegree in place of degree, and the sum is
                    // scaled by lambda squared.
                    a += -1 + Utility.power(gm.gB.indegree[i], table) + gm.gB.indegree[i] / lambda;
                }
                a *= lambda * lambda;
            }
            else if(lambda == 1)
            {
                for(i = 0; i < gm.num_vB; i++)
                {
                    if(gm.gB.indegree[i] == 0) a += 1;
                }
                // At lambda 1 the result is vertices with indegree 0, plus edges, minus vertices.
                // Unlike numofASB, the edge count is not doubled.
                a += gm.gB.num_edges - gm.num_vB;
            }
            return a;
        }

        public static double numofAoutSB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            int i;

            if(lambda > 1)
            {
                for(i = 0; i < gm.num_vB; i++)
                {
                    // This is the outdegree version, also scaled by lambda squared.
                    a += -1 + Utility.power(gm.gB.outdegree[i], table) + gm.gB.outdegree[i] / lambda;
                }
                a *= lambda * lambda;
            }
            else if(lambda == 1)
            {
                for(i = 0; i < gm.num_vB; i++)
                {
                    if(gm.gB.outdegree[i] == 0) a += 1;
                }
                // At lambda 1 the result is vertices with outdegree 0, plus edges, minus vertices.
                a += gm.gB.num_edges - gm.num_vB;
            }
            return a;
        }

        public static double numofAinAoutSB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            double n, ind, outd;
            int i;
            double l, m;
            // l and m both equal lambda, so m/l/(m-1) in the loop reduces to 1/(lambda-1). At
            // lambda 2 that inner base becomes 1 - 1 = 0, and Math.Pow(0, n) is 1 for n of 0 and 0
            // otherwise.
            l = m = lambda;
            // A lambda of 1 or below gives 0, as in numofAinAoutSA and changeAinAoutSB.
            if(lambda <= 1) return 0;
            for(i = 0; i < gm.num_vB; i++)
            {
                // n is degree[i]. ind and outd are the in- and outdegree with n taken off.
                n = gm.gB.degree[i];
                ind = gm.gB.indegree[i] - n;
                outd = gm.gB.outdegree[i] - n;
                a += Math.Pow(1 - 1 / l, ind) * (Math.Pow(1 - 1 / m, outd + n) * (Math.Pow(1 - m / l / (m - 1), n) - 1) - (Math.Pow(1 - 1 / l, n) - 1)) + (Math.Pow(1 - 1 / m, outd + n) - 1) * (Math.Pow(1 - 1 / l, ind) - 1);
            }
            // The sum is scaled by l times m, which is lambda squared.
            a *= l * m;

            return a;
        }

        public static double numofATTB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a;
            int i, j, n;
            a = 0;
           
            if(lambda > 1)
            {
                for(i = 0; i < gm.num_vB; i++)
                {
                    // The j loop stops once outdegree[i] arcs from i are found, not at num_vB.
                    // This means outdegree[i] must equal the number of j with getEdge(i,j) true.
                    for(j = 0, n = 0; n < gm.gB.outdegree[i]; j++)
                    {
                        if(gm.gB.getEdge(i, j)) 
                        {
                            n++;
                            a -= Utility.power(gm.gB.twopath[i, j], table);
                        }
                    }
                    
                    // Adding outdegree[i] gives each arc from i the value 1 minus the table value
                    // for twopath[i,j]. The total is then scaled by lambda.
                    a += gm.gB.outdegree[i];
                }

                a *= lambda;
            }
            else if(lambda == 1)
            {
                for(i = 0; i < gm.num_vB; i++)
                {
                    // At lambda 1, every ordered pair is checked, and an arc counts when
                    // twopath[i,j] is positive.
                    for(j = 0; j < gm.num_vB; j++)
                        if(gm.gB.getEdge(i, j) && gm.gB.twopath[i, j] > 0) a += 1;
                }
            }

            return a;
        }

        public static double numofATCB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a;
            int i, j, n;
            a = 0;

            if(lambda > 1)
            {
                for(i = 0; i < gm.num_vB; i++)
                {
                    // Stops after indegree[i] arcs into i are found, so indegree[i] must match the
                    // in-arcs that getEdge reports.
                    for(j = 0, n = 0; n < gm.gB.indegree[i]; j++)
                    {
                        if(gm.gB.getEdge(j, i)) 
                        {
                            n++;
                            // For the arc j to i, the lookup is twopath[i,j], the pair read from
                            // i's side.
                            a -= Utility.power(gm.gB.twopath[i, j], table);
                        }
                    }
                    
                    a += gm.gB.indegree[i];
                }

                a *= lambda;
            }
            else if(lambda == 1)
            {
                for(i = 0; i < gm.num_vB; i++)
                {
                    for(j = 0; j < gm.num_vB; j++)
                        if(gm.gB.getEdge(j, i) && gm.gB.twopath[i, j] > 0) a += 1;
                }
            }

            return a;
        }

        public static double numofATDB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a;
            int i, j, n;
            a = 0;

            if(lambda > 1)
            {
                for(i = 0; i < gm.num_vB; i++)
                {
                    // Same early stop on outdegree[i] as in numofATTB.
                    for(j = 0, n = 0; n < gm.gB.outdegree[i]; j++)
                    {
                        if(gm.gB.getEdge(i, j))
                        {
                            n++;
                            // Each arc i to j subtracts the table value for D2p[i,j].
                            a -= Utility.power(gm.gB.D2p[i, j], table);
                        }
                    }

                    a += gm.gB.outdegree[i];
                }

                a *= lambda;
            }
            else if(lambda == 1)
            {
                for(i = 0; i < gm.num_vB; i++)
                {
                    // At lambda 1, an arc counts when D2p[i,j] is positive.
                    for(j = 0; j < gm.num_vB; j++)
                        if(gm.gB.getEdge(i, j) && gm.gB.D2p[i, j] > 0) a += 1;
                }
            }

            return a;
        }

        public static double numofATUB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a;
            int i, j, n;
            a = 0;

            if(lambda > 1)
            {
                for(i = 0; i < gm.num_vB; i++)
                {
                    // Same early stop on outdegree[i].
                    for(j = 0, n = 0; n < gm.gB.outdegree[i]; j++)
                    {
                        if(gm.gB.getEdge(i, j))
                        {
                            n++;
                            // Each arc i to j subtracts the table value for U2p[i,j].
                            a -= Utility.power(gm.gB.U2p[i, j], table);
                        }
                    }

                    a += gm.gB.outdegree[i];
                }

                a *= lambda;
            }
            else if(lambda == 1)
            {
                for(i = 0; i < gm.num_vB; i++)
                {
                    for(j = 0; j < gm.num_vB; j++)
                        if(gm.gB.getEdge(i, j) && gm.gB.U2p[i, j] > 0) a += 1;
                }
            }

            return a;
        }

        public static double numofATTDB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Returns 0 for any graph and lambda, as do the three combined totals below.
            return 0;
        }

        public static double numofATTUB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0;
        }

        public static double numofATDUB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0;
        }

        public static double numofATTDUB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0;
        }

        public static double numofA2PTB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            int i, j;

            if(lambda > 1)
            {
                for(i = 0; i < gm.num_vB; i++)
                {
                    // All ordered pairs, including i equal to j, add 1 minus the table value for
                    // twopath[i,j]. The total is then scaled by lambda.
                    for(j = 0; j < gm.num_vB; j++)
                        a += 1 - Utility.power(gm.gB.twopath[i, j], table);
                }
                a *= lambda;
            }
            else if(lambda == 1)
            {
                // At lambda 1 the result counts ordered pairs with a positive twopath value.
                for(i = 0; i < gm.num_vB; i++)
                {
                    for(j = 0; j < gm.num_vB; j++)
                        if(gm.gB.twopath[i, j] > 0) a += 1;
                }
            }

            return a;
        }

        public static double numofA2PDB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double a = 0;
            int i, j;

            if(lambda > 1)
            {
                for(i = 0; i < gm.num_vB; i++)
                {
                    // Same scan over all ordered pairs, using D2p.
                    for(j = 0; j < gm.num_vB; j++)
                        a += 1 - Utility.power(gm.gB.D2p[i, j], table);
                }
                a *= lambda;
            }
            else if(lambda == 1)
            {
                for(i = 0; i < gm.num_vB; i++)
                {
                    for(j = 0; j < gm.num_vB; j++)
                        if(gm.gB.D2p[i, j] > 0) a += 1;
                }
            }


            // The result is halved after either branch. For example, 6 positive D2p entries at
            // lambda 1 give 3. A lambda below 1 gives 0 times 0.5, which is 0.
            return a * 0.5;
        }

    }
}
