/*
 * Computes count statistics over a graph with two node sets, A and B, joined by the bipartite
 * graph gX. Each statistic comes as a pair: a numof method that totals it over the whole graph,
 * and a change method that gives how much it moves when one edge is toggled. The bipartite forms
 * do one of three things: compare categorical attributes (catAttrA, catAttrB) of same-side nodes
 * weighted by vA2p or vB2p, compare the two ends of an edge, or sum a dyadic covariate dyAttr over
 * edges. Their change methods act only when A1B2X3 is 3 and return 0 otherwise. The unimode forms
 * at the end read the A graph gA and gm.getAttr, and act only when A1B2X3 is 1. All numof methods
 * share one signature and all change methods another; lambda and table are not read by any of
 * them, and the degree, clustering and triad pairs for A, B and X return 0.0 for any input.
 */
using System;


namespace MPNetv1._04
{
    partial class GraphStats
    {
        #region STATISTICS (STAT); Bipartite forms, Attribute forms.
        /// <summary>
        /// Sums the term vA2p[i,j]·(vA2p[i,j]−1) over each unordered pair of A nodes i &lt; j with
        /// equal values of categorical attribute attr_index, then halves the total. Each matching
        /// pair therefore adds the binomial C(n,2) of its vA2p entry. Example: vA2p[i,j] = 3 gives
        /// 3·2 = 6, halved to 3. An A set with fewer than two nodes gives 0.
        /// </summary>
        public static double numofX4CAMatch(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double d = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                // Starting j at i + 1 visits each unordered pair once and never reads the diagonal
                // vA2p[i,i], so only the upper triangle of vA2p matters here.
                for (int j = i + 1; j < gm.num_vA; j++)
                {
                    if(gm.gX.catAttrA[i, attr_index] == gm.gX.catAttrA[j, attr_index])
                    {
                        // The product is zero for entries 0 and 1, so only pairs whose vA2p entry
                        // is at least 2 contribute.
                        d += gm.gX.vA2p[i, j] * (gm.gX.vA2p[i, j] - 1);
                    }
                }
            }
            // Halving once after the loop keeps the sum exact, since n(n−1) is always even and so
            // every term is a whole multiple of two.
            return d * 0.5;
        }
        /// <summary>
        /// Gives the size of the change in numofX4CAMatch when the bipartite edge from A node
        /// estart to B node eend is toggled. For each A node k that has an edge to eend and shares
        /// estart's category, it adds vA2p[k, estart]. This matches the statistic's C(n,2) terms
        /// when each such entry, read before the toggle, moves by one: going from n to n+1 raises
        /// C(n,2) by n, and going from n down to n−1 lowers it by n−1. The result does not change
        /// sign with isAdd.
        /// </summary>
        public static double changeX4CAMatch(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Only a toggle in the bipartite graph (A1B2X3 == 3) can move this statistic; toggles
            // in the A or B graphs return 0.
            if (A1B2X3 != 3)
            {
                return 0;
            }
            else
            {
                double d = 0.0;
                for (int k = 0; k < gm.num_vA; k++)
                {
                    // getEdge on gX takes an A index then a B index, so k indexes A and eend
                    // indexes B.
                    if (gm.gX.getEdge(k, eend) && gm.gX.catAttrA[estart, attr_index] == gm.gX.catAttrA[k, attr_index])
                    {
                        d += gm.gX.vA2p[k, estart];
                        // The decrement applies the n−1 step for removal. Worked example: two
                        // matching k joined to eend with vA2p values 2 and 1 give 2 + 1 = 3 on add
                        // and (2−1) + (1−1) = 1 on removal.
                        if (!isAdd) d--;
                    }
                }
                // An eend with no A neighbours in estart's category returns 0.
                return d;
            }
        }

        /// <summary>
        /// Mirror of numofX4CAMatch on the B side: for each pair of B nodes i &lt; j with the same
        /// catAttrB value, it adds vB2p[i,j]·(vB2p[i,j]−1) and halves the total. Example: two
        /// matching pairs with entries 2 and 4 give (2 + 12) / 2 = 7, which is C(2,2) + C(4,2).
        /// </summary>
        public static double numofX4CBMatch(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double d = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = i + 1; j < gm.num_vB; j++)
                {
                    if(gm.gX.catAttrB[i, attr_index] == gm.gX.catAttrB[j, attr_index])
                    {
                        d += gm.gX.vB2p[i, j] * (gm.gX.vB2p[i, j] - 1);
                    }
                }
            }
            return d * 0.5;
        }
        /// <summary>
        /// Toggle size for numofX4CBMatch, with estart an A node and eend a B node. Each B node k
        /// joined to estart and in eend's category contributes vB2p[k, eend], less one on removal,
        /// by the same C(n,2) step rule as changeX4CAMatch. Here the shared neighbour is estart, so
        /// the pairs that move are (k, eend) on the B side.
        /// </summary>
        public static double changeX4CBMatch(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
            {
                return 0;
            }
            else
            {
                double d = 0.0;
                for (int k = 0; k < gm.num_vB; k++)
                {
                    // getEdge keeps the (A index, B index) order used on the A side, so estart
                    // must index A and k indexes B.
                    if (gm.gX.getEdge(estart, k) && gm.gX.catAttrB[eend, attr_index] == gm.gX.catAttrB[k, attr_index])
                    {
                        d += gm.gX.vB2p[k, eend];
                        if (!isAdd) d--;
                    }
                }
                // Returns 0 when estart has no B neighbours in eend's category; the value is
                // nonnegative for add and remove alike.
                return d;
            }
        }

        /// <summary>
        /// Same pair sum as numofX4CAMatch, but over A pairs whose categories differ. For any one
        /// attribute, the Match and Mismatch totals add up to the sum over all A pairs.
        /// </summary>
        public static double numofX4CAMismatch(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double d = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = i + 1; j < gm.num_vA; j++)
                {
                    // Inequality of the stored category codes is the only test, so any two
                    // distinct codes count as a mismatch.
                    if (gm.gX.catAttrA[i, attr_index] != gm.gX.catAttrA[j, attr_index])
                    {
                        d += gm.gX.vA2p[i, j] * (gm.gX.vA2p[i, j] - 1);
                    }
                }
            }
            return d * 0.5;
        }
        /// <summary>
        /// Change for numofX4CAMismatch: the same as changeX4CAMatch except that k must differ in
        /// category from estart. The Match and Mismatch changes for one toggle therefore add up to
        /// the change taken over all k joined to eend.
        /// </summary>
        public static double changeX4CAMismatch(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
            {
                return 0;
            }
            else
            {
                double d = 0.0;
                for (int k = 0; k < gm.num_vA; k++)
                {
                    // k equal to estart never passes the category test, since a node's category
                    // equals its own.
                    if (gm.gX.getEdge(k, eend) && gm.gX.catAttrA[estart, attr_index] != gm.gX.catAttrA[k, attr_index])
                    {
                        d += gm.gX.vA2p[k, estart];
                        // As in the Match form, removal takes one off per contributing k to give
                        // the n−1 drop of C(n,2).
                        if (!isAdd) d--;
                    }
                }
                return d;
            }
        }

        /// <summary>
        /// B-side mismatch sum: each pair of B nodes with differing catAttrB values adds
        /// C(vB2p[i,j], 2), with the halving done once after the loop.
        /// </summary>
        public static double numofX4CBMismatch(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double d = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
            {
                for (int j = i + 1; j < gm.num_vB; j++)
                {
                    if (gm.gX.catAttrB[i, attr_index] != gm.gX.catAttrB[j, attr_index])
                    {
                        d += gm.gX.vB2p[i, j] * (gm.gX.vB2p[i, j] - 1);
                    }
                }
            }
            return d * 0.5;
        }
        /// <summary>
        /// Change for numofX4CBMismatch: B nodes k joined to estart whose category differs from
        /// eend's each add vB2p[k, eend], minus one on removal.
        /// </summary>
        public static double changeX4CBMismatch(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
            {
                return 0;
            }
            else
            {
                double d = 0.0;
                for (int k = 0; k < gm.num_vB; k++)
                {
                    // k equal to eend is excluded by the category test, as it matches itself.
                    if (gm.gX.getEdge(estart, k) && gm.gX.catAttrB[eend, attr_index] != gm.gX.catAttrB[k, attr_index])
                    {
                        d += gm.gX.vB2p[k, eend];
                        if (!isAdd) d--;
                    }
                }
                return d;
            }
        }

        /// <summary>
        /// Counts bipartite edges whose A end and B end hold the same value of attribute
        /// attr_index, comparing catAttrA against catAttrB directly. The two tables must use one
        /// coding for the comparison to mean anything. The scan visits all num_vA × num_vB cells
        /// through getEdge, so its cost grows with the product of the set sizes rather than the
        /// edge count.
        /// </summary>
        public static double numofXEdgeABMatch(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double d = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int k = 0; k < gm.num_vB; k++)
                {
                    // With && the attribute lookup runs only for dyads where an edge is present.
                    if (gm.gX.getEdge(i, k) && gm.gX.catAttrA[i, attr_index] == gm.gX.catAttrB[k, attr_index])
                    {
                        d++;
                    }
                }
            }
            return d;
        }
        /// <summary>
        /// The toggled edge alone enters or leaves the count, so the change is 1 when its ends
        /// match and 0 otherwise, whatever isAdd is and whatever the rest of the graph holds.
        /// Example: catAttrA[estart] = 2 and catAttrB[eend] = 2 give 1; values 2 and 5 give 0.
        /// </summary>
        public static double changeXEdgeABMatch(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
            {
                return 0;
            }
            else
            {
                if (gm.gX.catAttrA[estart, attr_index] == gm.gX.catAttrB[eend, attr_index])
                    return 1.0;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Complement of numofXEdgeABMatch: counts bipartite edges whose ends differ on the
        /// attribute. For a fixed attr_index the two counts sum to the number of bipartite edges.
        /// </summary>
        public static double numofXEdgeABMismatch(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double d = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int k = 0; k < gm.num_vB; k++)
                {
                    if (gm.gX.getEdge(i, k) && gm.gX.catAttrA[i, attr_index] != gm.gX.catAttrB[k, attr_index])
                    {
                        d++;
                    }
                }
            }
            return d;
        }
        /// <summary>
        /// Returns 1 when the toggled edge's ends differ on the attribute and 0 otherwise, so for
        /// any edge exactly one of the Match and Mismatch changes is 1.
        /// </summary>
        public static double changeXEdgeABMismatch(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
            {
                return 0;
            }
            else
            {
                if (gm.gX.catAttrA[estart, attr_index] != gm.gX.catAttrB[eend, attr_index])
                    return 1.0;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Sums the dyadic covariate dyAttr[attr_index, i, k] over every present bipartite edge (i,
        /// k), with i an A index and k a B index. Dyads without an edge add nothing, whatever their
        /// value. Example: edges (0,1) and (2,0) with covariate values 0.5 and 2.0 give 2.5.
        /// </summary>
        public static double numofCovXEdge(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double d = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int k = 0; k < gm.num_vB; k++)
                {
                    if (gm.gX.getEdge(i, k))
                    {
                        d += gm.gX.dyAttr[attr_index, i, k];
                    }
                }
            }
            return d;
        }
        /// <summary>
        /// Toggling edge (estart, eend) adds or removes exactly its own covariate term, so the
        /// change is that dyad's value, returned the same for add and remove.
        /// </summary>
        public static double changeCovXEdge(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 3)
            {
                return 0;
            }
            else
            {
                // Indexing is [attr_index, A index, B index], the same order numofCovXEdge uses,
                // so estart must be an A node and eend a B node.
                return gm.gX.dyAttr[attr_index, estart, eend];
            }
        }
        #endregion

        #region STATISTICS (STAT); A
        public static double numofStdDevInDegreeDistA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofSkewInDegreeDistA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofStdDevOutDegreeDistA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofSkewOutDegreeDistA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofCorrCoefInOutDegreeDistsA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofGlobalClusteringCtoA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofGlobalClusteringCtiA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofGlobalClusteringCtmA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofGlobalClusteringCcoA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofGlobalClusteringAKCTA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofGlobalClusteringAKCDA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofGlobalClusteringAKCUA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofGlobalClusteringAKCCA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof300A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof210A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof120CA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof120DA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof120UA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof201A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof111DA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof111UA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof030TA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof030CA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof102A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof021DA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof021CA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof021UA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof012A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof003A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofStdDevDegreeDistA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofSkewDegreeDistA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofGlobalClusteringA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofMeanLocalClusteringA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofVarianceLocalClusteringA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        #endregion
        #region STATISTICS (STAT); B
        public static double numofStdDevInDegreeDistB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofSkewInDegreeDistB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofStdDevOutDegreeDistB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofSkewOutDegreeDistB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofCorrCoefInOutDegreeDistsB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofGlobalClusteringCtoB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofGlobalClusteringCtiB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofGlobalClusteringCtmB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofGlobalClusteringCcoB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofGlobalClusteringAKCTB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofGlobalClusteringAKCDB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofGlobalClusteringAKCUB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofGlobalClusteringAKCCB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof300B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof210B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof120CB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof120DB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof120UB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof201B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof111DB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof111UB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof030TB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof030CB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof102B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof021DB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof021CB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof021UB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof012B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numof003B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofStdDevDegreeDistB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofSkewDegreeDistB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofGlobalClusteringB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofMeanLocalClusteringB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofVarianceLocalClusteringB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        #endregion
        #region STATISTICS (STAT); X
        public static double numofStdDevDegreeDistAX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofSkewDegreeDistAX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofStdDevDegreeDistBX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofSkewDegreeDistBX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        public static double numofGlobalClusteringX(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            return 0.0;
        }
        #endregion

        #region STATISTICS (STAT); A
        public static double changeStdDevInDegreeDistA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeSkewInDegreeDistA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeStdDevOutDegreeDistA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeSkewOutDegreeDistA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeCorrCoefInOutDegreeDistsA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeGlobalClusteringCtoA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeGlobalClusteringCtiA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeGlobalClusteringCtmA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeGlobalClusteringCcoA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeGlobalClusteringAKCTA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeGlobalClusteringAKCDA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeGlobalClusteringAKCUA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeGlobalClusteringAKCCA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change300A(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change210A(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change120CA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change120DA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change120UA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change201A(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change111DA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change111UA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change030TA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change030CA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change102A(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change021DA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change021CA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change021UA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change012A(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change003A(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeStdDevDegreeDistA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeSkewDegreeDistA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeGlobalClusteringA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeMeanLocalClusteringA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeVarianceLocalClusteringA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        #endregion
        #region STATISTICS (STAT); B
        public static double changeStdDevInDegreeDistB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeSkewInDegreeDistB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeStdDevOutDegreeDistB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeSkewOutDegreeDistB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeCorrCoefInOutDegreeDistsB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeGlobalClusteringCtoB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeGlobalClusteringCtiB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeGlobalClusteringCtmB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeGlobalClusteringCcoB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeGlobalClusteringAKCTB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeGlobalClusteringAKCDB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeGlobalClusteringAKCUB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeGlobalClusteringAKCCB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change300B(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change210B(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change120CB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change120DB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change120UB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change201B(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change111DB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change111UB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change030TB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change030CB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change102B(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change021DB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change021CB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change021UB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change012B(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double change003B(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeStdDevDegreeDistB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeSkewDegreeDistB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeGlobalClusteringB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeMeanLocalClusteringB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeVarianceLocalClusteringB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        #endregion
        #region STATISTICS (STAT); X
        public static double changeStdDevDegreeDistAX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeSkewDegreeDistAX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeStdDevDegreeDistBX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeSkewDegreeDistBX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        public static double changeGlobalClusteringX(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            return 0.0;
        }
        #endregion

        #region Unimode STAT 
        /// <summary>
        /// Sums out-degree in the A graph gA over A nodes for which gm.getAttr(i) is true.
        /// attr_index is not passed to getAttr, so the set of counted nodes is the same for every
        /// attr_index. Example: attributed nodes with out-degrees 3 and 1 give 4.
        /// </summary>
        public static double numofSenderAttrA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double d = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                    d += gm.gA.outdegree[i];
            }
            return d;
        }
        /// <summary>
        /// For toggles in the A graph (A1B2X3 == 1) returns Anode's out-degree as gA currently
        /// stores it; the B and bipartite graphs give 0.
        /// </summary>
        public static double changeSenderAttrA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
                return gm.gA.outdegree[Anode];
            else
                return 0;
        }

        /// <summary>
        /// Same pattern as numofSenderAttrA, but totals gA in-degree over attributed A nodes.
        /// </summary>
        public static double numofReceiverAttrA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double d = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                    d += gm.gA.indegree[i];
            }
            return d;
        }
        /// <summary>
        /// For A-graph toggles returns Anode's in-degree as gA currently stores it; any other graph
        /// gives 0.
        /// </summary>
        public static double changeReceiverAttrA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
                return gm.gA.indegree[Anode];
            else
                return 0;
        }

        /// <summary>
        /// Totals gA.degree over A nodes for which getAttr is true, following the sender and
        /// receiver sums.
        /// </summary>
        public static double numofReciprocityAttrA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double d = 0.0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.getAttr(i))
                    d += gm.gA.degree[i];
            }
            return d;
        }
        /// <summary>
        /// For A-graph toggles returns gA.degree[Anode]; any other graph gives 0.
        /// </summary>
        public static double changeReciprocityAttrA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
                return gm.gA.degree[Anode];
            else
                return 0;
        }

        /// <summary>
        /// Counts arcs of gA whose two ends are both attributed A nodes. Each unordered pair i &lt;
        /// j is visited once, and the arcs i→j and j→i are tested separately, so a mutual pair
        /// counts 2 and a one-way pair counts 1. Example: attributed nodes 0, 1 and 2 with arcs
        /// 0→1, 1→0 and 2→0 give 3.
        /// </summary>
        public static double numofContagionArcA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double d = 0.0;

            for (int i = 0; i < gm.num_vA; i++)
            {
                // Testing i's attribute before the inner loop skips every pair led by an
                // unattributed node; j's attribute is then checked for each arc.
                if (gm.getAttr(i))
                {
                    // Starting j at i + 1 keeps self-loops out of the count and avoids visiting a
                    // pair twice.
                    for (int j = i + 1; j < gm.num_vA; j++)
                    {
                        if (gm.gA.getEdge(i, j) && gm.getAttr(j))
                            d += 1.0;
                        // The reverse arc j→i is counted here, because the pair (j, i) is never
                        // visited with j as the outer index.
                        if (gm.gA.getEdge(j, i) && gm.getAttr(j))
                            d += 1.0;
                    }
                }
            }
            return d;
        }
        /// <summary>
        /// Counts the arcs in either direction between Anode and attributed A nodes as the graph
        /// stands: one for Anode→i and one for i→Anode. Example: an attributed node 4 with arcs
        /// Anode→4 and 4→Anode adds 2. Bnode is not read, and toggles outside the A graph return 0.
        /// </summary>
        public static double changeContagionArcA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double d = 0.0;
            if (A1B2X3 == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.getAttr(i))
                    {
                        // getEdge(Anode, i) tests the outgoing arc and the next test the incoming
                        // one, so a mutual tie with an attributed node adds 2.
                        if (gm.gA.getEdge(Anode, i))
                            d += 1.0;
                        if (gm.gA.getEdge(i, Anode))
                            d += 1.0;
                    }
                }
            }
            return d;
        }
        #endregion
    }
}
