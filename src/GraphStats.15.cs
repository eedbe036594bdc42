namespace MPNetv1._04
{
    internal partial class GraphStats
    {
        #region Binary Count Functions
        /// <summary>
        /// Sums twopath over ties whose two ends are both flagged, visiting each unordered pair
        /// once and reading both directions.
        /// </summary>
        public static double numofBinT2TA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gA.binAttr[i, attr_index])
                {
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
            // Halves the sum of twopath values over flagged-to-flagged ties.
            return s * 0.5;
        }

        public static double changeBinT2TA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;

            double s = 0;
            // When both ends are flagged the change is the stored two-path count for the pair.
            if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index]) return gm.gA.twopath[estart, eend];

            if (gm.gA.binAttr[estart, attr_index] && !gm.gA.binAttr[eend, attr_index])
            {
                for (int v = 0; v < gm.num_vA; v++)
                {
                    if (gm.gA.getEdge(eend, v) && gm.gA.binAttr[v, attr_index])
                    {
                        if (gm.gA.getEdge(estart, v)) s++;
                    }
                }
            }

            if (!gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index])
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
            return s * 0.5;
        }

        public static double changeBinT2UA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;

            double s = 0;
            // When both ends are flagged the change is the stored U2p count for the pair.
            if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index]) return gm.gA.U2p[estart, eend];

            if (gm.gA.binAttr[estart, attr_index] && !gm.gA.binAttr[eend, attr_index])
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
                                s += gm.gA.U2p[j, i];
                            if (gm.gA.getEdge(j, i))
                                s += gm.gA.U2p[i, j];
                        }
                    }
                }
            }
            return s * 0.5;
        }

        public static double changeBinT2CA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;

            double s = 0;
            // When both ends are flagged the change reads twopath in the reverse direction, eend
            // to estart.
            if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index]) return gm.gA.twopath[eend, estart];

            if (gm.gA.binAttr[estart, attr_index] && !gm.gA.binAttr[eend, attr_index])
            {
                for (int v = 0; v < gm.num_vA; v++)
                {
                    if (gm.gA.getEdge(eend, v) && gm.gA.binAttr[v, attr_index])
                    {
                        if (gm.gA.getEdge(v, estart)) s++;
                    }
                }
            }

            if (!gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index])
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

        public static double numofBinAT2TA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.binAttr[i, attr_index])
                    {
                        int j = 0, k = 0;
                        // The loop ends once k reaches outdegree[i], so it stops after the last
                        // out-tie of i is seen; k counts only out-ties to flagged nodes, so with
                        // any out-tie of i to an unflagged node k never reaches outdegree[i] and j
                        // runs past num_vA.
                        for (j = 0; k < gm.gA.outdegree[i]; j++)
                        {
                            if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(i, j))
                            {
                                k++;
                                // Each flagged out-tie i->j subtracts power(twopath[i,j], table);
                                // with outdegree[i] added below this gives lambda * sum of (1 -
                                // power(...)) over those ties.
                                s = s - Utility.power(gm.gA.twopath[i, j], table);
                            }
                        }
                        // Adds the full out-degree of i, including ties to unflagged nodes, while
                        // the subtraction above covers only flagged targets.
                        s += gm.gA.outdegree[i];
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
                            if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(i, j) && gm.gA.twopath[i, j] > 0)
                                s++;
                    }
            }
            return s;
        }

        public static double changeBinAT2TA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1 || (!gm.gA.binAttr[estart, attr_index] && !gm.gA.binAttr[eend, attr_index]))
                return 0;

            // Removal gives delta -1 so the two-path count is lowered by the tie being taken out;
            // addition uses the stored count as it stands.
            int delta = isAdd ? 0 : -1;
            double s = 0;
            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gA.binAttr[i, attr_index])
                    {
                        if (gm.gA.binAttr[estart, attr_index] && gm.gA.getEdge(estart, i) && gm.gA.getEdge(eend, i))
                            s += Utility.power(gm.gA.twopath[estart, i] + delta, table);
                        if (gm.gA.binAttr[eend, attr_index] && gm.gA.getEdge(i, estart) && gm.gA.getEdge(i, eend))
                            s += Utility.power(gm.gA.twopath[i, eend] + delta, table);
                    }
                }
                if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index])
                    s += lambda * (1 - Utility.power(gm.gA.twopath[estart, eend], table));
            }
            else if (lambda == 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    // With lambda == 1 a tie counts only while its two-path count is above zero,
                    // so only counts crossing between 0 and 1 change the statistic.
                    if (!isAdd)
                    {
                        if (gm.gA.binAttr[estart, attr_index] && gm.gA.twopath[estart, i] == 0 && gm.gA.getEdge(estart, i) && gm.gA.getEdge(eend, i))
                            s++;
                        if (gm.gA.binAttr[eend, attr_index] && gm.gA.twopath[i, eend] == 0 && gm.gA.getEdge(i, estart) && gm.gA.getEdge(i, eend))
                            s++;
                    }
                    else
                    {
                        if (gm.gA.binAttr[estart, attr_index] && gm.gA.twopath[estart, i] == 1 && gm.gA.getEdge(estart, i) && gm.gA.getEdge(eend, i))
                            s++;
                        if (gm.gA.binAttr[eend, attr_index] && gm.gA.twopath[i, eend] == 1 && gm.gA.getEdge(i, estart) && gm.gA.getEdge(i, eend))
                            s++;
                    }
                }
                // The tie itself counts when both ends are flagged and it already has a shared
                // partner.
                if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index] && gm.gA.twopath[estart, eend] > 0)
                    s++;
            }
            return s;
        }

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
                        // Same stopping rule as the out-degree loop above, but on indegree[i] and
                        // in-ties j->i; an in-tie from an unflagged node keeps k below indegree[i]
                        // and lets j run past num_vA.
                        for (j = 0; k < gm.gA.indegree[i]; j++)
                        {
                            if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(j, i))
                            {
                                k++;
                                // Reads twopath[i,j] for an in-tie j->i, so the shared partners
                                // are counted from i towards j, against the direction of the tie.
                                s = s - Utility.power(gm.gA.twopath[i, j], table);
                            }
                        }
                        s += gm.gA.indegree[i];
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

        public static double changeBinAT2CA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1 || (!gm.gA.binAttr[estart, attr_index] && !gm.gA.binAttr[eend, attr_index]))
                return 0;
            // Removal gives delta -1, addition 0, as in changeBinAT2TA.
            int delta = isAdd ? 0 : -1;
            double s = 0;
            if (lambda > 1)
            {
                for (int v = 0; v < gm.num_vA; v++)
                {
                    if (gm.gA.binAttr[v, attr_index])
                    {
                        if (gm.gA.getEdge(v, estart) && gm.gA.getEdge(eend, v))
                        {
                            if (gm.gA.binAttr[eend, attr_index])
                                s += Utility.power(gm.gA.twopath[v, eend] + delta, table);

                            if (gm.gA.binAttr[estart, attr_index])
                                s += Utility.power(gm.gA.twopath[estart, v] + delta, table);
                        }
                    }
                }
                if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index])
                    s += lambda * (1 - Utility.power(gm.gA.twopath[eend, estart], table));
            }
            else if (lambda == 1)
            {
                for (int v = 0; v < gm.num_vA; v++)
                {
                    if (gm.gA.binAttr[v, attr_index])
                    {
                        if (!isAdd)
                        {
                            if (gm.gA.binAttr[eend, attr_index] && gm.gA.twopath[eend, v] == 0 && gm.gA.getEdge(estart, v) && gm.gA.getEdge(eend, v))
                                s++;
                            if (gm.gA.binAttr[eend, attr_index] && gm.gA.twopath[v, eend] == 0 && gm.gA.getEdge(v, estart) && gm.gA.getEdge(v, eend))
                                s++;
                        }
                        else
                        {
                            if (gm.gA.binAttr[estart, attr_index] && gm.gA.twopath[eend, v] == 1 && gm.gA.getEdge(estart, v) && gm.gA.getEdge(eend, v))
                                s++;
                            if (gm.gA.binAttr[estart, attr_index] && gm.gA.twopath[v, eend] == 1 && gm.gA.getEdge(v, estart) && gm.gA.getEdge(v, eend))
                                s++;
                        }
                    }
                }
                if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index] && gm.gA.twopath[eend, estart] > 0)
                    s++;
            }
            return s;
        }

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
                        // Same stopping rule on outdegree[i]; an out-tie to an unflagged node
                        // keeps k from reaching it.
                        for (j = 0; k < gm.gA.outdegree[i]; j++)
                        {
                            if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(i, j))
                            {
                                k++;
                                s = s - Utility.power(gm.gA.D2p[i, j], table);
                            }
                        }
                        s += gm.gA.outdegree[i];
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

        public static double changeBinAT2DA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1 || !gm.gA.binAttr[eend, attr_index])
                return 0;

            // Removal gives delta -1, addition 0.
            int delta = isAdd ? 0 : -1;
            double s = 0;
            if (lambda > 1)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.binAttr[j, attr_index])
                    {
                        if (gm.gA.getEdge(estart, j) && gm.gA.getEdge(eend, j))
                            s += Utility.power(gm.gA.D2p[eend, j] + delta, table);
                        if (gm.gA.getEdge(estart, j) && gm.gA.getEdge(j, eend))
                            s += Utility.power(gm.gA.D2p[j, eend] + delta, table);
                    }
                }
                if (gm.gA.binAttr[estart, attr_index])
                    s += lambda * (1 - Utility.power(gm.gA.D2p[estart, eend], table));
            }
            else if (lambda == 1)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.binAttr[j, attr_index])
                    {
                        if (!isAdd)
                        {
                            if (gm.gA.D2p[estart, j] == 0 && gm.gA.getEdge(estart, j) && gm.gA.getEdge(eend, j))
                                s++;
                            if (gm.gA.D2p[j, eend] == 0 && gm.gA.getEdge(j, estart) && gm.gA.getEdge(j, eend))
                                s++;
                        }
                        else
                        {
                            if (gm.gA.D2p[estart, j] == 1 && gm.gA.getEdge(estart, j) && gm.gA.getEdge(eend, j))
                                s++;
                            if (gm.gA.D2p[j, eend] == 1 && gm.gA.getEdge(j, estart) && gm.gA.getEdge(j, eend))
                                s++;
                        }
                    }
                }
                if (gm.gA.binAttr[estart, attr_index] && gm.gA.D2p[estart, eend] > 0)
                    s++;
            }
            return s;
        }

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
                        // Same stopping rule on outdegree[i]; an out-tie to an unflagged node
                        // keeps k from reaching it.
                        for (j = 0; k < gm.gA.outdegree[i]; j++)
                        {
                            if (gm.gA.binAttr[j, attr_index] && gm.gA.getEdge(i, j))
                            {
                                k++;
                                s = s - Utility.power(gm.gA.U2p[i, j], table);
                            }
                        }
                        s += gm.gA.outdegree[i];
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

        public static double changeBinAT2UA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1 || !gm.gA.binAttr[estart, attr_index])
                return 0;

            // Removal gives delta -1, addition 0.
            int delta = isAdd ? 0 : -1;
            double s = 0;
            if (lambda > 1)
            {
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.binAttr[j, attr_index])
                    {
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
                        if (!isAdd)
                        {
                            if (gm.gA.U2p[estart, j] == 0 && gm.gA.getEdge(estart, j) && gm.gA.getEdge(eend, j))
                                s++;
                            if (gm.gA.U2p[j, eend] == 0 && gm.gA.getEdge(j, estart) && gm.gA.getEdge(j, eend))
                                s++;
                        }
                        else
                        {
                            if (gm.gA.U2p[estart, j] == 1 && gm.gA.getEdge(estart, j) && gm.gA.getEdge(eend, j))
                                s++;
                            if (gm.gA.U2p[j, eend] == 1 && gm.gA.getEdge(j, estart) && gm.gA.getEdge(j, eend))
                                s++;
                        }
                    }
                }
                if (gm.gA.binAttr[eend, attr_index] && gm.gA.U2p[estart, eend] > 0)
                    s++;
            }
            return s;
        }

        public static double numofBinIn2s010A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Counts in-stars of two on flagged nodes: each flagged node adds C(indegree, 2).
            double s = 0;
            for (int v = 0; v < gm.num_vA; v++)
            {
                if (gm.gA.binAttr[v, attr_index])
                {
                    if (gm.gA.indegree[v] > 1)
                    {
                        // Example: indegree 4 gives 4*3 = 12, halved on return to 6 pairs.
                        s = s + gm.gA.indegree[v] * (gm.gA.indegree[v] - 1);
                    }
                }
            }
            return s * 0.5;
        }


        public static double changeBinIn2s010A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            if (!gm.gA.binAttr[eend, attr_index]) return 0;
            // A new in-tie to eend pairs with each of its current in-ties, so the change is
            // indegree[eend].
            return gm.gA.indegree[eend];
        }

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

        public static double changeBinOut2s010A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            if (!gm.gA.binAttr[estart, attr_index]) return 0;
            // A new out-tie from estart pairs with each of its current out-ties, so the change is
            // outdegree[estart].
            return gm.gA.outdegree[estart];
        }
        public static double numofBinMix2s010A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int v = 0; v < gm.num_vA; v++)
            {
                if (gm.gA.binAttr[v, attr_index])
                {
                    // Per flagged node, outdegree times indegree less degree.
                    s = s + gm.gA.outdegree[v] * gm.gA.indegree[v] - gm.gA.degree[v];
                }
            }
            return s;
        }

        public static double changeBinMix2s010A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            double s = 0;
            // When the reverse tie eend->estart exists the new tie cannot pair with it, so each
            // side counts one fewer partner.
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

        public static double changeBinActivityA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            // Each flagged end raises the degree total by one, so two flagged ends give 2.
            if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index]) return 2;
            if (gm.gA.binAttr[estart, attr_index] || gm.gA.binAttr[eend, attr_index]) return 1;
            return 0;
        }

        public static double numofBinInteractionA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int i = 0; i < gm.num_vA; i++)
                for (int j = 0; j < gm.num_vA; j++)
                    if (gm.gA.getEdge(i, j) && gm.gA.binAttr[i, attr_index] && gm.gA.binAttr[j, attr_index])
                    {
                        // For a non-directed graph each tie appears in both directions, so only j
                        // > i is counted to avoid counting it twice.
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

        public static double changeBinInteactionA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;

            // The tie counts only when both of its ends are flagged.
            if (gm.gA.binAttr[estart, attr_index] && gm.gA.binAttr[eend, attr_index]) return 1;
            return 0;
        }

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
            // Each two-path is reached from both of its end points, so the sum is halved.
            return s * 0.5;
        }

        public static double changeBin2p100A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            double s = 0;

            for (int v = 0; v < gm.num_vA; v++)
            {
                // Paths that start or end at estart or eend themselves are left out.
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

        public static double numofBin2p010A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                if (gm.gA.binAttr[i, attr_index])
                {
                    // Example: a flagged node of degree 3 adds 3*2 = 6, halved to 3 two-paths
                    // centred on it.
                    s = s + gm.gA.degree[i] * (gm.gA.degree[i] - 1);
                }
            }
            return s * 0.5;
        }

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

        public static double numofBin2p101A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            for (int i = 0; i < gm.num_vA; i++)
            {
                int k = 0;
                for (int j = 0; j < gm.num_vA; j++)
                {
                    if (gm.gA.getEdge(i, j) && gm.gA.binAttr[j, attr_index]) k++;

                }
                // Nodes i are not required to be flagged here; only the tie targets j are.
                s = s + k * (k - 1);
            }
            return s * 0.5;
        }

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

        public static double changeBin2p111A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            // A new tie forms a two-path of all-flagged nodes only when both of its ends are
            // flagged.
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
        /// Each triangle adds one for each of its flagged corners, so 0 to 3 per triangle.
        /// </summary>
        public static double numofBinT1A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            double s = 0;
            // i < j < k visits each triangle once.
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

        public static double changeBinT1A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 != 1)
                return 0;
            double s = 0;
            for (int v = 0; v < gm.num_vA; v++)
            {
                if (v != estart && v != eend)
                {
                    // Each common neighbour v closes a triangle with the new tie.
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
        /// Each triangle adds one for each of its sides whose two ends are both flagged.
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
        /// Counts triangles whose three corners are all flagged, each once by i &lt; j &lt; k.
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
        #endregion
    }
}
