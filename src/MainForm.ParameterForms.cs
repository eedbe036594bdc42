/*
 * Holds the row labels of every parameter form, and builds, picks and reads the ParameterForm
 * objects that hold the model's parameters. Attribute forms are recreated whenever their count
 * control or attribute file changes, and their row names come from the file's header line or, for
 * dyadic files, from the first field of each line. For each block (A, B, X, AX, BX, AXB) and each
 * attribute kind, a form is chosen by whether AlaamCB is ticked and whether the governing network
 * is directed. activeForms lists the chosen forms of the ticked blocks in one fixed order, and the
 * getAll methods concatenate each form's arrays in that order, so one index refers to the same row
 * in all of them. Button handlers show the chosen form modally, or store a newly picked file and
 * rebuild the forms that read it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MPNetv1._04
{
    public partial class MainForm
    {
        #region parameter names

        // Row labels of the structural forms, one per slot the ERGM and ALAAM constructors lay out
        // for the block, in the same order: the statistic's name without the numof prefix. A
        // statistic that fills two slots gets "_2" on its second label. Labels must start with a
        // letter (SPSS names), so numof2StarAX is "Star2AX"; misspelled names are spelled right.
        private static readonly string[] StrParaNameA = {
            "EdgeA", "Star2A", "Star3A", "Star4A", "Star5A", "TriangleA", "C4A", "IsolatesA",
            "IsolatedEdgesA", "ASA", "ASA_2", "ATA", "A2PA", "AETA" };
        /// <summary>
        /// Directed labels of block A. The _2 entries are the second slots of the two-slot
        /// statistics AinS and AoutS, so this list holds 40 labels against the 14 of the undirected
        /// list.
        /// </summary>
        private static readonly string[] StrParaNameDA = {
            "ArcA", "ReciprocityA", "In2StarA", "Out2StarA", "In3StarA", "Out3StarA", "TwopathA",
            "TransitiveTA", "CyclicTA", "T1A", "T2A", "T3A", "T4A", "T5A", "T6A", "T7A", "T8A",
            "SinkA", "SourceA", "DIsolateA", "AinSA", "AoutSA", "AinSA_2", "AoutSA_2", "AinAoutSA",
            "ATTA", "ATCA", "ATDA", "ATUA", "ATTDA", "ATTUA", "ATDUA", "ATTDUA", "A2PTA", "A2PDA",
            "A2PUA", "A2PTDA", "A2PTUA", "A2PDUA", "A2PTDUA" };
        /// <summary>
        /// Labels of undirected block B: position by position the statistics of StrParaNameA, each
        /// ending in B instead of A.
        /// </summary>
        private static readonly string[] StrParaNameB = {
            "EdgeB", "Star2B", "Star3B", "Star4B", "Star5B", "TriangleB", "C4B", "IsolatesB",
            "IsolatedEdgesB", "ASB", "ASB_2", "ATB", "A2PB", "AETB" };
        /// <summary>
        /// Directed labels of block B, mirroring StrParaNameDA with B in place of A, including the
        /// _2 second slots.
        /// </summary>
        private static readonly string[] StrParaNameDB = {
            "ArcB", "ReciprocityB", "In2StarB", "Out2StarB", "In3StarB", "Out3StarB", "TwopathB",
            "TransitiveTB", "CyclicTB", "T1B", "T2B", "T3B", "T4B", "T5B", "T6B", "T7B", "T8B",
            "SinkB", "SourceB", "DIsolateB", "AinSB", "AoutSB", "AinSB_2", "AoutSB_2", "AinAoutSB",
            "ATTB", "ATCB", "ATDB", "ATUB", "ATTDB", "ATTUB", "ATDUB", "ATTDUB", "A2PTB", "A2PDB",
            "A2PUB", "A2PTDB", "A2PTUB", "A2PDUB", "A2PTDUB" };
        /// <summary>
        /// Labels of the X block. There is no directed X structural list, because formX offers no
        /// directed variant and a directed X block is dropped.
        /// </summary>
        private static readonly string[] StrParaNameX = {
            "L", "SA2", "SB2", "SA3", "SB3", "L3", "C4", "ECA", "ECB", "XIsolatesA", "XIsolatesB",
            "KsA", "KsB", "KcA", "KcB", "AecA", "AecB" };
        /// <summary>
        /// Labels of the AX block used when A is undirected. formAX picks between this list's form
        /// and the directed one by the direction of A.
        /// </summary>
        private static readonly string[] StrParaNameAX = {
            "Star2AX", "StarAA1X", "StarAX1A", "StarAXAA", "TXAX", "L3XAX", "ATXAX", "EXTA" };
        /// <summary>
        /// Directed AX labels. Several statistics come as an arc and a plain pair, e.g. TXAXarc and
        /// TXAX, each taking its own slot.
        /// </summary>
        private static readonly string[] StrParaNameDAX = {
            "In2StarAX", "Out2StarAX", "AXS1inA", "AXS1outA", "AAinS1X", "AAoutS1X", "TXAXarc",
            "TXAX", "ATXAXarc", "ATXAX", "L3XAXarc", "L3XAX" };
        private static readonly string[] StrParaNameBX = {
            "Star2BX", "StarAB1X", "StarAX1B", "StarAXAB", "TXBX", "L3XBX", "ATXBX", "EXTB" };
        private static readonly string[] StrParaNameDBX = {
            "In2StarBX", "Out2StarBX", "AXS1inB", "AXS1outB", "ABinS1X", "ABoutS1X", "TXBXarc",
            "TXBX", "ATXBXarc", "ATXBX", "L3XBXarc", "L3XBX" };
        /// <summary>
        /// Labels of the AXB block when A is undirected. formAXB uses the DAXDB form instead when A
        /// is directed, whatever B's direction is.
        /// </summary>
        private static readonly string[] StrParaNameAXB = { "L3AXB", "C4AXB", "ASAXASB", "AC4AXB" };
        private static readonly string[] StrParaNameDAXDB = {
            "L3AXBin", "L3AXBout", "L3AXBpath", "L3BXApath", "C4AXBentrainment", "C4AXBexchange",
            "C4AXBreciprocityA", "C4AXBreciprocityB", "C4AXB", "AinSAXAinSB", "AoutSAXAoutSB",
            "AinSAXAoutSB", "AoutSAXAinSB" };

        /// <summary>
        /// Row labels of the ALAAM forms, used instead of the ERGM labels above when AlaamCB is
        /// ticked. They follow the same rules: one label per slot, and each label starts with a
        /// letter.
        /// </summary>
        private static readonly string[] AlaamParaNameA = {
            "DensityA", "ActivityA", "ContagionA", "Ego2StarA", "Alter2Star1A", "Alter2Star2A",
            "Ego3StarA", "TA1", "TA2", "TA3" };
        private static readonly string[] AlaamParaNameDA = {
            "DensityA", "SenderAttrA", "ReceiverAttrA", "ReciprocityAttrA", "ContagionArcA",
            "ContagionReciprocityA", "EgoIn2StarA", "AlterIn2Star1A", "AlterIn2Star2A",
            "EgoOut2StarA", "AlterOut2Star1A", "AlterOut2Star2A", "Mixed2StarA",
            "Mixed2StarSourceA", "Mixed2StarSinkA", "Mixed2Star2A", "EgoIn3StarA", "EgoOut3StarA",
            "T1TA", "T1DA", "T1UA", "T1CA", "T2TA", "T2DA", "T2UA", "T2CA", "T3TA", "T3CA" };
        /// <summary>
        /// ALAAM labels for undirected B, position by position the names of AlaamParaNameA with B
        /// in place of A. For example, TA1 becomes TB1.
        /// </summary>
        private static readonly string[] AlaamParaNameB = {
            "DensityB", "ActivityB", "ContagionB", "Ego2StarB", "Alter2Star1B", "Alter2Star2B",
            "Ego3StarB", "TB1", "TB2", "TB3" };
        /// <summary>
        /// Directed ALAAM labels of B. Unlike the directed A list, this one has no ego 3-star
        /// entries, so the two lists do not line up position by position.
        /// </summary>
        private static readonly string[] AlaamParaNameDB = {
            "DensityB", "SenderAttrB", "ReceiverAttrB", "ReciprocityAttrB", "ContagionArcB",
            "ContagionReciprocityB", "EgoIn2StarB", "AlterIn2Star1B", "AlterIn2Star2B",
            "EgoOut2StarB", "AlterOut2Star1B", "AlterOut2Star2B", "Mixed2StarB",
            "Mixed2StarSourceB", "Mixed2StarSinkB", "Mixed2Star2B", "T1TB", "T1DB", "T1UB", "T1CB",
            "T2TB", "T2DB", "T2UB", "T2CB", "T3TB", "T3CB" };
        /// <summary>
        /// ALAAM X labels hold both sides in one list: first the seven A-side effects, then the
        /// seven B-side effects, then ContagionX_AB last.
        /// </summary>
        private static readonly string[] AlaamParaNameX = {
            "DensityXA", "ActivityXA", "EgoX2StarA", "AlterX2Star1A", "AlterX2Star2A", "C4X1A",
            "C4X2A", "DensityXB", "ActivityXB", "EgoX2StarB", "AlterX2Star1B", "AlterX2Star2B",
            "C4X1B", "C4X2B", "ContagionX_AB" };
        private static readonly string[] AlaamParaNameAX = {
            "Star2AXEgoA", "Star2AXAlterA", "TXAX1A", "TXAX2A", "L3XAX1A", "L3XAX2A" };
        private static readonly string[] AlaamParaNameDAX = {
            "Sender2StarAXEgoA", "Receiver2StarAXEgoA", "Reciprocity2StarAXEgoA",
            "Sender2StarAXAlterA", "Receiver2StarAXAlterA", "Reciprocity2StarAXAlterA",
            "SenderTXAX", "ReceiverTXAX", "ReciprocityTXAX", "ContagionTXAX",
            "ContagionReciprocityTXAX", "SenderL3XAX", "ReceiverL3XAX", "ContagionL3XAX",
            "ReciprocityL3XAX", "ContagionReciprocityL3XAX2A" };
        private static readonly string[] AlaamParaNameBX = {
            "Star2BXEgoB", "Star2BXAlterB", "TXBX1B", "TXBX2B", "L3XBX1B", "L3XBX2B" };
        private static readonly string[] AlaamParaNameDBX = {
            "Sender2StarBXEgoB", "Receiver2StarBXEgoB", "Reciprocity2StarBXEgoB",
            "Sender2StarBXAlterB", "Receiver2StarBXAlterB", "Reciprocity2StarBXAlterB",
            "SenderTXBX", "ReceiverTXBX", "ReciprocityTXBX", "ContagionTXBX",
            "ContagionReciprocityTXBX", "SenderL3XBX", "ReceiverL3XBX", "ContagionL3XBX",
            "ReciprocityL3XBX", "ContagionReciprocityL3XBX2B" };
        private static readonly string[] AlaamParaNameAXB = {
            "StarAXAlterB", "Star2BXAlterA", "TXAXB", "TXBXA", "L3XAX1B", "L3XAX2B", "L3XBX1A",
            "L3XBX2A", "C4AXB1A", "C4AXB2A", "C4AXB1B", "C4AXB2B", "AllEdgeAB", "AllStar2BAB",
            "AllStar2ABA", "AllTXAX", "AllTXBX", "AllC4" };
        /// <summary>
        /// Directed ALAAM labels linking A and B. The XContagionAB group closes the list, after the
        /// C4AXB groups for side A and then side B.
        /// </summary>
        private static readonly string[] AlaamParaNameDAXB = {
            "In2StarAXAttrB", "Out2StarAXAttrB", "In2StarBXAttrA", "Out2StarBXAttrA", "TXAXAttrB",
            "TXAXReciprocityB", "TXBXAttrA", "TXBXReciprocityA", "L3XAXSenderB", "L3XAXReceiverB",
            "L3XAXReciprocityB", "L3XAXContagionB", "L3XAXReciprocityContagionB", "L3XBXSenderA",
            "L3XBXReceiverA", "L3XBXReciprocityA", "L3XBXContagionA", "L3XBXReciprocityContagionA",
            "C4AXBEntrainmentSenderA", "C4AXBEntrainmentReceiverA", "C4AXBEntrainmentContagionA",
            "C4AXBExchangeSenderA", "C4AXBExchangeReceiverA", "C4AXBExchangeContagionA",
            "C4AXBReciprocityContagionA", "C4AXBEntrainmentSenderB", "C4AXBEntrainmentReceiverB",
            "C4AXBEntrainmentContagionB", "C4AXBExchangeSenderB", "C4AXBExchangeReceiverB",
            "C4AXBExchangeContagionB", "C4AXBReciprocityContagionB", "XContagionAB",
            "XContagionABIn2StarA", "XContagionABIn2StarB", "XContagionABOut2StarA",
            "XContagionABOut2StarB", "XContagionABSenderTXAX", "XContagionABReceiverTXAX",
            "XContagionABSenderTXBX", "XContagionABReceiverTXBX", "XContagionABInL3AXB",
            "XContagionABoutL3AXB", "XContagionABL3AXB", "XContagionABL3BXA",
            "XContagionABSenderC4AXB", "XContagionABReceiverC4AXB", "XContagionABExchangeC4AXB",
            "XContagionABExchangeC4BXA" };
        // AlaamPfDX is never laid out (X is never directed); it repeats the X names.
        private static readonly string[] AlaamParaNameDX = AlaamParaNameX;

        // Effects per attribute of the attribute forms, per block as above; blocks that add no
        // slots have no list.
        private static readonly string[] BinParaNameA = {
            "BinActivityA", "BinInteractionA", "Bin2p100A", "Bin2p010A", "Bin2p110A", "Bin2p101A",
            "Bin2p111A", "BinT1A", "BinT2A", "BinT3A" };
        /// <summary>
        /// Directed binary attribute effects of A. Every name gets one row per attribute read by
        /// attrNames, in the same order as the names listed here.
        /// </summary>
        private static readonly string[] BinParaNameDA = {
            "BinSenderA", "BinReceiverA", "BinInteractionA", "BinActivityReciA",
            "BinInteractionReciA", "BinIn2s010A", "BinOut2s010A", "BinMix2s010A", "BinIn2s101A",
            "BinOut2s101A", "BinMix2s101A", "BinT2TA", "BinT2CA", "BinT2DA", "BinT2UA", "BinAT2TA",
            "BinAT2CA", "BinAT2DA", "BinAT2UA" };
        private static readonly string[] ContParaNameA = {
            "ContActivityA", "SumA", "DiffA", "ProdA" };
        /// <summary>
        /// Directed continuous attribute effects of A. Sum, Diff and Prod appear once plain and
        /// once with Reci, each as its own effect.
        /// </summary>
        private static readonly string[] ContParaNameDA = {
            "SenderA", "ReceiverA", "SumA", "DiffA", "ProdA", "SingleReciA", "SumReciA",
            "DiffReciA", "ProdReciA", "ContIn2sA", "ContOut2sA", "ContMix2sA", "ContMix2StarSinkA",
            "ContMix2StarSourceA", "ContIn2StarAlterA", "ContOut2StarAlterA", "ContTTUSinkA",
            "ContTTBrokerA", "ContTTDSourceA", "ContTCyclicA" };
        /// <summary>
        /// Categorical effects come as Match and Mismatch pairs. The directed list adds the
        /// reciprocated pair.
        /// </summary>
        private static readonly string[] CatParaNameA = { "MatchA", "MismatchA" };
        private static readonly string[] CatParaNameDA = {
            "MatchA", "MismatchA", "MatchReciA", "MismatchReciA" };
        private static readonly string[] DyParaNameA = { "CovEdgeA" };
        private static readonly string[] DyParaNameDA = { "CovEdgeA" };
        private static readonly string[] BinParaNameB = {
            "BinActivityB", "BinInteractionB", "Bin2p100B", "Bin2p010B", "Bin2p110B", "Bin2p101B",
            "Bin2p111B", "BinT1B", "BinT2B", "BinT3B" };
        private static readonly string[] BinParaNameDB = {
            "BinSenderB", "BinReceiverB", "BinInteractionB", "BinActivityReciB",
            "BinInteractionReciB", "BinIn2s010B", "BinOut2s010B", "BinMix2s010B" };
        private static readonly string[] ContParaNameB = {
            "ContActivityB", "SumB", "DiffB", "ProdB" };
        private static readonly string[] ContParaNameDB = {
            "SenderB", "ReceiverB", "SumB", "DiffB", "ProdB", "SumReciB", "DiffReciB", "ProdReciB",
            "ContIn2sB", "ContOut2sB", "ContMix2sB" };
        private static readonly string[] CatParaNameB = { "MatchB", "MismatchB" };
        private static readonly string[] CatParaNameDB = {
            "MatchB", "MismatchB", "MatchReciB", "MismatchReciB" };
        private static readonly string[] DyParaNameB = { "CovEdgeB" };
        /// <summary>
        /// Directed dyadic covariate effects of B. Besides CovEdgeB this list also holds effects
        /// named after the AX-B structures.
        /// </summary>
        private static readonly string[] DyParaNameDB = {
            "CovEdgeB", "CovTXBX", "CovC4AXBarc", "CovC4AXBreciprocity", "MismatchC4AXBarc" };
        /// <summary>
        /// Binary X attribute effects: most names come in A/B pairs. BinXEdgeAB closes the list as
        /// the single joint effect.
        /// </summary>
        private static readonly string[] BinParaNameX = {
            "BinXEdgeA", "BinXEdgeB", "X2sA010", "X2sB010", "X2sA100", "X2sB100", "X2sA101",
            "X2sB101", "X4CA1", "X4CB1", "X4CA2", "X4CB2", "XA4CA1", "XA4CB1", "XA4CA2", "XA4CB2",
            "BinXEdgeAB" };
        private static readonly string[] ContParaNameX = {
            "XEdgeA", "XEdgeB", "X2sA", "X2sB", "X2sASum", "X2sBSum", "X2sADiff", "X2sBDiff",
            "X4CASum", "X4CBSum", "X4CADiff", "X4CBDiff", "XEdgeABSum", "XEdgeABDifference" };
        private static readonly string[] CatParaNameX = {
            "X2sAMatch", "X2sBMatch", "X2sAMismatch", "X2sBMismatch", "X4CAMatch", "X4CBMatch",
            "X4CAMismatch", "X4CBMismatch", "XEdgeABMatch", "XEdgeABMismatch", "X2sABAMatch" };
        private static readonly string[] DyParaNameX = { "CovXEdge" };
        private static readonly string[] BinParaNameDAX = {
            "Star2AXSender", "Star2AXReceiver", "TXAXInteractionArc", "TXAXInteractionReciprocity",
            "L3XAXInteractionArc", "L3XAXInteractionReciprocity" };
        private static readonly string[] ContParaNameDAX = {
            "Star2AXSenderC", "Star2AXReceiverC", "Star2BXAlterSenderC", "Star2BXAlterReceiverC",
            "TXAXSumArc", "TXAXDiffArc", "TXAXSumReciprocity", "TXAXDiffReciprocity", "L3XAXSumArc",
            "L3XAXDiffArc", "L3XAXSumReciprocity", "L3XAXDiffReciprocity" };
        private static readonly string[] CatParaNameDAX = {
            "TXAXMatchArc", "TXAXMismatchArc", "TXAXMatchReciprocity", "TXAXMismatchReciprocity",
            "L3XAXMatchArc", "L3XAXMismatchArc", "L3XAXMatchReciprocity",
            "L3XAXMismatchReciprocity" };
        private static readonly string[] BinParaNameDBX = {
            "Star2BXSender", "Star2BXReceiver", "TXBXInteractionArc", "TXBXInteractionReciprocity",
            "L3XBXInteractionArc", "L3XBXInteractionReciprocity" };
        private static readonly string[] ContParaNameDBX = {
            "Star2BXSenderC", "Star2BXReceiverC", "Star2AXAlterSenderC", "Star2AXAlterReceiverC",
            "L3XAXAlterSenderB", "TXBXSumArc", "TXBXDiffArc", "TXBXSumReciprocity",
            "TXBXDiffReciprocity", "L3XBXSumArc", "L3XBXDiffArc", "L3XBXSumReciprocity",
            "L3XBXDiffReciprocity" };
        private static readonly string[] CatParaNameDBX = {
            "TXBXMatchArc", "TXBXMismatchArc", "TXBXMatchReciprocity", "TXBXMismatchReciprocity",
            "L3XBXMatchArc", "L3XBXMismatchArc", "L3XBXMatchReciprocity",
            "L3XBXMismatchReciprocity" };
        /// <summary>
        /// Binary attribute effects of the directed AXB block. rebuildBinAXBForms builds their form
        /// from the AXB count and file.
        /// </summary>
        private static readonly string[] BinParaNameDAXDB = {
            "L3AXBSenderAB", "L3AXBReceiverAB", "L3ASXBRpath", "L3ARXBSpath", "C4AXBentrainmentA",
            "C4AXBentrainmentB", "C4AXBexchangeA", "C4AXBexchangeB", "C4AXBAReciprocityA",
            "C4AXBAReciprocityB" };
        private static readonly string[] ContParaNameDAXDB = {
            "L3AXBOutBSender", "L3BXAPathBReceiver", "C4AXBEntrainmentBSender",
            "C4AXBEntrainmentBReceiver", "C4AXBExchangeBSender", "C4AXBExchangeBReceiver",
            "C4AXBSumEntrainmentA", "C4AXBSumEntrainmentB", "C4AXBSumExchangeA",
            "C4AXBSumExchangeB", "C4AXBSumReciprocityA", "C4AXBSumReciprocityB",
            "C4AXBDiffEntrainmentA", "C4AXBDiffEntrainmentB", "C4AXBDiffExchangeA",
            "C4AXBDiffExchangeB", "C4AXBDiffReciprocityA", "C4AXBDiffReciprocityB" };
        private static readonly string[] CatParaNameDAXDB = {
            "C4AXBMatchEntrainmentA", "C4AXBMatchEntrainmentB", "C4AXBMatchExchangeA",
            "C4AXBMatchExchangeB", "C4AXBMatchReciprocityA", "C4AXBMatchReciprocityB",
            "C4AXBMismatchEntrainmentA", "C4AXBMismatchEntrainmentB", "C4AXBMismatchExchangeA",
            "C4AXBMismatchExchangeB", "C4AXBMismatchReciprocityA", "C4AXBMismatchReciprocityB" };

        /// <summary>
        /// ALAAM attribute lists. Most of the undirected and cross-network ones hold a single
        /// effect name, while the directed A and B lists hold the fuller sets.
        /// </summary>
        private static readonly string[] AlaamBinParaNameA = { "BinoOA" };
        private static readonly string[] AlaamBinParaNameDA = {
            "BinoOA", "BinoO_7A", "BinoO7_A", "BinoO7_7A", "Bino_7OA", "Bino7_OA", "Bino7_7OA",
            "BinoO_7OA", "BinoO7_OA", "BinaoO7_7OA" };
        private static readonly string[] AlaamContParaNameA = { "ContoOA" };
        private static readonly string[] AlaamContParaNameDA = {
            "ContoOA", "ContoO_7A", "ContoO7_A", "ContoO7_7A", "Conto_7OA", "Conto7_OA",
            "Conto7_7OA", "oO_7ODiffA", "oO7_ODiffA", "oO7_7ODiffA" };
        private static readonly string[] AlaamCatParaNameA = { "o_7MatchA" };
        private static readonly string[] AlaamCatParaNameDA = {
            "o_7MatchA", "o_7MismatchA", "o7_MatchA", "o7_MismatchA", "o7_7MatchA",
            "o7_7MismatchA" };
        private static readonly string[] AlaamBinParaNameB = { "BinoOB" };
        private static readonly string[] AlaamBinParaNameDB = {
            "BinoOB", "BinoO_7B", "BinoO7_B", "BinoO7_7B", "Bino_7OB", "Bino7_OB", "Bino7_7OB",
            "BinoO_7OB", "BinoO7_OB", "BinaoO7_7OB" };
        private static readonly string[] AlaamContParaNameB = { "ContoOB" };
        private static readonly string[] AlaamContParaNameDB = {
            "ContoOB", "ContoO_7B", "ContoO7_B", "ContoO7_7B", "Conto_7OB", "Conto7_OB",
            "Conto7_7OB", "oO_7ODiffB", "oO7_ODiffB", "oO7_7ODiffB" };
        private static readonly string[] AlaamCatParaNameB = { "o_7MatchB" };
        private static readonly string[] AlaamCatParaNameDB = {
            "o_7MatchB", "o_7MismatchB", "o7_MatchB", "o7_MismatchB", "o7_7MatchB",
            "o7_7MismatchB" };
        private static readonly string[] AlaamDyParaNameB = { "CovEdgeB" };
        private static readonly string[] AlaamDyParaNameDB = { "CovEdgeB" };
        /// <summary>
        /// Eight binary ALAAM X effects, each given in an a and a b form.
        /// </summary>
        private static readonly string[] AlaamBinParaNameX = {
            "BinaO", "BinbO", "BinaO_", "BinbO_", "Bina_O", "Binb_O", "BinaO_O", "BinbO_O" };
        private static readonly string[] AlaamContParaNameX = { "ContaO", "ContbO" };
        private static readonly string[] AlaamCatParaNameX = { "X2sAMatch" };
        private static readonly string[] AlaamDyParaNameX = { "CovXEdge" };
        private static readonly string[] AlaamBinParaNameDAX = { "Star2AXSender" };
        private static readonly string[] AlaamContParaNameDAX = { "Star2AXSenderC" };
        private static readonly string[] AlaamCatParaNameDAX = { "TXAXMatchArc" };
        private static readonly string[] AlaamBinParaNameDBX = { "Star2BXSender" };
        private static readonly string[] AlaamContParaNameDBX = { "Star2BXSenderC" };
        private static readonly string[] AlaamCatParaNameDBX = { "TXBXMatchArc" };
        private static readonly string[] AlaamBinParaNameDAXDB = { "L3AXBSenderAB" };
        private static readonly string[] AlaamContParaNameDAXDB = { "C4AXBSumEntrainmentA" };
        private static readonly string[] AlaamCatParaNameDAXDB = { "C4AXBMatchEntrainmentA" };
        #endregion

        #region attribute parameter forms

        /// <summary>
        /// Builds every attribute form that has slots from the current counts and attribute files,
        /// so that its rows match the count the model loops over. Forms of blocks that add no slots
        /// stay null.
        /// </summary>
        private void rebuildAttrForms()
        {
            // Each rebuild reads one count control and one file path, and replaces only the forms
            // that depend on them. No rebuild reads a field that another one writes, so the calls
            // could run in any order.
            rebuildBinAForms();
            rebuildContAForms();
            rebuildCatAForms();
            rebuildDyAForms();
            rebuildBinBForms();
            rebuildContBForms();
            rebuildCatBForms();
            rebuildDyBForms();
            rebuildBinXForms();
            rebuildContXForms();
            rebuildCatXForms();
            rebuildDyXForms();
            // There is no separate AX or BX rebuild. The AXB count and file also size the DAX and
            // DBX forms, so these three calls cover the AX and BX attribute forms too.
            rebuildBinAXBForms();
            rebuildContAXBForms();
            rebuildCatAXBForms();
        }

        private void rebuildBinAForms()
        {
            // The names are read once and shared by the ERGM and ALAAM forms, so both label their
            // rows alike. A count of 0 gives an empty array.
            string[] names = attrNames(BinAtextBox.Text, getNumBinAttrA(), "bin", false);
            // Both the undirected and the directed variant are rebuilt, so a later change of
            // direction or of AlaamCB finds a form already sized to the current count.
            attrForm(ref binpfA, BinParaNameA, names);
            attrForm(ref binpfDA, BinParaNameDA, names);
            attrForm(ref AlaambinpfA, AlaamBinParaNameA, names);
            attrForm(ref AlaambinpfDA, AlaamBinParaNameDA, names);
        }

        private void rebuildContAForms()
        {
            string[] names = attrNames(ContAtextBox.Text, getNumContAttrA(), "cont", false);
            attrForm(ref contpfA, ContParaNameA, names);
            attrForm(ref contpfDA, ContParaNameDA, names);
            attrForm(ref AlaamcontpfA, AlaamContParaNameA, names);
            attrForm(ref AlaamcontpfDA, AlaamContParaNameDA, names);
        }

        private void rebuildCatAForms()
        {
            string[] names = attrNames(CatAtextBox.Text, getNumCatAttrA(), "cat", false);
            attrForm(ref catpfA, CatParaNameA, names);
            attrForm(ref catpfDA, CatParaNameDA, names);
            attrForm(ref AlaamcatpfA, AlaamCatParaNameA, names);
            attrForm(ref AlaamcatpfDA, AlaamCatParaNameDA, names);
        }

        private void rebuildDyAForms()
        {
            // true because dyadic files name their attributes by the first field of each line
            // rather than by a header line.
            string[] names = attrNames(DyAtextBox.Text, getNumDyAttrA(), "dy", true);
            attrForm(ref dypfA, DyParaNameA, names);
            attrForm(ref dypfDA, DyParaNameDA, names);
        }

        private void rebuildBinBForms()
        {
            string[] names = attrNames(BinBtextBox.Text, getNumBinAttrB(), "bin", false);
            attrForm(ref binpfB, BinParaNameB, names);
            attrForm(ref binpfDB, BinParaNameDB, names);
            attrForm(ref AlaambinpfB, AlaamBinParaNameB, names);
            attrForm(ref AlaambinpfDB, AlaamBinParaNameDB, names);
        }

        private void rebuildContBForms()
        {
            string[] names = attrNames(ContBtextBox.Text, getNumContAttrB(), "cont", false);
            attrForm(ref contpfB, ContParaNameB, names);
            attrForm(ref contpfDB, ContParaNameDB, names);
            attrForm(ref AlaamcontpfB, AlaamContParaNameB, names);
            attrForm(ref AlaamcontpfDB, AlaamContParaNameDB, names);
        }

        private void rebuildCatBForms()
        {
            string[] names = attrNames(CatBtextBox.Text, getNumCatAttrB(), "cat", false);
            attrForm(ref catpfB, CatParaNameB, names);
            attrForm(ref catpfDB, CatParaNameDB, names);
            attrForm(ref AlaamcatpfB, AlaamCatParaNameB, names);
            attrForm(ref AlaamcatpfDB, AlaamCatParaNameDB, names);
        }

        private void rebuildDyBForms()
        {
            string[] names = attrNames(DyBtextBox.Text, getNumDyAttrB(), "dy", true);
            attrForm(ref dypfB, DyParaNameB, names);
            attrForm(ref dypfDB, DyParaNameDB, names);
            attrForm(ref AlaamdypfB, AlaamDyParaNameB, names);
            attrForm(ref AlaamdypfDB, AlaamDyParaNameDB, names);
        }

        private void rebuildBinXForms()
        {
            // Only undirected X forms are rebuilt here, since a directed X adds no slots.
            string[] names = attrNames(BinXtextBox.Text, getNumBinAttrX(), "bin", false);
            attrForm(ref binpfX, BinParaNameX, names);
            attrForm(ref AlaambinpfX, AlaamBinParaNameX, names);
        }

        private void rebuildContXForms()
        {
            string[] names = attrNames(ContXtextBox.Text, getNumContAttrX(), "cont", false);
            attrForm(ref contpfX, ContParaNameX, names);
            attrForm(ref AlaamcontpfX, AlaamContParaNameX, names);
        }

        private void rebuildCatXForms()
        {
            string[] names = attrNames(CatXtextBox.Text, getNumCatAttrX(), "cat", false);
            attrForm(ref catpfX, CatParaNameX, names);
            attrForm(ref AlaamcatpfX, AlaamCatParaNameX, names);
        }

        private void rebuildDyXForms()
        {
            string[] names = attrNames(DyXtextBox.Text, getNumDyAttrX(), "dy", true);
            attrForm(ref dypfX, DyParaNameX, names);
            attrForm(ref AlaamdypfX, AlaamDyParaNameX, names);
        }

        private void rebuildBinAXBForms()
        {
            // One count and one file serve three blocks, so the AX, BX and AXB forms all get the
            // same attribute names.
            string[] names = attrNames(BinAXBtextBox.Text, getNumBinAttrAXB(), "bin", false);
            attrForm(ref binpfDAX, BinParaNameDAX, names);
            attrForm(ref binpfDBX, BinParaNameDBX, names);
            attrForm(ref binpfDAXDB, BinParaNameDAXDB, names);
            attrForm(ref AlaambinpfDAX, AlaamBinParaNameDAX, names);
            attrForm(ref AlaambinpfDBX, AlaamBinParaNameDBX, names);
            attrForm(ref AlaambinpfDAXDB, AlaamBinParaNameDAXDB, names);
        }

        private void rebuildContAXBForms()
        {
            // The continuous AX, BX and AXB forms share the ContAXB count and file, like the
            // binary ones above.
            string[] names = attrNames(ContAXBtextBox.Text, getNumContAttrAXB(), "cont", false);
            attrForm(ref contpfDAX, ContParaNameDAX, names);
            attrForm(ref contpfDBX, ContParaNameDBX, names);
            attrForm(ref contpfDAXDB, ContParaNameDAXDB, names);
            attrForm(ref AlaamcontpfDAX, AlaamContParaNameDAX, names);
            attrForm(ref AlaamcontpfDBX, AlaamContParaNameDBX, names);
            attrForm(ref AlaamcontpfDAXDB, AlaamContParaNameDAXDB, names);
        }

        private void rebuildCatAXBForms()
        {
            // The categorical AX, BX and AXB forms are rebuilt together from the CatAXB count and
            // file.
            string[] names = attrNames(CatAXBtextBox.Text, getNumCatAttrAXB(), "cat", false);
            attrForm(ref catpfDAX, CatParaNameDAX, names);
            attrForm(ref catpfDBX, CatParaNameDBX, names);
            attrForm(ref catpfDAXDB, CatParaNameDAXDB, names);
            attrForm(ref AlaamcatpfDAX, AlaamCatParaNameDAX, names);
            attrForm(ref AlaamcatpfDBX, AlaamCatParaNameDBX, names);
            attrForm(ref AlaamcatpfDAXDB, AlaamCatParaNameDAXDB, names);
        }

        // replaces a form, disposing the old one
        private void attrForm(ref ParameterForm pf, string[] paraName, string[] attrName)
        {
            // A form shown with ShowDialog is only hidden when it closes, so it keeps its window
            // resources until it is disposed here. Without this step every rebuild would leave one
            // more undisposed form behind.
            if (pf != null)
                pf.Dispose();
            // pf is passed by ref so that the new form replaces the caller's own field. With a
            // copy instead, the field would still point to the disposed form.
            pf = new ParameterForm(paraName, paraName, attrName);
        }

        /// <summary>
        /// Names for the n attributes of one file: the tab-separated fields of its header line, or
        /// for a dyadic file the first field of each name line. Empty and numeric fields are not
        /// names; an attribute left without a name is numbered, e.g. bin2.
        /// </summary>
        private string[] attrNames(string file, int n, string type, bool dyadic)
        {
            // Starts empty, so a missing file yields only numbered names. For example, n=2 with
            // type cont gives cont1, cont2.
            string[] found = new string[0];
            // File.Exists returns false for an empty or null path, so a text box with no file set
            // reads nothing.
            if (File.Exists(file))
            {
                // For dyadic files, lines whose first field is empty or numeric are skipped before
                // Take(n), so only name lines count. Because ReadLines streams, reading stops once
                // n names are found. For other files, an empty file makes FirstOrDefault return
                // null, which becomes an empty string; its one empty field is not a name, so every
                // attribute is numbered.
                if (dyadic)
                    found = File.ReadLines(file).Select(l => l.Split('\t')[0]).Where(isName).Take(n)
                        .ToArray();
                else
                    found = (File.ReadLines(file).FirstOrDefault() ?? "").Split('\t');
            }
            // There is exactly one entry per attribute, whatever was found: extra fields are
            // ignored and missing ones are numbered.
            string[] names = new string[n];
            // Header fields keep their positions, so a bad field numbers only its own slot.
            // Example: header "age\t5\tsex", n=4, type bin gives age, bin2, sex, bin4. Dyadic
            // names were already filtered, so there a numeric line shifts no slot.
            for (int i = 0; i < n; i++)
            {
                // labels must not contain spaces
                if (i < found.Length && isName(found[i]))
                    names[i] = found[i].Trim().Replace(' ', '_');
                else
                    names[i] = type + (i + 1);
            }
            return names;
        }

        // a field that is neither empty nor a number
        private static bool isName(string s)
        {
            double d;
            // The Trim check comes first, so blank fields are rejected before parsing. TryParse
            // uses the current culture and its default number styles allow surrounding spaces, so
            // " 3 " also counts as a number.
            return s.Trim() != "" && !double.TryParse(s, out d);
        }
        #endregion

        #region model API

        /// <summary>
        /// The forms of the blocks the model lays out now, in the order of the model's tests:
        /// A, B, X, AX, BX, AXB, each structural, then Bin, Cont, Cat, Dy.
        /// </summary>
        private List<ParameterForm> activeForms()
        {
            // A new list is built on every call, so it always reflects the checkboxes, AlaamCB and
            // the network directions at that moment, and no stale list is kept.
            List<ParameterForm> forms = new List<ParameterForm>();
            // Attribute forms are added only inside their block's check, so ticking BinA while A
            // is unticked adds nothing and getNumAttrParaBinA returns 0.
            if (includeA())
            {
                forms.Add(formA());
                if (includeBinAttrA())
                    forms.Add(formBinA());
                if (includeContAttrA())
                    forms.Add(formContA());
                if (includeCatAttrA())
                    forms.Add(formCatA());
                if (includeDyAttrA())
                    forms.Add(formDyA());
            }
            if (includeB())
            {
                forms.Add(formB());
                if (includeBinAttrB())
                    forms.Add(formBinB());
                if (includeContAttrB())
                    forms.Add(formContB());
                if (includeCatAttrB())
                    forms.Add(formCatB());
                if (includeDyAttrB())
                    forms.Add(formDyB());
            }
            if (includeX())
            {
                forms.Add(formX());
                if (includeBinAttrX())
                    forms.Add(formBinX());
                if (includeContAttrX())
                    forms.Add(formContX());
                if (includeCatAttrX())
                    forms.Add(formCatX());
                if (includeDyAttrX())
                    forms.Add(formDyX());
            }
            // The AX, BX and AXB blocks have no dyadic attribute form, so they have one attribute
            // check fewer than A, B and X.
            if (includeAX())
            {
                forms.Add(formAX());
                if (includeBinAttrAX())
                    forms.Add(formBinAX());
                if (includeContAttrAX())
                    forms.Add(formContAX());
                if (includeCatAttrAX())
                    forms.Add(formCatAX());
            }
            if (includeBX())
            {
                forms.Add(formBX());
                if (includeBinAttrBX())
                    forms.Add(formBinBX());
                if (includeContAttrBX())
                    forms.Add(formContBX());
                if (includeCatAttrBX())
                    forms.Add(formCatBX());
            }
            if (includeAXB())
            {
                forms.Add(formAXB());
                if (includeBinAttrAXB())
                    forms.Add(formBinAXB());
                if (includeContAttrAXB())
                    forms.Add(formContAXB());
                if (includeCatAttrAXB())
                    forms.Add(formCatAXB());
            }
            // blocks that add no slots have no form
            forms.RemoveAll(f => f == null);
            // Every getAll method below walks this list, so index k in each of their arrays refers
            // to the same row. Reordering the adds changes the layout that all of them return.
            return forms;
        }

        /// <summary>
        /// The form of one block: ALAAM forms when AlaamCB is ticked, else ERGM forms; the directed
        /// variant when the network that governs the block is directed.
        /// </summary>
        private ParameterForm pick(bool directed, ParameterForm ergm, ParameterForm ergmD,
            ParameterForm alaam, ParameterForm alaamD)
        {
            // Example: with A directed and AlaamCB ticked, formA gets AlaamPfDA; with A undirected
            // and AlaamCB unticked, it gets pfA. A null argument is passed straight through, and
            // activeForms then drops it.
            if (AlaamCB.Checked)
                return directed ? alaamD : alaam;
            return directed ? ergmD : ergm;
        }

        // The form of each block now. AX and AXB follow the direction of A, BX that of B;
        // directed X adds no slots.
        private ParameterForm formA()
        {
            // directedA decides the variant of A's structural form and of every form that follows
            // A's direction.
            return pick(directedA(), pfA, pfDA, AlaamPfA, AlaamPfDA);
        }

        private ParameterForm formBinA()
        {
            return pick(directedA(), binpfA, binpfDA, AlaambinpfA, AlaambinpfDA);
        }

        private ParameterForm formContA()
        {
            return pick(directedA(), contpfA, contpfDA, AlaamcontpfA, AlaamcontpfDA);
        }

        private ParameterForm formCatA()
        {
            return pick(directedA(), catpfA, catpfDA, AlaamcatpfA, AlaamcatpfDA);
        }

        private ParameterForm formDyA()
        {
            return pick(directedA(), dypfA, dypfDA, AlaamdypfA, AlaamdypfDA);
        }

        private ParameterForm formB()
        {
            return pick(directedB(), pfB, pfDB, AlaamPfB, AlaamPfDB);
        }

        private ParameterForm formBinB()
        {
            return pick(directedB(), binpfB, binpfDB, AlaambinpfB, AlaambinpfDB);
        }

        private ParameterForm formContB()
        {
            return pick(directedB(), contpfB, contpfDB, AlaamcontpfB, AlaamcontpfDB);
        }

        private ParameterForm formCatB()
        {
            return pick(directedB(), catpfB, catpfDB, AlaamcatpfB, AlaamcatpfDB);
        }

        private ParameterForm formDyB()
        {
            return pick(directedB(), dypfB, dypfDB, AlaamdypfB, AlaamdypfDB);
        }

        private ParameterForm formX()
        {
            // The directed variants are null, so a directed X gives null: the block drops out of
            // activeForms, its counts are 0 and its button shows nothing.
            return pick(directedX(), pfX, null, AlaamPfX, null);
        }

        private ParameterForm formBinX()
        {
            return pick(directedX(), binpfX, binpfDX, AlaambinpfX, AlaambinpfDX);
        }

        private ParameterForm formContX()
        {
            return pick(directedX(), contpfX, contpfDX, AlaamcontpfX, AlaamcontpfDX);
        }

        private ParameterForm formCatX()
        {
            return pick(directedX(), catpfX, catpfDX, AlaamcatpfX, AlaamcatpfDX);
        }

        private ParameterForm formDyX()
        {
            return pick(directedX(), dypfX, dypfDX, AlaamdypfX, AlaamdypfDX);
        }

        private ParameterForm formAX()
        {
            // The AX forms follow A's direction, so the X network's own direction plays no part
            // here.
            return pick(directedA(), pfAX, pfDAX, AlaamPfAX, AlaamPfDAX);
        }

        private ParameterForm formBinAX()
        {
            return pick(directedA(), binpfAX, binpfDAX, AlaambinpfAX, AlaambinpfDAX);
        }

        private ParameterForm formContAX()
        {
            return pick(directedA(), contpfAX, contpfDAX, AlaamcontpfAX, AlaamcontpfDAX);
        }

        private ParameterForm formCatAX()
        {
            return pick(directedA(), catpfAX, catpfDAX, AlaamcatpfAX, AlaamcatpfDAX);
        }

        private ParameterForm formBX()
        {
            return pick(directedB(), pfBX, pfDBX, AlaamPfBX, AlaamPfDBX);
        }

        private ParameterForm formBinBX()
        {
            return pick(directedB(), binpfBX, binpfDBX, AlaambinpfBX, AlaambinpfDBX);
        }

        private ParameterForm formContBX()
        {
            return pick(directedB(), contpfBX, contpfDBX, AlaamcontpfBX, AlaamcontpfDBX);
        }

        private ParameterForm formCatBX()
        {
            return pick(directedB(), catpfBX, catpfDBX, AlaamcatpfBX, AlaamcatpfDBX);
        }

        private ParameterForm formAXB()
        {
            // When A is directed, the DAXDB form is chosen whatever B's direction is.
            return pick(directedA(), pfAXB, pfDAXDB, AlaamPfAXB, AlaamPfDAXDB);
        }

        private ParameterForm formBinAXB()
        {
            return pick(directedA(), binpfAXB, binpfDAXDB, AlaambinpfAXB, AlaambinpfDAXDB);
        }

        private ParameterForm formContAXB()
        {
            return pick(directedA(), contpfAXB, contpfDAXDB, AlaamcontpfAXB, AlaamcontpfDAXDB);
        }

        private ParameterForm formCatAXB()
        {
            return pick(directedA(), catpfAXB, catpfDAXDB, AlaamcatpfAXB, AlaamcatpfDAXDB);
        }

        // ticked rows of a block's form, 0 when the block is not laid out
        private int numIncluded(ParameterForm pf)
        {
            // Contains also screens out null: activeForms removes nulls, so a null pf returns 0
            // here before getAllInclude could be called on it. A form that exists but whose block
            // or attribute box is unticked also counts 0.
            if (!activeForms().Contains(pf))
                return 0;
            // Counts only the ticked rows. For example, include flags {true, false, true} give 2.
            return pf.getAllInclude().Count(b => b);
        }

        /// <summary>
        /// The include methods read their checkboxes directly. activeForms consults them on each
        /// call, so a tick takes effect at once without any rebuild.
        /// </summary>
        public bool includeA()
        {
            return netAcheckBox.Checked;
        }

        public bool includeB()
        {
            return netBcheckBox.Checked;
        }

        public bool includeX()
        {
            return netXcheckBox.Checked;
        }

        public bool includeAX()
        {
            return netAXcheckBox.Checked;
        }

        public bool includeBX()
        {
            return netBXcheckBox.Checked;
        }

        public bool includeAXB()
        {
            return netAXBcheckBox.Checked;
        }

        public bool includeBinAttrA()
        {
            return BinAcheckBox.Checked;
        }

        public bool includeContAttrA()
        {
            return ContAcheckBox.Checked;
        }

        public bool includeCatAttrA()
        {
            return CatAcheckBox.Checked;
        }

        public bool includeDyAttrA()
        {
            return DyAcheckBox.Checked;
        }

        public bool includeBinAttrB()
        {
            return BinBcheckBox.Checked;
        }

        public bool includeContAttrB()
        {
            return ContBcheckBox.Checked;
        }

        public bool includeCatAttrB()
        {
            return CatBcheckBox.Checked;
        }

        public bool includeDyAttrB()
        {
            return DyBcheckBox.Checked;
        }

        public bool includeBinAttrX()
        {
            return BinXcheckBox.Checked;
        }

        public bool includeContAttrX()
        {
            return ContXcheckBox.Checked;
        }

        public bool includeCatAttrX()
        {
            return CatXcheckBox.Checked;
        }

        public bool includeDyAttrX()
        {
            return DyXcheckBox.Checked;
        }

        public bool includeBinAttrAX()
        {
            return BinAXcheckBox.Checked;
        }

        public bool includeContAttrAX()
        {
            return ContAXcheckBox.Checked;
        }

        public bool includeCatAttrAX()
        {
            return CatAXcheckBox.Checked;
        }

        public bool includeBinAttrBX()
        {
            return BinBXcheckBox.Checked;
        }

        public bool includeContAttrBX()
        {
            return ContBXcheckBox.Checked;
        }

        public bool includeCatAttrBX()
        {
            return CatBXcheckBox.Checked;
        }

        public bool includeBinAttrAXB()
        {
            return BinAXBcheckBox.Checked;
        }

        public bool includeContAttrAXB()
        {
            return ContAXBcheckBox.Checked;
        }

        public bool includeCatAttrAXB()
        {
            return CatAXBcheckBox.Checked;
        }

        /// <summary>
        /// NumericUpDown.Value is a decimal, and the cast truncates toward zero. The control's own
        /// minimum and maximum bound the result.
        /// </summary>
        public int getNumBinAttrA()
        {
            return (int)BinAnumericUpDown.Value;
        }

        public int getNumContAttrA()
        {
            return (int)ContAnumericUpDown.Value;
        }

        public int getNumCatAttrA()
        {
            return (int)CatAnumericUpDown.Value;
        }

        public int getNumDyAttrA()
        {
            return (int)DyAnumericUpDown.Value;
        }

        public int getNumBinAttrB()
        {
            return (int)BinBnumericUpDown.Value;
        }

        public int getNumContAttrB()
        {
            return (int)ContBnumericUpDown.Value;
        }

        public int getNumCatAttrB()
        {
            return (int)CatBnumericUpDown.Value;
        }

        public int getNumDyAttrB()
        {
            return (int)DyBnumericUpDown.Value;
        }

        public int getNumBinAttrX()
        {
            return (int)BinXnumericUpDown.Value;
        }

        public int getNumContAttrX()
        {
            return (int)ContXnumericUpDown.Value;
        }

        public int getNumCatAttrX()
        {
            return (int)CatXnumericUpDown.Value;
        }

        public int getNumDyAttrX()
        {
            return (int)DyXnumericUpDown.Value;
        }

        /// <summary>
        /// The AX, BX and AXB counts all read the AXB controls. This matches rebuildBinAXBForms and
        /// its siblings, which size the AX, BX and AXB attribute forms from those same controls.
        /// </summary>
        public int getNumBinAttrAX()
        {
            return (int)BinAXBnumericUpDown.Value;
        }

        public int getNumContAttrAX()
        {
            return (int)ContAXBnumericUpDown.Value;
        }

        public int getNumCatAttrAX()
        {
            return (int)CatAXBnumericUpDown.Value;
        }

        public int getNumBinAttrBX()
        {
            return (int)BinAXBnumericUpDown.Value;
        }

        public int getNumContAttrBX()
        {
            return (int)ContAXBnumericUpDown.Value;
        }

        public int getNumCatAttrBX()
        {
            return (int)CatAXBnumericUpDown.Value;
        }

        public int getNumBinAttrAXB()
        {
            return (int)BinAXBnumericUpDown.Value;
        }

        public int getNumContAttrAXB()
        {
            return (int)ContAXBnumericUpDown.Value;
        }

        public int getNumCatAttrAXB()
        {
            return (int)CatAXBnumericUpDown.Value;
        }

        /// <summary>
        /// Structural counts go through numIncluded, so an unticked block reports 0 even when its
        /// form still has ticked rows.
        /// </summary>
        public int getNumIncludedStrParaA()
        {
            return numIncluded(formA());
        }

        public int getNumIncludedStrParaB()
        {
            return numIncluded(formB());
        }

        public int getNumIncludedStrParaX()
        {
            return numIncluded(formX());
        }

        public int getNumIncludedStrParaAX()
        {
            return numIncluded(formAX());
        }

        public int getNumIncludedStrParaBX()
        {
            return numIncluded(formBX());
        }

        public int getNumIncludedStrParaAXB()
        {
            return numIncluded(formAXB());
        }

        /// <summary>
        /// Like the structural counts, each attribute count is 0 unless both its block and its
        /// attribute box are ticked and its form exists.
        /// </summary>
        public int getNumAttrParaBinA()
        {
            return numIncluded(formBinA());
        }

        public int getNumAttrParaContA()
        {
            return numIncluded(formContA());
        }

        public int getNumAttrParaCatA()
        {
            return numIncluded(formCatA());
        }

        public int getNumAttrParaDyA()
        {
            return numIncluded(formDyA());
        }

        public int getNumAttrParaBinB()
        {
            return numIncluded(formBinB());
        }

        public int getNumAttrParaContB()
        {
            return numIncluded(formContB());
        }

        public int getNumAttrParaCatB()
        {
            return numIncluded(formCatB());
        }

        public int getNumAttrParaDyB()
        {
            return numIncluded(formDyB());
        }

        public int getNumAttrParaBinX()
        {
            return numIncluded(formBinX());
        }

        public int getNumAttrParaContX()
        {
            return numIncluded(formContX());
        }

        public int getNumAttrParaCatX()
        {
            return numIncluded(formCatX());
        }

        public int getNumAttrParaDyX()
        {
            return numIncluded(formDyX());
        }

        public int getNumAttrParaBinAX()
        {
            return numIncluded(formBinAX());
        }

        public int getNumAttrParaContAX()
        {
            return numIncluded(formContAX());
        }

        public int getNumAttrParaCatAX()
        {
            return numIncluded(formCatAX());
        }

        public int getNumAttrParaBinBX()
        {
            return numIncluded(formBinBX());
        }

        public int getNumAttrParaContBX()
        {
            return numIncluded(formContBX());
        }

        public int getNumAttrParaCatBX()
        {
            return numIncluded(formCatBX());
        }

        public int getNumAttrParaBinAXB()
        {
            return numIncluded(formBinAXB());
        }

        public int getNumAttrParaContAXB()
        {
            return numIncluded(formContAXB());
        }

        public int getNumAttrParaCatAXB()
        {
            return numIncluded(formCatAXB());
        }

        /// <summary>
        /// This equals the sum of all the per-block counts above, since getAllInclude spans the
        /// same active forms.
        /// </summary>
        public int getNumIncludedPara()
        {
            return getAllInclude().Count(b => b);
        }

        /// <summary>
        /// Counts every row of the active forms, ticked or not, using each form's numparameter.
        /// This is also the length of the getAll arrays when each form's arrays match its
        /// numparameter.
        /// </summary>
        public int getNumAllPara()
        {
            return activeForms().Sum(f => f.numparameter);
        }

        /// <summary>
        /// getAllLambda()[k], getAllParaValue()[k], getAllParaName()[k], getAllFixed()[k] and
        /// getAllInclude()[k] describe the same row, because each walks activeForms in the same
        /// order. Form settings are read only at call time.
        /// </summary>
        public double[] getAllLambda()
        {
            return activeForms().SelectMany(f => f.getAllLambda()).ToArray();
        }

        public double[] getAllParaValue()
        {
            return activeForms().SelectMany(f => f.getAllParaValue()).ToArray();
        }

        public string[] getAllParaName()
        {
            return activeForms().SelectMany(f => f.getAllParaName()).ToArray();
        }

        public bool[] getAllFixed()
        {
            return activeForms().SelectMany(f => f.getAllFixed()).ToArray();
        }

        public bool[] getAllInclude()
        {
            return activeForms().SelectMany(f => f.getAllInclude()).ToArray();
        }

        // attribute number of each row, -1 in structural forms
        public int[] getAllIndex()
        {
            // Concatenated in the same order as the other getAll arrays, so entry k gives the
            // attribute number of row k.
            return activeForms().SelectMany(f => f.getAttrIndex()).ToArray();
        }
        #endregion

        #region events: parameter forms, attribute counts and files

        // shows a block's form; a block without effects has no form to show
        private void showForm(ParameterForm pf)
        {
            // The form is modal and owned by this window. Closing it only hides it, so the user's
            // edits stay in it for the getAll methods and for the next showing.
            if (pf != null)
                pf.ShowDialog(this);
        }

        private void paraAbutton_Click(object sender, EventArgs e)
        {
            // Opens whichever variant pick returns now, so after AlaamCB or the direction of A
            // changes, the same button opens a different form.
            showForm(formA());
        }

        private void paraBbutton_Click(object sender, EventArgs e)
        {
            showForm(formB());
        }

        private void paraXbutton_Click(object sender, EventArgs e)
        {
            // When X is directed, formX returns null and nothing opens.
            showForm(formX());
        }

        private void paraAXbutton_Click(object sender, EventArgs e)
        {
            showForm(formAX());
        }

        private void paraBXbutton_Click(object sender, EventArgs e)
        {
            showForm(formBX());
        }

        private void paraAXBbutton_Click(object sender, EventArgs e)
        {
            showForm(formAXB());
        }

        private void BinAParabutton_Click(object sender, EventArgs e)
        {
            // Attribute forms that were never built are null, and showForm then does nothing.
            showForm(formBinA());
        }

        private void ContAParabutton_Click(object sender, EventArgs e)
        {
            showForm(formContA());
        }

        private void CatAParabutton_Click(object sender, EventArgs e)
        {
            showForm(formCatA());
        }

        private void DyAParabutton_Click(object sender, EventArgs e)
        {
            // Dyadic forms exist for A, B and X only; AX, BX and AXB have no dyadic button.
            showForm(formDyA());
        }

        private void BinBParabutton_Click(object sender, EventArgs e)
        {
            showForm(formBinB());
        }

        private void ContBParabutton_Click(object sender, EventArgs e)
        {
            showForm(formContB());
        }

        private void CatBParabutton_Click(object sender, EventArgs e)
        {
            showForm(formCatB());
        }

        private void DyBParabutton_Click(object sender, EventArgs e)
        {
            showForm(formDyB());
        }

        private void BinXParabutton_Click(object sender, EventArgs e)
        {
            showForm(formBinX());
        }

        private void ContXParabutton_Click(object sender, EventArgs e)
        {
            showForm(formContX());
        }

        private void CatXParabutton_Click(object sender, EventArgs e)
        {
            showForm(formCatX());
        }

        private void DyXParabutton_Click(object sender, EventArgs e)
        {
            showForm(formDyX());
        }

        private void BinAXParabutton_Click(object sender, EventArgs e)
        {
            showForm(formBinAX());
        }

        private void ContAXParabutton_Click(object sender, EventArgs e)
        {
            showForm(formContAX());
        }

        private void CatAXParabutton_Click(object sender, EventArgs e)
        {
            showForm(formCatAX());
        }

        private void BinBXParabutton_Click(object sender, EventArgs e)
        {
            showForm(formBinBX());
        }

        private void ContBXParabutton_Click(object sender, EventArgs e)
        {
            showForm(formContBX());
        }

        private void CatBXParabutton_Click(object sender, EventArgs e)
        {
            showForm(formCatBX());
        }

        private void BinAXBParabutton_Click(object sender, EventArgs e)
        {
            // This one form serves the AXB block while A is directed; when A is undirected, pick
            // returns the binpfAXB field.
            showForm(formBinAXB());
        }

        private void ContAXBParabutton_Click(object sender, EventArgs e)
        {
            showForm(formContAXB());
        }

        private void CatAXBParabutton_Click(object sender, EventArgs e)
        {
            showForm(formCatAXB());
        }

        // pfA is set in the constructor; until then the designer is still building the controls.
        private void BinAnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // A new count rebuilds every form of this attribute kind, so the rows follow the
            // count, and names are read again from the file. For example, raising the count from 2
            // to 3 with the header "age\tsex" gives the rows age, sex, bin3.
            if (pfA != null)
                rebuildBinAForms();
        }

        private void ContAnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (pfA != null)
                rebuildContAForms();
        }

        private void CatAnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (pfA != null)
                rebuildCatAForms();
        }

        private void DyAnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Dyadic rows are renamed from the first fields of the file's lines, so a higher count
            // can take up further name lines.
            if (pfA != null)
                rebuildDyAForms();
        }

        private void BinBnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (pfA != null)
                rebuildBinBForms();
        }

        private void ContBnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (pfA != null)
                rebuildContBForms();
        }

        private void CatBnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (pfA != null)
                rebuildCatBForms();
        }

        private void DyBnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (pfA != null)
                rebuildDyBForms();
        }

        private void BinXnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Only the undirected X forms are rebuilt, as in rebuildBinXForms.
            if (pfA != null)
                rebuildBinXForms();
        }

        private void ContXnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (pfA != null)
                rebuildContXForms();
        }

        private void CatXnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (pfA != null)
                rebuildCatXForms();
        }

        private void DyXnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (pfA != null)
                rebuildDyXForms();
        }

        private void BinAXBnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // One count change resizes the binary forms of the AX, BX and AXB blocks at once.
            if (pfA != null)
                rebuildBinAXBForms();
        }

        private void ContAXBnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (pfA != null)
                rebuildContAXBForms();
        }

        private void CatAXBnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (pfA != null)
                rebuildCatAXBForms();
        }

        private void BinAFilebutton_Click(object sender, EventArgs e)
        {
            // Cancelling leaves the path and every form unchanged.
            if (BinAopenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The path is stored before the rebuild because attrNames reads it from the text
                // box.
                BinAtextBox.Text = BinAopenFileDialog.FileName;
                rebuildBinAForms();
            }
        }

        private void ContAFilebutton_Click(object sender, EventArgs e)
        {
            if (ContAopenFileDialog.ShowDialog() == DialogResult.OK)
            {
                ContAtextBox.Text = ContAopenFileDialog.FileName;
                rebuildContAForms();
            }
        }

        private void CatAFilebutton_Click(object sender, EventArgs e)
        {
            if (CatAopenFileDialog.ShowDialog() == DialogResult.OK)
            {
                CatAtextBox.Text = CatAopenFileDialog.FileName;
                rebuildCatAForms();
            }
        }

        private void DyAFilebutton_Click(object sender, EventArgs e)
        {
            if (DyAopenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // For a dyadic file, the rebuild takes names from the first field of each line
                // rather than from a header.
                DyAtextBox.Text = DyAopenFileDialog.FileName;
                rebuildDyAForms();
            }
        }

        private void BinBFilebutton_Click(object sender, EventArgs e)
        {
            if (BinBopenFileDialog.ShowDialog() == DialogResult.OK)
            {
                BinBtextBox.Text = BinBopenFileDialog.FileName;
                rebuildBinBForms();
            }
        }

        private void ContBFilebutton_Click(object sender, EventArgs e)
        {
            if (ContBopenFileDialog.ShowDialog() == DialogResult.OK)
            {
                ContBtextBox.Text = ContBopenFileDialog.FileName;
                rebuildContBForms();
            }
        }

        private void CatBFilebutton_Click(object sender, EventArgs e)
        {
            if (CatBopenFileDialog.ShowDialog() == DialogResult.OK)
            {
                CatBtextBox.Text = CatBopenFileDialog.FileName;
                rebuildCatBForms();
            }
        }

        private void DyBFilebutton_Click(object sender, EventArgs e)
        {
            if (DyBopenFileDialog.ShowDialog() == DialogResult.OK)
            {
                DyBtextBox.Text = DyBopenFileDialog.FileName;
                rebuildDyBForms();
            }
        }

        private void BinXFilebutton_Click(object sender, EventArgs e)
        {
            if (BinXopenFileDialog.ShowDialog() == DialogResult.OK)
            {
                BinXtextBox.Text = BinXopenFileDialog.FileName;
                rebuildBinXForms();
            }
        }

        private void ContXFilebutton_Click(object sender, EventArgs e)
        {
            if (ContXopenFileDialog.ShowDialog() == DialogResult.OK)
            {
                ContXtextBox.Text = ContXopenFileDialog.FileName;
                rebuildContXForms();
            }
        }

        private void CatXFilebutton_Click(object sender, EventArgs e)
        {
            if (CatXopenFileDialog.ShowDialog() == DialogResult.OK)
            {
                CatXtextBox.Text = CatXopenFileDialog.FileName;
                rebuildCatXForms();
            }
        }

        private void DyXFilebutton_Click(object sender, EventArgs e)
        {
            if (DyXopenFileDialog.ShowDialog() == DialogResult.OK)
            {
                DyXtextBox.Text = DyXopenFileDialog.FileName;
                rebuildDyXForms();
            }
        }

        private void BinAXBFilebutton_Click(object sender, EventArgs e)
        {
            if (BinAXBopenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // One file labels the forms of all three blocks AX, BX and AXB, so picking it
                // renames the rows of each.
                BinAXBtextBox.Text = BinAXBopenFileDialog.FileName;
                rebuildBinAXBForms();
            }
        }

        private void ContAXBFilebutton_Click(object sender, EventArgs e)
        {
            if (ContAXBopenFileDialog.ShowDialog() == DialogResult.OK)
            {
                ContAXBtextBox.Text = ContAXBopenFileDialog.FileName;
                rebuildContAXBForms();
            }
        }

        private void CatAXBFilebutton_Click(object sender, EventArgs e)
        {
            if (CatAXBopenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // As with the binary and continuous AXB files, this one rebuilds the categorical
                // forms of AX, BX and AXB together.
                CatAXBtextBox.Text = CatAXBopenFileDialog.FileName;
                rebuildCatAXBForms();
            }
        }
        #endregion
    }
}
