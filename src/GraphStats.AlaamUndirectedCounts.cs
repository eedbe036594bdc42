/*
 * Counts attribute-weighted network configurations on an MLgraph that holds two within-mode
 * networks, gA and gB, and a cross network gX linking A nodes to B nodes. getAttr uses one index
 * space: A nodes come first and B node b sits at num_vA + b. The numof methods scan the whole
 * graph and total a configuration over nodes whose attribute flag is set. Most change methods
 * return one node's share of the matching numof total and use A1B2X3 to pick whether Anode or
 * Bnode is that node. They return zero when A1B2X3 names the other mode. Every method reads degree
 * and two-path arrays already held in gm rather than building them.
 */
namespace MPNetv1._04
{
    partial class GraphStats
    {


        /// <summary>
        /// Counts four-cycles through the given node that alternate a within-mode tie, a cross tie,
        /// a tie in the other within-mode network and a second cross tie, with the other three
        /// nodes attributed. With A1B2X3 equal to 2 the cycle starts at Bnode; with 1 the roles of
        /// the two modes swap. Any other value leaves the count at 0.
        /// </summary>
        public static double changeAllC4(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {//f8

            double TempCount = 0.0;
            // Bnode case: e runs over attributed B neighbours of Bnode in gB, and i<j over
            // attributed pairs tied in gA, so each unordered A pair is visited once per e.
            if (A1B2X3 == 2)
            {
                for (int e = 0; e < gm.num_vB; e++)
                {
                    if (gm.getAttr(gm.num_vA + e) && gm.gB.getEdge(e, Bnode))
                        for (int i = 0; i < gm.num_vA; i++)
                            if (gm.getAttr(i))
                                for (int j = i + 1; j < gm.num_vA; j++)
                                    if (gm.getAttr(j) && gm.gA.getEdge(i, j))
                                    {
                                        // Cycle Bnode–i–j–e–Bnode, with i cross-tied to Bnode and
                                        // j cross-tied to e. Example: if the X ties i–Bnode, j–e,
                                        // i–e and j–Bnode all exist, this test and the next both
                                        // pass and the pair adds 2, one for each way round the A
                                        // tie.
                                        if (gm.gX.getEdge(i, Bnode) && gm.gX.getEdge(j, e))
                                            TempCount++;
                                        // The same pair with the ends swapped is tested
                                        // separately, not as an else branch, because both cycles
                                        // can exist at once.
                                        if (gm.gX.getEdge(i, e) && gm.gX.getEdge(j, Bnode))
                                            TempCount++;
                                    }
                }
            }
            else if (A1B2X3 == 1)
            {
                // Anode case, mirroring the one above: e runs over attributed A neighbours of
                // Anode, and i<j over attributed pairs tied in gB. X ties are read as
                // gX.getEdge(aIndex, bIndex).
                for (int e = 0; e < gm.num_vA; e++)
                {
                    if (gm.getAttr(e) && gm.gA.getEdge(e, Anode))
                        for (int i = 0; i < gm.num_vB; i++)
                            if (gm.getAttr(gm.num_vA + i))
                                for (int j = i + 1; j < gm.num_vB; j++)
                                    if (gm.getAttr(gm.num_vA + j) && gm.gB.getEdge(i, j))
                                    {
                                        if (gm.gX.getEdge(Anode, i) && gm.gX.getEdge(e, j))
                                            TempCount++;
                                        if (gm.gX.getEdge(e, i) && gm.gX.getEdge(Anode, j))
                                            TempCount++;
                                    }
                }
            }
            return TempCount;
        }
        //static-effects-up
        //f1
        public static double numofDensityA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Returns gm.num_attrA as stored, with no scan of the attribute flags, so the result
            // is only as current as that counter.
            return gm.num_attrA;
        }
        //f2
        public static double numofActivityA(MLgraph gm, double lambda, double[] table, int attr_index)
        { //b
            // Sums the gA degree of each attributed A node, so each A tie counts once per
            // attributed end; a tie between two attributed nodes adds 2.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    TempCount += gm.gA.degree[i];
            return TempCount;
        }

        //f3
        public static double numofContagionA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Counts A ties whose two ends are both attributed; j starts at i + 1 so each tie is
            // seen once.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = i + 1; j < gm.num_vA; j++)
                    {
                        if (gm.gA.getEdge(i, j) && gm.getAttr(j))
                        { TempCount++; }
                    }

            return TempCount;
        }
        //f6
        public static double numofEgo2StarA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Adds d(d-1) for each attributed A node and halves once at the end, giving C(d,2)
            // neighbour pairs per node. Example: degrees 3 and 2 give (6 + 2) * 0.5 = 4. Degrees 0
            // and 1 add nothing.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    TempCount += (gm.gA.degree[i] * (gm.gA.degree[i] - 1));
            return TempCount * 0.5;
        }
        //f9
        public static double numofEgo3StarA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Adds d(d-1)(d-2) and divides by 6, giving C(d,3). The product of three consecutive
            // integers is a multiple of 6, so the total divides exactly. Degrees of 2 or less
            // would add 0 and are skipped. Example: degree 4 gives 24 / 6 = 4.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i) && gm.gA.degree[i] > 2)
                    TempCount += (gm.gA.degree[i] * (gm.gA.degree[i] - 1) * (gm.gA.degree[i] - 2));
            return TempCount / 6;
        }
        //f12
        public static double numofAlter2Star1A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Totals the gA.twopath entries in the row of each attributed A node, across all
            // columns j, including j equal to i.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        TempCount += gm.gA.twopath[i, j];
                    }
            return TempCount;
        }
        //f13
        public static double numofAlter2Star2A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Like numofAlter2Star1A, but only over unordered pairs i<j where both nodes are
            // attributed, so each pair's entry is added once and the diagonal is left out.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = i + 1; j < gm.num_vA; j++)
                    {
                        if (gm.getAttr(j))
                            TempCount += gm.gA.twopath[i, j];
                    }
            return TempCount;
        }
        //f16
        public static double numofTA1(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Counts gA triangles once for each attributed corner: i is the corner, and j<h are
            // two neighbours of i that are tied to each other. A triangle with two attributed
            // corners adds 2. The degree > 1 test skips nodes that cannot have two neighbours.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i) && gm.gA.degree[i] > 1)
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.gA.getEdge(i, j))
                        {
                            for (int h = j + 1; h < gm.num_vA; h++)
                            {
                                if (gm.gA.getEdge(i, h) && gm.gA.getEdge(j, h))
                                    TempCount++;
                            }
                        }
                    }


            return TempCount;
        }

        //f17
        public static double numofTA2(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each A tie between attributed nodes i<j, where i has degree above 1, adds
            // gA.twopath[i, j].
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i) && gm.gA.degree[i] > 1)
                    for (int j = i + 1; j < gm.num_vA; j++)
                    {
                        if (gm.getAttr(j) && gm.gA.getEdge(i, j))
                        {
                            TempCount += gm.gA.twopath[i, j];
                        }
                    }
            return TempCount;
        }

        //f18
        public static double numofTA3(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Counts triangles whose three corners are all attributed. Each such triangle is
            // reached once from each corner as i, with j<h fixing the order of the other two, so
            // it is found three times.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i) && gm.gA.degree[i] > 1)
                    for (int j = 0; j < gm.num_vA; j++)
                    {
                        if (gm.getAttr(j) && gm.gA.getEdge(i, j))
                        {
                            for (int h = j + 1; h < gm.num_vA; h++)
                            {
                                if (gm.getAttr(h) && gm.gA.getEdge(i, h) && gm.gA.getEdge(j, h))
                                    TempCount++;
                            }
                        }
                    }


            // Dividing by 3 undoes the triple count: one fully attributed triangle is found 3
            // times and yields 1.
            return TempCount / 3;
        }

        //f1
        public static double numofDensityB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // B-mode density: the stored number of attributed B nodes, read as is.
            return gm.num_attrB;
        }
        //f2
        public static double numofActivityB(MLgraph gm, double lambda, double[] table, int attr_index)
        { //b
            // Same as numofActivityA over B nodes. B node i's flag is read at getAttr(num_vA + i)
            // because B nodes follow every A node in the attribute index.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    TempCount += gm.gB.degree[i];
            return TempCount;
        }

        //f3
        public static double numofContagionB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Counts gB ties whose two ends are both attributed, each unordered pair once.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = i + 1; j < gm.num_vB; j++)
                    {
                        if (gm.gB.getEdge(i, j) && gm.getAttr(gm.num_vA + j))
                        { TempCount++; }
                    }

            return TempCount;
        }
        //f6
        public static double numofEgo2StarB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Sum of C(d,2) over attributed B nodes, using gB degrees; the halving is applied once
            // after the loop.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    TempCount += (gm.gB.degree[i] * (gm.gB.degree[i] - 1));
            return TempCount * 0.5;
        }
        //f9
        public static double numofEgo3StarB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Sum of C(d,3) over attributed B nodes with gB degree above 2; the division by 6 is
            // exact, as in numofEgo3StarA.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i) && gm.gB.degree[i] > 2)
                    TempCount += (gm.gB.degree[i] * (gm.gB.degree[i] - 1) * (gm.gB.degree[i] - 2));
            return TempCount / 6;
        }
        //f12
        public static double numofAlter2Star1B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Row totals of gB.twopath for attributed B nodes, over all columns.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        TempCount += gm.gB.twopath[i, j];
                    }
            return TempCount;
        }
        //f13
        public static double numofAlter2Star2B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Sums gB.twopath over unordered pairs of attributed B nodes.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = i + 1; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j))
                            TempCount += gm.gB.twopath[i, j];
                    }
            return TempCount;
        }
        //f16
        public static double numofTB1(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Counts gB triangles once per attributed corner, as numofTA1 does for gA.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i) && gm.gB.degree[i] > 1)
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.gB.getEdge(i, j))
                        {
                            for (int h = j + 1; h < gm.num_vB; h++)
                            {
                                if (gm.gB.getEdge(i, h) && gm.gB.getEdge(j, h))
                                    TempCount++;
                            }
                        }
                    }


            return TempCount;
        }

        //f17
        public static double numofTB2(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each gB tie between attributed nodes i<j, where i has degree above 1, adds
            // gB.twopath[i, j].
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i) && gm.gB.degree[i] > 1)
                    for (int j = i + 1; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gB.getEdge(i, j))
                        {
                            TempCount += gm.gB.twopath[i, j];
                        }
                    }
            return TempCount;
        }

        //f18
        public static double numofTB3(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Counts gB triangles with all three corners attributed; each is found once per corner
            // and the total is divided by 3 at the end.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i) && gm.gB.degree[i] > 1)
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.getAttr(gm.num_vA + j) && gm.gB.getEdge(i, j))
                        {
                            for (int h = j + 1; h < gm.num_vB; h++)
                            {
                                if (gm.getAttr(gm.num_vA + h) && gm.gB.getEdge(i, h) && gm.gB.getEdge(j, h))
                                    TempCount++;
                            }
                        }
                    }


            return TempCount / 3;
        }
        //--
        public static double numofDensityXA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Returns the stored count of attributed A nodes, the same value as numofDensityA.
            return gm.num_attrA;
        }
        //f4
        public static double numofContagionX_AB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Counts cross ties whose A end and B end are both attributed. gX.getEdge takes the A
            // index first and the B index second, each zero-based within its own mode.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.getAttr(gm.num_vA + j) && gm.gX.getEdge(i, j))
                            TempCount++;
            return TempCount;
        }

        //f2
        public static double numofActivityXA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Sums gX.degreeA, the cross-tie degree, over attributed A nodes; each cross tie adds
            // 1 for its attributed A end only.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    TempCount += gm.gX.degreeA[i];

            return TempCount;
        }
        //f6
        public static double numofEgoX2StarA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Sum of C(d,2) over attributed A nodes, where d is the node's number of cross ties to
            // B.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    TempCount += (gm.gX.degreeA[i] * (gm.gX.degreeA[i] - 1));
            return TempCount * 0.5;
        }
        //f14
        public static double numofAlterX2Star1A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Row totals of gX.vA2p for attributed A nodes, adding only positive entries.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gX.vA2p[i, j] > 0)
                            TempCount += gm.gX.vA2p[i, j];
            return TempCount;
        }
        //f15
        public static double numofAlterX2Star2A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Sums gX.vA2p over unordered pairs i<j of attributed A nodes, each pair once.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = i + 1; j < gm.num_vA; j++)
                        if (gm.getAttr(j) && gm.gX.vA2p[i, j] > 0)
                            TempCount += gm.gX.vA2p[i, j];
            return TempCount;
        }
        //f19
        public static double numofC4X1A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each attributed A node i with at least two cross ties, each A node j whose
            // gX.vA2p entry v with i exceeds 1 adds v(v-1). Example: v = 3 adds 6.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i) && gm.gX.degreeA[i] > 1)
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gX.vA2p[i, j] > 1)
                            TempCount += (gm.gX.vA2p[i, j] * (gm.gX.vA2p[i, j] - 1));
            // A single halving at the end turns each v(v-1) into C(v,2), so the example entry of 3
            // contributes 3.
            return TempCount / 2;
        }
        //f20
        public static double numofC4X2A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Like numofC4X1A but restricted to unordered pairs i<j of attributed A nodes, so each
            // pair's C(v,2) is taken once.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i) && gm.gX.degreeA[i] > 1)
                    for (int j = i + 1; j < gm.num_vA; j++)
                        if (gm.getAttr(j) && gm.gX.vA2p[i, j] > 1)
                            TempCount += (gm.gX.vA2p[i, j] * (gm.gX.vA2p[i, j] - 1));
            return TempCount / 2;
        }
        //--
        public static double numofDensityXB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Stored count of attributed B nodes, the same value as numofDensityB.
            return gm.num_attrB;
        }
        //f2
        public static double numofActivityXB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Sums gX.degreeB over attributed B nodes, counting each cross tie once at its B end.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    TempCount += gm.gX.degreeB[i];

            return TempCount;
        }
        //f6
        public static double numofEgoX2StarB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Sum of C(d,2) over attributed B nodes, where d is the cross-tie degree.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    TempCount += (gm.gX.degreeB[i] * (gm.gX.degreeB[i] - 1));
            return TempCount * 0.5;
        }
        //f14
        public static double numofAlterX2Star1B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Row totals of the positive gX.vB2p entries for attributed B nodes.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gX.vB2p[i, j] > 0)
                            TempCount += gm.gX.vB2p[i, j];
            return TempCount;
        }
        //f15
        public static double numofAlterX2Star2B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Sums gX.vB2p over unordered pairs of attributed B nodes.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = i + 1; j < gm.num_vB; j++)
                        if (gm.getAttr(gm.num_vA + j) && gm.gX.vB2p[i, j] > 0)
                            TempCount += gm.gX.vB2p[i, j];
            return TempCount;
        }
        //f19
        public static double numofC4X1B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Sums v(v-1) over the gX.vB2p row of each attributed B node with at least two cross
            // ties, where only entries v above 1 add; halving gives C(v,2).
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i) && gm.gX.degreeB[i] > 1)
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gX.vB2p[i, j] > 1)
                            TempCount += (gm.gX.vB2p[i, j] * (gm.gX.vB2p[i, j] - 1));
            return TempCount / 2;
        }
        //f20
        public static double numofC4X2B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // As numofC4X1B, but over unordered pairs of attributed B nodes only.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i) && gm.gX.degreeB[i] > 1)
                    for (int j = i + 1; j < gm.num_vB; j++)
                        if (gm.getAttr(gm.num_vA + j) && gm.gX.vB2p[i, j] > 1)
                            TempCount += (gm.gX.vB2p[i, j] * (gm.gX.vB2p[i, j] - 1));
            return TempCount / 2;
        }
        //crossmode1d
        public static double numofStar2AXEgoA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each attributed A node, multiplies its gA degree by its cross-tie degree, which
            // counts the ways to pair one A tie with one cross tie at that node. Example: 2 A ties
            // and 3 cross ties add 6.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    TempCount += gm.gA.degree[i] * gm.gX.degreeA[i];
            return TempCount;
        }
        //crossmode1d
        public static double numofStar2AXAlterA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Row totals of the positive gm.twopathAX entries for attributed A nodes; rows are A
            // indices and columns are B indices.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int k = 0; k < gm.num_vB; k++)
                        if (gm.twopathAX[i, k] > 0)
                            TempCount += gm.twopathAX[i, k];
            return TempCount;
        }
        //f14
        public static double numofTXAX1A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each attributed A node i and each gA neighbour j, adds gX.vA2p[i, j]. A tie
            // between two attributed nodes is visited from both ends.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gA.getEdge(i, j))
                            TempCount += gm.gX.vA2p[i, j];
            return TempCount;
        }
        //f15
        public static double numofTXAX2A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Same sum over A ties, but only between attributed pairs and once per tie, since j >
            // i.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = i + 1; j < gm.num_vA; j++)
                        if (gm.getAttr(j) && gm.gA.getEdge(i, j))
                            TempCount += gm.gX.vA2p[i, j];
            return TempCount;
        }
        //crossmode1d
        public static double numofL3XAX1A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Scans every A tie i<j and adds the weight gX.degreeA[i] * gX.degreeA[j] once for
            // each attributed end. Example: cross degrees 2 and 3 add 12 with both ends
            // attributed, or 6 with one end attributed.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                for (int j = i + 1; j < gm.num_vA; j++)
                    if (gm.gA.getEdge(i, j))
                    {
                        if (gm.getAttr(i))
                            TempCount += gm.gX.degreeA[i] * gm.gX.degreeA[j];
                        if (gm.getAttr(j))
                            TempCount += gm.gX.degreeA[i] * gm.gX.degreeA[j];
                    }
            return TempCount;
        }
        //crossmodef15
        public static double numofL3XAX2A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Adds the cross-degree product of an A tie only when both ends are attributed, once
            // per tie; the example in numofL3XAX1A gives 6 here.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                for (int j = i + 1; j < gm.num_vA; j++)
                    if (gm.gA.getEdge(i, j) && gm.getAttr(i) && gm.getAttr(j))
                    {
                        TempCount += gm.gX.degreeA[i] * gm.gX.degreeA[j];
                    }
            return TempCount;
        }
        //2modef1d
        public static double numofStar2BXEgoB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each attributed B node, multiplies its gB degree by its cross-tie degree.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    TempCount += gm.gB.degree[i] * gm.gX.degreeB[i];
            return TempCount;
        }
        //2modef2d
        public static double numofStar2BXAlterB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Row totals of the positive gm.twopathBX entries for attributed B nodes; rows are B
            // indices and columns are A indices.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int k = 0; k < gm.num_vA; k++)
                        if (gm.twopathBX[i, k] > 0)
                            TempCount += gm.twopathBX[i, k];
            return TempCount;
        }
        //2modef14
        public static double numofTXBX1B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each attributed B node and each of its gB neighbours, adds the gX.vB2p entry for
            // that pair.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gB.getEdge(i, j))
                            TempCount += gm.gX.vB2p[i, j];
            return TempCount;
        }
        //2modef15
        public static double numofTXBX2B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Sums gX.vB2p over gB ties between attributed pairs, once per tie.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = i + 1; j < gm.num_vB; j++)
                        if (gm.getAttr(gm.num_vA + j) && gm.gB.getEdge(i, j))
                            TempCount += gm.gX.vB2p[i, j];
            return TempCount;
        }
        //2modef18
        public static double numofL3XBX1B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Weights each gB tie by the product of its ends' cross degrees and adds that once for
            // each attributed end.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                for (int j = i + 1; j < gm.num_vB; j++)
                    if (gm.gB.getEdge(i, j))
                    {
                        if (gm.getAttr(gm.num_vA + i))
                            TempCount = TempCount + gm.gX.degreeB[i] * gm.gX.degreeB[j];
                        if (gm.getAttr(gm.num_vA + j))
                            TempCount = TempCount + gm.gX.degreeB[i] * gm.gX.degreeB[j];
                    }
            return TempCount;
        }
        //2modef19
        public static double numofL3XBX2B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Adds the cross-degree product once for each gB tie whose two ends are both
            // attributed.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                for (int j = i + 1; j < gm.num_vB; j++)
                    if (gm.gB.getEdge(i, j) && gm.getAttr(gm.num_vA + i) && gm.getAttr(gm.num_vA + j))
                    {
                        TempCount = TempCount + gm.gX.degreeB[i] * gm.gX.degreeB[j];
                    }
            return TempCount;
        }
        //2modef13
        public static double numofStarAXAlterB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each attributed B node i, every A node j cross-tied to it adds its gA degree;
            // only i's attribute is tested.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gX.getEdge(j, i))
                        {
                            TempCount += gm.gA.degree[j];
                        }
            return TempCount;
        }
        //2modef26
        public static double numofStar2BXAlterA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each attributed A node i, every B node j cross-tied to it adds its gB degree;
            // only i's attribute is tested.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gX.getEdge(i, j))
                        {
                            TempCount += gm.gB.degree[j];
                        }
            return TempCount;
        }
        //tri
        //2modef21
        public static double numofTXAXB(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Counts triangles made of one attributed B node i and two A nodes j<j2 that are both
            // cross-tied to i and tied to each other in gA. B nodes with fewer than two cross ties
            // cannot form one and are skipped.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i) && gm.gX.degreeB[i] > 1)
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.gX.getEdge(j, i))
                            for (int j2 = j + 1; j2 < gm.num_vA; j2++)
                            {
                                if (gm.gX.getEdge(j2, i) && gm.gA.getEdge(j, j2))
                                {
                                    TempCount++;
                                }
                            }

            return TempCount;
        }

        //2modef19
        public static double numofTXBXA(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Mirror of numofTXAXB: counts triangles of one attributed A node i and two B nodes
            // j<j2 that are both cross-tied to i and tied in gB.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i) && gm.gX.degreeA[i] > 1)
                    for (int j = 0; j < gm.num_vB; j++)
                        if (gm.gX.getEdge(i, j))
                            for (int j2 = j + 1; j2 < gm.num_vB; j2++)
                            {
                                if (gm.gX.getEdge(i, j2) && gm.gB.getEdge(j, j2))
                                {
                                    TempCount++;
                                }
                            }

            return TempCount;
        }
        //2modef18
        public static double numofL3XAX1B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each attributed B node i and each A node k, adds twopathAX[k, i] weighted by k's
            // cross-tie degree, skipping zero entries.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int k = 0; k < gm.num_vA; k++)
                        if (gm.twopathAX[k, i] > 0)
                        {
                            TempCount += gm.twopathAX[k, i] * gm.gX.degreeA[k];
                        }
            return TempCount;
        }
        //2modef19
        public static double numofL3XAX2B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Over unordered pairs of attributed B nodes i<j, each A node k cross-tied to i adds
            // twopathAX[k, j]. The direct cross tie is required at i, the lower index, and the
            // two-path entry is read at j.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = i + 1; j < gm.num_vB; j++)
                        if (gm.getAttr(gm.num_vA + j))
                            for (int k = 0; k < gm.num_vA; k++)
                                if (gm.gX.getEdge(k, i) && gm.twopathAX[k, j] > 0)
                                {
                                    TempCount += gm.twopathAX[k, j];
                                }
            return TempCount;
        }
        //2modef18
        public static double numofL3XBX1A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each attributed A node i and each B node k, adds twopathBX[k, i] times k's
            // cross-tie degree.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int k = 0; k < gm.num_vB; k++)
                        if (gm.twopathBX[k, i] > 0)
                        {
                            TempCount += gm.twopathBX[k, i] * gm.gX.degreeB[k];
                        }
            return TempCount;
        }
        //2modef19
        public static double numofL3XBX2A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Over unordered pairs of attributed A nodes i<j, each B node k cross-tied to i adds
            // twopathBX[k, j].
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = i + 1; j < gm.num_vA; j++)
                        if (gm.getAttr(j))
                            for (int k = 0; k < gm.num_vB; k++)
                                if (gm.gX.getEdge(i, k) && gm.twopathBX[k, j] > 0)
                                {
                                    TempCount += gm.twopathBX[k, j];
                                }
            return TempCount;
        }
        //2modef21
        public static double numofC4AXB1A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each attributed A node i and each B node k, multiplies twopathAX[i, k] by
            // twopathBX[k, i], adding the product only when both entries are positive. Example:
            // entries 2 and 3 add 6.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int k = 0; k < gm.num_vB; k++)
                        if (gm.twopathAX[i, k] > 0 && gm.twopathBX[k, i] > 0)
                        {
                            TempCount += gm.twopathAX[i, k] * gm.twopathBX[k, i];
                        }
            return TempCount;
        }
        //2modef22
        public static double numofC4AXB2A(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each A tie between attributed nodes i<j, every B node k cross-tied to i adds
            // twopathBX[k, j].
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vA; i++)
                if (gm.getAttr(i))
                    for (int j = i + 1; j < gm.num_vA; j++)
                        if (gm.getAttr(j) && gm.gA.getEdge(i, j))
                            for (int k = 0; k < gm.num_vB; k++)
                                if (gm.gX.getEdge(i, k))
                                {
                                    TempCount += gm.twopathBX[k, j];
                                }
            return TempCount;
        }
        //2modef21
        public static double numofC4AXB1B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // Mirror of numofC4AXB1A from attributed B node i: over A nodes j, adds twopathAX[j,
            // i] times twopathBX[i, j] when both entries are positive.
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = 0; j < gm.num_vA; j++)
                        if (gm.twopathAX[j, i] > 0 && gm.twopathBX[i, j] > 0)
                        {
                            TempCount += gm.twopathAX[j, i] * gm.twopathBX[i, j];
                        }
            return TempCount;
        }
        //2modef22
        public static double numofC4AXB2B(MLgraph gm, double lambda, double[] table, int attr_index)
        {
            // For each gB tie between attributed nodes i<j, every A node k cross-tied to i adds
            // twopathAX[k, j].
            double TempCount = 0.0;
            for (int i = 0; i < gm.num_vB; i++)
                if (gm.getAttr(gm.num_vA + i))
                    for (int j = i + 1; j < gm.num_vB; j++)
                        if (gm.getAttr(gm.num_vA + j) && gm.gB.getEdge(i, j))
                            for (int k = 0; k < gm.num_vA; k++)
                                if (gm.gX.getEdge(k, i))
                                {
                                    TempCount += gm.twopathAX[k, j];
                                }
            return TempCount;
        }


        //static-effects-down


        public static double changeDensityA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // The A case returns 1 because numofDensityA counts each attributed A node once; every
            // other case returns 0.
            if (A1B2X3 == 1)// 1 indicates a change in A graph, 2 indicates B graph, and 3 indicates XA mode
                return 1.0;
            else
                return 0.0;

        }
        /// <summary>
        /// A-side share of numofActivityA: the node's whole gA degree, which is what the node adds
        /// once it is attributed. Example: degree 4 returns 4.
        /// </summary>
        public static double changeActivityA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {//b
            if (A1B2X3 == 1)
                return gm.gA.degree[Anode];
            else
                return 0.0;
        }

        public static double changeContagionA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {//b

            // Counts the attributed A neighbours of Anode, which are the ties numofContagionA
            // gains from Anode once it is attributed.
            double TempCount = 0.0;
            if (A1B2X3 == 1)
                for (int e = 0; e < gm.num_vA; e++)
                    if (gm.gA.getEdge(Anode, e) && gm.getAttr(e))
                        TempCount++;

            return TempCount;

        }

        /// <summary>
        /// Returns C(d,2) for Anode's gA degree, its share of numofEgo2StarA. Example: degree 3
        /// returns 3 * 2 * 0.5 = 3; degree 0 or 1 gives 0.
        /// </summary>
        public static double changeEgo2StarA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {//b
            if (A1B2X3 == 1)
                return (gm.gA.degree[Anode] * (gm.gA.degree[Anode] - 1) * 0.5);
            else
                return 0.0;
        }

        /// <summary>
        /// Returns C(d,3) for Anode's gA degree. Degrees 0, 1 and 2 make one factor zero, so no
        /// degree guard is needed. Example: degree 5 returns 60 / 6 = 10.
        /// </summary>
        public static double changeEgo3StarA(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            if (A1B2X3 == 1)
                return (gm.gA.degree[Anode] * (gm.gA.degree[Anode] - 1) * (gm.gA.degree[Anode] - 2) / 6);
            else
                return 0.0;
        }

        /// <summary>
        /// Sums Anode's full row of gA.twopath over every column, its share of numofAlter2Star1A.
        /// </summary>
        public static double changeAlter2Star1A(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double TempCount = 0.0;
            if (A1B2X3 == 1)
                for (int e = 0; e < gm.num_vA; e++)
                {
                    TempCount += gm.gA.twopath[Anode, e];
                }
            return TempCount;
        }

        /// <summary>
        /// Sums Anode's row of gA.twopath over attributed columns that have a positive entry.
        /// </summary>
        public static double changeAlter2Star2A(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double TempCount = 0.0;
            if (A1B2X3 == 1)
                for (int e = 0; e < gm.num_vA; e++)
                {
                    if (gm.getAttr(e) && gm.gA.twopath[Anode, e] > 0)
                    {
                        TempCount += gm.gA.twopath[Anode, e];
                    }
                }
            return TempCount;
        }

        /// <summary>
        /// Counts triangles through Anode, meaning pairs of neighbours i&lt;j that are tied to each
        /// other, with no attribute tests; this is the per-corner count numofTA1 makes. A degree
        /// below 2 returns 0 without scanning.
        /// </summary>
        public static double changeTA1(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            double TempCount = 0.0;
            if (A1B2X3 == 1)
                if (gm.gA.degree[Anode] > 1)
                    for (int i = 0; i < gm.num_vA; i++)
                    {
                        if (gm.gA.getEdge(Anode, i))
                        {
                            for (int j = i + 1; j < gm.num_vA; j++)
                            {
                                if (gm.gA.getEdge(Anode, j) && gm.gA.getEdge(i, j))
                                    TempCount++;
                            }
                        }
                    }


            return TempCount;
        }

        //f17
        public static double changeTA2(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // When Anode has degree above 1, sums gA.twopath[Anode, i] over Anode's attributed A
            // neighbours i.
            double TempCount = 0.0;
            if (A1B2X3 == 1)
                if (gm.gA.degree[Anode] > 1)
                    for (int i = 0; i < gm.num_vA; i++)
                    {
                        if (gm.getAttr(i) && gm.gA.getEdge(Anode, i))
                        {
                            TempCount += gm.gA.twopath[Anode, i];
                        }
                    }
            return TempCount;
        }

        //f18
        public static double changeTA3(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // Counts triangles through Anode whose other two corners are both attributed. There is
            // no division by 3 as in numofTA3, because each such triangle is found only once here,
            // from Anode.
            double TempCount = 0.0;
            if (A1B2X3 == 1)
                if (gm.gA.degree[Anode] > 1)
                    for (int i = 0; i < gm.num_vA; i++)
                    {
                        if (gm.getAttr(i) && gm.gA.getEdge(Anode, i))
                        {
                            for (int j = i + 1; j < gm.num_vA; j++)
                            {
                                if (gm.getAttr(j) && gm.gA.getEdge(Anode, j) && gm.gA.getEdge(i, j))
                                    TempCount++;
                            }
                        }
                    }


            return TempCount;
        }

        //a part

        //changedensityB
        public static double changeDensityB(MLgraph gm, int Anode, int Bnode, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
        {
            // B-side counterpart of changeDensityA: returns 1 when A1B2X3 is 2 and 0 otherwise.
            if (A1B2X3 == 2)// 1 indicates a change in A graph, 2 indicates B graph, and 3 indicates XA mode
                return 1.0;
            else
                return 0.0;


        }
    }
}
