using Xunit;
using MPNetv1._04;

namespace Multilevel.Tests
{
    /// <summary>
    /// ALAAM statistics: change must equal the move of numof when an outcome is switched on, and
    /// the counts the MISMATCH and mended statistics stand for.
    /// </summary>
    public class AlaamStatsTests
    {
        static readonly double[] T = new double[18];

        [Fact]
        public void NewAlaamFamiliesAgreeOnOutcomeToggles()
        {
            Graphs g = new Graphs(11);
            // A1, A2, A3: attribute effects on directed A and B.
            g.Outcomes(true, 0,
                (GraphStats.numofBinoOA, GraphStats.changeBinoOA),
                (GraphStats.numofBinoO_7A, GraphStats.changeBinoO_7A),
                (GraphStats.numofBinoO7_A, GraphStats.changeBinoO7_A),
                (GraphStats.numofBinoO7_7A, GraphStats.changeBinoO7_7A),
                (GraphStats.numofBino_7OA, GraphStats.changeBino_7OA),
                (GraphStats.numofBino7_OA, GraphStats.changeBino7_OA),
                (GraphStats.numofBino7_7OA, GraphStats.changeBino7_7OA),
                (GraphStats.numofBinoO_7OA, GraphStats.changeBinoO_7OA),
                (GraphStats.numofBinoO7_OA, GraphStats.changeBinoO7_OA),
                (GraphStats.numofBinaoO7_7OA, GraphStats.changeBinoO7_7OA),
                (GraphStats.numofContoOA, GraphStats.changeContoOA),
                (GraphStats.numofContoO_7A, GraphStats.changeContoO_7A),
                (GraphStats.numofContoO7_A, GraphStats.changeContoO7_A),
                (GraphStats.numofContoO7_7A, GraphStats.changeContoO7_7A),
                (GraphStats.numofConto_7OA, GraphStats.changeConto_7OA),
                (GraphStats.numofConto7_OA, GraphStats.changeConto7_OA),
                (GraphStats.numofConto7_7OA, GraphStats.changeConto7_7OA),
                (GraphStats.numofoO_7ODiffA, GraphStats.changeoO_7ODiffA),
                (GraphStats.numofoO7_ODiffA, GraphStats.changeoO7_ODiffA),
                (GraphStats.numofoO7_7ODiffA, GraphStats.changeBinoO7_7ODiffA),
                (GraphStats.numofo_7MatchA, GraphStats.changeo_7MatchA),
                (GraphStats.numofo_7MismatchA, GraphStats.changeo_7MismatchA),
                (GraphStats.numofo7_MatchA, GraphStats.changeo7_MatchA),
                (GraphStats.numofo7_MismatchA, GraphStats.changeo7_MismatchA),
                (GraphStats.numofo7_7MatchA, GraphStats.changeo7_7MatchA),
                (GraphStats.numofo7_7MismatchA, GraphStats.changeo7_7MismatchA),
                (GraphStats.numofo_7MatchB, GraphStats.changeo_7MatchB),
                (GraphStats.numofo_7MismatchB, GraphStats.changeo_7MismatchB),
                (GraphStats.numofo7_MatchB, GraphStats.changeo7_MatchB),
                (GraphStats.numofo7_MismatchB, GraphStats.changeo7_MismatchB),
                (GraphStats.numofo7_7MatchB, GraphStats.changeo7_7MatchB),
                (GraphStats.numofo7_7MismatchB, GraphStats.changeo7_7MismatchB));
            // A4 BX and A5 AXB: structural rows, where the caller passes attribute index -1.
            g.Outcomes(true, -1,
                (GraphStats.numofReceiver2StarBXEgoB, GraphStats.changeReceiver2StarBXEgoB),
                (GraphStats.numofReciprocity2StarBXEgoB, GraphStats.changeReciprocity2StarBXEgoB),
                (GraphStats.numofSender2StarBXAlterB, GraphStats.changeSender2StarBXAlterB),
                (GraphStats.numofReceiver2StarBXAlterB, GraphStats.changeReceiver2StarBXAlterB),
                (GraphStats.numofReciprocity2StarBXAlterB, GraphStats.changeReciprocity2StarBXAlterB),
                (GraphStats.numofSenderTXBX, GraphStats.changeSenderTXBX),
                (GraphStats.numofReceiverTXBX, GraphStats.changeReceiverTXBX),
                (GraphStats.numofReciprocityTXBX, GraphStats.changeReciprocityTXBX),
                (GraphStats.numofContagionTXBX, GraphStats.changeContagionTXBX),
                (GraphStats.numofContagionReciprocityTXBX, GraphStats.changeContagionReciprocityTXBX),
                (GraphStats.numofSenderL3XBX, GraphStats.changeSenderL3XBX),
                (GraphStats.numofReceiverL3XBX, GraphStats.changeReceiverL3XBX),
                (GraphStats.numofContagionL3XBX, GraphStats.changeContagionL3XBX),
                (GraphStats.numofReciprocityL3XBX, GraphStats.changeReciprocityL3XBX),
                (GraphStats.numofContagionReciprocityL3XBX2B, GraphStats.changeContagionReciprocityL3XBX),
                (GraphStats.numofIn2StarAXAttrB, GraphStats.changeIn2StarAXAttrB),
                (GraphStats.numofOut2StarAXAttrB, GraphStats.changeOut2StarAXAttrB),
                (GraphStats.numofIn2StarBXAttrA, GraphStats.changeIn2StarBXAttrA),
                (GraphStats.numofOut2StarBXAttrA, GraphStats.changeOut2StarBXAttrA),
                (GraphStats.numofTXAXAttrB, GraphStats.changeTXAXAttrB),
                (GraphStats.numofTXAXReciprocityB, GraphStats.changeTXAXReciprocityAttrB),
                (GraphStats.numofTXBXAttrA, GraphStats.changeTXBXAttrA),
                (GraphStats.numofTXBXReciprocityA, GraphStats.changeTXBXReciprocityA),
                (GraphStats.numofL3XAXSenderB, GraphStats.changeL3XAXSenderB),
                (GraphStats.numofL3XAXReceiverB, GraphStats.changeL3XAXReceiverB),
                (GraphStats.numofL3XAXReciprocityB, GraphStats.changeL3XAXReciprocityB),
                (GraphStats.numofL3XAXContagionB, GraphStats.changeL3XAXContagionB),
                (GraphStats.numofL3XAXReciprocityContagionB, GraphStats.changeL3XAXReciprocityContagionB),
                (GraphStats.numofL3XBXSenderA, GraphStats.changeL3XBXSenderA),
                (GraphStats.numofL3XBXReceiverA, GraphStats.changeL3XBXReceiverA),
                (GraphStats.numofL3XBXReciprocityA, GraphStats.changeL3XBXReciprocityA),
                (GraphStats.numofL3XBXContagionA, GraphStats.changeL3XBXContagionA));
            // The undirected-A o_7MatchA slot (BinoOA and ContoOA beside it read no ties).
            g.Outcomes(false, 0, (GraphStats.numofo_7MatchA, GraphStats.changeo_7MatchA));
            g.Pass();
        }

        [Fact]
        public void MismatchStatisticsCountWhatTheirOtherLevelFormsCount()
        {
            // Each statistic that reuses another body must, on a directed graph, equal the
            // statistic it stands for at the other level, on the graph with A and B exchanged.
            var forms = new (GraphStatistics numof, ChangeStatistics change, GraphStatistics otherNumof, ChangeStatistics otherChange)[]
            {
                (GraphStats.numofReciprocity2StarBXEgoB, GraphStats.changeReciprocity2StarBXEgoB, GraphStats.numofReciprocity2StarAXEgoA, GraphStats.changeReciprocity2StarAXEgoA),
                (GraphStats.numofSenderTXBX, GraphStats.changeSenderTXBX, GraphStats.numofSenderTXAX, GraphStats.changeSenderTXAX),
                (GraphStats.numofReciprocity2StarBXAlterB, GraphStats.changeReciprocity2StarBXAlterB, GraphStats.numofReciprocity2StarAXAlterA, GraphStats.changeReciprocity2StarAXAlterA),
                (GraphStats.numofL3XAXReciprocityB, GraphStats.changeL3XAXReciprocityB, GraphStats.numofL3XBXReciprocityA, GraphStats.changeL3XBXReciprocityA),
                (GraphStats.numofL3XAXReciprocityContagionB, GraphStats.changeL3XAXReciprocityContagionB, GraphStats.numofL3XBXReciprocityContagionA, GraphStats.changeL3XBXReciprocityContagionA),
            };
            Graphs g = new Graphs(12);
            for (int r = 0; r < 4; r++)
            {
                MLgraph gm = g.Build(true, true), swapped = Graphs.Swap(gm);
                foreach (var f in forms)
                {
                    g.Same(f.numof.Method.Name + " vs " + f.otherNumof.Method.Name + " on the swapped graph", f.otherNumof(swapped, 2, T, -1), f.numof(gm, 2, T, -1));
                    for (int v = 0; v < gm.num_vB; v++)
                        if (!gm.getAttr(gm.num_vA + v))
                            g.Same(f.change.Method.Name + " vs " + f.otherChange.Method.Name + " on the swapped graph",
                                f.otherChange(swapped, v, v, 2, T, true, 1, -1), f.change(gm, v, v, 2, T, true, 2, -1));
                }
            }
            g.Pass();
        }

        [Fact]
        public void C4AXBEntrainmentReceiverBCountsReceivedEntrainmentCycles()
        {
            Graphs g = new Graphs(13);
            g.Outcomes(true, -1, (GraphStats.numofC4AXBEntrainmentReceiverB, GraphStats.changeC4AXBEntrainmentReceiverB));
            for (int r = 0; r < 4; r++)
            {
                // B node i with its outcome on, B arc m->i, X j-m, A arc j->k, X k-i.
                MLgraph gm = g.Build(true, true);
                double count = 0;
                for (int i = 0; i < gm.num_vB; i++)
                    if (gm.getAttr(gm.num_vA + i))
                        for (int m = 0; m < gm.num_vB; m++)
                            for (int j = 0; j < gm.num_vA; j++)
                                for (int k = 0; k < gm.num_vA; k++)
                                    if (gm.gB.getEdge(m, i) && gm.gX.getEdge(j, m) && gm.gA.getEdge(j, k) && gm.gX.getEdge(k, i)) count++;
                g.Same("numofC4AXBEntrainmentReceiverB vs brute-force count", count, GraphStats.numofC4AXBEntrainmentReceiverB(gm, 2, T, -1));
            }
            g.Pass();
        }

        [Fact]
        public void RepointedUndirectedBSlotsAgreeOnOutcomeToggles()
        {
            // The undirected-B binary, continuous and categorical slots of the ALAAM constructor.
            Graphs g = new Graphs(14);
            g.Outcomes(false, 0,
                (GraphStats.numofBinoOB, GraphStats.changeBinoOB),
                (GraphStats.numofContoOB, GraphStats.changeContoOB),
                (GraphStats.numofo_7MatchB, GraphStats.changeo_7MatchB));
            g.Pass();
        }
    }
}
