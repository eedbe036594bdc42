/*
 * Builds the ordered list of statistics that make up an ALAAM model on a multilevel network, then
 * keeps the switched-on ones and evaluates them. The constructor first fills one row of geometric
 * weights for each included lambda. It then walks the form's switches for A, B, X, AX, BX and AXB,
 * in that fixed order, appending each graph statistic and its matching change statistic to two
 * parallel arrays through two cursors. Finally it keeps the slots whose allInclude flag is set,
 * copies them into Gstatistics and Cstatistics, and stores each one's value on the network in
 * statistics. A slot's position is the only thing that ties its graph statistic, its change
 * statistic and its include flag together.
 */
namespace MPNetv1._04
{
    using System;

    /// <summary>
    /// Class ALAAM defines ALAAM parameters
    /// </summary>
    internal partial class ALAAM
    {

        /// <summary>
        /// Constructs an ALAAM given main form and network object
        /// </summary>
        /// <param name="mf">the main form</param>
        /// <param name="gm">the multilevel network</param>
        public ALAAM(MainForm mf, MLgraph gm) : this (mf)
        {
            // i is the write cursor into AllGstatistics while statistics are registered, and later
            // the read cursor over every slot. Each block below moves it on by one for every graph
            // statistic it appends. After the last block, i equals the number of slots registered
            // for the form's current settings; for example, directed A alone with no attributes
            // leaves i at 28.
            int i = 0;
            // j is the write cursor into AllCstatistics and is kept apart from i. Every block
            // appends as many change statistics as graph statistics, so i and j are equal again at
            // the end of each block. The compaction loop depends on this, because it reads both
            // arrays with the single index i.
            int j = 0;
            // k counts vertices within one lambda row and is used only while the weight table is
            // built.
            int k;
            // l first picks the lambda row being filled and is later reset to count included
            // parameters. Both uses index lambda, lambda_table and included_index by included
            // position, not by slot number.
            int l = 0;

            // lambda table
            for (; l < num_included_parameters; l++)
            {
                // Each row holds one weight for every count from 0 to num_vertices - 1, so a
                // statistic can look a weight up by count instead of calling Math.Pow each time.
                // The store needs lambda_table to hold at least num_included_parameters row slots
                // when this body runs after the chained constructor. A network with zero vertices
                // yields an empty row.
                lambda_table[l] = new double[gm.num_vertices];
                // Entry k is (1 - 1/lambda)^k. With lambda = 2 the row reads 1, 0.5, 0.25, 0.125
                // and so on; with lambda = 4 it reads 1, 0.75, 0.5625 and so on. With lambda = 1
                // the base is 0, so Math.Pow gives 1 at k = 0 and 0 for every larger k. Because
                // Math.Pow returns 1 for a zero exponent, entry 0 is 1 whatever lambda holds.
                for (k = 0; k < gm.num_vertices; k++)
                    lambda_table[l][k] = Math.Pow(1.0 - (1.0 / lambda[l]), k);
            }

            // A is registered first, so when it is switched on its slots take the lowest indices,
            // and each later block starts wherever this one leaves i and j. When A is off nothing
            // is appended, and i and j stay at 0 for B. Reordering or resizing any block shifts
            // which slot every later allInclude flag refers to.
            if (mf.includeA())
            {
                // Directed and undirected A use different statistic sets of different sizes: 28
                // structural pairs when directed and 10 when undirected. The attribute loops also
                // append more pairs per attribute in the directed branch. Switching A's direction
                // therefore moves the index of every later slot.
                if (mf.directedA())
                {
                    // The 28 structural graph statistics for directed A are listed first, followed
                    // by their 28 change statistics in the same order. Entry n of the first list
                    // pairs with entry n of the second. Inserting a statistic in one list needs
                    // the matching insertion in the other at the same offset, or every later pair
                    // goes out of step.
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofDensityA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofSenderAttrA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofReceiverAttrA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofReciprocityAttrA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContagionArcA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContagionReciprocityA);
                    // The in-star, out-star and mixed two-star statistics take offsets 6 to 15 of
                    // the directed A block, counted from its first slot. The change list below
                    // places its own entries at those same offsets.
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofEgoIn2StarA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAlterIn2Star1A);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAlterIn2Star2A);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofEgoOut2StarA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAlterOut2Star1A);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAlterOut2Star2A);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofMixed2StarA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofMixed2StarSourceA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofMixed2StarSinkA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofMixed2Star2A);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofEgoIn3StarA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofEgoOut3StarA);
                    // The ten T statistics take offsets 18 to 27 of the directed A block, T1
                    // entries first, then T2 and T3. The change list repeats exactly this order.
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofT1TA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofT1DA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofT1UA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofT1CA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofT2TA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofT2DA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofT2UA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofT2CA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofT3TA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofT3CA);

                    // The change list starts at the offset in j where the graph list started in i,
                    // so slot i0 + n of both arrays names the same parameter for n from 0 to 27.
                    // For example, with nothing before A, numofDensityA and changeDensityA both
                    // land in slot 0, and numofT3CA and changeT3CA both land in slot 27.
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeDensityA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeSenderAttrA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeReceiverAttrA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeReciprocityAttrA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContagionArcA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContagionReciprocityA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeEgoIn2StarA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAlterIn2Star1A);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAlterIn2Star2A);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeEgoOut2StarA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAlterOut2Star1A);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAlterOut2Star2A);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeMixed2StarA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeMixed2StarSourceA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeMixed2StarSinkA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeMixed2Star2A);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeEgoIn3StarA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeEgoOut3StarA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeT1TA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeT1DA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeT1UA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeT1CA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeT2TA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeT2DA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeT2UA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeT2CA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeT3TA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeT3CA);

                    // Attribute statistics come after all structural ones. The loop runs once for
                    // each binary attribute the form reports and appends ten pairs each time. The
                    // loop counter is not passed to the statistics, so the second attribute gets
                    // the same delegates as the first and differs only by slot. Two binary
                    // attributes therefore add 20 slots, moving i from 28 to 48.
                    if (mf.includeBinAttrA())
                    {
                        // The attribute count is read from the form each time the loop condition
                        // is tested. A count of zero or less runs no iterations and adds no slots,
                        // even when the include switch is on.
                        for (int a = 0; a < mf.getNumBinAttrA(); a++)
                        {
                            // Unlike the structural lists, graph and change statistics are
                            // appended here in alternation, one pair every two lines. i and j
                            // still move together, so the two arrays stay aligned either way.
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinoOA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinoOA);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinoO_7A);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinoO_7A);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinoO7_A);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinoO7_A);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinoO7_7A);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinoO7_7A);

                            // Within each attribute's run of ten slots, the pairs come in groups
                            // of four, three and three, in that order. When only the directed A
                            // structural slots come before, the run for attribute a starts at slot
                            // 28 + 10a.
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBino_7OA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBino_7OA);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBino7_OA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBino7_OA);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBino7_7OA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBino7_7OA);


                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinoO_7OA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinoO_7OA);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinoO7_OA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinoO7_OA);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinaoO7_7OA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinoO7_7OA);
                        }
                    }
                    // Continuous attributes come after every binary run and also add ten pairs
                    // each. With two binary attributes and one continuous attribute on directed A,
                    // the continuous run fills slots 48 to 57.
                    if (mf.includeContAttrA())
                    {
                        for (int a = 0; a < mf.getNumContAttrA(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContoOA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContoOA);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContoO_7A);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContoO_7A);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContoO7_A);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContoO7_A);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContoO7_7A);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContoO7_7A);

                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofConto_7OA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeConto_7OA);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofConto7_OA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeConto7_OA);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofConto7_7OA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeConto7_7OA);

                            // The last three pairs close out each continuous attribute's run of
                            // ten before the next attribute's run begins.
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofoO_7ODiffA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeoO_7ODiffA);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofoO7_ODiffA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeoO7_ODiffA);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofoO7_7ODiffA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinoO7_7ODiffA);
                        }
                    }
                    // Categorical attributes on directed A add six pairs each. Continuing the
                    // example, 28 + 20 + 10 = 58 slots are already used, so one categorical
                    // attribute fills slots 58 to 63.
                    if (mf.includeCatAttrA())
                    {
                        for (int a = 0; a < mf.getNumCatAttrA(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofo_7MatchA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeo_7MatchA);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofo_7MismatchA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeo_7MismatchA);

                            // Within each categorical run the three match and mismatch couples sit
                            // at offsets 0 to 1, 2 to 3 and 4 to 5 of the run.
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofo7_MatchA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeo7_MatchA);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofo7_MismatchA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeo7_MismatchA);

                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofo7_7MatchA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeo7_7MatchA);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofo7_7MismatchA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeo7_7MismatchA);
                        }
                    }
                    if (mf.includeDyAttrA())
                    {
                        for (int a = 0; a < mf.getNumDyAttrA(); a++)
                        {
                        }
                    }

                }
                else
                {//Undirected
                    // Undirected A registers ten structural statistics. All ten graph statistics
                    // come first, then the ten change statistics in the same order, so the block
                    // fills slots i0 to i0 + 9 of both arrays.
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofDensityA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofActivityA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContagionA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofEgo2StarA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAlter2Star1A);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAlter2Star2A);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofEgo3StarA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofTA1);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofTA2);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofTA3);

                    // The offsets match the graph list above one for one; changeTA3 lands in the
                    // slot where numofTA3 landed.
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeDensityA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeActivityA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContagionA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeEgo2StarA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAlter2Star1A);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAlter2Star2A);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeEgo3StarA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeTA1);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeTA2);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeTA3);
                    // Each binary attribute on undirected A adds a single pair, not the ten used
                    // in the directed branch. The same attribute count therefore gives far fewer
                    // slots: two binary attributes add 2 slots here against 20 when A is directed.
                    if (mf.includeBinAttrA())
                    {
                        for (int a = 0; a < mf.getNumBinAttrA(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinoOA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinoOA);
                        }
                    }
                    // Continuous attributes on undirected A also add one pair each, placed after
                    // all binary pairs.
                    if (mf.includeContAttrA())
                    {
                        for (int a = 0; a < mf.getNumContAttrA(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContoOA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContoOA);
                        }
                    }
                    // Categorical attributes on undirected A add one match pair each, against six
                    // pairs in the directed branch.
                    if (mf.includeCatAttrA())
                    {
                        for (int a = 0; a < mf.getNumCatAttrA(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofo_7MatchA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeo_7MatchA);
                        }
                    }
                    if (mf.includeDyAttrA())
                    {
                        for (int a = 0; a < mf.getNumDyAttrA(); a++)
                        {
                        }
                    }
                }
            }

            // B parameters
            if (mf.includeB())
            {
                // B is registered straight after A, so B's first slot index equals the total
                // number of A slots, or 0 when A is off. For example, directed A with no
                // attributes followed by directed B puts numofDensityB and changeDensityB in slot
                // 28. B's direction flag decides which set follows, independent of A's flag.
                if (mf.directedB())
                {
                    // Directed B has 26 structural pairs, two fewer than directed A, because its
                    // list runs straight from the mixed two-star statistics to the T statistics.
                    // The graph list and the change list below must keep the same order.
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofDensityB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofSenderAttrB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofReceiverAttrB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofReciprocityAttrB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContagionArcB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContagionReciprocityB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofEgoIn2StarB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAlterIn2Star1B);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAlterIn2Star2B);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofEgoOut2StarB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAlterOut2Star1B);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAlterOut2Star2B);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofMixed2StarB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofMixed2StarSourceB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofMixed2StarSinkB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofMixed2Star2B);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofT1TB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofT1DB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofT1UB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofT1CB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofT2TB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofT2DB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofT2UB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofT2CB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofT3TB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofT3CB);

                    // If directed B starts at slot s, changeDensityB goes to slot s and changeT3CB
                    // to slot s + 25, matching the graph statistics above.
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeDensityB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeSenderAttrB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeReceiverAttrB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeReciprocityAttrB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContagionArcB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContagionReciprocityB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeEgoIn2StarB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAlterIn2Star1B);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAlterIn2Star2B);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeEgoOut2StarB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAlterOut2Star1B);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAlterOut2Star2B);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeMixed2StarB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeMixed2StarSourceB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeMixed2StarSinkB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeMixed2Star2B);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeT1TB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeT1DB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeT1UB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeT1CB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeT2TB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeT2DB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeT2UB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeT2CB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeT3TB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeT3CB);

                    // Binary attributes on directed B add ten pairs each, with the same three
                    // groups as on directed A. When no A slots come before, the run for attribute
                    // a starts at slot 26 + 10a.
                    if (mf.includeBinAttrB())
                    {
                        for (int a = 0; a < mf.getNumBinAttrB(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinoOB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinoOB);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinoO_7B);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinoO_7B);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinoO7_B);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinoO7_B);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinoO7_7B);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinoO7_7B);

                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBino_7OB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBino_7OB);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBino7_OB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBino7_OB);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBino7_7OB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBino7_7OB);


                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinoO_7OB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinoO_7OB);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinoO7_OB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinoO7_OB);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinaoO7_7OB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinoO7_7OB);
                        }
                    }
                    // Continuous attributes on directed B add ten pairs each and follow every
                    // binary run.
                    if (mf.includeContAttrB())
                    {
                        for (int a = 0; a < mf.getNumContAttrB(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContoOB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContoOB);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContoO_7B);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContoO_7B);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContoO7_B);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContoO7_B);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContoO7_7B);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContoO7_7B);

                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofConto_7OB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeConto_7OB);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofConto7_OB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeConto7_OB);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofConto7_7OB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeConto7_7OB);

                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofoO_7ODiffB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeoO_7ODiffB);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofoO7_ODiffB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeoO7_ODiffB);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofoO7_7ODiffB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinoO7_7ODiffB);
                        }
                    }
                    // Categorical attributes on directed B add six pairs each, in match and
                    // mismatch couples, after the continuous runs.
                    if (mf.includeCatAttrB())
                    {
                        for (int a = 0; a < mf.getNumCatAttrB(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofo_7MatchB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeo_7MatchB);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofo_7MismatchB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeo_7MismatchB);

                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofo7_MatchB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeo7_MatchB);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofo7_MismatchB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeo7_MismatchB);

                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofo7_7MatchB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeo7_7MatchB);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofo7_7MismatchB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeo7_7MismatchB);
                        }
                    }
                    // Each dyadic attribute on directed B adds one edge-covariate pair. These
                    // pairs come last in the B block, so their slots sit directly before whatever
                    // X registers next.
                    if (mf.includeDyAttrB())
                    {
                        for (int a = 0; a < mf.getNumDyAttrB(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofCovEdgeB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeCovEdgeB);
                        }
                    }
                }
                else
                {//Undirected
                    // Undirected B matches undirected A in shape: ten structural graph statistics,
                    // then the ten matching change statistics in the same order.
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofDensityB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofActivityB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContagionB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofEgo2StarB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAlter2Star1B);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAlter2Star2B);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofEgo3StarB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofTB1);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofTB2);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofTB3);

                    // These land at the same offsets as the ten B graph statistics just appended;
                    // changeTB3 shares the slot of numofTB3.
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeDensityB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeActivityB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContagionB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeEgo2StarB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAlter2Star1B);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAlter2Star2B);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeEgo3StarB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeTB1);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeTB2);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeTB3);

                    // As for undirected A, each attribute on undirected B adds exactly one pair.
                    if (mf.includeBinAttrB())
                    {
                        for (int a = 0; a < mf.getNumBinAttrB(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinoOB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinoOB);
                        }
                    }
                    if (mf.includeContAttrB())
                    {
                        for (int a = 0; a < mf.getNumContAttrB(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContoOB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContoOB);
                        }
                    }
                    if (mf.includeCatAttrB())
                    {
                        for (int a = 0; a < mf.getNumCatAttrB(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofo_7MatchB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeo_7MatchB);
                        }
                    }
                    // Dyadic attributes on undirected B add the same single edge-covariate pair as
                    // in the directed branch, one per attribute.
                    if (mf.includeDyAttrB())
                    {
                        for (int a = 0; a < mf.getNumDyAttrB(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofCovEdgeB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeCovEdgeB);
                        }
                    }
                }
            }

            // X parameters
            if (mf.includeX())
            {
                if (mf.directedX())
                {
                    if (mf.includeBinAttrX())
                    {
                        for (int a = 0; a < mf.getNumBinAttrX(); a++)
                        {
                        }
                    }
                    if (mf.includeContAttrX())
                    {
                        for (int a = 0; a < mf.getNumContAttrX(); a++)
                        {
                        }
                    }
                    if (mf.includeCatAttrX())
                    {
                        for (int a = 0; a < mf.getNumCatAttrX(); a++)
                        {
                        }
                    }
                    if (mf.includeDyAttrX())
                    {
                        for (int a = 0; a < mf.getNumDyAttrX(); a++)
                        {
                        }
                    }
                }
                else
                { // undirected

                    // Undirected X registers fifteen structural pairs. Seven end in A, seven end
                    // in B in the same sequence, and one joint contagion statistic comes last. As
                    // in the other list-style blocks, all fifteen graph statistics are appended
                    // before the fifteen change statistics.
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofDensityXA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofActivityXA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofEgoX2StarA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAlterX2Star1A);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAlterX2Star2A);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4X1A);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4X2A);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofDensityXB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofActivityXB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofEgoX2StarB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAlterX2Star1B);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAlterX2Star2B);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4X1B);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4X2B);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContagionX_AB);

                    // The change statistics repeat the graph order. The entries ending in A take
                    // offsets 0 to 6 of the X block, those ending in B take 7 to 13, and the joint
                    // contagion entry takes offset 14.
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeDensityXA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeActivityXA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeEgoX2StarA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAlterX2Star1A);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAlterX2Star2A);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4X1A);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4X2A);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeDensityXB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeActivityXB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeEgoX2StarB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAlterX2Star1B);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAlterX2Star2B);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4X1B);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4X2B);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContagionX_AB);

                    // Each binary attribute on undirected X adds eight alternating pairs, in a and
                    // b variants. Because the 15 structural slots come first, attribute a's run
                    // starts at offset 15 + 8a within the X block.
                    if (mf.includeBinAttrX())
                    {
                        for (int a = 0; a < mf.getNumBinAttrX(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinaO);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinaO);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinbO);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinbO);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinaO_);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinaO_);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinbO_);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinbO_);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBina_O);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBina_O);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinb_O);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinb_O);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinaO_O);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinaO_O);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofBinbO_O);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeBinbO_O);
                        }
                    }
                    // Continuous attributes on undirected X add two pairs each, one a variant and
                    // one b variant, after every binary run.
                    if (mf.includeContAttrX())
                    {
                        for (int a = 0; a < mf.getNumContAttrX(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContaO);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContaO);
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContbO);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContbO);
                        }
                    }
                    // Categorical attributes on undirected X add one pair each.
                    if (mf.includeCatAttrX())
                    {
                        for (int a = 0; a < mf.getNumCatAttrX(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofX2sAMatch);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeX2sAMatch);
                        }
                    }
                    // Dyadic attributes on undirected X add one covariate pair each and are the
                    // last X slots.
                    if (mf.includeDyAttrX())
                    {
                        for (int a = 0; a < mf.getNumDyAttrX(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofCovXEdge);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeCovXEdge);
                        }
                    }
                }
            }

            // AX semantic parameters
            if (mf.includeAX())
            {
                // The AX block picks its statistic set from A's direction flag; it has no
                // direction flag of its own. Switching A between directed and undirected therefore
                // also changes the size and content of this block.
                if (mf.directedA())
                {
                    // Directed AX registers sixteen structural pairs, written as graph then change
                    // statistic. i and j move together after every two lines, so the first AX
                    // attribute slot is at offset 16 within the block.
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofSender2StarAXEgoA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeSender2StarAXEgoA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofReceiver2StarAXEgoA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeReceiver2StarAXEgoA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofReciprocity2StarAXEgoA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeReciprocity2StarAXEgoA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofSender2StarAXAlterA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeSender2StarAXAlterA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofReceiver2StarAXAlterA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeReceiver2StarAXAlterA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofReciprocity2StarAXAlterA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeReciprocity2StarAXAlterA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofSenderTXAX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeSenderTXAX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofReceiverTXAX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeReceiverTXAX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofReciprocityTXAX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeReciprocityTXAX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContagionTXAX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContagionTXAX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContagionReciprocityTXAX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContagionReciprocityTXAX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofSenderL3XAX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeSenderL3XAX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofReceiverL3XAX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeReceiverL3XAX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContagionL3XAX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContagionL3XAX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofReciprocityL3XAX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeReciprocityL3XAX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContagionReciprocityL3XAX2A);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContagionReciprocityL3XAX);

                    // Binary, continuous and categorical attributes on directed AX each add one
                    // pair, in that order after the sixteen structural slots. One attribute of
                    // each kind gives offsets 16, 17 and 18 within the AX block.
                    if (mf.includeBinAttrAX())
                    {
                        for (int a = 0; a < mf.getNumBinAttrAX(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofStar2AXSender);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeStar2AXSender);
                        }
                    }
                    if (mf.includeContAttrAX())
                    {
                        for (int a = 0; a < mf.getNumContAttrAX(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofStar2AXSenderC);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeStar2AXSenderC);
                        }
                    }
                    if (mf.includeCatAttrAX())
                    {
                        for (int a = 0; a < mf.getNumCatAttrAX(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofTXAXMatchArc);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeTXAXMatchArc);
                        }
                    }
                }
                else
                { // undirected

                    // Undirected AX registers six structural pairs, graph statistics first and
                    // then the change statistics in matching order.
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofStar2AXEgoA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofStar2AXAlterA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofTXAX1A);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofTXAX2A);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofL3XAX1A);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofL3XAX2A);

                    // The change entries take offsets 0 to 5 of the undirected AX block, matching
                    // the graph entries above.
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeStar2AXEgoA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeStar2AXAlterA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeTXAX1A);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeTXAX2A);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeL3XAX1A);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeL3XAX2A);


                    if (mf.includeBinAttrAX())
                    {
                        for (int a = 0; a < mf.getNumBinAttrAX(); a++)
                        {
                        }
                    }
                    if (mf.includeContAttrAX())
                    {
                        for (int a = 0; a < mf.getNumContAttrAX(); a++)
                        {
                        }
                    }
                    if (mf.includeCatAttrAX())
                    {
                        for (int a = 0; a < mf.getNumCatAttrAX(); a++)
                        {
                        }
                    }
                }
            }

            // BX semantic parameters
            if (mf.includeBX())
            {
                // The BX block follows AX and picks its set from B's direction flag. It has the
                // same shape as the AX block, with B in place of A.
                if (mf.directedB())
                {
                    // Directed BX registers sixteen alternating pairs in the same sequence as
                    // directed AX.
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofSender2StarBXEgoB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeSender2StarBXEgoB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofReceiver2StarBXEgoB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeReceiver2StarBXEgoB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofReciprocity2StarBXEgoB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeReciprocity2StarBXEgoB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofSender2StarBXAlterB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeSender2StarBXAlterB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofReceiver2StarBXAlterB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeReceiver2StarBXAlterB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofReciprocity2StarBXAlterB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeReciprocity2StarBXAlterB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofSenderTXBX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeSenderTXBX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofReceiverTXBX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeReceiverTXBX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofReciprocityTXBX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeReciprocityTXBX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContagionTXBX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContagionTXBX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContagionReciprocityTXBX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContagionReciprocityTXBX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofSenderL3XBX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeSenderL3XBX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofReceiverL3XBX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeReceiverL3XBX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContagionL3XBX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContagionL3XBX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofReciprocityL3XBX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeReciprocityL3XBX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofContagionReciprocityL3XBX2B);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeContagionReciprocityL3XBX);

                    // Binary, continuous and categorical attributes on directed BX each add one
                    // pair after the sixteen structural slots, binary first.
                    if (mf.includeBinAttrBX())
                    {
                        for (int a = 0; a < mf.getNumBinAttrBX(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofStar2BXSender);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeStar2BXSender);
                        }
                    }
                    if (mf.includeContAttrBX())
                    {
                        for (int a = 0; a < mf.getNumContAttrBX(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofStar2BXSenderC);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeStar2BXSenderC);
                        }
                    }
                    if (mf.includeCatAttrBX())
                    {
                        for (int a = 0; a < mf.getNumCatAttrBX(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofTXBXMatchArc);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeTXBXMatchArc);
                        }
                    }
                }
                else
                { // undirected 

                    // Undirected BX registers six pairs, graph statistics first, then change
                    // statistics in matching order.
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofStar2BXEgoB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofStar2BXAlterB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofTXBX1B);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofTXBX2B);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofL3XBX1B);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofL3XBX2B);

                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeStar2BXEgoB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeStar2BXAlterB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeTXBX1B);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeTXBX2B);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeL3XBX1B);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeL3XBX2B);

                    if (mf.includeBinAttrBX())
                    {
                        for (int a = 0; a < mf.getNumBinAttrBX(); a++)
                        {
                        }
                    }
                    if (mf.includeContAttrBX())
                    {
                        for (int a = 0; a < mf.getNumContAttrBX(); a++)
                        {
                        }
                    }
                    if (mf.includeCatAttrBX())
                    {
                        for (int a = 0; a < mf.getNumCatAttrBX(); a++)
                        {
                        }
                    }
                }
            }

            // AXB is registered last, so its slots take the highest indices. Like AX, it branches
            // on A's direction flag, not on B's.
            if (mf.includeAXB())
            {
                if (mf.directedA())
                {
                    // Directed AXB registers 49 alternating pairs before any attribute pairs, so
                    // its first attribute slot is at offset 49 within the block.
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofIn2StarAXAttrB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeIn2StarAXAttrB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofOut2StarAXAttrB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeOut2StarAXAttrB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofIn2StarBXAttrA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeIn2StarBXAttrA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofOut2StarBXAttrA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeOut2StarBXAttrA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofTXAXAttrB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeTXAXAttrB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofTXAXReciprocityB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeTXAXReciprocityAttrB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofTXBXAttrA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeTXBXAttrA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofTXBXReciprocityA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeTXBXReciprocityA);
                    // Ten three-path pairs take offsets 8 to 17 of the directed AXB block: five
                    // with names ending in B, then five ending in A.
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofL3XAXSenderB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeL3XAXSenderB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofL3XAXReceiverB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeL3XAXReceiverB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofL3XAXReciprocityB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeL3XAXReciprocityB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofL3XAXContagionB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeL3XAXContagionB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofL3XAXReciprocityContagionB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeL3XAXReciprocityContagionB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofL3XBXSenderA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeL3XBXSenderA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofL3XBXReceiverA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeL3XBXReceiverA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofL3XBXReciprocityA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeL3XBXReciprocityA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofL3XBXContagionA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeL3XBXContagionA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofL3XBXReciprocityContagionA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeL3XBXReciprocityContagionA);
                    // Fourteen four-cycle pairs take offsets 18 to 31: seven with names ending in
                    // A, then seven ending in B.
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4AXBEntrainmentSenderA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4AXBEntrainmentSenderA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4AXBEntrainmentReceiverA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4AXBEntrainmentReceiverA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4AXBEntrainmentContagionA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4AXBEntrainmentContagionA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4AXBExchangeSenderA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4AXBExchangeSenderA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4AXBExchangeReceiverA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4AXBExchangeReceiverA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4AXBExchangeContagionA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4AXBExchangeContagionA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4AXBReciprocityContagionA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4AXBReciprocityContagionA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4AXBEntrainmentSenderB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4AXBEntrainmentSenderB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4AXBEntrainmentReceiverB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4AXBEntrainmentReceiverB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4AXBEntrainmentContagionB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4AXBEntrainmentContagionB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4AXBExchangeSenderB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4AXBExchangeSenderB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4AXBExchangeReceiverB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4AXBExchangeReceiverB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4AXBExchangeContagionB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4AXBExchangeContagionB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4AXBReciprocityContagionB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4AXBReciprocityContagionB);
                    // The remaining seventeen pairs take offsets 32 to 48. The first is
                    // XContagionAB and the rest combine it with other structures.
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofXContagionAB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeXContagionAB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofXContagionABIn2StarA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeXContagionABIn2StarA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofXContagionABIn2StarB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeXContagionABIn2StarB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofXContagionABOut2StarA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeXContagionABOut2StarA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofXContagionABOut2StarB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeXContagionABOut2StarB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofXContagionABSenderTXAX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeXContagionABSenderTXAX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofXContagionABReceiverTXAX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeXContagionABReceiverTXAX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofXContagionABSenderTXBX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeXContagionABSenderTXBX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofXContagionABReceiverTXBX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeXContagionABReceiverTXBX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofXContagionABInL3AXB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeXContagionABInL3AXB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofXContagionABoutL3AXB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeXContagionABoutL3AXB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofXContagionABL3AXB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeXContagionABL3AXB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofXContagionABL3BXA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeXContagionABL3BXA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofXContagionABSenderC4AXB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeXContagionABSenderC4AXB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofXContagionABReceiverC4AXB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeXContagionABReceiverC4AXB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofXContagionABExchangeC4AXB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeXContagionABExchangeC4AXB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofXContagionABExchangeC4BXA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeXContagionABExchangeC4BXA);

                    // Binary, continuous and categorical attributes on directed AXB each add one
                    // pair, binary first, starting at offset 49 of the block.
                    if (mf.includeBinAttrAXB())
                    {
                        for (int a = 0; a < mf.getNumBinAttrAXB(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofL3AXBSenderAB);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeL3AXBSenderAB);
                        }
                    }
                    if (mf.includeContAttrAXB())
                    {
                        for (int a = 0; a < mf.getNumContAttrAXB(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4AXBSumEntrainmentA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4AXBSumEntrainmentA);
                        }
                    }
                    if (mf.includeCatAttrAXB())
                    {
                        for (int a = 0; a < mf.getNumCatAttrAXB(); a++)
                        {
                            AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4AXBMatchEntrainmentA);
                            AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4AXBMatchEntrainmentA);
                        }
                    }
                }
                else
                { // undirected

                    // Undirected AXB registers eighteen structural pairs: all eighteen graph
                    // statistics, then the eighteen change statistics in the same order.
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofStarAXAlterB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofStar2BXAlterA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofTXAXB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofTXBXA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofL3XAX1B);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofL3XAX2B);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofL3XBX1A);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofL3XBX2A);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4AXB1A);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4AXB2A);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4AXB1B);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofC4AXB2B);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAllEdgeAB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAllStar2BAB);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAllStar2ABA);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAllTXAX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAllTXBX);
                    AllGstatistics[i++] = new GraphStatistics(GraphStats.numofAllC4);

                    // The change list follows the graph list entry by entry; for example,
                    // changeAllC4 takes offset 17, the same as numofAllC4.
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeStarAXAlterB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeStar2BXAlterA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeTXAXB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeTXBXA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeL3XAX1B);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeL3XAX2B);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeL3XBX1A);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeL3XBX2A);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4AXB1A);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4AXB2A);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4AXB1B);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeC4AXB2B);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAllEdgeAB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAllStar2BAB);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAllStar2ABA);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAllTXAX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAllTXBX);
                    AllCstatistics[j++] = new ChangeStatistics(GraphStats.changeAllC4);

                    if (mf.includeBinAttrAXB())
                    {
                        for (int a = 0; a < mf.getNumBinAttrAXB(); a++)
                        {
                        }
                    }
                    if (mf.includeContAttrAXB())
                    {
                        for (int a = 0; a < mf.getNumContAttrAXB(); a++)
                        {
                        }
                    }
                    if (mf.includeCatAttrAXB())
                    {
                        for (int a = 0; a < mf.getNumCatAttrAXB(); a++)
                        {
                        }
                    }
                }
            }

            // This loop keeps the included slots. i is reset to 0 and reads every slot up to
            // num_all_parameters, while l restarts at 0 and counts included parameters.
            // num_all_parameters must equal the number of pairs appended above, so that each
            // allInclude flag lines up with the statistic it describes.
            for (l = 0, i = 0; i < num_all_parameters; i++)
            {
                // Excluded slots are skipped without advancing l, so included parameters are
                // packed together in slot order. For example, if allInclude is true only at slots
                // 0, 3 and 7, those become included positions 0, 1 and 2.
                if (allInclude[i])
                {
                    // The graph and change delegates are both copied with the single index i. This
                    // is correct only because every block above kept the two arrays aligned pair
                    // by pair.
                    Gstatistics[l] = AllGstatistics[i];
                    Cstatistics[l] = AllCstatistics[i];
                    // Each statistic is evaluated at once on the network, with this parameter's
                    // lambda, its weight row and its included_index entry, all found by included
                    // position l. The result goes into statistics[l]. Weight rows exist only for
                    // the first num_included_parameters positions, so the number of true
                    // allInclude flags must match that count for each call to get a filled row.
                    statistics[l] = Gstatistics[l](gm, lambda[l], lambda_table[l], included_index[l]);
                    l++;
                }
            }
        }

    }

}
