using System;
using System.Windows.Forms;

namespace MPNetv1._04
{
    /// <summary>
    /// Exponential random graph model.
    /// </summary>
    public partial class ERGM
    {
        #region Constructor
        /// <summary>
        /// Constructor for estimation.
        /// </summary>
        /// <param name="mf">The main form.</param>
        /// <param name="gm">The empirical graph.</param>
        public ERGM(MainForm mf, MLgraph gm): this(mf)
        {
            // Builds the ordered list of model terms for an estimation run on gm. Field
            // initializers and the this(mf) constructor both run before this body, so lambda,
            // num_included_parameters and the storage arrays already hold whatever those set.
            // First, one lambda_table row is built for each included parameter. Then the MainForm
            // switches are read in a fixed order (network A, network B, the X links, then AX, BX
            // and AXB), and each step appends a graph statistic to AllGstatistics and a matching
            // change statistic to AllCstatistics. Last, the allInclude flags pick the wanted
            // entries into the compact Gstatistics and Cstatistics arrays, and each picked graph
            // statistic is evaluated on gm.
            int counter = 0;
            // counter is the next free slot in AllGstatistics. It starts at 0 and only ever goes
            // up by one per appended graph statistic. Its final value is the size of the full
            // catalogue built for this MainForm setup. AllGstatistics must already be large enough
            // for that, because writing past its end throws.
            int counter1 = 0;
            // counter1 is the next free slot in AllCstatistics during the build. Every block below
            // appends the same number of entries to both arrays, so counter1 equals counter at the
            // end of each block and position k names one term in both arrays. After the build,
            // counter1 is reset and reused as the compact index of included terms.
            for (int i = 0; i < num_included_parameters; i++)
            {
                // Builds one row per included parameter, not per catalogue slot. That matches the
                // final loop, which reads lambda_table[counter1] by compact position alongside
                // lambda[counter1]. If num_included_parameters is smaller than the number of
                // allInclude flags that are true, the final loop reads rows that were never built
                // here.
                lambda_table[i] = new double[gm.num_vertices];
                // Each row has one entry per vertex of gm, so the exponent j runs from 0 to
                // num_vertices - 1. Every row has the same length whatever its lambda. With 5
                // vertices the row holds the powers 0 through 4 of the base (1 - 1/lambda[i]).
                for (int j = 0; j < gm.num_vertices; j++)
                    lambda_table[i][j] = Math.Pow(1 - 1 / lambda[i], j);
            }
            // graph statistics
            if (mf.includeA())
            {
                // Network A's terms are added only when A is part of the model. If this block is
                // skipped, network B's terms start at slot 0 instead of after A's. So every later
                // slot number depends on these switches, and allInclude and num_all_parameters
                // must describe the same layout that this run produces.
                if (mf.directedA())
                {
                    // The directed and undirected branches add different term lists of different
                    // lengths. The directed base list below has 40 graph and 40 change entries,
                    // and the undirected base list has 14 of each. The per-attribute groups also
                    // differ in size between the two branches. Switching A between directed and
                    // undirected therefore moves every slot that comes after it.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofArcA);

                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofReciprocityA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofIn2StarA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofOut2StarA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofIn3StarA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofOut3StarA);
                    // When A starts at slot 0, the five lines from here take slots 1 to 5:
                    // reciprocity, in and out 2-stars, and in and out 3-stars. The next line
                    // continues at slot 6.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTwopathA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTransitiveTA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofCyclicTA);
                    // With A first, the TwopathA, TransitiveTA and CyclicTA lines take slots 6, 7
                    // and 8.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofT1A);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofT2A);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofT3A);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofT4A);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofT5A);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofT6A);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofT7A);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofT8A);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofSinkA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofSourceA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofDIsolateA);
                    // With A first, sink, source and isolate take slots 17, 18 and 19.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAinSA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAoutSA);
                    // With A first, numofAinSA takes slot 20 and numofAoutSA takes slot 21. The
                    // same two methods are added again on the next two lines.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAinSA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAoutSA);
                    // With A first, this second copy puts numofAinSA at slot 22 and numofAoutSA at
                    // slot 23, so two slots run the same method. Each slot keeps its own
                    // allInclude flag. If both are picked, each one gets its own lambda,
                    // lambda_table row and included_index entry in the final loop, so the two can
                    // be evaluated with different arguments.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAinAoutSA);
                    // With A first, this takes slot 24. It is the last of the in-star and out-star
                    // group before the AT… entries.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofATTA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofATCA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofATDA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofATUA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofATTDA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofATTUA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofATDUA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofATTDUA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofA2PTA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofA2PDA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofA2PUA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofA2PTDA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofA2PTUA);

                    // With A first, the A2P… entries from here take slots 33 to 37, followed by
                    // two more after the blank line.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofA2PDUA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofA2PTDUA);
                    // These two entries end the directed graph run. With A first, they take slots
                    // 38 and 39, so counter is now 40 while counter1 is still 0.
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeArcA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeReciprocityA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeIn2StarA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeOut2StarA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeIn3StarA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeOut3StarA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTwopathA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTransitiveTA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeCyclicTA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeT1A);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeT2A);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeT3A);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeT4A);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeT5A);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeT6A);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeT7A);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeT8A);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeSinkA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeSourceA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeDIsolateA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAinSA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAoutSA);
                    // Moving or dropping a single line in this run would pair every later change
                    // statistic with the wrong graph statistic.
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAinSA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAoutSA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAinAoutSA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATTA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATCA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATDA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATUA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATTDA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATTUA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATDUA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATTDUA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeA2PTA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeA2PDA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeA2PUA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeA2PTDA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeA2PTUA);

                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeA2PDUA);
                    // This is the last directed A base change entry. After it, counter1 equals
                    // counter again (40 when A is first), and that must hold before any attribute
                    // loop starts.
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeA2PTDUA);

                    // Binary Attributes
                    if (mf.includeBinAttrA())
                    {
                        // Adds 19 statistic pairs for each binary attribute of A. The loop
                        // variable i is never passed to the wrappers, so every attribute gets the
                        // same methods. The attributes are told apart only by slot position.
                        // Example: with A first, 40 base slots and 2 binary attributes, the first
                        // attribute takes slots 40 to 58, the second takes slots 59 to 77, and
                        // counter ends at 78.
                        for (int i = 0; i < mf.getNumBinAttrA(); i++)
                        {
                            // From here on, each graph line is followed directly by its change
                            // line. counter and counter1 therefore move together, and after each
                            // two-line pair they are equal again. Any new term needs both halves
                            // added next to each other.
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinSenderA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinSenderA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinReceiverA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinReceiverA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinInteractionA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinInteactionA);
                            // These two pairs (the interaction pair and the activity reciprocity
                            // pair) are the 3rd and 4th of the 19 per binary attribute. Their
                            // offsets inside an attribute's group are 2 and 3.
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinActivityReciA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinActivityReciA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinInteractionReciA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinInteactionReciA);
                            // The six pairs starting here form two triples of In, Out and Mix. One
                            // triple carries the 010 suffix and the other carries the 101 suffix.
                            // Within one attribute they sit at offsets 5 to 10.
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinIn2s010A);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinIn2s010A);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinOut2s010A);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinOut2s010A);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinMix2s010A);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinMix2s010A);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinIn2s101A);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinIn2s101A);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinOut2s101A);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinOut2s101A);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinMix2s101A);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinMix2s101A);
                            // The four T2… pairs and then the four AT2… pairs fill offsets 11 to
                            // 18 of each binary attribute's 19-slot group. Both sets use the
                            // suffix order T, C, D, U.
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinT2TA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinT2TA);

                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinT2CA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinT2CA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinT2DA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinT2DA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinT2UA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinT2UA);

                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinAT2TA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinAT2TA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinAT2CA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinAT2CA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinAT2DA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinAT2DA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinAT2UA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinAT2UA);
                        }
                    }
                    // Continuous Attributes
                    if (mf.includeContAttrA())
                    {
                        // Adds 20 statistic pairs for each continuous attribute of A. Like the
                        // binary loop, it uses the same methods for every attribute and relies on
                        // slot position alone. Example: 40 base slots, no binary attributes and 1
                        // continuous attribute put this group at slots 40 to 59.
                        for (int i = 0; i < mf.getNumContAttrA(); i++)
                        {
                            // The sender and receiver pairs take offsets 0 and 1 of the continuous
                            // group. The next three pairs (sum, difference, product) take offsets
                            // 2 to 4.
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofSenderA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeSenderA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofReceiverA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeReceiverA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofSumA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeSumA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofDiffA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeDiffA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofProdA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeProdA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofSingleReciA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeSingleReciA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofSumReciA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeSumReciA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofDiffReciA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeDiffReciA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofProdReciA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeProdReciA);
                            // The In, Out and Mix continuous 2-star pairs sit at offsets 9 to 11
                            // of each attribute's group. They are followed by the sink and source
                            // mixed 2-stars at offsets 12 and 13.
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofContIn2sA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeCoutIn2sA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofContOut2sA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeContOut2sA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofContMix2sA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeContMix2sA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofContMix2StarSinkA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeContMix2StarSinkA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofContMix2StarSourceA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeContMix2StarSourceA);
                            // The last eight offsets of the continuous group (12 to 19) start
                            // here. These are the two 2-star pairs, then the alter pairs, and then
                            // the four TT…/TCyclic pairs.
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofContIn2StarAlterA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeContIn2StarAlterA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofContOut2StarAlterA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeContOut2StarAlterA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofContTTUSinkA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeContTTUSinkA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofContTTBrokerA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeContTTBrokerA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofContTTDSourceA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeContTTDSourceA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofContTCyclicA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeContTCyclicA);
                        }
                    }
                    // Categorial Attributes
                    if (mf.includeCatAttrA())
                    {
                        // Adds 4 pairs for each categorical attribute: match, mismatch, and their
                        // reciprocated forms. Example: directed A with 40 base slots and 3
                        // categorical attributes adds 12 slots, covering 40 to 51 when there are
                        // no binary or continuous attributes.
                        for (int i = 0; i < mf.getNumCatAttrA(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofMatchA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeMatchA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofMismatchA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeMismatchA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofMatchReciA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeMatchReciA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofMismatchReciA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeMismatchReciA);
                        }
                    }
                    // Dynamic attributes
                    if (mf.includeDyAttrA())
                    {
                        // Adds a single covariate-edge pair for each dynamic attribute. n dynamic
                        // attributes therefore add exactly n slots to each of the two arrays.
                        for (int i = 0; i < mf.getNumDyAttrA(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofCovEdgeA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeCovEdgeA);
                        }
                    }
                }
                else
                {
                    // The undirected A base list is also laid out as a block: 14 graph statistics,
                    // then 14 change statistics. With A first, the order gives slots 0 edge, 1 to
                    // 4 the 2- to 5-stars, 5 triangle, 6 C4, 7 isolates, 8 isolated edges, 9 and
                    // 10 AS, 11 AT, 12 A2P and 13 AET.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofEdgeA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStar2A);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStar3A);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStar4A);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStar5A);
                    // With A first, triangle, C4, isolates and isolated edges take slots 5 to 8.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTriangleA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4A);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofIsolatesA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofIsolatedEdgesA);
                    // With A first, numofASA takes slot 9 here and slot 10 on the next line. Each
                    // slot has its own include flag and, if picked, its own lambda and
                    // lambda_table row in the final loop.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofASA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofASA);
                    // With A first, the AT, A2P and AET entries take slots 11, 12 and 13, so
                    // counter reaches 14 at the end of this run.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofATA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofA2PA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAETA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeEdgeA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStar2A);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStar3A);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStar4A);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStar5A);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTriangleA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4A);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeIsolatesA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeIsolatedEdgesA);
                    // Mirrors the two numofASA slots. changeASA appears twice, so the change list
                    // also has 14 entries and stays aligned with the graph list.
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeASA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeASA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeA2PA);
                    // Ends the undirected base change run. counter1 now equals counter (14 when A
                    // is first).
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAETA);
                    // Binary Attributes
                    if (mf.includeBinAttrA())
                    {
                        // Adds 10 pairs for each binary attribute of an undirected A, against 19
                        // in the directed branch. Example: 14 base slots and 2 binary attributes
                        // give slots 14 to 23 and 24 to 33, and counter ends at 34.
                        for (int i = 0; i < mf.getNumBinAttrA(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinActivityA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinActivityA);
                            // numofBinInteractionA is used in both A branches. Only one branch
                            // runs per construction, so the method appears once per attribute in
                            // either case.
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinInteractionA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinInteactionA);
                            // The five Bin2p… pairs from here take offsets 2 to 6 of each
                            // attribute's 10-slot group. Their order is 100, 010, 110, 101, 111.
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBin2p100A);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBin2p100A);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBin2p010A);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBin2p010A);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBin2p110A);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBin2p110A);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBin2p101A);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBin2p101A);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBin2p111A);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBin2p111A);
                            // BinT1 to BinT3 fill offsets 7 to 9 of each undirected binary group.
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinT1A);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinT1A);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinT2A);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinT2A);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinT3A);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinT3A);
                        }
                    }
                    // Continuous Attributes
                    if (mf.includeContAttrA())
                    {
                        // Adds 4 pairs for each continuous attribute of an undirected A: activity,
                        // then sum, difference and product. The sum, difference and product
                        // methods are the same ones used at offsets 2 to 4 of the directed
                        // continuous group.
                        for (int i = 0; i < mf.getNumContAttrA(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofContActivityA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeContActivityA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofSumA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeSumA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofDiffA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeDiffA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofProdA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeProdA);
                        }
                    }
                    // Categorial Attributes
                    if (mf.includeCatAttrA())
                    {
                        // Adds 2 pairs for each categorical attribute, with no reciprocated forms.
                        // The directed branch adds 4.
                        for (int i = 0; i < mf.getNumCatAttrA(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofMatchA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeMatchA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofMismatchA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeMismatchA);
                        }
                    }
                    // Dynamic attributes
                    if (mf.includeDyAttrA())
                    {
                        // The dynamic-attribute entry is the same single pair as in the directed
                        // branch, so this group's size does not depend on A's direction.
                        for (int i = 0; i < mf.getNumDyAttrA(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofCovEdgeA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeCovEdgeA);
                        }
                    }
                }
            }
            // Network B's block starts at whatever slot A left in counter. Example: an undirected
            // A with no attributes leaves counter at 14, so B's first term takes slot 14. With A
            // excluded, B starts at slot 0.
            if (mf.includeB())
            {
                // B's branch is chosen by directedB alone and does not depend on A's direction. A
                // directed A can be followed by an undirected B, and the reverse.
                if (mf.directedB())
                {
                    // The directed B base list mirrors directed A's 40-term layout with B methods,
                    // first as a graph run and then as a change run. Example: after a directed A
                    // with no attributes, numofArcB takes slot 40 and the run ends at slot 79.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofArcB);

                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofReciprocityB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofIn2StarB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofOut2StarB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofIn3StarB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofOut3StarB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTwopathB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTransitiveTB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofCyclicTB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofT1B);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofT2B);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofT3B);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofT4B);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofT5B);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofT6B);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofT7B);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofT8B);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofSinkB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofSourceB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofDIsolateB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAinSB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAoutSB);
                    // As in A's list, the in-star and out-star methods are added a second time.
                    // With B starting at slot 40, these copies take slots 62 and 63, repeating
                    // slots 60 and 61.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAinSB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAoutSB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAinAoutSB);
                    // The eight ATT…B entries follow in the same T, C, D, U, TD, TU, DU, TDU order
                    // as A's list. With B at 40, they fill slots 65 to 72.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofATTB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofATCB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofATDB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofATUB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofATTDB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofATTUB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofATDUB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofATTDUB);
                    // The seven A2P…B entries end the graph run. With B at 40, they take slots 73
                    // to 79.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofA2PTB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofA2PDB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofA2PUB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofA2PTDB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofA2PTUB);

                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofA2PDUB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofA2PTDUB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeArcB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeReciprocityB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeIn2StarB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeOut2StarB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeIn3StarB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeOut3StarB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTwopathB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTransitiveTB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeCyclicTB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeT1B);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeT2B);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeT3B);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeT4B);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeT5B);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeT6B);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeT7B);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeT8B);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeSinkB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeSourceB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeDIsolateB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAinSB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAoutSB);
                    // Mirrors the repeated in-star and out-star graph entries, so the change list
                    // keeps its 40-entry length for B.
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAinSB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAoutSB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAinAoutSB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATTB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATCB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATDB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATUB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATTDB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATTUB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATDUB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATTDUB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeA2PTB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeA2PDB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeA2PUB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeA2PTDB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeA2PTUB);

                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeA2PDUB);
                    // Ends B's base change run. counter1 catches up with counter here, for example
                    // at 80 when B starts at 40.
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeA2PTDUB);

                    // Binary attributes
                    if (mf.includeBinAttrB())
                    {
                        // Adds 8 pairs for each binary attribute of a directed B, against 19 for
                        // directed A. B's list stops after the Mix2s010 pair. Example: B at 40
                        // with 40 base slots and 1 binary attribute puts this group at 80 to 87.
                        for (int i = 0; i < mf.getNumBinAttrB(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinSenderB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinSenderB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinReceiverB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinReceiverB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinInteractionB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinInteactionB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinActivityReciB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinActivityReciB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinInteractionReciB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinInteactionReciB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinIn2s010B);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinIn2s010B);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinOut2s010B);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinOut2s010B);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinMix2s010B);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinMix2s010B);
                        }
                    }
                    // Continuous attributes
                    if (mf.includeContAttrB())
                    {
                        // Adds 11 pairs for each continuous attribute of a directed B. Example:
                        // with counter at 88, one attribute fills slots 88 to 98.
                        for (int i = 0; i < mf.getNumContAttrB(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofSenderB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeSenderB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofReceiverB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeReceiverB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofSumB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeSumB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofDiffB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeDiffB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofProdB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeProdB);
                            // The three reciprocated continuous pairs (sum, difference, product)
                            // take offsets 5 to 7 of B's 11-pair group. The In, Out and Mix 2-star
                            // pairs then take offsets 8 to 10.
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofSumReciB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeSumReciB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofDiffReciB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeDiffReciB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofProdReciB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeProdReciB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofContIn2sB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeContIn2sB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofContOut2sB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeContOut2sB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofContMix2sB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeContMix2sB);
                        }
                    }
                    // Categorial attributes
                    if (mf.includeCatAttrB())
                    {
                        // Adds 4 pairs for each categorical attribute of a directed B, the same
                        // shape as directed A's categorical group.
                        for (int i = 0; i < mf.getNumCatAttrB(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofMatchB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeMatchB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofMismatchB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeMismatchB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofMatchReciB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeMatchReciB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofMismatchReciB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeMismatchReciB);
                        }
                    }
                    //Dynamic attributes
                    if (mf.includeDyAttrB())
                    {
                        // Adds 5 pairs for each dynamic attribute of a directed B, where A's
                        // dynamic group has 1. Two dynamic attributes therefore add 10 slots here.
                        // Their position is still set by includeDyAttrB and getNumDyAttrB.
                        for (int i = 0; i < mf.getNumDyAttrB(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofCovEdgeB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeCovEdgeB);
                            // The four pairs from here take offsets 1 to 4 of each dynamic group
                            // for B. Offset 0 is the covariate-edge pair.
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofCovTXBX);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeCovTXBX);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofCovC4AXBarc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeCovC4AXBarc);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofCovC4AXBreciprocity);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeCovC4AXBreciprocity);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofMismatchC4AXBarc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeMismatchC4AXBarc);
                        }
                    }
                }
                else
                {
                    // The undirected B base list mirrors undirected A's 14 terms, with 2 copies of
                    // numofASB. Example: after an undirected A with no attributes, this list fills
                    // slots 14 to 27.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofEdgeB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStar2B);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStar3B);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStar4B);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStar5B);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTriangleB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4B);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofIsolatesB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofIsolatedEdgesB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofASB);
                    // This second numofASB is its own slot, right after the first one. Each of the
                    // two has its own include flag.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofASB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofATB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofA2PB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAETB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeEdgeB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStar2B);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStar3B);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStar4B);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStar5B);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTriangleB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4B);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeIsolatesB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeIsolatedEdgesB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeASB);
                    // Mirrors the doubled numofASB so that the change run also reaches 14 entries.
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeASB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeA2PB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAETB);
                    // Binary attributes
                    if (mf.includeBinAttrB())
                    {
                        // Adds 10 pairs for each binary attribute of an undirected B, in the same
                        // order as undirected A's binary group.
                        for (int i = 0; i < mf.getNumBinAttrB(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinActivityB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinActivityB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinInteractionB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinInteactionB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBin2p100B);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBin2p100B);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBin2p010B);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBin2p010B);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBin2p110B);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBin2p110B);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBin2p101B);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBin2p101B);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBin2p111B);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBin2p111B);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinT1B);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinT1B);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinT2B);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinT2B);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinT3B);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinT3B);
                        }
                    }
                    // Continuous attributes
                    if (mf.includeContAttrB())
                    {
                        // Adds 4 pairs for each continuous attribute of an undirected B: activity,
                        // then sum, difference and product.
                        for (int i = 0; i < mf.getNumContAttrB(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofContActivityB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeContActivityB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofSumB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeSumB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofDiffB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeDiffB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofProdB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeProdB);
                        }
                    }
                    // Categorial attributes
                    if (mf.includeCatAttrB())
                    {
                        // Adds 2 pairs for each categorical attribute of an undirected B.
                        for (int i = 0; i < mf.getNumCatAttrB(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofMatchB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeMatchB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofMismatchB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeMismatchB);
                        }
                    }
                    // Dynamic attributes
                    if (mf.includeDyAttrB())
                    {
                        // Adds a single covariate-edge pair for each dynamic attribute of an
                        // undirected B. The directed B branch adds 5.
                        for (int i = 0; i < mf.getNumDyAttrB(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofCovEdgeB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeCovEdgeB);
                        }
                    }
                }
            }
            // The block for the X links between A and B starts at whatever counter was left by A
            // and B. Example: undirected A and B with no attributes leave it at 28.
            if (mf.includeX())
            {
                if (mf.directedX())
                {
                    if (mf.includeBinAttrX())
                    {
                        for (int i = 0; i < mf.getNumBinAttrX(); i++)
                        {
                        }
                    }
                    if (mf.includeContAttrX())
                    {
                        for (int i = 0; i < mf.getNumContAttrX(); i++)
                        {
                        }
                    }
                    if (mf.includeCatAttrX())
                    {
                        for (int i = 0; i < mf.getNumCatAttrX(); i++)
                        {
                        }
                    }
                    if (mf.includeDyAttrX())
                    {
                        for (int i = 0; i < mf.getNumDyAttrX(); i++)
                        {
                        }
                    }
                }
                else
                {
                    // The undirected X base list is a block of 17 graph statistics followed by 17
                    // change statistics. Example: starting at 28, these fill slots 28 to 44.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofSA2);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofSB2);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofSA3);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofSB3);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofECA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofECB);
                    // The two isolate entries for X take offsets 9 and 10 of X's base list.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofXIsolatesA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofXIsolatesB);
                    // The last six X base entries come as A/B pairs: Ks, Kc and Aec, at offsets 11
                    // to 16.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofKsA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofKsB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofKcA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofKcB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAecA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAecB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeSA2);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeSB2);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeSA3);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeSB3);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeEcA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeEcB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeXIsolatesA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeXIsolatesB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeKsA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeKsB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeKcA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeKcB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAecA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAecB);

                    // Binary attributse
                    if (mf.includeBinAttrX())
                    {
                        // Adds 17 pairs for each binary X attribute. Example: with X's base list
                        // ending at slot 44, one attribute fills slots 45 to 61.
                        for (int i = 0; i < mf.getNumBinAttrX(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinXEdgeA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinXEdgeA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinXEdgeB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinXEdgeB);
                            // The six X2s pairs from here alternate A then B for each of the
                            // suffixes 010, 100 and 101. They take offsets 2 to 7 of the group.
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX2sA010);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX2sA010);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX2sB010);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX2sB010);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX2sA100);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX2sA100);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX2sB100);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX2sB100);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX2sA101);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX2sA101);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX2sB101);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX2sB101);
                            // The eight X4C and XA4C pairs alternate A then B for variants 1 and
                            // 2. They take offsets 8 to 15, and BinXEdgeAB closes the group at
                            // offset 16.
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX4CA1);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX4CA1);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX4CB1);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX4CB1);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX4CA2);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX4CA2);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX4CB2);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX4CB2);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofXA4CA1);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeXA4CA1);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofXA4CB1);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeXA4CB1);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofXA4CA2);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeXA4CA2);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofXA4CB2);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeXA4CB2);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofBinXEdgeAB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeBinXEdgeAB);
                        }
                    }
                    // Continuous attributes
                    if (mf.includeContAttrX())
                    {
                        // Adds 14 pairs for each continuous X attribute. In most of this group the
                        // A entry is followed directly by its B counterpart.
                        for (int i = 0; i < mf.getNumContAttrX(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofXEdgeA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeXEdgeA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofXEdgeB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeXEdgeB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX2sA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX2sA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX2sB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX2sB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX2sASum);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX2sASum);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX2sBSum);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX2sBSum);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX2sADiff);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX2sADiff);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX2sBDiff);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX2sBDiff);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX4CASum);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX4CASum);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX4CBSum);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX4CBSum);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX4CADiff);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX4CADiff);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX4CBDiff);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX4CBDiff);
                            // The last two pairs of the continuous X group are the XEdgeAB sum and
                            // XEdgeAB difference, at offsets 12 and 13.
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofXEdgeABSum);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeXEdgeABSum);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofXEdgeABDifference);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeXEdgeABDifference);
                        }
                    }
                    // Categorial attributes
                    if (mf.includeCatAttrX())
                    {
                        // Adds 11 pairs for each categorical X attribute. The last one,
                        // X2sABAMatch, has no B counterpart, which is why the count is odd.
                        for (int i = 0; i < mf.getNumCatAttrX(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX2sAMatch);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX2sAMatch);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX2sBMatch);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX2sBMatch);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX2sAMismatch);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX2sAMismatch);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX2sBMismatch);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX2sBMismatch);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX4CAMatch);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX4CAMatch);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX4CBMatch);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX4CBMatch);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX4CAMismatch);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX4CAMismatch);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX4CBMismatch);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX4CBMismatch);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofXEdgeABMatch);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeXEdgeABMatch);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofXEdgeABMismatch);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeXEdgeABMismatch);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofX2sABAMatch);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeX2sABAMatch);
                        }
                    }
                    // Dynamic attributes
                    if (mf.includeDyAttrX())
                    {
                        // Adds a single covariate pair for each dynamic X attribute.
                        for (int i = 0; i < mf.getNumDyAttrX(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofCovXEdge);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeCovXEdge);
                        }
                    }
                }
            }
            // The AX terms are added whenever includeAX is set. Their branch is chosen by
            // directedA, not by any X setting, so A's direction decides which AX list is used.
            if (mf.includeAX())
            {
                if (mf.directedA())
                {
                    // The directed AX base list is interleaved, with 12 pairs. Example: if counter
                    // is 60 here, these fill slots 60 to 71.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofIn2StarAX);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeIn2StarAX);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofOut2StarAX);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeOut2StarAX);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAXS1inA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAXS1inA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAXS1outA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAXS1outA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAAinS1X);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAAinS1X);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAAoutS1X);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAAoutS1X);
                    // The TXAX, ATXAX and L3XAX terms each come in an arc form followed by a plain
                    // form. They take offsets 6 to 11 of the directed AX base list.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXAXarc);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXAXarc);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXAX);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXAX);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numOfATXAXarc);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATXAXarc);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numOfATXAX);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATXAX);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XAXarc);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XAXarc);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XAX);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XAX);
                    // Binary attributes
                    if (mf.includeBinAttrAX())
                    {
                        // Adds 6 pairs for each binary AX attribute: two 2-star pairs, then the
                        // interaction terms for TXAX and L3XAX in arc and reciprocity forms.
                        for (int i = 0; i < mf.getNumBinAttrAX(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStar2AXSender);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStar2AXSender);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStar2AXReciver);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStar2AXReceiver);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXAXInteractionArc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXAXInteractionArc);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXAXInteractionReciprocity);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXAXInteractionReciprocity);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XAXInteractionArc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XAXInteractionArc);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XAXInteractionReciprocity);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XAXInteractionReciprocity);
                        }
                    }
                    // Continuous attributes
                    if (mf.includeContAttrAX())
                    {
                        // Adds 12 pairs for each continuous AX attribute. The four 2-star pairs
                        // come first, then TXAX and L3XAX in sum and difference, each in arc and
                        // reciprocity forms.
                        for (int i = 0; i < mf.getNumContAttrAX(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStar2AXSenderC);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStar2AXSenderC);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStar2AXReciverC);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStar2AXReceiverC);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStar2BXAlterSenderC);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStar2BXAlterSenderC);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStar2BXAlterReceiverC);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStar2BXAlterReceiverC);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXAXSumArc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXAXSumArc);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXAXDiffArc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXAXDiffArc);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXAXSumReciprocity);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXAXSumReciprocity);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXAXDiffReciprocity);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXAXDiffReciprocity);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XAXSumArc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XAXSumArc);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XAXDiffArc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XAXDiffArc);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XAXSumReciprocity);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XAXSumReciprocity);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XAXDiffReciprocity);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XAXDiffReciprocity);
                        }
                    }
                    // Categorial Attributes
                    if (mf.includeCatAttrAX())
                    {
                        // Adds 8 pairs for each categorical AX attribute: match and mismatch for
                        // TXAX and for L3XAX, each in arc and reciprocity forms.
                        for (int i = 0; i < mf.getNumCatAttrAX(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXAXMatchArc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXAXMatchArc);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXAXMismatchArc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXAXMismatchArc);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXAXMatchReciprocity);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXAXMatchReciprocity);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXAXMismatchReciprocity);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXAXMismatchReciprocity);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XAXMatchArc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XAXMatchArc);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XAXMismatchArc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XAXMismatchArc);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XAXMatchReciprocity);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XAXMatchReciprocity);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XAXMismatchReciprocity);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XAXMismatchReciprocity);
                        }
                    }
                }
                else
                {
                    // The undirected AX base list is a block of 8 graph statistics, then 8 change
                    // statistics. numofTXAX and numOfATXAX are the same methods used in the
                    // directed list, and only one of the two lists runs.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numof2StarAX);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStarAA1X);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStarAX1A);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStarAXAA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXAX);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XAX);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numOfATXAX);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofEXTA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.change2StarAX);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStarAA1X);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStarAX1A);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStarAXAA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXAX);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XAX);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATXAX);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeEXTA);
                    // Binary attributes
                    if (mf.includeBinAttrAX())
                    {
                        for (int i = 0; i < mf.getNumBinAttrAX(); i++)
                        {
                        }
                    }
                    // Continuous attributes
                    if (mf.includeContAttrAX())
                    {
                        for (int i = 0; i < mf.getNumContAttrAX(); i++)
                        {
                        }
                    }
                    // Categorial attributes
                    if (mf.includeCatAttrAX())
                    {
                        for (int i = 0; i < mf.getNumCatAttrAX(); i++)
                        {
                        }
                    }
                }
            }
            // The BX terms are added when includeBX is set. Their branch is chosen by directedB,
            // so with a directed A and an undirected B, AX uses its directed list and BX uses its
            // undirected list.
            if (mf.includeBX())
            {
                if (mf.directedB())
                {
                    // The directed BX base list has 12 interleaved pairs, laid out like directed
                    // AX's list with B methods.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofIn2StarBX);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeIn2StarBX);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofOut2StarBX);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeOut2StarBX);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAXS1inB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAXS1inB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAXS1outB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAXS1outB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofABinS1X);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeABinS1X);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofABoutS1X);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeABoutS1X);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXBXarc);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXBXarc);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXBX);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXBX);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numOfATXBXarc);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATXBXarc);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numOfATXBX);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATXBX);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XBXarc);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XBXarc);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XBX);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XBX);
                    // Binary attributes
                    if (mf.includeBinAttrBX())
                    {
                        // Adds 6 pairs for each binary BX attribute, the same shape as the binary
                        // AX group.
                        for (int i = 0; i < mf.getNumBinAttrBX(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStar2BXSender);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStar2BXSender);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStar2BXReciver);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStar2BXReceiver);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXBXInteractionArc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXBXInteractionArc);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXBXInteractionReciprocity);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXBXInteractionReciprocity);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XBXInteractionArc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XBXInteractionArc);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XBXInteractionReciprocity);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XBXInteractionReciprocity);
                        }
                    }
                    // Continuous attributes
                    if (mf.includeContAttrBX())
                    {
                        // Adds 13 pairs for each continuous BX attribute, one more than AX's 12.
                        // The extra pair sits at offset 4.
                        for (int i = 0; i < mf.getNumContAttrBX(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStar2BXSenderC);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStar2BXSenderC);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStar2BXReciverC);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStar2BXReceiverC);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStar2AXAlterSenderC);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStar2AXAlterSenderC);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStar2AXAlterReceiverC);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStar2AXAlterReceiverC);
                            // This pair takes offset 4 of each continuous BX group. Every later
                            // pair in the group is shifted by one compared with the continuous AX
                            // group.
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XAXAlterSenderB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XAXAlterSenderB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXBXSumArc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXBXSumArc);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXBXDiffArc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXBXDiffArc);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXBXSumReciprocity);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXBXSumReciprocity);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXBXDiffReciprocity);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXBXDiffReciprocity);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XBXSumArc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XBXSumArc);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XBXDiffArc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XBXDiffArc);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XBXSumReciprocity);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XBXSumReciprocity);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XBXDiffReciprocity);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XBXDiffReciprocity);
                        }
                    }
                    // Categorial Attributes
                    if (mf.includeCatAttrBX())
                    {
                        // Adds 8 pairs for each categorical BX attribute: match and mismatch for
                        // TXBX and for L3XBX, each in arc and reciprocity forms.
                        for (int i = 0; i < mf.getNumCatAttrBX(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXBXMatchArc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXBXMatchArc);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXBXMismatchArc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXBXMismatchArc);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXBXMatchReciprocity);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXBXMatchReciprocity);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXBXMismatchReciprocity);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXBXMismatchReciprocity);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XBXMatchArc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XBXMatchArc);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XBXMismatchArc);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XBXMismatchArc);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XBXMatchReciprocity);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XBXMatchReciprocity);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XBXMismatchReciprocity);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XBXMismatchReciprocity);
                        }
                    }
                }
                else
                {
                    // The undirected BX base list is a block of 8 graph statistics followed by 8
                    // change statistics.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numof2StarBX);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStarAB1X);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStarAX1B);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofStarAXAB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofTXBX);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3XBX);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numOfATXBX);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofEXTB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.change2StarBX);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStarAB1X);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStarAX1B);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeStarAXAB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeTXBX);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3XBX);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeATXBX);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeEXTB);
                    // Binary attributes
                    if (mf.includeBinAttrBX())
                    {
                        for (int i = 0; i < mf.getNumBinAttrBX(); i++)
                        {
                        }
                    }
                    // Continuous attributes
                    if (mf.includeContAttrBX())
                    {
                        for (int i = 0; i < mf.getNumContAttrBX(); i++)
                        {
                        }
                    }
                    // Categorial attributes
                    if (mf.includeCatAttrBX())
                    {
                        for (int i = 0; i < mf.getNumCatAttrBX(); i++)
                        {
                        }
                    }
                }
            }
            // The AXB terms are added when includeAXB is set. Like AX, their branch is chosen by
            // directedA, not directedB.
            if (mf.includeAXB())
            {
                if (mf.directedA())
                {
                    // The directed AXB base list has 13 interleaved pairs: four L3 paths, five C4
                    // terms, then four cross-network star pairs.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3AXBin);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3AXBin);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3AXBout);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3AXBout);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3AXBpath);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3AXBpath);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3BXApath);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3BXApath);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBentrainment);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBentrainment);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBexchange);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBexchange);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBreciprocityA);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBreciprocityA);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBreciprocityB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBreciprocityB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAinSAXAinSB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAinSAXAinSB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAoutSAXAoutSB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAoutSAXAoutSB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAinSAXAoutSB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAinSAXAoutSB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAoutSAXAinSB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAoutSAXAinSB);
                    // Binary attributes
                    if (mf.includeBinAttrAXB())
                    {
                        // Adds 10 pairs for each binary AXB attribute: four L3 pairs, then six C4
                        // pairs.
                        for (int i = 0; i < mf.getNumBinAttrAXB(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3AXBSenderAB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3AXBSenderAB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3AXBReceiverAB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3AXBReceiverAB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3ASXBRpath);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3ASXBRpath);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3ARXBSpath);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3ARXBSpath);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBentrainmentA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBentrainmentA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBentrainmentB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBentrainmentB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBexchangeA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBexchangeA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBexchangeB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBexchangeB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBAReciprocityA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBAReciprocityA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBAReciprocityB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBAReciprocityB);
                        }
                    }
                    // Continuous attributes
                    if (mf.includeContAttrAXB())
                    {
                        // Adds 18 pairs for each continuous AXB attribute. Example: 2 attributes
                        // add 36 slots, for instance 100 to 135 if counter is 100 here.
                        for (int i = 0; i < mf.getNumContAttrAXB(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3AXBOutBSender);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3AXBOutBSender);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3BXAPathBReceiver);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3BXAPathBReceiver);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBEntrainmentBSender);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBEntrainmentBSender);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBEntrainmentBReceiver);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBEntrainmentBReceiver);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBExchangeBSender);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBExchangeBSender);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBExchangeBReceiver);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBExchangeBReceiver);
                            // The last 12 pairs of each continuous AXB group start here, at
                            // offsets 6 to 17. They are the C4 sum and difference terms for
                            // entrainment, exchange and reciprocity, each with A then B.
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBSumEntrainmentA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBSumEntrainmentA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBSumEntrainmentB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBSumEntrainmentB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBSumExchangeA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBSumExchangeA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBSumExchangeB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBSumExchangeB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBSumReciprocityA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBSumReciprocityA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBSumReciprocityB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBSumReciprocityB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBDiffEntrainmentA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBDiffEntrainmentA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBDiffEntrainmentB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBDiffEntrainmentB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBDiffExchangeA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBDiffExchangeA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBDiffExchangeB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBDiffExchangeB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBDiffReciprocityA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBDiffReciprocityA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBDiffReciprocityB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBDiffReciprocityB);
                        }
                    }
                    // Categorial Attributes
                    if (mf.includeCatAttrAXB())
                    {
                        // Adds 12 pairs for each categorical AXB attribute: match then mismatch,
                        // each for entrainment, exchange and reciprocity, with A then B.
                        for (int i = 0; i < mf.getNumCatAttrAXB(); i++)
                        {
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBMatchEntrainmentA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBMatchEntrainmentA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBMatchEntrainmentB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBMatchEntrainmentB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBMatchExchangeA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBMatchExchangeA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBMatchExchangeB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBMatchExchangeB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBMatchReciprocityA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBMatchReciprocityA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBMatchReciprocityB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBMatchReciprocityB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBMismatchEntrainmentA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBMismatchEntrainmentA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBMismatchEntrainmentB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBMismatchEntrainmentB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBMismathcExchangeA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBMismatchExchangeA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBMismatchExchangeB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBMismatchExchangeB);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBMismatchReciprocityA);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBMismatchReciprocityA);
                            AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXBMismatchReciprocityB);
                            AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXBMismatchReciprocityB);
                        }
                    }
                }
                else
                {
                    // The undirected AXB base list is a block of 4 graph statistics followed by 4
                    // change statistics.
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofL3AXB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofC4AXB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofASAXASB);
                    AllGstatistics[counter++] = new GraphStatistics(GraphStats.numofAC4AXB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeL3AXB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeC4AXB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeASAXASB);
                    AllCstatistics[counter1++] = new ChangeStatistics(GraphStats.changeAC4AXB);
                    // Binary attributes
                    if (mf.includeBinAttrAXB())
                    {
                        for (int i = 0; i < mf.getNumBinAttrAXB(); i++)
                        {
                        }
                    }
                    // Continuous
                    if (mf.includeContAttrAXB())
                    {
                        for (int i = 0; i < mf.getNumContAttrAXB(); i++)
                        {
                        }
                    }
                    // Categorial
                    if (mf.includeCatAttrAXB())
                    {
                        for (int i = 0; i < mf.getNumCatAttrAXB(); i++)
                        {
                        }
                    }
                }
            }
            // reallocate the included statistics
            counter1 = 0;
            // Compacts the catalogue. i walks every catalogue slot, and counter1, reset to 0 just
            // above, counts only the picked slots. Example: allInclude = {true, false, true} sends
            // slot 0 to compact slot 0 and slot 2 to compact slot 1. Gstatistics, Cstatistics,
            // statistics, lambda, lambda_table and included_index all need at least as many
            // entries as there are true flags.
            for (int i = 0; i < num_all_parameters; i++)
            {
                // allInclude is indexed by catalogue slot, so flag i picks the term built at
                // position i above. If the MainForm switches change, the same flag index can refer
                // to a different term.
                if (allInclude[i])
                {
                    // The graph statistic is copied into the compact array. Compact order follows
                    // catalogue order, because counter1 only grows as i grows.
                    Gstatistics[counter1] = AllGstatistics[i];
                    // The change statistic from the same catalogue slot is copied into the same
                    // compact slot, so Gstatistics[k] and Cstatistics[k] remain a matched pair. It
                    // is stored here but not evaluated.
                    Cstatistics[counter1] = AllCstatistics[i];
                    // The picked graph statistic is evaluated on gm and its value is stored at the
                    // compact slot. lambda, lambda_table and included_index are read by compact
                    // position k, not by catalogue slot i. So in the {true, false, true} example,
                    // the term from slot 2 is evaluated with lambda[1] and lambda_table[1].
                    statistics[counter1] = Gstatistics[counter1].Invoke(gm, lambda[counter1],
                        lambda_table[counter1], included_index[counter1]);
                    // counter1 advances only for picked slots. After the loop it equals the number
                    // of true flags among the first num_all_parameters entries of allInclude.
                    counter1++;
                }
            }
        }
        #endregion
    }
}
