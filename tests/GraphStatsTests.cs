/*
 * Checks the statistics of GraphStats in two ways. Pairs of numof and change functions go to
 * Graphs.Ties, which toggles absent ties on fresh random multilevel graphs and records each
 * statistic whose change differs from the move of numof. Identities are checked in two ways:
 * brute-force loops over node triples and 4-cycles, and comparisons of statistics that the test
 * expects to sum or to be equal. Each test collects its disagreements in one Graphs instance and
 * calls Pass only at the end, so a failing run lists every disagreeing statistic and toggle kind
 * at once. Every test draws its graphs from a fixed seed.
 */
using Xunit;
using MPNetv1._04;

namespace Multilevel.Tests
{
    /// <summary>
    /// ERGM statistics: change must equal the move of numof when a tie is switched on, and the
    /// identities between the statistics hold.
    /// </summary>
    public class GraphStatsTests
    {
        /// <summary>
        /// One of each tie kind that Graphs.Ties toggles. With 25 trials per code and 4 rounds per
        /// pair, a pair sees up to 3 × 25 × 4 = 300 toggles. It sees fewer when a drawn tie is
        /// already present or is a self-loop.
        /// </summary>
        static readonly int[] Ties = { 1, 2, 3 };
        /// <summary>
        /// Adds code 0, which Ties also turns into an X tie and passes to gm.update2path as 3. This
        /// checks the BX statistics under both codes that name an X tie.
        /// </summary>
        static readonly int[] TiesAndX0 = { 1, 2, 3, 0 };
        /// <summary>
        /// Has the same length as the table Graphs builds (NA + NB + 1 = 18) but is never filled.
        /// The identity test passes it, with lambda 2, to both sides of each comparison.
        /// </summary>
        static readonly double[] T = new double[18];

        [Fact]
        public void NewErgmFamiliesAgreeOnEveryToggleKind()
        {
            // Uses seed 1 and the default lambda 2. Each Ties call below builds its own fresh
            // graphs, so the three groups see different networks drawn from this one generator.
            Graphs g = new Graphs(1);
            // The directed-A blocks and the directed-B block.
            g.Ties(true, Ties,
                (GraphStats.numofSenderA, GraphStats.changeSenderA),
                (GraphStats.numofReceiverA, GraphStats.changeReceiverA),
                (GraphStats.numofSumA, GraphStats.changeSumA),
                (GraphStats.numofDiffA, GraphStats.changeDiffA),
                (GraphStats.numofProdA, GraphStats.changeProdA),
                (GraphStats.numofSumReciA, GraphStats.changeSumReciA),
                (GraphStats.numofDiffReciA, GraphStats.changeDiffReciA),
                (GraphStats.numofProdReciA, GraphStats.changeProdReciA),
                (GraphStats.numofContIn2sA, GraphStats.changeCoutIn2sA),
                (GraphStats.numofContOut2sA, GraphStats.changeContOut2sA),
                (GraphStats.numofContMix2sA, GraphStats.changeContMix2sA),
                (GraphStats.numofSingleReciA, GraphStats.changeSingleReciA),
                (GraphStats.numofContMix2StarSinkA, GraphStats.changeContMix2StarSinkA),
                (GraphStats.numofContMix2StarSourceA, GraphStats.changeContMix2StarSourceA),
                (GraphStats.numofContIn2StarAlterA, GraphStats.changeContIn2StarAlterA),
                (GraphStats.numofContOut2StarAlterA, GraphStats.changeContOut2StarAlterA),
                (GraphStats.numofContTTUSinkA, GraphStats.changeContTTUSinkA),
                (GraphStats.numofContTTBrokerA, GraphStats.changeContTTBrokerA),
                (GraphStats.numofContTTDSourceA, GraphStats.changeContTTDSourceA),
                (GraphStats.numofContTCyclicA, GraphStats.changeContTCyclicA),
                (GraphStats.numofMatchA, GraphStats.changeMatchA),
                (GraphStats.numofMismatchA, GraphStats.changeMismatchA),
                (GraphStats.numofMatchReciA, GraphStats.changeMatchReciA),
                (GraphStats.numofMismatchReciA, GraphStats.changeMismatchReciA),
                (GraphStats.numofCovEdgeA, GraphStats.changeCovEdgeA),
                (GraphStats.numofBinSenderB, GraphStats.changeBinSenderB),
                (GraphStats.numofBinReceiverB, GraphStats.changeBinReceiverB),
                (GraphStats.numofBinInteractionB, GraphStats.changeBinInteactionB),
                (GraphStats.numofBinActivityReciB, GraphStats.changeBinActivityReciB),
                (GraphStats.numofBinInteractionReciB, GraphStats.changeBinInteactionReciB),
                (GraphStats.numofBinIn2s010B, GraphStats.changeBinIn2s010B),
                (GraphStats.numofBinOut2s010B, GraphStats.changeBinOut2s010B),
                (GraphStats.numofBinMix2s010B, GraphStats.changeBinMix2s010B),
                // The AXB blocks.
                (GraphStats.numofL3AXBSenderAB, GraphStats.changeL3AXBSenderAB),
                (GraphStats.numofL3AXBReceiverAB, GraphStats.changeL3AXBReceiverAB),
                (GraphStats.numofL3ASXBRpath, GraphStats.changeL3ASXBRpath),
                (GraphStats.numofL3ARXBSpath, GraphStats.changeL3ARXBSpath),
                (GraphStats.numofC4AXBentrainmentA, GraphStats.changeC4AXBentrainmentA),
                (GraphStats.numofL3AXBOutBSender, GraphStats.changeL3AXBOutBSender),
                (GraphStats.numofL3BXAPathBReceiver, GraphStats.changeL3BXAPathBReceiver),
                (GraphStats.numofC4AXBEntrainmentBSender, GraphStats.changeC4AXBEntrainmentBSender),
                (GraphStats.numofC4AXBEntrainmentBReceiver, GraphStats.changeC4AXBEntrainmentBReceiver),
                (GraphStats.numofC4AXBExchangeBSender, GraphStats.changeC4AXBExchangeBSender),
                (GraphStats.numofC4AXBExchangeBReceiver, GraphStats.changeC4AXBExchangeBReceiver),
                (GraphStats.numofC4AXBMismatchExchangeB, GraphStats.changeC4AXBMismatchExchangeB),
                (GraphStats.numofC4AXBMismatchReciprocityB, GraphStats.changeC4AXBMismatchReciprocityB));
            // The undirected-A and undirected-B blocks.
            g.Ties(false, Ties,
                (GraphStats.numofSumA, GraphStats.changeSumA),
                (GraphStats.numofDiffA, GraphStats.changeDiffA),
                (GraphStats.numofProdA, GraphStats.changeProdA),
                (GraphStats.numofContActivityA, GraphStats.changeContActivityA),
                (GraphStats.numofContActivityB, GraphStats.changeContActivityB),
                (GraphStats.numofMatchA, GraphStats.changeMatchA),
                (GraphStats.numofMismatchA, GraphStats.changeMismatchA),
                (GraphStats.numofCovEdgeA, GraphStats.changeCovEdgeA),
                (GraphStats.numofBinT3A, GraphStats.changeBinT3A),
                (GraphStats.numofBinActivityB, GraphStats.changeBinActivityB),
                (GraphStats.numofBinInteractionB, GraphStats.changeBinInteactionB));
            // The BX block: proposeBX passes an X tie as code 0 in its fixed-density swap.
            g.Ties(true, TiesAndX0,
                (GraphStats.numofTXBXMismatchArc, GraphStats.changeTXBXMismatchArc),
                (GraphStats.numofTXBXMatchReciprocity, GraphStats.changeTXBXMatchReciprocity),
                (GraphStats.numofTXBXMismatchReciprocity, GraphStats.changeTXBXMismatchReciprocity),
                (GraphStats.numofL3XBXMatchArc, GraphStats.changeL3XBXMatchArc),
                (GraphStats.numofL3XBXMismatchArc, GraphStats.changeL3XBXMismatchArc),
                (GraphStats.numofL3XBXMatchReciprocity, GraphStats.changeL3XBXMatchReciprocity),
                (GraphStats.numofL3XBXMismatchReciprocity, GraphStats.changeL3XBXMismatchReciprocity));
            // Fails once with every collected disagreement, not at the first one.
            g.Pass();
        }

        [Fact]
        public void NewErgmFamiliesMeetTheirIdentities()
        {
            // Uses seed 2. In each round the same generator builds directed graphs first and
            // undirected ones after them.
            Graphs g = new Graphs(2);
            // Runs four rounds, each on newly built graphs, so the identities are checked on four
            // different networks of each kind.
            for (int r = 0; r < 4; r++)
            {
                // The role statistics against brute-force sums over 2-paths, transitive triads, cycles and 2-stars.
                MLgraph gm = g.Build(true, true);
                Graph a = gm.gA;
                // These are brute-force weighted counts over ordered triples of A nodes, weighted
                // by the A-level continuous attribute contAttr[., 0].
                double paths = 0, trans = 0, cycles = 0, in2 = 0, out2 = 0;
                for (int j = 0; j < gm.num_vA; j++)
                    for (int m = 0; m < gm.num_vA; m++)
                        for (int k = 0; k < gm.num_vA; k++)
                        {
                            // Skips triples that repeat a node, so no loop or degenerate path is
                            // counted.
                            if (j == m || m == k || j == k) continue;
                            double z = a.contAttr[j, 0] + a.contAttr[m, 0] + a.contAttr[k, 0];
                            // Counts each 2-path j->m->k once, weighted by all three attributes.
                            // For example, attributes 1, 2 and 5 add 8.
                            if (a.getEdge(j, m) && a.getEdge(m, k)) paths += z;
                            if (a.getEdge(j, m) && a.getEdge(m, k) && a.getEdge(j, k)) trans += z;
                            // A directed 3-cycle is met in three rotations, and each rotation adds
                            // its first node's attribute. The total therefore weights each cycle
                            // by the sum of its three attributes.
                            if (a.getEdge(j, m) && a.getEdge(m, k) && a.getEdge(k, j)) cycles += a.contAttr[j, 0];
                            // Counts an out-2-star centred on m. Each star is met with its two
                            // leaves in both orders, so each leaf's attribute is added once.
                            if (a.getEdge(m, j) && a.getEdge(m, k)) in2 += a.contAttr[j, 0];
                            // Counts an in-2-star centred on m, weighted by its leaves in the same
                            // way as the out-2-stars above.
                            if (a.getEdge(j, m) && a.getEdge(k, m)) out2 += a.contAttr[j, 0];
                        }
                // The test expects the three role statistics together to account for the whole
                // weighted 2-path sum.
                g.Same("ContMix2StarSourceA + ContMix2sA + ContMix2StarSinkA vs 2-paths", paths,
                    GraphStats.numofContMix2StarSourceA(gm, 2, T, 0) + GraphStats.numofContMix2sA(gm, 2, T, 0) + GraphStats.numofContMix2StarSinkA(gm, 2, T, 0));
                g.Same("ContTTUSinkA + ContTTBrokerA + ContTTDSourceA vs transitive triads", trans,
                    GraphStats.numofContTTUSinkA(gm, 2, T, 0) + GraphStats.numofContTTBrokerA(gm, 2, T, 0) + GraphStats.numofContTTDSourceA(gm, 2, T, 0));
                // Uses the cycle sum above, where each cycle counts all three of its nodes.
                g.Same("ContTCyclicA vs cycles", cycles, GraphStats.numofContTCyclicA(gm, 2, T, 0));
                g.Same("ContIn2StarAlterA vs out-2-stars", in2, GraphStats.numofContIn2StarAlterA(gm, 2, T, 0));
                g.Same("ContOut2StarAlterA vs in-2-stars", out2, GraphStats.numofContOut2StarAlterA(gm, 2, T, 0));
                // Compares two statistics against each other; neither side is computed by brute
                // force here.
                g.Same("SingleReciA vs SumReciA", GraphStats.numofSumReciA(gm, 2, T, 0), GraphStats.numofSingleReciA(gm, 2, T, 0));

                // numofC4AXBentrainmentA against 4-cycles: A arc i->j of flagged nodes, X j-k, B arc m->k, X i-m.
                double c4 = 0;
                // Pairs each A arc between two flagged nodes with every ordered pair (k, m) of B
                // nodes. It counts one for each k and m that close the cycle.
                for (int i = 0; i < gm.num_vA; i++)
                    for (int j = 0; j < gm.num_vA; j++)
                        if (a.getEdge(i, j) && gm.binAttrMA[i, 0] && gm.binAttrMA[j, 0])
                            for (int k = 0; k < gm.num_vB; k++)
                                for (int m = 0; m < gm.num_vB; m++)
                                    if (gm.gX.getEdge(j, k) && gm.gB.getEdge(m, k) && gm.gX.getEdge(i, m)) c4++;
                g.Same("numofC4AXBentrainmentA vs 4-cycles", c4, GraphStats.numofC4AXBentrainmentA(gm, 2, T, 0));

                // Sender + Receiver == Sum, for numof and for the change of every absent tie.
                g.Same("C4AXBEntrainmentBSender + Receiver vs Sum", GraphStats.numofC4AXBSumEntrainmentB(gm, 2, T, 0),
                    GraphStats.numofC4AXBEntrainmentBSender(gm, 2, T, 0) + GraphStats.numofC4AXBEntrainmentBReceiver(gm, 2, T, 0));
                g.Same("C4AXBExchangeBSender + Receiver vs Sum", GraphStats.numofC4AXBSumExchangeB(gm, 2, T, 0),
                    GraphStats.numofC4AXBExchangeBSender(gm, 2, T, 0) + GraphStats.numofC4AXBExchangeBReceiver(gm, 2, T, 0));
                // For each tie code, s runs over B nodes only for code 2, and e runs over A nodes
                // only for code 1. Code 3 therefore pairs an A node s with a B node e.
                foreach (int code in Ties)
                    for (int s = 0; s < (code == 2 ? gm.num_vB : gm.num_vA); s++)
                        for (int e = 0; e < (code == 1 ? gm.num_vA : gm.num_vB); e++)
                        {
                            // Only absent ties are compared, since every change here is called for
                            // switching a tie on. X ties need no self-loop check because s and e
                            // index different levels.
                            if (code == 1 ? s == e || a.getEdge(s, e) : code == 2 ? s == e || gm.gB.getEdge(s, e) : gm.gX.getEdge(s, e)) continue;
                            // This loop never modifies the graph, so the Sum call and the Sender
                            // and Receiver calls all see the same network.
                            g.Same("changeC4AXBEntrainmentBSender + Receiver vs Sum, code " + code, GraphStats.changeC4AXBSumEntrainmentB(gm, s, e, 2, T, true, code, 0),
                                GraphStats.changeC4AXBEntrainmentBSender(gm, s, e, 2, T, true, code, 0) + GraphStats.changeC4AXBEntrainmentBReceiver(gm, s, e, 2, T, true, code, 0));
                            g.Same("changeC4AXBExchangeBSender + Receiver vs Sum, code " + code, GraphStats.changeC4AXBSumExchangeB(gm, s, e, 2, T, true, code, 0),
                                GraphStats.changeC4AXBExchangeBSender(gm, s, e, 2, T, true, code, 0) + GraphStats.changeC4AXBExchangeBReceiver(gm, s, e, 2, T, true, code, 0));
                        }

                // On undirected graphs ContActivity is Sum.
                MLgraph gu = g.Build(false, false);
                // gu is undirected on both levels and is built after gm, so it comes from later
                // draws of the same generator.
                g.Same("ContActivityA vs SumA", GraphStats.numofSumA(gu, 2, T, 0), GraphStats.numofContActivityA(gu, 2, T, 0));
                g.Same("ContActivityB vs SumB", GraphStats.numofSumB(gu, 2, T, 0), GraphStats.numofContActivityB(gu, 2, T, 0));
                // Runs over pairs s < e of A indices. B has 8 nodes to A's 9, so the B check below
                // skips the pairs with e = 8.
                for (int s = 0; s < gu.num_vA; s++)
                    for (int e = s + 1; e < gu.num_vA; e++)
                    {
                        // Compares changes only for absent edges, matching the switch-on call.
                        if (!gu.gA.getEdge(s, e))
                            g.Same("changeContActivityA vs changeSumA", GraphStats.changeSumA(gu, s, e, 2, T, true, 1, 0), GraphStats.changeContActivityA(gu, s, e, 2, T, true, 1, 0));
                        if (e < gu.num_vB && !gu.gB.getEdge(s, e))
                            g.Same("changeContActivityB vs changeSumB", GraphStats.changeSumB(gu, s, e, 2, T, true, 2, 0), GraphStats.changeContActivityB(gu, s, e, 2, T, true, 2, 0));
                    }
            }
            // Reports the disagreements from all four rounds together.
            g.Pass();
        }

        [Fact]
        public void AlternatingEffectsAgreeAtLambdaOne()
        {
            // lambda 1, the smallest the forms allow, takes a branch of its own in these changes
            Graphs g = new Graphs(4, 1);
            // Graphs(4, 1) fills its table with (1 - 1/1)^k, so entry 0 is 1 and every later entry
            // is 0. These are undirected A ties under code 1.
            g.Ties(false, new[] { 1 }, (GraphStats.numofATA, GraphStats.changeATA));
            g.Ties(false, new[] { 2 }, (GraphStats.numofATB, GraphStats.changeATB));
            // Directed A, toggling A arcs only.
            g.Ties(true, new[] { 1 }, (GraphStats.numofATCA, GraphStats.changeATCA), (GraphStats.numofAinAoutSA, GraphStats.changeAinAoutSA));
            g.Ties(true, new[] { 1 }, (GraphStats.numofBinAT2TA, GraphStats.changeBinAT2TA), (GraphStats.numofBinAT2CA, GraphStats.changeBinAT2CA),
                (GraphStats.numofBinAT2DA, GraphStats.changeBinAT2DA), (GraphStats.numofBinAT2UA, GraphStats.changeBinAT2UA));
            // Directed B, toggling B arcs under code 2.
            g.Ties(true, new[] { 2 }, (GraphStats.numofATCB, GraphStats.changeATCB), (GraphStats.numofAinAoutSB, GraphStats.changeAinAoutSB));
            // Checks the two X statistics on undirected and then directed A and B, toggling X ties
            // only.
            foreach (bool directed in new[] { false, true })
                g.Ties(directed, new[] { 3 }, (GraphStats.numOfATXAX, GraphStats.changeATXAX), (GraphStats.numOfATXBX, GraphStats.changeATXBX));
            // Fails with every disagreement found at lambda 1.
            g.Pass();
        }

        [Fact]
        public void MendedFirstCommitPairsAgree()
        {
            // Uses seed 3 and lambda 2. Every pair below gets directed A and B and is toggled
            // under all three tie codes.
            Graphs g = new Graphs(3);
            // Directed-A binary triads and 2-stars (BinAT2* at lambda 2), the X binary edge, the
            // directed-B dyadic pairs, whose covariate has a non-zero diagonal in Graphs.Build, and
            // the weighted 2-paths of X, which count a node with one tie.
            g.Ties(true, Ties,
                (GraphStats.numofBinT2TA, GraphStats.changeBinT2TA),
                (GraphStats.numofBinT2CA, GraphStats.changeBinT2CA),
                (GraphStats.numofBinT2UA, GraphStats.changeBinT2UA),
                (GraphStats.numofBinT2DA, GraphStats.changeBinT2DA),
                (GraphStats.numofBinAT2TA, GraphStats.changeBinAT2TA),
                (GraphStats.numofBinAT2CA, GraphStats.changeBinAT2CA),
                (GraphStats.numofBinAT2DA, GraphStats.changeBinAT2DA),
                (GraphStats.numofBinAT2UA, GraphStats.changeBinAT2UA),
                (GraphStats.numofBinIn2s101A, GraphStats.changeBinIn2s101A),
                (GraphStats.numofBinOut2s101A, GraphStats.changeBinOut2s101A),
                (GraphStats.numofBinMix2s101A, GraphStats.changeBinMix2s101A),
                (GraphStats.numofBinXEdgeAB, GraphStats.changeBinXEdgeAB),
                (GraphStats.numofCovC4AXBarc, GraphStats.changeCovC4AXBarc),
                (GraphStats.numofMismatchC4AXBarc, GraphStats.changeMismatchC4AXBarc),
                (GraphStats.numofX2sASum, GraphStats.changeX2sASum),
                (GraphStats.numofX2sBSum, GraphStats.changeX2sBSum),
                (GraphStats.numofX2sADiff, GraphStats.changeX2sADiff),
                (GraphStats.numofX2sBDiff, GraphStats.changeX2sBDiff));
            // Reports all disagreements of these pairs at once.
            g.Pass();
        }
    }
}
