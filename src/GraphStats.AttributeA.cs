/*
 * Computes attribute-based statistics for the graph in gm.gA in pairs: each numof function walks
 * all num_vA nodes and returns a whole-graph total, and the matching change function returns how
 * much that total moves for the single tie estart->eend. Binary statistics read the flags
 * binAttr[node, attr_index], continuous ones the values contAttr, categorical ones catAttr, and
 * dyadic ones the three-index arrays sum_ref, diff_ref, prod_ref and dyAttr. They also read the
 * stored degree arrays and the twopath, U2p and D2p pair tables. Every change function returns 0
 * unless A1B2X3 is 1, and none of the functions writes to gm, so degrees and pair tables must
 * already be in step with the ties when they are called. Only the alternating functions pass table
 * to Utility.power, and only their change functions read isAdd.
 */
namespace MPNetv1._04
{
    internal partial class GraphStats
    {
        #region Binary Count Functions
        /// <summary>
        /// Visits each unordered pair of flagged nodes once. For each direction of the pair that
        /// carries a tie, it adds the stored twopath value for that same ordered pair. Example:
        /// flagged nodes 0 and 2 with ties 0-&gt;2 and 2-&gt;0, twopath[0,2] = 3 and twopath[2,0] =
        /// 1 give 4; with only the tie 0-&gt;2 they give 3.
        /// </summary>
        public static double numofBinT2TA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gA.binAttr[i, attr_index])
                {
                    // Starting j at i + 1 keeps i and j distinct and reaches each unordered pair
                    // once; both directions are checked inside, so no ordered pair is added twice.
                    for (int j = i+1; j < gm.num_vA; j++)
                    {
                        if (gm.gA.binAttr[j, attr_index])
                        {
                            if (gm.gA.getEdge(i, j))
                                s += gm.gA.twopath[i, j];
                            if (gm.gA.getEdge(j, i))
                                s += gm.gA.twopath[j, i];
                        }
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// Sums three parts for the tie estart-&gt;eend. The first is the twopath term for two
        /// flagged ends. The second, when estart is flagged, is one for each flagged v with ties
        /// eend-&gt;v and estart-&gt;v. The third, when eend is flagged, is one for each flagged v
        /// with ties v-&gt;eend and v-&gt;estart. Example: both ends flagged, twopath[estart, eend]
        /// = 2, one such v in the first loop and none in the second: the result is 3.
        /// </summary>
        public static double changeBinT2TA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;

            double s = 0;
            // When both ends are flagged the new tie adds the stored two-path count for the pair.
            if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index]) s += gm.gA.twopath[estart, eend];

            // Only the estart flag gates this loop; v must be flagged too, while eend's own flag
            // is not tested here.
            if (gm.gA.binAttr[estart, attr_index])
            {
                for (int v = 0; v < gm.num_vA; v++)
                {
                    if (gm.gA.getEdge(eend, v) && gm.gA.binAttr[v, attr_index])
                    {
                        if (gm.gA.getEdge(estart, v)) s++;
                    }
                }
            }

            // Mirror of the loop above with the ties taken into eend and into estart; only eend's
            // flag and v's flag are tested.
            if (gm.gA.binAttr[eend, attr_index])
            {
                for (int v = 0; v < gm.num_vA; v++)
                {
                    if (gm.gA.getEdge(v, eend) && gm.gA.binAttr[v, attr_index])
                    {
                        if (gm.gA.getEdge(v, estart)) s++;
                    }
                }
            }

            return s;
        }

        public static double numofBinT2UA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gA.binAttr[i, attr_index])
                {
                    for (int j = i + 1; j < gm.num_vA; j++)
                    {
                        if (gm.gA.binAttr[j, attr_index])
                        {
                            if (gm.gA.getEdge(i, j))
                                s += gm.gA.U2p[i, j];
                            if (gm.gA.getEdge(j, i))
                                s += gm.gA.U2p[j, i];
                        }
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// A single loop gated on estart's flag does all the node scanning. Each flagged v with a
        /// tie v-&gt;eend adds one for a tie estart-&gt;v and one more for a tie v-&gt;estart, so a
        /// v tied both ways to estart adds 2. Example: estart flagged, eend not, one flagged v with
        /// v-&gt;eend and estart-&gt;v: the U2p term is skipped and the result is 1.
        /// </summary>
        public static double changeBinT2UA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;

            double s = 0;
            // When both ends are flagged the new tie adds the stored U2p count for the pair.
            if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index]) s += gm.gA.U2p[estart, eend];

            if (gm.gA.binAttr[estart, attr_index])
            {
                for (int v = 0; v < gm.num_vA; v++)
                {
                    if (gm.gA.getEdge(v, eend) && gm.gA.binAttr[v, attr_index])
                    {
                        if (gm.gA.getEdge(estart, v)) s++;
                        if (gm.gA.getEdge(v, estart)) s++;
                    }
                }
            }
            else
                return s;

            return s;
        }

        /// <summary>
        /// Same pair walk as numofBinT2TA, but each tie reads twopath with its indices reversed: a
        /// tie i-&gt;j adds twopath[j, i] and a tie j-&gt;i adds twopath[i, j]. Example: flagged 1
        /// and 4, only the tie 1-&gt;4, twopath[4,1] = 2: the result is 2.
        /// </summary>
        public static double numofBinT2CA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gA.binAttr[i, attr_index])
                {
                    for (int j = i + 1; j < gm.num_vA; j++)
                    {
                        if (gm.gA.binAttr[j, attr_index])
                        {
                            if (gm.gA.getEdge(i, j))
                                s += gm.gA.twopath[j, i];
                            if (gm.gA.getEdge(j, i))
                                s += gm.gA.twopath[i, j];
                        }
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// After the reversed twopath term, both loops look for flagged v with ties eend-&gt;v and
        /// v-&gt;estart, the same tie pattern, but each is gated on a different end's flag. With
        /// both ends flagged each such v therefore adds 2, with one end flagged it adds 1. Example:
        /// both flagged, twopath[eend, estart] = 1, one qualifying v: 1 + 1 + 1 = 3.
        /// </summary>
        public static double changeBinT2CA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;

            double s = 0;
            // When both ends are flagged the new tie adds twopath in the reverse direction, eend
            // to estart.
            if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index]) s += gm.gA.twopath[eend, estart];

            if (gm.gA.binAttr[estart, attr_index])
            {
                for (int v = 0; v < gm.num_vA; v++)
                {
                    if (gm.gA.getEdge(eend, v) && gm.gA.binAttr[v, attr_index])
                    {
                        if (gm.gA.getEdge(v, estart)) s++;
                    }
                }
            }

            if (gm.gA.binAttr[eend, attr_index])
            {
                for (int v = 0; v < gm.num_vA; v++)
                {
                    if (gm.gA.getEdge(eend, v) && gm.gA.binAttr[v, attr_index])
                    {
                        if (gm.gA.getEdge(v, estart)) s++;
                    }
                }
            }

            return s;
        }

        /// <summary>
        /// For lambda &gt; 1 each flagged i contributes, over its ties to flagged j, one per tie
        /// less Utility.power(twopath[i, j], table), and the total is scaled by lambda. For lambda
        /// exactly 1 it counts flagged ties i-&gt;j with positive twopath. Example: lambda = 2 and
        /// one flagged tie for which Utility.power returns 0.25 gives 2 * (1 - 0.25) = 1.5.
        /// </summary>
        public static double numofBinAT2TA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            // Only lambda > 1 and lambda == 1 are handled; for lambda below 1, or NaN, both tests
            // fail and 0 is returned.
            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.binAttr[i, attr_index])
                    {
                        // j and k are declared per flagged node, so each node's tie count starts
                        // from 0.
                        int j = 0, k = 0;
                        // k counts the out-ties of i to flagged nodes.
                        for (j = 0; j < gm.num_vA; j++)
                        {
                            if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(i, j))
                            {
                                k++;
                                // Each flagged out-tie i->j subtracts power(twopath[i,j], table);
                                // with k added below this gives lambda * sum of (1 - power(...))
                                // over those ties.
                                s = s - Utility.power(gm.gA.twopath[i, j], table);
                            }
                        }
                        s += k;
                    }
                }
                // Scaling once after the node loop applies lambda to every node's contribution
                // exactly once; inside the loop it would multiply earlier partial sums again on
                // each pass.
                s = s * lambda;
            }
            else if (lambda == 1)
            {
                // An exact floating-point comparison; this branch never calls Utility.power, and
                // each flagged tie counts 1 when its twopath is positive, whatever its size.
                for (int i = 0; i < gm.num_vA; i++)
                    if (gm.gA.binAttr[i, attr_index])
                    {
                        for (int j = 0; j < gm.num_vA; j++)
                            if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(i, j) && gm.gA.twopath[i, j] > 0)
                                s++;
                    }
            }
            return s;
        }

        /// <summary>
        /// Returns 0 unless A1B2X3 is 1 and at least one end is flagged. For lambda &gt; 1 it adds
        /// Utility.power of shifted table values for partner nodes the tie links to. It adds lambda
        /// * (1 - Utility.power(twopath[estart, eend], table)) for the tie itself when both ends
        /// are flagged; the partner terms carry no lambda factor. For lambda == 1 it counts entries
        /// at 0 or 1, and any other lambda returns 0.
        /// </summary>
        public static double changeBinAT2TA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1 || (!gm.gA.binAttr[estart, attr_index] && !gm.gA.binAttr[eend, attr_index]))
                return 0;

            // On removal the stored counts are passed one lower to Utility.power; on addition they
            // are used as stored. Example: twopath[estart, i] = 3 is passed as 3 when adding and
            // as 2 when removing.
            int delta = isAdd ? 0 : -1;
            double s = 0;
            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.binAttr[i, attr_index])
                    {
                        // Partner i must be flagged and receive ties from both ends; this term,
                        // gated on estart's flag, reads twopath[estart, i]. The next, gated on
                        // eend's flag, needs ties from i to both ends and reads twopath[i, eend].
                        if (gm.gA.binAttr[estart, attr_index] && gm.gA.getEdge(estart, i) && gm.gA.getEdge(eend, i))
                            s += Utility.power(gm.gA.twopath[estart, i] + delta, table);
                        if (gm.gA.binAttr[eend, attr_index] && gm.gA.getEdge(i, estart) && gm.gA.getEdge(i, eend))
                            s += Utility.power(gm.gA.twopath[i, eend] + delta, table);
                    }
                }
                // Example: lambda = 2 and Utility.power returning 0.5 for twopath[estart, eend]
                // add 2 * (1 - 0.5) = 1.
                if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index])
                    s += lambda * (1 - Utility.power(gm.gA.twopath[estart, eend], table));
            }
            else if (lambda == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (isAdd)
                    {
                        // On addition only partners whose stored value is exactly 0 count, and in
                        // the removal branch only those at exactly 1: the values at which a single
                        // path moves the count across the positive test used in numofBinAT2TA.
                        if (gm.gA.binAttr[i, attr_index] && gm.gA.binAttr[estart, attr_index] && gm.gA.twopath[estart, i] == 0 && gm.gA.getEdge(estart, i) && gm.gA.getEdge(eend, i))
                            s++;
                        if (gm.gA.binAttr[i, attr_index] && gm.gA.binAttr[eend, attr_index] && gm.gA.twopath[i, eend] == 0 && gm.gA.getEdge(i, estart) && gm.gA.getEdge(i, eend))
                            s++;
                    }
                    else
                    {
                        if (gm.gA.binAttr[i, attr_index] && gm.gA.binAttr[estart, attr_index] && gm.gA.twopath[estart, i] == 1 && gm.gA.getEdge(estart, i) && gm.gA.getEdge(eend, i))
                            s++;
                        if (gm.gA.binAttr[i, attr_index] && gm.gA.binAttr[eend, attr_index] && gm.gA.twopath[i, eend] == 1 && gm.gA.getEdge(i, estart) && gm.gA.getEdge(i, eend))
                            s++;
                    }
                }
                // The tie's own term needs both ends flagged and a positive twopath[estart, eend],
                // and is the same for addition and removal.
                if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index] && gm.gA.twopath[estart, eend] > 0)
                    s++;
            }
            return s;
        }

        /// <summary>
        /// Like numofBinAT2TA, but k counts in-ties j-&gt;i from flagged j, and each subtracts
        /// Utility.power(twopath[i, j], table), read with i first. For lambda == 1 it counts
        /// flagged in-ties j-&gt;i whose twopath[i, j] is positive; lambda below 1 gives 0.
        /// </summary>
        public static double numofBinAT2CA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.binAttr[i, attr_index])
                    {
                        int j = 0, k = 0;
                        // k counts the in-ties of i from flagged nodes.
                        for (j = 0; j < gm.num_vA; j++)
                        {
                            if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(j, i))
                            {
                                k++;
                                s = s - Utility.power(gm.gA.twopath[i, j], table);
                            }
                        }
                        s += k;
                    }
                }
                s = s * lambda;
            }
            else if (lambda == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                    if (gm.gA.binAttr[i, attr_index])
                    {
                        for (int j = 0; j < gm.num_vA; j++)
                            if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(j, i) && gm.gA.twopath[i, j] > 0)
                                s++;
                    }
            }
            return s;
        }

        /// <summary>
        /// Returns 0 unless A1B2X3 is 1 and at least one end is flagged. Partners are flagged v
        /// with ties v-&gt;estart and eend-&gt;v, which with the tie estart-&gt;eend form a
        /// directed cycle. eend's flag brings in twopath[v, eend] and estart's flag twopath[estart,
        /// v], each shifted by delta. The tie's own term uses twopath[eend, estart].
        /// </summary>
        public static double changeBinAT2CA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1 || (!gm.gA.binAttr[estart, attr_index] && !gm.gA.binAttr[eend, attr_index]))
                return 0;
            int delta = isAdd ? 0 : -1;
            double s = 0;
            if (lambda > 1)
            {
                for (int v = 0; v < gm.num_vA; v++)
                {
                    if (gm.gA.binAttr[v, attr_index])
                    {
                        // Both flags are tested separately inside, so with both ends flagged one
                        // qualifying v adds two Utility.power terms.
                        if (gm.gA.getEdge(v, estart) && gm.gA.getEdge(eend, v))
                        {
                            if (gm.gA.binAttr[eend, attr_index])
                                s += Utility.power(gm.gA.twopath[v, eend] + delta, table);

                            if (gm.gA.binAttr[estart, attr_index])
                                s += Utility.power(gm.gA.twopath[estart, v] + delta, table);
                        }
                    }
                }
                // Example: lambda = 4 and Utility.power returning 0.25 for twopath[eend, estart]
                // add 4 * (1 - 0.25) = 3.
                if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index])
                    s += lambda * (1 - Utility.power(gm.gA.twopath[eend, estart], table));
            }
            else if (lambda == 1)
            {
                for (int v = 0; v < gm.num_vA; v++)
                {
                    if (gm.gA.binAttr[v, attr_index])
                    {
                        if (isAdd)
                        {
                            // Partners count only at a stored value of 0 on addition and only at 1
                            // on removal, where one path flips a positive test.
                            if (gm.gA.binAttr[estart, attr_index] && gm.gA.twopath[estart, v] == 0 && gm.gA.getEdge(v, estart) && gm.gA.getEdge(eend, v))
                                s++;
                            if (gm.gA.binAttr[eend, attr_index] && gm.gA.twopath[v, eend] == 0 && gm.gA.getEdge(v, estart) && gm.gA.getEdge(eend, v))
                                s++;
                        }
                        else
                        {
                            if (gm.gA.binAttr[estart, attr_index] && gm.gA.twopath[estart, v] == 1 && gm.gA.getEdge(v, estart) && gm.gA.getEdge(eend, v))
                                s++;
                            if (gm.gA.binAttr[eend, attr_index] && gm.gA.twopath[v, eend] == 1 && gm.gA.getEdge(v, estart) && gm.gA.getEdge(eend, v))
                                s++;
                        }
                    }
                }
                // Same for addition and removal: both ends flagged and a positive twopath[eend,
                // estart].
                if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index] && gm.gA.twopath[eend, estart] > 0)
                    s++;
            }
            return s;
        }

        /// <summary>
        /// numofBinAT2TA with D2p in place of twopath: for lambda &gt; 1, lambda times the sum over
        /// flagged ties i-&gt;j of (1 - Utility.power(D2p[i, j], table)). For lambda == 1 it gives
        /// the number of flagged ties with positive D2p; otherwise 0.
        /// </summary>
        public static double numofBinAT2DA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.binAttr[i, attr_index])
                    {
                        int j = 0, k = 0;
                        // k counts the out-ties of i to flagged nodes.
                        for (j = 0; j < gm.num_vA; j++)
                        {
                            if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(i, j))
                            {
                                k++;
                                s = s - Utility.power(gm.gA.D2p[i, j], table);
                            }
                        }
                        s += k;
                    }
                }
                s = s * lambda;
            }
            else if (lambda == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                    if (gm.gA.binAttr[i, attr_index])
                    {
                        for (int j = 0; j < gm.num_vA; j++)
                            if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(i, j) && gm.gA.D2p[i, j] > 0)
                                s++;
                    }
            }
            return s;
        }

        /// <summary>
        /// Gated on eend's flag only: with eend unflagged the result is 0 even if estart is
        /// flagged. Partners are flagged j with a tie estart-&gt;j and a tie between eend and j in
        /// either direction; estart's flag only decides the tie's own term.
        /// </summary>
        public static double changeBinAT2DA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1 || !gm.gA.binAttr[eend, attr_index])
                return 0;

            int delta = isAdd ? 0 : -1;
            double s = 0;
            if (lambda > 1)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.binAttr[j, attr_index])
                    {
                        // The first test finds j receiving ties from both ends and reads D2p[eend,
                        // j]; the second finds a path estart->j->eend and reads D2p[j, eend], both
                        // shifted by delta.
                        if (gm.gA.getEdge(estart, j) && gm.gA.getEdge(eend, j))
                            s += Utility.power(gm.gA.D2p[eend, j] + delta, table);
                        if (gm.gA.getEdge(estart, j) && gm.gA.getEdge(j, eend))
                            s += Utility.power(gm.gA.D2p[j, eend] + delta, table);
                    }
                }
                // Only this direct term carries lambda. Example: lambda = 2 and Utility.power
                // returning 0.5 for D2p[estart, eend] add 1.
                if (gm.gA.binAttr[estart, attr_index])
                    s += lambda * (1 - Utility.power(gm.gA.D2p[estart, eend], table));
            }
            else if (lambda == 1)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.binAttr[j, attr_index])
                    {
                        if (isAdd)
                        {
                            // Zero-valued entries count on addition and one-valued entries on
                            // removal, the points at which a positive test changes state.
                            if (gm.gA.D2p[eend, j] == 0 && gm.gA.getEdge(estart, j) && gm.gA.getEdge(eend, j))
                                s++;
                            if (gm.gA.D2p[j, eend] == 0 && gm.gA.getEdge(estart, j) && gm.gA.getEdge(j, eend))
                                s++;
                        }
                        else
                        {
                            if (gm.gA.D2p[eend, j] == 1 && gm.gA.getEdge(estart, j) && gm.gA.getEdge(eend, j))
                                s++;
                            if (gm.gA.D2p[j, eend] == 1 && gm.gA.getEdge(estart, j) && gm.gA.getEdge(j, eend))
                                s++;
                        }
                    }
                }
                // The direct term needs only estart's flag here, since eend's was checked on
                // entry, and a positive D2p[estart, eend].
                if (gm.gA.binAttr[estart, attr_index] && gm.gA.D2p[estart, eend] > 0)
                    s++;
            }
            return s;
        }

        /// <summary>
        /// numofBinAT2TA with U2p instead of twopath. For lambda &gt; 1 it sums lambda * (1 -
        /// Utility.power(U2p[i, j], table)) over flagged ties, and for lambda == 1 it counts
        /// flagged ties with positive U2p. Other lambda values give 0.
        /// </summary>
        public static double numofBinAT2UA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.binAttr[i, attr_index])
                    {
                        int j = 0, k = 0;
                        // k counts the out-ties of i to flagged nodes.
                        for (j = 0; j < gm.num_vA; j++)
                        {
                            if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(i, j))
                            {
                                k++;
                                s = s - Utility.power(gm.gA.U2p[i, j], table);
                            }
                        }
                        s += k;
                    }
                }
                s = s * lambda;
            }
            else if (lambda == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                    if (gm.gA.binAttr[i, attr_index])
                    {
                        for (int j = 0; j < gm.num_vA; j++)
                            if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(i, j) && gm.gA.U2p[i, j] > 0)
                                s++;
                    }
            }
            return s;
        }

        /// <summary>
        /// Mirror of changeBinAT2DA on the estart side: 0 unless estart is flagged, and eend's flag
        /// only decides the tie's own term. Partners are flagged j that send a tie to eend and are
        /// tied to estart in either direction.
        /// </summary>
        public static double changeBinAT2UA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1 || !gm.gA.binAttr[estart, attr_index])
                return 0;

            int delta = isAdd ? 0 : -1;
            double s = 0;
            if (lambda > 1)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.binAttr[j, attr_index])
                    {
                        // The first test finds a path estart->j->eend and reads U2p[estart, j];
                        // the second finds j sending ties to both ends and reads U2p[j, estart],
                        // both shifted by delta.
                        if (gm.gA.getEdge(estart, j) && gm.gA.getEdge(j, eend))
                            s += Utility.power(gm.gA.U2p[estart, j] + delta, table);
                        if (gm.gA.getEdge(j, estart) && gm.gA.getEdge(j, eend))
                            s += Utility.power(gm.gA.U2p[j, estart] + delta, table);
                    }
                }
                if (gm.gA.binAttr[eend, attr_index])
                    s += lambda * (1 - Utility.power(gm.gA.U2p[estart, eend], table));
            }
            else if (lambda == 1)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.binAttr[j, attr_index])
                    {
                        if (isAdd)
                        {
                            // On addition entries at 0 count and on removal entries at 1, where a
                            // positive test flips.
                            if (gm.gA.U2p[estart, j] == 0 && gm.gA.getEdge(estart, j) && gm.gA.getEdge(j, eend))
                                s++;
                            if (gm.gA.U2p[j, estart] == 0 && gm.gA.getEdge(j, estart) && gm.gA.getEdge(j, eend))
                                s++;
                        }
                        else
                        {
                            if (gm.gA.U2p[estart, j] == 1 && gm.gA.getEdge(estart, j) && gm.gA.getEdge(j, eend))
                                s++;
                            if (gm.gA.U2p[j, estart] == 1 && gm.gA.getEdge(j, estart) && gm.gA.getEdge(j, eend))
                                s++;
                        }
                    }
                }
                // Same for both directions of change: eend flagged and a positive U2p[estart,
                // eend].
                if (gm.gA.binAttr[eend, attr_index] && gm.gA.U2p[estart, eend] > 0)
                    s++;
            }
            return s;
        }

        /// <summary>
        /// For each flagged node with in-degree d it adds d(d - 1) and halves the total, giving d
        /// choose 2 pairs of in-ties per node. Example: in-degrees 3 and 1 on two flagged nodes
        /// give (6 + 0) * 0.5 = 3. The d &gt; 1 guard only skips terms that would be 0.
        /// </summary>
        public static double numofBinIn2s010A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int v = 0; v < gm.num_vA; v++)
            {
                if (gm.gA.binAttr[v, attr_index])
                {
                    if (gm.gA.indegree[v] > 1)
                    {
                        s = s + gm.gA.indegree[v] * (gm.gA.indegree[v] - 1);
                    }
                }
            }
            return s * 0.5;
        }


        /// <summary>
        /// If indegree[eend] holds d, the count before the tie, one more in-tie raises d choose 2
        /// by (d + 1)d/2 - d(d - 1)/2 = d. Example: a flagged eend with 3 in-ties gives 3 new
        /// pairs. Only eend's flag is read.
        /// </summary>
        public static double changeBinIn2s010A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            if (!gm.gA.binAttr[eend, attr_index]) return 0;
            return gm.gA.indegree[eend];
        }

        /// <summary>
        /// Out-tie counterpart of numofBinIn2s010A, with d = outdegree. Example: flagged
        /// out-degrees 2 and 4 give (2 + 12) * 0.5 = 7.
        /// </summary>
        public static double numofBinOut2s010A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int v = 0; v < gm.num_vA; v++)
            {
                if (gm.gA.binAttr[v, attr_index])
                {
                    if (gm.gA.outdegree[v] > 1)
                    {
                        s = s + gm.gA.outdegree[v] * (gm.gA.outdegree[v] - 1);
                    }
                }
            }
            return s * 0.5;
        }

        /// <summary>
        /// Returns outdegree[estart] for a flagged estart, by the same d choose 2 difference as the
        /// in-tie version: 4 existing out-ties give 4 new pairs.
        /// </summary>
        public static double changeBinOut2s010A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            if (!gm.gA.binAttr[estart, attr_index]) return 0;
            return gm.gA.outdegree[estart];
        }
        /// <summary>
        /// For each flagged node adds out-degree times in-degree minus degree[v], without halving.
        /// Example: out-degree 2, in-degree 3 and degree 1 give 6 - 1 = 5.
        /// </summary>
        public static double numofBinMix2s010A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int v = 0; v < gm.num_vA; v++)
            {
                if (gm.gA.binAttr[v, attr_index])
                {
                    s = s + gm.gA.outdegree[v] * gm.gA.indegree[v] - gm.gA.degree[v];
                }
            }
            return s;
        }

        /// <summary>
        /// For a flagged estart the new out-tie pairs with each in-tie of estart, and for a flagged
        /// eend the new in-tie pairs with each out-tie of eend. When eend-&gt;estart exists it is
        /// one of estart's in-ties and one of eend's out-ties, so each count drops by 1 to leave
        /// that pairing out. Example: flagged estart with in-degree 4 including eend-&gt;estart
        /// adds 3.
        /// </summary>
        public static double changeBinMix2s010A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            double s = 0;
            if (gm.gA.getEdge(eend, estart))
            {
                if (gm.gA.binAttr[estart, attr_index]) s = s + (gm.gA.indegree[estart] - 1);
                if (gm.gA.binAttr[eend, attr_index]) s = s + (gm.gA.outdegree[eend] - 1);
            }
            else
            {
                if (gm.gA.binAttr[estart, attr_index]) s = s + (gm.gA.indegree[estart]);
                if (gm.gA.binAttr[eend, attr_index]) s = s + (gm.gA.outdegree[eend]);
            }
            return s;
        }

        /// <summary>
        /// Sums stored degree over flagged nodes; unflagged nodes add nothing.
        /// </summary>
        public static double numofBinActivityA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int v = 0; v < gm.num_vA; v++)
            {
                if (gm.gA.binAttr[v, attr_index])
                    s += gm.gA.degree[v];
            }
            return s;
        }

        /// <summary>
        /// The tie raises the degree of each end by one, so the change is the number of flagged
        /// ends: 2, 1 or 0.
        /// </summary>
        public static double changeBinActivityA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index]) return 2;
            if (gm.gA.binAttr[estart, attr_index] || gm.gA.binAttr[eend, attr_index]) return 1;
            return 0;
        }

        /// <summary>
        /// Counts ties whose two ends are both flagged. In a non-directed graph only j &gt; i is
        /// counted, so a tie reachable in both orders counts once; in a directed graph every
        /// ordered pair with a tie counts.
        /// </summary>
        public static double numofBinInteractionA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int i = 0; i < gm.num_vA; i++)
                for (int j = 0; j < gm.num_vA; j++)
                    if (gm.gA.getEdge(i, j) && gm.gA.binAttr[i, attr_index] && gm.gA.binAttr[j, attr_index])
                    {
                        if (gm.gA.isNonDirected && j > i)
                        {
                            s++;
                        }
                        else if (!gm.gA.isNonDirected)
                        {
                            s++;
                        }
                    }
            return s;
        }

        /// <summary>
        /// Returns 1 only when both ends are flagged; one flagged end adds nothing.
        /// </summary>
        public static double changeBinInteactionA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;

            if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index]) return 1;
            return 0;
        }

        /// <summary>
        /// Walks every path i-&gt;j-&gt;k with k distinct from i and j, adding one for each flagged
        /// end, then halves the total. If getEdge answers both orders for a tie, each path is met
        /// once from each end and the halving leaves one per flagged end. Example: a path 0-1-2
        /// with 0 and 2 flagged gives 4 * 0.5 = 2.
        /// </summary>
        public static double numofBin2p100A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int i = 0; i < gm.num_vA; i++)
                for (int j = 0; j < gm.num_vA; j++)
                    if (gm.gA.getEdge(i, j))
                        for (int k = 0; k < gm.num_vA; k++)
                            if (k != i && k != j && gm.gA.getEdge(j, k))
                            {
                                if (gm.gA.binAttr[i, attr_index]) s++;
                                if (gm.gA.binAttr[k, attr_index]) s++;
                            }
            return s * 0.5;
        }

        /// <summary>
        /// For each third node v, the tie forms the path estart-eend-v when v is tied to eend and
        /// eend-estart-v when v is tied to estart. Each such path adds one per flagged end.
        /// Example: only v-&gt;eend present, estart and v flagged: 2.
        /// </summary>
        public static double changeBin2p100A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            double s = 0;

            for (int v = 0; v < gm.num_vA; v++)
            {
                if (v != estart && v != eend)
                {
                    if (gm.gA.binAttr[estart, attr_index] && gm.gA.getEdge(v, eend)) s++;
                    if (gm.gA.binAttr[v, attr_index] && gm.gA.getEdge(v, eend)) s++;
                    if (gm.gA.binAttr[eend, attr_index] && gm.gA.getEdge(v, estart)) s++;
                    if (gm.gA.binAttr[v, attr_index] && gm.gA.getEdge(v, estart)) s++;
                }

            }
            return s;
        }

        /// <summary>
        /// Half of degree(degree - 1) over flagged centres, the pairs of ties at each. Example:
        /// flagged degrees 3 and 2 give (6 + 2) * 0.5 = 4.
        /// </summary>
        public static double numofBin2p010A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gA.binAttr[i, attr_index])
                {
                    s = s + gm.gA.degree[i] * (gm.gA.degree[i] - 1);
                }
            }
            return s * 0.5;
        }

        /// <summary>
        /// A flagged end gains one new pair for each other node already tied to it, read as
        /// v-&gt;estart or v-&gt;eend. Skipping v equal to either end keeps the tie from pairing
        /// with itself. Example: flagged estart with three such v and unflagged eend gives 3.
        /// </summary>
        public static double changeBin2p010A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            double s = 0;
            for (int v = 0; v < gm.num_vA; v++)
            {

                if (v != estart && v != eend)
                {
                    if (gm.gA.binAttr[estart, attr_index] && gm.gA.getEdge(v, estart)) s++;
                    if (gm.gA.binAttr[eend, attr_index] && gm.gA.getEdge(v, eend)) s++;
                }
            }
            return s;
        }

        /// <summary>
        /// Like numofBin2p100A, but the centre j must be flagged before its paths are visited; each
        /// flagged end adds one and the total is halved the same way.
        /// </summary>
        public static double numofBin2p110A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int i = 0; i < gm.num_vA; i++)
                for (int j = 0; j < gm.num_vA; j++)
                    if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(i, j))
                        for (int k = 0; k < gm.num_vA; k++)
                            if (k != i && k != j && gm.gA.getEdge(j, k))
                            {
                                if (gm.gA.binAttr[i, attr_index]) { s++; }
                                if (gm.gA.binAttr[k, attr_index]) { s++; }
                            }
            return s * 0.5;
        }

        /// <summary>
        /// Counts flagged centre-and-end pairs on the new paths. For a path estart-eend-v the
        /// centre eend must be flagged, adding one for a flagged estart and one for a flagged v;
        /// eend-estart-v is handled the same with centre estart. Example: both ends flagged, v
        /// unflagged and tied to eend only: 1.
        /// </summary>
        public static double changeBin2p110A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            double s = 0;
            for (int v = 0; v < gm.num_vA; v++)
            {
                if (v != estart && v != eend)
                {
                    if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index] && gm.gA.getEdge(v, eend)) s++;
                    if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index] && gm.gA.getEdge(v, estart)) s++;
                    if (gm.gA.binAttr[eend, attr_index] && gm.gA.binAttr[v, attr_index] && gm.gA.getEdge(v, eend)) s++;
                    if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[v, attr_index] && gm.gA.getEdge(v, estart)) s++;
                }
            }
            return s;
        }

        /// <summary>
        /// For every node i, flagged or not, k counts its ties to flagged nodes, and k(k - 1)/2
        /// pairs of flagged neighbours result after halving. Example: one node tied to three
        /// flagged nodes gives 6 * 0.5 = 3.
        /// </summary>
        public static double numofBin2p101A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                // k is reset for each i, so neighbour counts never carry between nodes.
                int k = 0;
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) && gm.gA.binAttr[j, attr_index]) k++;

                }
                s = s + k * (k - 1);
            }
            return s * 0.5;
        }

        /// <summary>
        /// Only a flagged third node v can form a new pair with the tie. At centre eend a flagged
        /// estart pairs with each flagged v tied to eend; at centre estart a flagged eend pairs
        /// with each flagged v tied to estart. Example: estart flagged, eend not, two flagged v
        /// tied to eend: 2.
        /// </summary>
        public static double changeBin2p101A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            double s = 0;
            for (int v = 0; v < gm.num_vA; v++)
            {
                if (v != estart && v != eend && gm.gA.binAttr[v, attr_index])
                {
                    if (gm.gA.binAttr[estart, attr_index] && gm.gA.getEdge(v, eend)) s++;
                    if (gm.gA.binAttr[eend, attr_index] && gm.gA.getEdge(v, estart)) s++;
                }
            }
            return s;
        }

        /// <summary>
        /// As numofBin2p101A, but only flagged centres count. Example: a flagged node tied to three
        /// flagged nodes gives 3; an unflagged one with the same ties gives 0.
        /// </summary>
        public static double numofBin2p111A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.gA.binAttr[i, attr_index])
                {
                    int k = 0;
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.gA.getEdge(i, j) && gm.gA.binAttr[j, attr_index]) k++;
                    }
                    s = s + k * (k - 1);
                }
            return s * 0.5;
        }

        /// <summary>
        /// Needs both ends flagged, since each end must be a flagged centre and the flagged new
        /// neighbour of the other. Then each flagged v tied to estart pairs with eend at centre
        /// estart, and likewise at centre eend.
        /// </summary>
        public static double changeBin2p111A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            if (!gm.gA.binAttr[estart, attr_index] || !gm.gA.binAttr[eend, attr_index]) return 0;
            double s = 0;
            for (int v = 0; v < gm.num_vA; v++)
            {
                if (v != estart && v != eend && gm.gA.binAttr[v, attr_index])
                {
                    if (gm.gA.getEdge(v, estart)) s++;
                    if (gm.gA.getEdge(v, eend)) s++;
                }
            }
            return s;
        }

        /// <summary>
        /// Visits each triangle once, through i &lt; j &lt; k, reading each tie from the lower to
        /// the higher index, and adds one per flagged member. Example: a triangle with two flagged
        /// members adds 2.
        /// </summary>
        public static double numofBinT1A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int i = 0; i < gm.num_vA; i++)
                for (int j = i + 1; j < gm.num_vA; j++)
                    if (gm.gA.getEdge(i, j))
                        for (int k = j + 1; k < gm.num_vA; k++)
                            if (gm.gA.getEdge(i, k) && gm.gA.getEdge(j, k))
                            {
                                if (gm.gA.binAttr[i, attr_index]) s++;
                                if (gm.gA.binAttr[j, attr_index]) s++;
                                if (gm.gA.binAttr[k, attr_index]) s++;
                            }
            return s;
        }

        /// <summary>
        /// Each other node v with ties v-&gt;estart and v-&gt;eend closes a triangle with the tie,
        /// adding one for each flagged member. Example: estart and v flagged, eend not: 2 for that
        /// v.
        /// </summary>
        public static double changeBinT1A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            double s = 0;
            for (int v = 0; v < gm.num_vA; v++)
            {
                if (v != estart && v != eend)
                {
                    if (gm.gA.getEdge(v, estart) && gm.gA.getEdge(v, eend))
                    {
                        if (gm.gA.binAttr[estart, attr_index]) s++;
                        if (gm.gA.binAttr[eend, attr_index]) s++;
                        if (gm.gA.binAttr[v, attr_index]) s++;
                    }
                }
            }
            return s;
        }


        /// <summary>
        /// Same triangle walk as numofBinT1A, but each triangle adds one per pair of flagged
        /// members: 3 when all three are flagged, 1 for two, 0 for fewer.
        /// </summary>
        public static double numofBinT2A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int i = 0; i < gm.num_vA; i++)
                for (int j = i + 1; j < gm.num_vA; j++)
                    if (gm.gA.getEdge(i, j))
                        for (int k = j + 1; k < gm.num_vA; k++)
                            if (gm.gA.getEdge(i, k) && gm.gA.getEdge(j, k))
                            {
                                if (gm.gA.binAttr[i, attr_index] && gm.gA.binAttr[j, attr_index]) s++;
                                if (gm.gA.binAttr[i, attr_index] && gm.gA.binAttr[k, attr_index]) s++;
                                if (gm.gA.binAttr[k, attr_index] && gm.gA.binAttr[j, attr_index]) s++;
                            }
            return s;
        }
        /// <summary>
        /// Each v tied to both ends closes a triangle and adds its number of flagged member pairs,
        /// 0, 1 or 3.
        /// </summary>
        public static double changeBinT2A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            double s = 0;
            for (int v = 0; v < gm.num_vA; v++)
            {

                if (v != estart && v != eend)
                {
                    if (gm.gA.getEdge(v, estart) && gm.gA.getEdge(v, eend))
                    {
                        if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index] ) s++;
                        if (gm.gA.binAttr[eend, attr_index] && gm.gA.binAttr[v, attr_index] ) s++;
                        if (gm.gA.binAttr[v, attr_index] && gm.gA.binAttr[estart, attr_index]  ) s++;
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// Counts triangles whose three members are all flagged; the flag tests sit before each
        /// inner loop, so an unflagged i or j skips its whole range.
        /// </summary>
        public static double numofBinT3A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.gA.binAttr[i, attr_index])
                {
                    for (int j = i + 1; j < gm.num_vA; j++)
                    {
                        if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(i, j))
                            for (int k = j + 1; k < gm.num_vA; k++)
                                if (gm.gA.binAttr[k, attr_index] && gm.gA.getEdge(i, k) && gm.gA.getEdge(j, k))
                                {
                                    s++;
                                }
                    }
                }
            return s;
        }

        /// <summary>
        /// 0 unless A1B2X3 is 1 and both ends are flagged; then each other flagged node tied to
        /// both ends closes one all-flagged triangle. Example: two such nodes give 2.
        /// </summary>
        public static double changeBinT3A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                if (gm.gA.binAttr[estart, attr_index] == true && gm.gA.binAttr[eend, attr_index] == true)
                {
                    double count = 0;
                    for (int h = 0; h < gm.num_vA; h++) {
                        if(h != estart && h != eend){
                            if (gm.gA.binAttr[h, attr_index] && gm.gA.getEdge(h, estart) == true && gm.gA.getEdge(h, eend) == true)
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
        #endregion

        /// <summary>
        /// Weights each node's degree by its continuous attribute, so a tie changes the sum by the
        /// values of both ends.
        /// </summary>
        public static double numofContActivityA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                count += gm.gA.contAttr[i, attr_index] * gm.gA.degree[i];
            }
            return count;
        }
        /// <summary>
        /// Each end's degree rises by one, adding its value once. Example: values 1.5 at estart and
        /// -0.5 at eend give 1.0.
        /// </summary>
        public static double changeContActivityA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                return gm.gA.contAttr[estart, attr_index] + gm.gA.contAttr[eend, attr_index];
            } else { return 0; }
        }
        /// <summary>
        /// Sum of each node's value times its out-degree.
        /// </summary>
        public static double numofSenderA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                count += gm.gA.contAttr[i, attr_index] * gm.gA.outdegree[i];
            }
            return count;
        }
        /// <summary>
        /// Only estart's out-degree changes, by one, so the change is its value alone.
        /// </summary>
        public static double changeSenderA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                return gm.gA.contAttr[estart, attr_index];
            } else { return 0; }
        }
        /// <summary>
        /// Sum of each node's value times its in-degree.
        /// </summary>
        public static double numofReceiverA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                count += gm.gA.contAttr[i, attr_index] * gm.gA.indegree[i];
            }
            return count;
        }
        /// <summary>
        /// Only eend's in-degree rises, so the change is eend's value.
        /// </summary>
        public static double changeReceiverA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                return gm.gA.contAttr[eend, attr_index];
            } else { return 0; }
        }
        /// <summary>
        /// Adds the sum_ref entry for each tie, indexed by attr_index first and then the ordered
        /// pair. In a non-directed graph only entries with j &gt; i are read, so each tie is taken
        /// once.
        /// </summary>
        public static double numofSumA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) == true)
                    {
                        if (gm.gA.isNonDirected)
                        {
                            if (j > i) count += gm.gA.sum_ref[attr_index, i, j];
                        }
                        else
                        {
                            count += gm.gA.sum_ref[attr_index, i, j];
                        }
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Reads the entry for the pair in the order passed, without reordering estart and eend.
        /// </summary>
        public static double changeSumA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                return gm.gA.sum_ref[attr_index, estart, eend];
            } else { return 0; }
        }
        /// <summary>
        /// Same walk as numofSumA over diff_ref.
        /// </summary>
        public static double numofDiffA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) == true)
                    {
                        if (gm.gA.isNonDirected)
                        {
                            if (j > i) count += gm.gA.diff_ref[attr_index, i, j];
                        }
                        else
                        {
                            count += gm.gA.diff_ref[attr_index, i, j];
                        }
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Returns the diff_ref entry for the pair in the order passed.
        /// </summary>
        public static double changeDiffA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                return gm.gA.diff_ref[attr_index, estart, eend];
            } else { return 0; }
        }
        /// <summary>
        /// Same walk as numofSumA over prod_ref.
        /// </summary>
        public static double numofProdA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) == true)
                    {
                        if (gm.gA.isNonDirected)
                        {
                            if (j > i) count += gm.gA.prod_ref[attr_index, i, j];
                        }
                        else
                        {
                            count += gm.gA.prod_ref[attr_index, i, j];
                        }
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Returns the prod_ref entry for the pair in the order passed.
        /// </summary>
        public static double changeProdA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                return gm.gA.prod_ref[attr_index, estart, eend];
            } else { return 0; }
        }
        /// <summary>
        /// Weights each node's number of mutual pairs (degree in a directed graph) by its value.
        /// </summary>
        public static double numofSingleReciA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                count += gm.gA.contAttr[i, attr_index] * gm.gA.degree[i];
            }
            return count;
        }
        /// <summary>
        /// The tie makes a mutual pair only when eend to estart is present; both ends then gain
        /// one.
        /// </summary>
        public static double changeSingleReciA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                if (gm.gA.getEdge(eend, estart))
                {
                    return gm.gA.contAttr[estart, attr_index] + gm.gA.contAttr[eend, attr_index];
                } else { return 0; }
            } else { return 0; }
        }
        /// <summary>
        /// Each mutual pair is visited once through i &lt; j and adds sum_ref read with the lower
        /// index first.
        /// </summary>
        public static double numofSumReciA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = i+1; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) == true && gm.gA.getEdge(j, i) == true){
                        count += gm.gA.sum_ref[attr_index, i, j];
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// The tie completes a mutual pair only if eend-&gt;estart already exists; then the pair's
        /// sum_ref entry is returned, read as estart, eend.
        /// </summary>
        public static double changeSumReciA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                if (gm.gA.getEdge(eend, estart))
                {
                    return gm.gA.sum_ref[attr_index, estart, eend];
                } else { return 0; }
            } else { return 0; }
        }
        /// <summary>
        /// Mutual pairs through i &lt; j, each adding diff_ref with the lower index first.
        /// </summary>
        public static double numofDiffReciA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = i+1; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) == true && gm.gA.getEdge(j, i) == true){
                        count += gm.gA.diff_ref[attr_index, i, j];
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Nonzero only when eend-&gt;estart exists; returns diff_ref read as estart, eend.
        /// </summary>
        public static double changeDiffReciA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                if (gm.gA.getEdge(eend, estart))
                {
                    return gm.gA.diff_ref[attr_index, estart, eend];
                } else { return 0; }
            } else { return 0; }
        }
        /// <summary>
        /// Mutual pairs through i &lt; j, each adding prod_ref with the lower index first.
        /// </summary>
        public static double numofProdReciA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = i+1; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) == true && gm.gA.getEdge(j, i) == true){
                        count += gm.gA.prod_ref[attr_index, i, j];
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Nonzero only when eend-&gt;estart exists; returns prod_ref read as estart, eend.
        /// </summary>
        public static double changeProdReciA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                if (gm.gA.getEdge(eend, estart))
                {
                    return gm.gA.prod_ref[attr_index, estart, eend];
                } else { return 0; }
            } else { return 0; }
        }
        /// <summary>
        /// Value times d(d - 1), halved, with d = indegree; no guard is needed since d = 0 and d =
        /// 1 both give 0. Example: value 2 and in-degree 3 give 2 * 6 * 0.5 = 6.
        /// </summary>
        public static double numofContIn2sA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                count += gm.gA.contAttr[i, attr_index] * gm.gA.indegree[i] * (gm.gA.indegree[i]-1);
            }
            return count * 0.5;
        }
        /// <summary>
        /// A new in-tie at eend forms indegree[eend] new pairs there, each weighted by eend's
        /// value. Example: value 2 and 3 in-ties give 6.
        /// </summary>
        public static double changeCoutIn2sA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                return gm.gA.contAttr[eend, attr_index] * gm.gA.indegree[eend];
            } else { return 0; }
        }
        /// <summary>
        /// Out-tie form of numofContIn2sA: value times outdegree(outdegree - 1), halved.
        /// </summary>
        public static double numofContOut2sA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                count += gm.gA.contAttr[i, attr_index] * gm.gA.outdegree[i] * (gm.gA.outdegree[i]-1);
            }
            return count * 0.5;
        }
        /// <summary>
        /// The new out-tie pairs with each of estart's outdegree[estart] existing out-ties,
        /// weighted by estart's value.
        /// </summary>
        public static double changeContOut2sA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                return gm.gA.contAttr[estart, attr_index] * gm.gA.outdegree[estart];
            } else { return 0; }
        }
        /// <summary>
        /// Value times (in-degree times out-degree minus degree) for each node, without halving.
        /// </summary>
        public static double numofContMix2sA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                count += gm.gA.contAttr[i, attr_index] * (gm.gA.indegree[i] * gm.gA.outdegree[i] - gm.gA.degree[i]);
            }
            return count;
        }
        /// <summary>
        /// Counts as in changeBinMix2s010A, weighted by each end's value: estart gains in-degree
        /// pairs and eend out-degree pairs, each less one when eend-&gt;estart is present. Example:
        /// no reverse tie, estart valued 1 with in-degree 2, eend valued 3 with out-degree 1: 2 + 3
        /// = 5.
        /// </summary>
        public static double changeContMix2sA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                if(gm.gA.getEdge(eend, estart))
                {
                    return gm.gA.contAttr[estart, attr_index] * (gm.gA.indegree[estart] - 1) + gm.gA.contAttr[eend, attr_index] * (gm.gA.outdegree[eend] - 1);
                } else { return gm.gA.contAttr[estart, attr_index] * gm.gA.indegree[estart] + gm.gA.contAttr[eend, attr_index] * gm.gA.outdegree[eend]; }
            }
            return 0;
        }
        /// <summary>
        /// Two-paths j-&gt;m-&gt;k (j != k) weighted by the value of the sink k: column k of twopath.
        /// </summary>
        public static double numofContMix2StarSinkA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int k = 0; k < gm.num_vA; k++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    count += gm.gA.contAttr[k, attr_index] * gm.gA.twopath[j, k];
                }
            }
            return count;
        }
        /// <summary>
        /// The tie adds the paths m-&gt;estart-&gt;eend, sink eend, and estart-&gt;eend-&gt;m, sink m.
        /// </summary>
        public static double changeContMix2StarSinkA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                double count = 0;
                for (int m = 0; m < gm.num_vA; m++)
                {
                    // m != eend leaves out a path that would end where it starts; m != estart does
                    // the same on the next line.
                    if (m != eend && gm.gA.getEdge(m, estart)) count += gm.gA.contAttr[eend, attr_index];
                    if (m != estart && gm.gA.getEdge(eend, m)) count += gm.gA.contAttr[m, attr_index];
                }
                return count;
            } else { return 0; }
        }
        /// <summary>
        /// Two-paths j-&gt;m-&gt;k (j != k) weighted by the value of the source j: row j of twopath.
        /// </summary>
        public static double numofContMix2StarSourceA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int j = 0; j < gm.num_vA; j++)
            {
                for (int k = 0; k < gm.num_vA; k++)
                {
                    count += gm.gA.contAttr[j, attr_index] * gm.gA.twopath[j, k];
                }
            }
            return count;
        }
        /// <summary>
        /// The tie adds the paths m-&gt;estart-&gt;eend, source m, and estart-&gt;eend-&gt;m, source
        /// estart.
        /// </summary>
        public static double changeContMix2StarSourceA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                double count = 0;
                for (int m = 0; m < gm.num_vA; m++)
                {
                    // The first term weights by each sender m into estart, the second by estart
                    // once per receiver m of eend.
                    if (m != eend && gm.gA.getEdge(m, estart)) count += gm.gA.contAttr[m, attr_index];
                    if (m != estart && gm.gA.getEdge(eend, m)) count += gm.gA.contAttr[estart, attr_index];
                }
                return count;
            } else { return 0; }
        }
        /// <summary>
        /// Out-two-stars k-&gt;i, k-&gt;j weighted by the value of each alter i: row i of D2p.
        /// </summary>
        public static double numofContIn2StarAlterA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    count += gm.gA.contAttr[i, attr_index] * gm.gA.D2p[i, j];
                }
            }
            return count;
        }
        /// <summary>
        /// Each out-tie estart-&gt;m makes a new star with alters m and eend.
        /// </summary>
        public static double changeContIn2StarAlterA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                double count = 0;
                for (int m = 0; m < gm.num_vA; m++)
                {
                    // Example: out-ties to nodes valued 1 and 2 with eend valued 5 give (1 + 5) +
                    // (2 + 5) = 13.
                    if (gm.gA.getEdge(estart, m)) count += gm.gA.contAttr[m, attr_index] + gm.gA.contAttr[eend, attr_index];
                }
                return count;
            } else { return 0; }
        }
        /// <summary>
        /// In-two-stars i-&gt;k, j-&gt;k weighted by the value of each alter i: row i of U2p.
        /// </summary>
        public static double numofContOut2StarAlterA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    count += gm.gA.contAttr[i, attr_index] * gm.gA.U2p[i, j];
                }
            }
            return count;
        }
        /// <summary>
        /// Each in-tie m-&gt;eend makes a new star with alters m and estart.
        /// </summary>
        public static double changeContOut2StarAlterA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                double count = 0;
                for (int m = 0; m < gm.num_vA; m++)
                {
                    // Each in-tie m->eend adds the value of m and of estart.
                    if (gm.gA.getEdge(m, eend)) count += gm.gA.contAttr[m, attr_index] + gm.gA.contAttr[estart, attr_index];
                }
                return count;
            } else { return 0; }
        }
        /// <summary>
        /// Transitive triads j-&gt;i, k-&gt;i, j-&gt;k weighted by the value of the sink i. For a tie
        /// j-&gt;i, twopath[j, i] counts the k.
        /// </summary>
        public static double numofContTTUSinkA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(j, i)) count += gm.gA.contAttr[i, attr_index] * gm.gA.twopath[j, i];
                }
            }
            return count;
        }
        /// <summary>
        /// As j-&gt;i or k-&gt;i the tie closes twopath[estart, eend] + D2p[estart, eend] triads
        /// with sink eend; as j-&gt;k it closes one for each common receiver m.
        /// </summary>
        public static double changeContTTUSinkA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                // Example: eend valued 2 with twopath[estart, eend] = 1 and D2p[estart, eend] = 1
                // starts the count at 4, before the loop adds the values of common receivers.
                double count = gm.gA.contAttr[eend, attr_index] * (gm.gA.twopath[estart, eend] + gm.gA.D2p[estart, eend]);
                for (int m = 0; m < gm.num_vA; m++)
                {
                    if (gm.gA.getEdge(estart, m) && gm.gA.getEdge(eend, m)) count += gm.gA.contAttr[m, attr_index];
                }
                return count;
            } else { return 0; }
        }
        /// <summary>
        /// Transitive triads j-&gt;i, i-&gt;k, j-&gt;k weighted by the value of the broker i. For a
        /// tie i-&gt;k, D2p[i, k] counts the j.
        /// </summary>
        public static double numofContTTBrokerA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int k = 0; k < gm.num_vA; k++)
                {
                    if (gm.gA.getEdge(i, k)) count += gm.gA.contAttr[i, attr_index] * gm.gA.D2p[i, k];
                }
            }
            return count;
        }
        /// <summary>
        /// As j-&gt;k the tie adds each broker m of estart-&gt;m-&gt;eend; as j-&gt;i it adds
        /// U2p[estart, eend] triads with broker eend, and as i-&gt;k D2p[estart, eend] with broker
        /// estart.
        /// </summary>
        public static double changeContTTBrokerA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                // Example: eend valued 2 with U2p[estart, eend] = 1 and estart valued 3 with
                // D2p[estart, eend] = 2 start the count at 2 + 6 = 8.
                double count = gm.gA.contAttr[eend, attr_index] * gm.gA.U2p[estart, eend] + gm.gA.contAttr[estart, attr_index] * gm.gA.D2p[estart, eend];
                for (int m = 0; m < gm.num_vA; m++)
                {
                    if (gm.gA.getEdge(estart, m) && gm.gA.getEdge(m, eend)) count += gm.gA.contAttr[m, attr_index];
                }
                return count;
            } else { return 0; }
        }
        /// <summary>
        /// Transitive triads i-&gt;j, i-&gt;k, j-&gt;k weighted by the value of the source i. For a
        /// tie i-&gt;j, U2p[i, j] counts the k.
        /// </summary>
        public static double numofContTTDSourceA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j)) count += gm.gA.contAttr[i, attr_index] * gm.gA.U2p[i, j];
                }
            }
            return count;
        }
        /// <summary>
        /// As i-&gt;j or i-&gt;k the tie closes U2p[estart, eend] + twopath[estart, eend] triads
        /// with source estart; as j-&gt;k it closes one for each common sender m.
        /// </summary>
        public static double changeContTTDSourceA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                // Example: estart valued 0.5 with twopath and U2p entries of 2 each starts the
                // count at 2.
                double count = gm.gA.contAttr[estart, attr_index] * (gm.gA.twopath[estart, eend] + gm.gA.U2p[estart, eend]);
                for (int m = 0; m < gm.num_vA; m++)
                {
                    if (gm.gA.getEdge(m, estart) && gm.gA.getEdge(m, eend)) count += gm.gA.contAttr[m, attr_index];
                }
                return count;
            } else { return 0; }
        }
        /// <summary>
        /// Cycles i-&gt;j-&gt;k-&gt;i, each found once from every member i and weighted by its value.
        /// For a tie i-&gt;j, twopath[j, i] counts the k.
        /// </summary>
        public static double numofContTCyclicA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j)) count += gm.gA.contAttr[i, attr_index] * gm.gA.twopath[j, i];
                }
            }
            return count;
        }
        /// <summary>
        /// Each path eend-&gt;m-&gt;estart becomes a cycle that adds the values of its three members.
        /// </summary>
        public static double changeContTCyclicA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                double count = 0;
                for (int m = 0; m < gm.num_vA; m++)
                {
                    // Example: values 1, 2 and 3 for estart, eend and m add 6 for that m.
                    if (gm.gA.getEdge(eend, m) && gm.gA.getEdge(m, estart)) count += gm.gA.contAttr[estart, attr_index] + gm.gA.contAttr[eend, attr_index] + gm.gA.contAttr[m, attr_index];
                }
                return count;
            } else { return 0; }
        }
        /// <summary>
        /// Counts ties between equal categories over all ordered pairs; in a non-directed graph the
        /// count is halved, so a tie met in both orders counts once.
        /// </summary>
        public static double numofMatchA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) == true && gm.gA.catAttr[i, attr_index] == gm.gA.catAttr[j, attr_index])
                    {
                        count++;
                    }
                }
            }
            if (gm.gA.isNonDirected) return count * 0.5; else return count;
        }
        /// <summary>
        /// 1 when the two categories are equal, else 0; tie presence is not tested.
        /// </summary>
        public static double changeMatchA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                if (gm.gA.catAttr[estart, attr_index] == gm.gA.catAttr[eend, attr_index])
                {
                    return 1;
                } else { return 0; }
            } else { return 0; }
        }
        /// <summary>
        /// Like numofMatchA but for ties between different categories, halved the same way when
        /// non-directed.
        /// </summary>
        public static double numofMismatchA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) == true && gm.gA.catAttr[i, attr_index] != gm.gA.catAttr[j, attr_index])
                    {
                        count++;
                    }
                }
            }
            if (gm.gA.isNonDirected) return count * 0.5; else return count;
        }
        /// <summary>
        /// 1 when the categories differ, else 0.
        /// </summary>
        public static double changeMismatchA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                if (gm.gA.catAttr[estart, attr_index] == gm.gA.catAttr[eend, attr_index])
                {
                    return 0;
                } else { return 1; }
            } else { return 0; }
        }
        /// <summary>
        /// Mutual pairs visited once through i &lt; j, counted when the categories are equal.
        /// </summary>
        public static double numofMatchReciA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = i+1; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) == true && gm.gA.getEdge(j,i) == true && gm.gA.catAttr[i, attr_index] == gm.gA.catAttr[j, attr_index])
                    {
                        count++;
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// 1 only when eend-&gt;estart exists and the categories match, so that the tie completes a
        /// matching mutual pair.
        /// </summary>
        public static double changeMatchReciA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                if (gm.gA.getEdge(eend,estart) && gm.gA.catAttr[estart, attr_index] == gm.gA.catAttr[eend, attr_index])
                {
                    return 1;
                } else { return 0; }
            } else { return 0; }
        }
        /// <summary>
        /// Mutual pairs through i &lt; j, counted when the categories differ.
        /// </summary>
        public static double numofMismatchReciA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = i+1; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) == true && gm.gA.getEdge(j,i) == true && gm.gA.catAttr[i, attr_index] != gm.gA.catAttr[j, attr_index])
                    {
                        count++;
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// 1 only when eend-&gt;estart exists and the categories differ.
        /// </summary>
        public static double changeMismatchReciA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                if (gm.gA.getEdge(eend,estart) && gm.gA.catAttr[estart, attr_index] != gm.gA.catAttr[eend, attr_index])
                {
                    return 1;
                } else { return 0; }
            } else { return 0; }
        }
        /// <summary>
        /// Sum of the dyadic covariate over A ties. A non-directed tie is taken once, through j
        /// &gt; i.
        /// </summary>
        public static double numofCovEdgeA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double count = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) == true)
                    {
                        if (gm.gA.isNonDirected)
                        {
                            if (j > i) count += gm.gA.dyAttr[attr_index, i, j];
                        }
                        else
                        {
                            count += gm.gA.dyAttr[attr_index, i, j];
                        }
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Returns the dyAttr entry for attr_index and the ordered pair estart, eend.
        /// </summary>
        public static double changeCovEdgeA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1) {
                return gm.gA.dyAttr[attr_index, estart, eend];
            } else { return 0; }
        }
    }
}
