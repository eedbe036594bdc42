/*
 * Computes network statistics for a multilevel graph made of an A network (gA), a B network (gB)
 * and a bipartite network between them (gX). Methods named numof... return a whole-graph count or
 * weighted sum. Methods named change... return the contribution of toggling one tie, and all of
 * them share one signature and return 0 unless A1B2X3 names their network: 1 for gA, 2 for gB, 3
 * for gX. They read cached values held on the graph objects, such as degrees, twopath,
 * C4Adt/C4Bdt, vA2p/vB2p and triangle, and assign nothing to them, so those caches must be current
 * before any call. Methods that branch on lambda use Utility.power with table above 1, a plain
 * count at exactly 1, and return 0 below 1.
 */
namespace MPNetv1._04
{
    partial class GraphStats
    {

        //bipartite
        public static double changeEcA(MLgraph gm, int Anode,int Bnode , double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            // Bipartite change statistic built from degree-weighted three-paths plus Anode's C4Adt
            // count when the tie Anode-Bnode is toggled in gX; ties toggled in gA or gB return 0
            // here.
            if (A1B2X3 != 3)
                return 0;
            double effect = 0;
            // Each pair (i, j) with Anode-j, i-j and i-Bnode all present is a three-path between
            // Anode and Bnode that the toggled tie closes into a four-cycle; skipping j == Bnode
            // and i == Anode keeps the tie's own endpoints out of the path.
            for (int j = 0; j < gm.num_vB; j++) {
                if (j == Bnode || (gm.gX.getEdge(Anode, j)==false)) continue;
                for (int i=0;i<gm.num_vA;i++)
                {
                    if (i==Anode ||gm.gX.getEdge(i,j)==false || gm.gX.getEdge(i,Bnode)==false) continue;
                    // Each closed path adds the two A-side degrees less 3; for example
                    // degreeA[Anode] = 2 and degreeA[i] = 3 add 2.
                    effect += gm.gX.degreeA[Anode] +gm.gX.degreeA[i] - 3;
                }
            }
            // Addition uses the cached C4Adt[Anode] as it stands; removal first reduces it in the
            // scan below.
            if(isAdd)
                return effect+ gm.gX.C4Adt[Anode];
            int second_cmp = 0;
            int third_cmp = 0;
            int c4_remove = gm.gX.C4Adt[Anode];
            // Scans A indices in order and stops once degreeB[Bnode] neighbours of Bnode have been
            // seen, so the scan relies on degreeB matching Bnode's actual ties in gX to end at its
            // last neighbour.
            while (third_cmp < gm.gX.degreeB[Bnode])
            {
                if (gm.gX.getEdge(second_cmp, Bnode)==true)
                {
                    // Each A neighbour of Bnode takes one less than its vA2p entry with Anode off
                    // the count; for example vA2p = 3 removes 2.
                    c4_remove -= gm.gX.vA2p[Anode, second_cmp] - 1;
                    third_cmp++;
                }
                second_cmp++;
            }
            return effect + c4_remove;
        }
        public static double changeEcB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            // Mirror of changeEcA with A and B swapped: the same three-paths are weighted by
            // B-side degrees, and the base count is C4Bdt[Bnode].
            if (A1B2X3 != 3)
                return 0;
            double effect = 0;

            for (int j = 0; j < gm.num_vA; j++)
            {
                if (j == Anode || gm.gX.getEdge(j, Bnode) == false) continue;
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (i == Bnode || gm.gX.getEdge(j, i) == false ||gm.gX.getEdge(Anode, i)==false) continue;
                    effect += gm.gX.degreeB[Bnode] + gm.gX.degreeB[i] - 3;
                }
            }
            if (isAdd==true)
                return effect+ gm.gX.C4Bdt[Bnode];

            int first_cmp = 0;
            int three_cmp = 0;
            int c4_remove = gm.gX.C4Bdt[Bnode];
            // Walks B indices until degreeA[Anode] ties of Anode are found, subtracting
            // vB2p[Bnode, first_cmp] - 1 for each; the loop ends at Anode's last tie only if
            // degreeA matches its gX ties.
            while (three_cmp < gm.gX.degreeA[Anode]) {
                if (gm.gX.getEdge(Anode, first_cmp) == true)
                {
                    c4_remove -= gm.gX.vB2p[Bnode, first_cmp] - 1;
                    three_cmp++;
                }
                first_cmp++;
            }
            return effect + c4_remove;
        }
        public static double changeXIsolatesA(MLgraph gm, int Anode,int Bnode, double lambda ,double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            // Gives -1 when Anode has no bipartite ties and 0 otherwise; isAdd is not read, so
            // addition and removal get the same value.
            if (A1B2X3 != 3)
                return 0;
            double effect = 0;
            if (gm.gX.degreeA[Anode] == 0)
                effect--;
            return effect;
        }
        public static double changeXIsolatesB(MLgraph gm,int Anode, int Bnode, double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            // Same rule as changeXIsolatesA, applied to Bnode's degree in gX.
            if (A1B2X3 != 3)
                return 0;
            double effect = 0;
            if (gm.gX.degreeB[Bnode] == 0)
                effect--;
            return effect;
        }
        public static double changeKsA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            // Depends only on Anode's bipartite degree. Above lambda 1 it is lambda * (1 -
            // Utility.power(degreeA, table)). At lambda 1 it is 1 if Anode already has a tie, so
            // degree 0 gives 0 and degree 4 gives 1.
            if (A1B2X3 != 3)
                return 0;
            double effect = 0;
            if (lambda>1)
                effect =  (lambda * (1 - Utility.power(gm.gX.degreeA[Anode],table)));
            else if(lambda==1)
            {
                if (gm.gX.degreeA[Anode] > 0) effect++;
            }
            return effect;
        }
        public static double changeKsB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            // Same three lambda branches as changeKsA, driven by Bnode's degree in gX.
            if (A1B2X3 != 3)
                return 0;
            double effect = 0;
            if (lambda > 1)
                effect = (lambda * (1 - Utility.power(gm.gX.degreeB[Bnode], table)));
            else if (lambda == 1)
            {
                if (gm.gX.degreeB[Bnode] > 0) effect++;
            }
            return effect;
        }
        public static double changeKcA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            // Each B node i that Anode is tied to, other than Bnode, contributes a term taken from
            // vB2p[Bnode, i].
            if (A1B2X3 != 3)
                return 0;
            double effect = 0;
            if(lambda>1)
            {
                for(int i=0;i<gm.num_vB;i++)
                {
                    if (gm.gX.getEdge(Anode, i)==false || i==Bnode) continue;
                    // Removal evaluates one less than the stored vB2p; for example a stored 2 is
                    // passed to Utility.power as 1.
                    effect += isAdd==true?Utility.power(gm.gX.vB2p[Bnode, i], table):Utility.power(gm.gX.vB2p[Bnode, i]-1, table);
                }
            }
            else if(lambda==1)
            {
                // At lambda 1 it counts pairs at a threshold: on addition, B nodes tied to Anode
                // whose vB2p with Bnode is 0; on removal, those whose vB2p is exactly 1.
                for(int i=0;i<gm.num_vB;i++)
                {
                    if (i == Bnode) continue;
                    if(isAdd == true)
                    {
                        if (gm.gX.getEdge(Anode, i) == true && gm.gX.vB2p[Bnode, i] == 0)
                        {
                            effect++;
                        }
                    }
                    else
                    {
                        if (gm.gX.getEdge(Anode, i) == true && gm.gX.vB2p[Bnode, i] == 1)
                        {
                            effect++;
                        }
                    }
                }
            }
            return effect;
        }
        public static double changeKcB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            // Mirror of changeKcA over the A nodes tied to Bnode, using vA2p[Anode, i]; at lambda
            // 1, addition counts entries of 0 and removal counts entries of 1.
            if (A1B2X3 != 3)
                return 0;
            double effect = 0;
            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.getEdge(i, Bnode)==false || i == Anode) continue;
                    effect += isAdd == true ? Utility.power(gm.gX.vA2p[Anode,i], table) : Utility.power(gm.gX.vA2p[Anode, i]-1, table);
                }
            }
            else if (lambda == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (i == Anode) continue;
                    if (isAdd == true)
                    {
                        if (gm.gX.getEdge(i, Bnode) == true && gm.gX.vA2p[Anode, i] == 0)
                        {
                            effect++;
                        }
                    }
                    else
                    {
                        if (gm.gX.getEdge(i, Bnode) == true && gm.gX.vA2p[Anode, i] == 1)
                        {
                            effect++;
                        }
                    }
                }
            }
            return effect;
        }
        public static double changeAecA(MLgraph gm, int Anode, int Bnode,  double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            // Weighted form of changeEcA. It enumerates the same three-paths, here with A outer
            // and B inner, weights each through Utility.power of the A degrees, and scales the
            // whole change by lambda. It has no lambda branch, so lambda below 1 still gives a
            // value.
            if (A1B2X3 != 3)
                return 0;
            double effect = 0;
            for(int j=0;j<gm.num_vA;j++)
            {
                if (j == Anode || gm.gX.getEdge(j, Bnode)==false) continue;
                for(int i=0;i<gm.num_vB;i++)
                {
                    if (i == Bnode || gm.gX.getEdge(j, i)==false ||gm.gX.getEdge(Anode,i)==false) continue;
                    // Each closed path adds 2 less the table powers at degreeA[Anode] - 1 and
                    // degreeA[j] - 2.
                    effect += 2 -  Utility.power(gm.gX.degreeA[Anode]-1, table) - Utility.power(gm.gX.degreeA[j]-2, table);
                }
            }
            // c4 starts from C4Adt[Anode]; on removal it is reduced exactly as in changeEcA before
            // it is weighted.
            int c4 = gm.gX.C4Adt[Anode];
            if (isAdd==false) {
                int second_cmp = 0;
                int third_cmp = 0;
                while (third_cmp < gm.gX.degreeB[Bnode])
                {
                    if (gm.gX.getEdge(second_cmp, Bnode))
                    {
                        c4 -= gm.gX.vA2p[Anode, second_cmp] - 1;
                        third_cmp++;
                    }
                    second_cmp++;
                }
            }
            // The c4 term is scaled by the difference of powers at degreeA[Anode] - 2 and
            // degreeA[Anode] - 1, and is added on both addition and removal.
            effect += c4 * (Utility.power(gm.gX.degreeA[Anode] - 2,table) - Utility.power(gm.gX.degreeA[Anode] - 1,table));
            return (lambda * effect);
        }
        public static double changeAecB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            // Mirror of changeAecA using B-side degrees, C4Bdt and vB2p; the removal scan over
            // Anode's ties needs degreeA[Anode] to match its gX ties.
            if (A1B2X3 != 3)
                return 0;
            double effect = 0;
            for (int j = 0; j < gm.num_vB; j++)
            {
                if (j == Bnode || gm.gX.getEdge(Anode,j)==false ) continue;
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (i == Anode || gm.gX.getEdge(i, j)==false ||gm.gX.getEdge(i,Bnode)==false) continue;
                    effect += 2 - Utility.power(gm.gX.degreeB[Bnode] - 1, table) - Utility.power(gm.gX.degreeB[j] - 2, table);
                }
            }
            int c4 = gm.gX.C4Bdt[Bnode];
            if (isAdd == false)
            {
                int first_cmp = 0;
                int three_cmp = 0;
                while (three_cmp < gm.gX.degreeA[Anode])
                {
                    if (gm.gX.getEdge(Anode, first_cmp))
                    {
                        c4 -=  gm.gX.vB2p[Bnode, first_cmp] - 1;
                        three_cmp++;
                    }
                    first_cmp++;
                }
            }
            effect += c4 * (Utility.power(gm.gX.degreeB[Bnode] - 2, table) - Utility.power(gm.gX.degreeB[Bnode] - 1, table));
            return (lambda * effect);
        }
        //A
        public static double numofEdgeA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Returns the cached gA.num_edges without scanning the adjacency.
            return gm.gA.num_edges;
        }
        public static double numofStar2A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Sums vStar(v, 2) over every A node; numofStar3A to numofStar5A repeat this with k =
            // 3, 4 and 5.
            double result = 0;
            for (int v = 0; v < gm.num_vA; v++)
            {
                result+=gm.gA.vStar(v,2);
            }
            return result;
        }
        public static double numofStar3A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double result = 0;
            for (int v = 0; v < gm.num_vA; v++)
            {
                result += gm.gA.vStar(v, 3);
            }
            return result;
        }
        public static double numofStar4A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double result = 0;
            for (int v = 0; v < gm.num_vA; v++)
            {
                result += gm.gA.vStar(v, 4);
            }
            return result;
        }
        public static double numofStar5A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double result = 0;
            for (int v = 0; v < gm.num_vA; v++)
            {
                result += gm.gA.vStar(v, 5);
            }
            return result;
        }
        public static double numofTriangleA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Triples are taken with v1 < v2 < v3, so each triangle is found once; a triangle on
            // nodes 0, 1 and 2 matches only at (0, 1, 2).
            double result = 0;
            for (int v1 = 0; v1 < gm.num_vA; v1++)
            {
                for (int v2 = v1+1 ; v2 < gm.num_vA; v2++)
                {
                    if (gm.gA.getEdge(v1, v2)==false) continue;
                    for (int v3 = v2+1; v3 < gm.num_vA; v3++)
                    {
                        if (gm.gA.getEdge(v1, v2) == true && gm.gA.getEdge(v2,v3)==true && gm.gA.getEdge(v3,v1)==true)
                            result++;
                    }
                }
            }
            return result;
        }
        public static double numofC4A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each unordered pair, t * (t - 1) with t = twopath is added. A four-cycle has two
            // diagonal pairs that each give 2, so the total is divided by 4. A single square
            // a-b-c-d has t = 2 for (a, c) and (b, d), giving (2 + 2) * 0.25 = 1.
            double result = 0;
            for (int v1 = 0; v1 < gm.num_vA; v1++)
            {
                for (int v2 = v1 + 1; v2 < gm.num_vA; v2++)
                {
                    result += gm.gA.twopath[v1, v2] * (gm.gA.twopath[v1, v2] - 1);
                }
            }
            return result*0.25;
        }
        public static double changeC4A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd,int A1B2X3, int attr_index)
        {
            // Each neighbour v3 of estart that has two-paths to eend contributes twopath[v3,
            // eend], and on removal one less; for example twopath 2 adds 2 on addition and 1 on
            // removal.
            if (A1B2X3 != 1)
                return 0;
            double result = 0;
            for(int v3=0;v3<gm.num_vA;v3++)
            {
                if (gm.gA.getEdge(estart, v3) == true &&gm.gA.twopath[v3,eend]>0)
                    result += isAdd==true?gm.gA.twopath[v3,eend]:gm.gA.twopath[v3,eend]-1;
            }
            return result;
        }
        public static double numofC4B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same pair formula as numofC4A, applied to gB's twopath.
            double result = 0;
            for (int v1 = 0; v1 < gm.num_vB; v1++)
            {
                for (int v2 = v1 + 1; v2 < gm.num_vB; v2++)
                {
                    result += gm.gB.twopath[v1, v2] * (gm.gB.twopath[v1, v2] - 1);
                }
            }
            return result * 0.25;
        }
        public static double changeC4B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            // gB counterpart of changeC4A, active only for A1B2X3 == 2.
            if (A1B2X3 != 2)
                return 0;
            double result = 0;
            for (int v3 = 0; v3 < gm.num_vB; v3++)
            {
                if (gm.gB.getEdge(estart, v3) == true && gm.gB.twopath[v3, eend] > 0)
                    result += isAdd == true ? gm.gB.twopath[v3, eend] : gm.gB.twopath[v3, eend] - 1;
            }
            return result;
        }
        public static double numofIsolatesA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Counts A nodes whose gA degree is zero.
            double outIsolate = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gA.degree[i] == 0)
                    outIsolate++;
            }
            return outIsolate;
        }
        public static double numofIsolatedEdgesA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Each unordered pair i < j is tested once, and a tie counts only when both endpoints
            // have degree 1, so the tie is the only one either endpoint has.
            double numofedge = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = i + 1; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) == true)
                    {
                        if (gm.gA.degree[i] == 1 && gm.gA.degree[j] == 1)
                            numofedge++;
                    }
                }
            }
            return numofedge;
        }
        public static double changeIsolatedEdgesA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            // Degrees are read as they stand and isAdd is not consulted, so addition and removal
            // return the same value.
            if(A1B2X3!=1)
                return 0;
            double effect = 0;
            // Two endpoints with no ties means the new tie would itself be an isolated edge, which
            // gives +1.
            if(gm.gA.degree[estart] == 0 && gm.gA.degree[eend] == 0)
            {
                effect++;
            }
            // An endpoint of degree 1 already sits on one tie. The loop finds that sole neighbour,
            // stopping at the first hit, and if the neighbour also has degree 1 that isolated edge
            // is lost, which gives -1.
            if(gm.gA.degree[estart]==1)
            {
                for(int i=0;i<gm.num_vA;i++)
                {
                    if(gm.gA.getEdge(estart, i))
                    {
                        if (gm.gA.degree[i] == 1)
                            effect--;
                        break;
                    }
                }
            }
            // Same check for eend; if estart and eend each sit on a separate isolated edge, the
            // result is 0 - 1 - 1 = -2.
            if (gm.gA.degree[eend] == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.getEdge(eend, i))
                    {
                        if (gm.gA.degree[i] == 1)
                            effect--;
                        break;
                    }
                }
            }
            return effect;
        }

        public static double numofIsolatedEdgesB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // gB version of numofIsolatedEdgesA, counting each tie once through i < j.
            double numofedge = 0;
            for (int i = 0; i < gm.num_vB; i++) {
                for (int j = i + 1; j < gm.num_vB; j++) {
                    if (gm.gB.getEdge(i, j) == true) {
                        if (gm.gB.degree[i] == 1 && gm.gB.degree[j] == 1)
                            numofedge++;
                    }
                }
            }
            return numofedge;
        }

        public static double changeIsolatedEdgesB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            // gB version of changeIsolatedEdgesA, active only for A1B2X3 == 2, with the same +1
            // step and two possible -1 steps.
            if (A1B2X3 != 2)
                return 0;
            double effect = 0;
            if (gm.gB.degree[estart] == 0 && gm.gB.degree[eend] == 0)
            {
                effect++;
            }
            if (gm.gB.degree[estart] == 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gB.getEdge(estart, i))
                    {
                        if (gm.gB.degree[i] == 1)
                            effect--;
                        break;
                    }
                }
            }
            if (gm.gB.degree[eend] == 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gB.getEdge(eend, i))
                    {
                        if (gm.gB.degree[i] == 1)
                            effect--;
                        break;
                    }
                }
            }
            return effect;
        }
        public static double numofASA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double result = 0;
            // Above lambda 1, each A node adds -1 + Utility.power(degree, table) + degree /
            // lambda, and the sum is scaled by lambda squared; degree / lambda divides in floating
            // point because lambda is a double.
            if(lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    result+= -1+ Utility.power(gm.gA.degree[i], table) + gm.gA.degree[i] / lambda;
                }
                return lambda*lambda*result;
            }
            else if(lambda==1)
            {
                // At lambda 1 the result is isolates + 2 * edges - num_vA, which is the degree sum
                // less the number of tied nodes. A path a-b-c plus an isolate d gives 1 + 4 - 4 =
                // 1. Lambda below 1 returns 0.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.degree[i] == 0)
                        result++;
                }
                return result + 2 * gm.gA.num_edges - gm.num_vA;
            }
            return result;
        }
        public static double numofATA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double result = 0;
            // Only tied pairs i < j are scored. Above lambda 1 each adds 1 -
            // Utility.power(twopath, table) and the sum is scaled by lambda. At lambda 1 a tied
            // pair counts once if it has any two-path.
            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    for (int j = i + 1; j < gm.num_vA; j++)
                        if (gm.gA.getEdge(i, j))
                            result += 1 - Utility.power(gm.gA.twopath[i, j], table);
                }
                result *= lambda;
            }
            else if (lambda == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    for (int j = i + 1; j < gm.num_vA; j++)
                        if (gm.gA.getEdge(i, j) && gm.gA.twopath[i,j]>0)
                            result++;
                }
            }
            return result;
        }
        public static double numofA2PA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double result = 0;
            // Same scoring as numofATA, but over every unordered pair whether tied or not, so at
            // lambda 1 it counts pairs with at least one two-path.
            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    for (int j = i + 1; j < gm.num_vA; j++)
                    {
                        result += 1 - Utility.power(gm.gA.twopath[i, j], table);
                    }
                }
                result *= lambda ;
            }
            else if (lambda == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    for (int j = i + 1; j < gm.num_vA; j++)
                        if (gm.gA.twopath[i,j]>0)
                        {
                            result++;
                        }
                }

            }
            return result;
        }
        public static double numofAETA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double result = 0;
            // Each node adds triangle[i] * (1 - Utility.power(degree - 2, table)), written as
            // triangle minus triangle times the power; the total is scaled by lambda with no
            // lambda branch.
            for (int i = 0; i < gm.num_vA; i++)
            {
                result += gm.gA.triangle[i] - gm.gA.triangle[i] * Utility.power(gm.gA.degree[i] - 2, table);
            }
            return result*lambda;
        }
        public static double changeEdgeA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            // Returns 1 for every gA toggle, whatever isAdd is.
            if (A1B2X3 != 1)
                return 0;
            return 1;
        }
        public static double changeStar2A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            // A new tie pairs with each existing tie at both of its endpoints; for endpoints of
            // degree 2 and 3, adding the tie forms 5 new 2-stars.
            if (A1B2X3 != 1)
                return 0;
            return gm.gA.degree[estart] + gm.gA.degree[eend];
        }
        public static double changeStar3A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            // Each higher star's change is read from vStar one order lower at both endpoints;
            // changeStar4A and changeStar5A follow the same pattern.
            if (A1B2X3 != 1)
                return 0;
            return gm.gA.vStar(estart, 2) + gm.gA.vStar(eend, 2);
        }
        public static double changeStar4A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            return gm.gA.vStar(estart, 3) + gm.gA.vStar(eend, 3);
        }
        public static double changeStar5A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            return gm.gA.vStar(estart, 4) + gm.gA.vStar(eend, 4);
        }
        public static double changeTriangleA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            // The change equals twopath[estart, eend], the number of two-paths that the tie
            // closes.
            if (A1B2X3 != 1)
                return 0;
            return gm.gA.twopath[estart, eend];
        }
        public static double changeIsolatesA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            // Each endpoint with no gA ties gives -1, so the result is -2, -1 or 0; isAdd is not
            // read.
            if (A1B2X3 != 1)
                return 0;
            double effect = 0;
            if (gm.gA.degree[estart] == 0)
                effect--;
            if (gm.gA.degree[eend]==0)
                effect--;
            return effect;
        }
        public static double changeASA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            // Above lambda 1 both endpoint degrees enter through Utility.power. At lambda 1 the
            // result is the number of endpoints that already have a tie: 2, 1 or 0. Below 1 it is
            // 0.
            if (A1B2X3 != 1)
                return 0;
            if(lambda>1)
                return lambda*(2 - Utility.power(gm.gA.degree[estart], table) - Utility.power(gm.gA.degree[eend], table));
            else if(lambda==1)
            {
                if (gm.gA.degree[estart] > 0 && gm.gA.degree[eend] > 0)
                    return 2;
                else if (gm.gA.degree[estart] > 0 || gm.gA.degree[eend] > 0)
                    return 1;
            }
            return 0;
        }
        public static double changeATA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            double result = 0;
            int isAddint;
            // isAddint lowers every twopath lookup by 1 on removal, so both directions share one
            // formula.
            if (isAdd == true) isAddint = 0; else isAddint = -1;
            if (lambda > 1)
            {
                // Above lambda 1, each common neighbour i of estart and eend adds the powers of
                // its twopath counts with both endpoints; the tie itself then adds lambda * (1 -
                // Utility.power(twopath[estart, eend], table)).
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (i == estart || i == eend) continue;
                    if (gm.gA.getEdge(estart, i) == true&&gm.gA.getEdge(eend,i)==true)
                    {
                        result += Utility.power(gm.gA.twopath[estart, i]+isAddint, table) +
                            Utility.power(gm.gA.twopath[i, eend] + isAddint, table);
                    }
                    
                }
                result += lambda * (1 - Utility.power(gm.gA.twopath[estart, eend], table));
            }
            else if (lambda == 1)
            {
                // At lambda 1, each common neighbour i is checked against both endpoints: removal
                // counts twopath values of exactly 1, and addition counts values of 0.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (i != estart && i != eend)
                    {
                        if (gm.gA.getEdge(estart, i) == true && gm.gA.getEdge(eend, i) == true)
                        {
                            if (isAdd == false)
                            {
                                if (gm.gA.twopath[estart, i] == 1) result++;
                                if (gm.gA.twopath[eend, i] == 1) result++;
                            }
                            else
                            {
                                // Like the removal branch above, this can add up to two per
                                // neighbour.
                                if (gm.gA.twopath[estart, i] == 0)
                                    result++;
                                if (gm.gA.twopath[eend, i] == 0)
                                    result++;
                            }
                        }
                    }
                }
                // The toggled tie itself adds 1 when estart and eend already share a two-path.
                if (gm.gA.twopath[estart, eend] > 0) result++;
            }
            return result;
        }      
        public static double changeA2PA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd,int A1B2X3,int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            // Unlike changeATA, a neighbour needs a tie to only one endpoint. If i is tied to eend
            // it is scored by its twopath with estart, and if i is tied to estart it is scored by
            // its twopath with eend. Lambda below 1 returns 0.
            double result = 0;
            int isAddint;
            if (isAdd == true) isAddint = 0; else isAddint = -1;
            result = 0;
            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.getEdge(eend, i) == true && i!= estart && i!=eend)
                        result += Utility.power(gm.gA.twopath[estart, i] + isAddint, table);
                    if (gm.gA.getEdge(i, estart) == true && i != estart && i != eend)
                        result += Utility.power(gm.gA.twopath[i, eend] + isAddint, table);

                }
            }
            else if (lambda == 1)
            {
                // At lambda 1 the same two sides are counted, using twopath == 1 for removal and
                // == 0 for addition, so each i adds at most 2.
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (i != estart && i != eend)
                    {
                        if (isAdd == false)
                        {
                            if (gm.gA.getEdge(eend, i) == true && gm.gA.twopath[estart, i] == 1) { result++; }
                            if (gm.gA.getEdge(i, estart) == true && gm.gA.twopath[i, eend] == 1) { result++; }
                        }
                        else
                        {
                            if (gm.gA.getEdge(eend, i) == true && gm.gA.twopath[estart, i] == 0) { result++; }
                            if (gm.gA.getEdge(i, estart) == true && gm.gA.twopath[i, eend] == 0) { result++; }

                        }

                    }
                }
            }
            return result;
        }
        public static double changeAETA(MLgraph gm, int s, int e, double lambda, double[] table,bool isAdd,int A1B2X3,int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            // Each common neighbour i of s and e adds 1 - Utility.power(degree[i] - 2, table).
            double result = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gA.getEdge(s, i) == true && gm.gA.getEdge(e, i) == true)
                {
                    result += 1 - Utility.power(gm.gA.degree[i] - 2, table);
                }
            }
            // The endpoint terms are then swapped. On addition, each endpoint adds (triangle +
            // twopath[s, e]) weighted at degree - 1 and subtracts triangle weighted at degree - 2.
            // On removal, it adds triangle weighted at degree - 1 and subtracts (triangle -
            // twopath[s, e]) weighted at degree - 2.
            if (isAdd)
                result += (gm.gA.triangle[s] + gm.gA.twopath[s, e]) * (1 - Utility.power(gm.gA.degree[s] - 1, table))
                + (gm.gA.triangle[e] + gm.gA.twopath[s, e]) * (1 - Utility.power(gm.gA.degree[e] - 1, table))
                - gm.gA.triangle[s] * (1 - Utility.power(gm.gA.degree[s] - 2, table))
                - gm.gA.triangle[e] * (1 - Utility.power(gm.gA.degree[e] - 2, table));
            else
                result += gm.gA.triangle[s] * (1 - Utility.power(gm.gA.degree[s] - 1, table))
                + gm.gA.triangle[e] * (1 - Utility.power(gm.gA.degree[e] - 1, table))
                - (gm.gA.triangle[s] - gm.gA.twopath[s, e]) * (1 - Utility.power(gm.gA.degree[s] - 2, table))
                - (gm.gA.triangle[e] - gm.gA.twopath[s, e]) * (1 - Utility.power(gm.gA.degree[e] - 2, table));

            // The full sum, neighbour loop included, is scaled by lambda.
            return result*lambda;
        }
        public static double numofArcA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Reads the same cached num_edges as numofEdgeA.
            return gm.gA.num_edges;
        }
        public static double numofReciprocityA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Returns the cached num_reciprocity without scanning arcs.
            return gm.gA.num_reciprocity;
        }
        public static double numofIn2StarA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Each node adds d * (d - 1) for in-degree d, and the total is halved once at the end;
            // in-degree 0 or 1 adds nothing and is skipped. For example in-degree 3 gives 6 / 2 =
            // 3.
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gA.indegree[i] > 1)
                    num += gm.gA.indegree[i] * (gm.gA.indegree[i] - 1);
            }
            return num/2;
        }
        public static double numofOut2StarA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same as numofIn2StarA, applied to out-degrees.
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gA.outdegree[i] > 1)
                    num += gm.gA.outdegree[i] * (gm.gA.outdegree[i] - 1);
            }
            return num / 2;
        }
        public static double numofIn3StarA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // d * (d - 1) * (d - 2) / 6 per node counts unordered in-3-stars; for example
            // in-degree 4 gives 24 / 6 = 4.
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gA.indegree[i] > 2)
                    num += gm.gA.indegree[i] * (gm.gA.indegree[i] - 1) * (gm.gA.indegree[i] - 2);
            }
            return num / 6;
        }
        public static double numofOut3StarA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Out-degree version of numofIn3StarA.
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gA.outdegree[i] > 2)
                    num += gm.gA.outdegree[i] * (gm.gA.outdegree[i] - 1) * (gm.gA.outdegree[i] - 2);
            }
            return num / 6;
        }
        public static double numofTwopathA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Each node is the middle of indegree * outdegree ordered in-out arc pairs, and
            // gA.degree[i] is subtracted from that product for each node.
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                num += gm.gA.indegree[i] * gm.gA.outdegree[i] - gm.gA.degree[i];
            }
            return num;
        }
        public static double numofTransitiveTA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Sums twopath[i, j] over every arc i -> j, scanning all ordered pairs without any
            // division.
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j))
                    {
                        num += gm.gA.twopath[i, j];
                    }
                }
            }
            return num;
        }
        public static double numofCyclicTA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Reads twopath[j, i], the reverse direction, for each arc i -> j; the division by 3
            // matches finding a three-arc cycle once from each of its arcs.
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j))
                    {
                        num += gm.gA.twopath[j, i];
                    }
                }
            }
            return num / 3;
        }
        public static double numofT1A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Loops over ordered mutual pairs (i, j) with both arcs present. Here k must be mutual
            // with both i and j, so a fully mutual triad is found in all 6 orderings, hence num /
            // 6.
            double num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) && gm.gA.getEdge(j, i))
                    {
                        for (int k = 0; k < gm.num_vA; k++)
                        {
                            if (gm.gA.getEdge(i, k) && gm.gA.getEdge(k, i))
                            {
                                if (gm.gA.getEdge(j, k) && gm.gA.getEdge(k, j))
                                    num++;
                            }
                        }
                    }
                }
            }
            return num/6;
        }
        public static double numofT2A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // k must be mutual with i and receive an arc from j; the raw ordered count is returned
            // without division.
            int num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) && gm.gA.getEdge(j, i))
                    {
                        for (int k = 0; k < gm.num_vA; k++)
                        {
                            if (gm.gA.getEdge(i, k) && gm.gA.getEdge(k, i))
                            {
                                if (gm.gA.getEdge(j, k))
                                    num++;
                            }
                        }
                    }
                }
            }
            return num ;
        }
        public static double numofT3A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each ordered mutual pair, counts the k with arcs i -> k and k -> j; no division
            // is applied.
            int num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) && gm.gA.getEdge(j, i))
                    {
                        for (int k = 0; k < gm.num_vA; k++)
                        {
                            if (gm.gA.getEdge(i, k) && gm.gA.getEdge(k, j))
                                    num++;
                        }
                    }
                }
            }
            return num;
        }
        public static double numofT4A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // The test k -> i and k -> j is symmetric in i and j, so each case appears for both
            // (i, j) and (j, i), and the right shift halves it. For example one mutual pair with
            // two common senders gives 4 >> 1 = 2.
            int num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) && gm.gA.getEdge(j, i))
                    {
                        for (int k = 0; k < gm.num_vA; k++)
                        {
                            if (gm.gA.getEdge(k, i) && gm.gA.getEdge(k, j))
                                num++;
                        }
                    }
                }
            }
            return num>>1;
        }
        public static double numofT5A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Symmetric test i -> k and j -> k over ordered mutual pairs, halved by the shift as
            // in numofT4A.
            int num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) && gm.gA.getEdge(j, i))
                    {
                        for (int k = 0; k < gm.num_vA; k++)
                        {
                            if (gm.gA.getEdge(i, k)  && gm.gA.getEdge(j, k))
                                num++;
                        }
                    }
                }
            }
            return num>>1;
        }
        public static double numofT6A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each i, counts pairs of mutual partners j < k; starting k at j + 1 keeps {j, k}
            // from being counted twice. A node with three mutual partners yields 3.
            int num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) && gm.gA.getEdge(j, i))
                    {
                        for (int k = j + 1; k < gm.num_vA; k++)
                        {
                            if (gm.gA.getEdge(i, k) && gm.gA.getEdge(k, i))
                                    num++;
                            
                        }
                    }
                }
            }
            return num ;
        }
        public static double numofT7A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Over ordered mutual pairs, counts third nodes k, distinct from i and j, that send an
            // arc to i.
            int num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) && gm.gA.getEdge(j, i))
                    {
                        int k = 0;
                        while (k<gm.num_vA)
                        {
                            if (k == i || k == j) { k++; continue; }
                            if (gm.gA.getEdge(k, i))
                                    num++;
                            k++;
                        }
                    }
                }
            }
            return num;
        }
        public static double numofT8A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same as numofT7A, but counts the k that receive an arc from i.
            int num = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) && gm.gA.getEdge(j, i))
                    {
                        int k = 0;
                        while (k<gm.num_vA)
                        {
                            if (k == i || k == j) { k++; continue; }
                            if (gm.gA.getEdge(i, k))
                                num++;
                            k++;
                        }
                    }
                }
            }
            return num;
        }
        public static double numofSinkA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // A sink here has out-degree 0 and at least one incoming arc, so nodes with no arcs at
            // all are not counted.
            double num = 0;
            for(int i=0;i<gm.num_vA;i++)
            {
                if (gm.gA.outdegree[i] == 0 && gm.gA.indegree[i] != 0)
                    num++;
            }
            return num;
        }
    }
}
