/*
 * Runs one Metropolis-style proposal step on an MLgraph that holds an A network, a B network and a
 * bipartite X network of A–B ties. The node indexes decide which network the proposed tie belongs
 * to, and the call passes mode 1, 2 or 3 for A, B or X. proposeBX serves a model over the B and X
 * networks, and proposeAXB serves a model over all three. With fixed density, an existing tie is
 * moved to an empty slot, and the removal and the insertion are scored together; otherwise the
 * single tie is toggled. The Cstatistics delegates give change statistics, and the parameters
 * weight them to set acceptance; an accepted move updates the running statistics and the graph's
 * two-path tables in step, and a rejected move leaves the graph as it was.
 */
using System;
using System.Windows.Forms;

namespace MPNetv1._04
{
    public partial class ERGM
    {
        /// <summary>
        /// Proposes a change to the tie named by Bnode and e. If e is at least gm.num_vA, it is
        /// shifted into B numbering and the pair is a gB tie; otherwise e is an A node and the pair
        /// is the gX tie (e, Bnode). Here the parameter entries run as num_B_parameters B entries,
        /// then num_X_parameters X entries, then any remaining included entries. Returns true only
        /// when a change was accepted and applied, and false when a guard refuses the proposal or
        /// the change is rejected.
        /// </summary>
        public bool proposeBX(MLgraph gm, int Bnode, int e, bool fixDensityB, bool fixDensityX, bool interlocked, bool s0B, bool s0X)
        {
            // Example: with gm.num_vA = 10, e = 13 takes this branch and becomes B node 3, while e
            // = 4 falls to the X branch below as A node 4.
            if (e-gm.num_vA >= 0)
            {
                e -= gm.num_vA;
                // Mode 2 tells every change statistic that the tie lies in the B network.
                int mode = 2;
                // s0B == true, not allow change to s0
                // s0B == false, fixed to original state
                if (s0B && !gm.gB.getS0Edge(Bnode, e))
                {
                    return false;
                }
                // Fixed density: one present B tie is moved to an empty B pair instead of being
                // toggled, so gB.num_edges is the same after the call whether the move is accepted
                // or rejected.
                if (fixDensityB)
                {
                    // With no B ties, every pair is empty, and the draw below could never find a
                    // pair whose state differs from the target's.
                    if (gm.gB.num_edges == 0)
                    {
                        return false;
                    }
                    int Anode2, Bnode2;

                    // Random ordered B pairs are drawn until the pair is not a self-loop and its
                    // tie state differs from (Bnode, e), so exactly one of the two pairs holds a
                    // tie.
                    Anode2 = rand_num.Next(gm.num_vB);
                    Bnode2 = rand_num.Next(gm.num_vB);
                    while (Anode2 == Bnode2 || gm.gB.getEdge(Bnode, e) == gm.gB.getEdge(Anode2, Bnode2))
                    {
                        Anode2 = rand_num.Next(gm.num_vB);
                        Bnode2 = rand_num.Next(gm.num_vB);
                    }
                    // The partner pair must also pass the s0B test, or the whole move is refused
                    // before the graph is touched.
                    if (s0B && !gm.gB.getS0Edge(Anode2, Bnode2))
                    {
                        return false;
                    }
                    // After the optional swap below, (Bnode, e) is always the present tie to
                    // remove and (Anode2, Bnode2) the empty B pair to fill; both of those are B
                    // node indexes whatever their names suggest.
                    int s3;
                    //swap target edge
                    if (gm.gB.getEdge(Anode2, Bnode2))
                    {
                        // swap start
                        s3 = Bnode;
                        Bnode = Anode2;
                        Anode2 = s3;
                        // swap end
                        s3 = e;
                        e = Bnode2;
                        Bnode2 = s3;
                    }
                    // now, e is target node

                    gm.gB.removeEdge(Bnode, e);

                    // originalq sums the weighted change statistics of the removed tie and step2q
                    // those of the added tie, both measured on the graph with the old tie gone and
                    // the new one not yet present.
                    double originalq = 0;
                    double step2q = 0;

                    // affect statistics
                    for (int i = 0; i < num_B_parameters; i++)
                    {
                        // Insert flag false scores the removal. Only the B block and the entries
                        // from num_B_parameters + num_X_parameters onward are scored; the X block
                        // in between is neither computed nor updated on a B move.
                        changestatistics[i] = Cstatistics[i](gm, Bnode, e, lambda[i], lambda_table[i], false, mode, included_index[i]);
                        originalq += parameters[i] * changestatistics[i];
                    }

                    for (int i = num_B_parameters + num_X_parameters; i < num_included_parameters; i++)
                    {
                        changestatistics[i] = Cstatistics[i](gm, Bnode, e, lambda[i], lambda_table[i], false, mode, included_index[i]);
                        originalq += parameters[i] * changestatistics[i];
                    }
                    //---------------------------------------        

                    gm.gB.update2path(Bnode, e, false);
                    // The two-path tables of gB and of gm follow the removal before step 2, so the
                    // insertion's change statistics see a graph that no longer contains the old
                    // tie.
                    gm.update2path(Bnode, e, mode, false);

                    //-------------------Step 2---------------------
                    for (int i = 0; i < num_B_parameters; i++)
                    {
                        // Insert flag true: the same statistics, now for adding (Anode2, Bnode2)
                        // to the graph without the old tie.
                        step2changestatistics[i] = Cstatistics[i](gm, Anode2, Bnode2, lambda[i], lambda_table[i], true, mode, included_index[i]);
                        step2q += parameters[i] * step2changestatistics[i];
                    }

                    for (int i = num_B_parameters + num_X_parameters; i < num_included_parameters; i++)
                    {
                        step2changestatistics[i] = Cstatistics[i](gm, Anode2, Bnode2, lambda[i], lambda_table[i], true, mode, included_index[i]);
                        step2q += parameters[i] * step2changestatistics[i];
                    }
                    //----------------------------------------------


                    if (Math.Exp(step2q - originalq) >= rand_num.NextDouble())
                    {

                        // This branch is reached with probability min(1, exp(step2q - originalq)),
                        // because NextDouble lies in [0, 1). For example, originalq = 1.2 and
                        // step2q = 0.5 give exp(-0.7) ≈ 0.50, so about half of such moves pass.
                        // Each scored statistic gains the insertion's change and loses the
                        // removal's change.
                        for (int i = 0; i < num_B_parameters; i++)
                            statistics[i] += step2changestatistics[i] - changestatistics[i];

                        for (int i = num_B_parameters + num_X_parameters; i < num_included_parameters; i++)
                            statistics[i] += step2changestatistics[i] - changestatistics[i];

                        // The old tie was already removed in step 1, so only the new tie is added
                        // here, and then both two-path tables count it.
                        gm.gB.insertEdge(Anode2, Bnode2);

                        gm.gB.update2path(Anode2, Bnode2, true);
                        gm.update2path(Anode2, Bnode2, mode, true);
                        return true;
                    }
                    else
                    {
                        // Rejected: the removed tie goes back, and the two-path tables, which were
                        // lowered in step 1, are raised again to match the restored graph.
                        gm.gB.insertEdge(Bnode, e);
                        gm.gB.update2path(Bnode, e, true);
                        gm.update2path(Bnode, e, mode, true);
                        return false;
                    }
                }
                else
                {
                    // Toggle: insertE is true when the pair is empty and the move adds the tie,
                    // and false when the move removes the tie.
                    bool insertE = !gm.gB.getEdge(Bnode, e);
                    if (insertE)
                    {
                        // The change statistics are computed while the tie is absent, so an
                        // insertion is scored before the edge is added.
                        double q = 0;
                        for (int i = 0; i < num_B_parameters; i++)
                        {
                            changestatistics[i] = Cstatistics[i](gm, Bnode, e, lambda[i], lambda_table[i], insertE, mode, included_index[i]);
                            q += parameters[i] * changestatistics[i];
                        }
                        for (int i = num_B_parameters + num_X_parameters; i < num_included_parameters; i++)
                        {
                            changestatistics[i] = Cstatistics[i](gm, Bnode, e, lambda[i], lambda_table[i], insertE, mode, included_index[i]);
                            q += parameters[i] * changestatistics[i];
                        }
                        // The insertion passes with probability min(1, exp(q)), so any q of 0 or
                        // more always passes. For example, q = -0.69 gives exp(q) ≈ 0.50.
                        if (Math.Exp(q) >= rand_num.NextDouble())
                        {
                            for (int i = 0; i < num_B_parameters; i++)
                            { statistics[i] += changestatistics[i]; }

                            for (int i = num_B_parameters + num_X_parameters; i < num_included_parameters; i++)
                            { statistics[i] += changestatistics[i]; }

                            // The graph and the two-path tables change only after acceptance, so a
                            // rejected insertion leaves nothing to undo.
                            gm.gB.insertEdge(Bnode, e);
                            gm.gB.update2path(Bnode, e, insertE);
                            gm.update2path(Bnode, e, mode, insertE);
                            return true;
                        }
                    }
                    else
                    {
                        // For a removal, the tie is taken out first so that the statistics are
                        // measured on the same tie-absent graph as for an insertion; this is why q
                        // is negated in the test below.
                        gm.gB.removeEdge(Bnode, e);
                        double q = 0;
                        for (int i = 0; i < num_B_parameters; i++)
                        {
                            changestatistics[i] = Cstatistics[i](gm, Bnode, e, lambda[i], lambda_table[i], insertE, mode, included_index[i]);
                            q += parameters[i] * changestatistics[i];
                        }

                        for (int i = num_B_parameters + num_X_parameters; i < num_included_parameters; i++)
                        {
                            changestatistics[i] = Cstatistics[i](gm, Bnode, e, lambda[i], lambda_table[i], insertE, mode, included_index[i]);
                            q += parameters[i] * changestatistics[i];
                        }
                        // The removal passes with probability min(1, exp(-q)), so a removal whose
                        // q is 0 or less always passes.
                        if (Math.Exp(-q) >= rand_num.NextDouble())
                        {
                            // The scored statistics drop by what the tie contributed.
                            for (int i = 0; i < num_B_parameters; i++)
                            {
                                statistics[i] -= changestatistics[i];
                            }

                            for (int i = num_B_parameters + num_X_parameters; i < num_included_parameters; i++)
                            {
                                statistics[i] -= changestatistics[i];
                            }
                            // The edge is already gone, and only the two-path tables still have to
                            // drop it.
                            gm.gB.update2path(Bnode, e, insertE);
                            gm.update2path(Bnode, e, mode, insertE);
                            return true;
                        }
                        else
                        {
                            // Rejected removal: only the edge is restored, because the two-path
                            // tables were never lowered on this path.
                            gm.gB.insertEdge(Bnode, e);
                        }
                    }
                    // Reached after a rejected insertion or a restored removal; in both cases the
                    // graph matches its state at the start of the call.
                    return false;
                }
            }
            else
            {
                // X branch: e is an A node below gm.num_vA and Bnode is a B node, and the tie is
                // read as gX (e, Bnode). Mode 3 marks it as a tie between the networks.
                int mode = 3;
                // The guard uses s0X, as does the partner check further below.
                if (s0X && !gm.gX.getS0Edge(e, Bnode))
                {
                    return false;
                }
                // Fixed X density moves a present X tie to an empty A–B pair, so gX.num_edges
                // stays the same.
                if (fixDensityX)
                {
                    if (gm.gX.num_edges == 0)
                    {
                        return false;
                    }
                    int Anode2, Bnode2;
                    // Any A node may pair with any B node, so no self-loop test is needed; draws
                    // repeat until the pair's state differs from (e, Bnode).
                    Anode2 = rand_num.Next(gm.num_vA);
                    Bnode2 = rand_num.Next(gm.num_vB);
                    while (gm.gX.getEdge(e, Bnode) == gm.gX.getEdge(Anode2, Bnode2))
                    {
                        Anode2 = rand_num.Next(gm.num_vA);
                        Bnode2 = rand_num.Next(gm.num_vB);
                    }
                    // After the swap below, (e, Bnode) is the present X tie and (Anode2, Bnode2)
                    // the empty pair. The target may have changed, which is why s0X is checked
                    // again on both pairs further on.
                    int s3;
                    if (gm.gX.getEdge(Anode2, Bnode2))
                    {
                        // swap start
                        s3 = e;
                        e = Anode2;
                        Anode2 = s3;
                        // swap end
                        s3 = Bnode;
                        Bnode = Bnode2;
                        Bnode2 = s3;
                    }

                    // With interlocked set, the move may not leave a node that had an X tie
                    // without one. The code keeps whichever end of the removed tie has X degree 1
                    // as an end of the new tie, and refuses the move if both ends have degree 1.
                    if (interlocked == true)
                    {
                        if (gm.gX.degreeA[e] == 1)
                        {
                            // Moving the tie to any pair would strip one of these two nodes of its
                            // only X tie.
                            if (gm.gX.degreeB[Bnode] == 1) return false;
                            // The new tie keeps A node e, so e's X degree stays 1. Bnode2 is
                            // redrawn while (e, Bnode2) is taken, which covers the case Bnode2 ==
                            // Bnode because that tie exists.
                            Anode2 = e;
                            while (gm.gX.getEdge(Anode2, Bnode2))
                            {
                                //Bnode2を再設定
                                Bnode2 = rand_num.Next(gm.num_vB);
                            }
                        }
                        else if (gm.gX.degreeB[Bnode] == 1)
                        {
                            // The B end is kept instead, and Anode2 is redrawn while (Anode2,
                            // Bnode) is taken.
                            Bnode2 = Bnode;
                            while (gm.gX.getEdge(Anode2, Bnode2))
                            {
                                //Anode2を再設定
                                Anode2 = rand_num.Next(gm.num_vA);
                            }
                        }
                    }

                    // now, Bnode is target node

                    if (s0X && (!gm.gX.getS0Edge(Anode2, Bnode2) || !gm.gX.getS0Edge(e, Bnode)))
                    {
                        // This check follows the swap and the interlocked redraws, so it covers
                        // the final target and the final partner; either pair being fixed drops
                        // the move before the graph changes.
                        return false;
                    }

                    // Step 1 removes the present X tie.
                    gm.gX.removeEdge(e, Bnode);

                    double originalq = 0;
                    double step2q = 0;


                    // Both X and trailing parameters are scored, from num_B_parameters onward;
                    // with mode 3 for an X tie.
                    for (int i = num_B_parameters; i < num_included_parameters; i++)
                    {
                        // Insert flag false scores the removal. Only the entries from
                        // num_B_parameters onward are written, so the B entries of
                        // changestatistics and statistics are not touched on an X move.
                        changestatistics[i] = Cstatistics[i](gm, e, Bnode, lambda[i], lambda_table[i], false, mode, included_index[i]);
                        originalq += parameters[i] * changestatistics[i];
                    }

                    gm.gX.update2path(e, Bnode, false);
                    // gX also has update2pathDegree, which this code calls alongside update2path
                    // at each point where an X tie is removed, added or restored.
                    gm.gX.update2pathDegree(e, Bnode, false);
                    gm.update2path(e, Bnode, mode, false);



                    //---------------------Step 2------------------------------

                    for (int i = num_B_parameters; i < num_included_parameters; i++)
                    {
                        // Step 2 scores adding (Anode2, Bnode2) to the graph that lacks the old
                        // tie.
                        step2changestatistics[i] = Cstatistics[i](gm, Anode2, Bnode2, lambda[i], lambda_table[i], true, mode, included_index[i]);
                        step2q += parameters[i] * step2changestatistics[i];
                    }
                    //---------------------------------------------------------

                    if (Math.Exp(step2q - originalq) >= rand_num.NextDouble())
                    {
                        // Accepted with probability min(1, exp(step2q - originalq)); the X and
                        // trailing statistics take the net change, insertion minus removal.
                        for (int i = num_B_parameters; i < num_included_parameters; i++)
                            statistics[i] += step2changestatistics[i] - changestatistics[i];

                        // The new tie is added, and all three two-path updates count it.
                        gm.gX.insertEdge(Anode2, Bnode2);
                        gm.gX.update2path(Anode2, Bnode2, true);
                        gm.gX.update2pathDegree(Anode2, Bnode2, true);
                        gm.update2path(Anode2, Bnode2, mode, true);

                        return true;
                    }
                    else
                    {
                        // Rejected: the old tie goes back, and all three two-path updates are
                        // raised again.
                        gm.gX.insertEdge(e, Bnode);
                        gm.gX.update2path(e, Bnode, true);
                        gm.gX.update2pathDegree(e, Bnode, true);
                        gm.update2path(e, Bnode, mode, true);
                        return false;
                    }
                }
                else
                {
                    // This toggle follows the same scheme as the B toggle, but it scores the
                    // entries from num_B_parameters onward with mode 3.
                    bool insertE = !gm.gX.getEdge(e, Bnode);
                    if (insertE)
                    {
                        double q = 0;

                        for (int i = num_B_parameters; i < num_included_parameters; i++)
                        {
                            changestatistics[i] = Cstatistics[i](gm, e, Bnode, lambda[i], lambda_table[i], insertE, mode, included_index[i]);
                            q += parameters[i] * changestatistics[i];
                        }

                        // The insertion passes with probability min(1, exp(q)).
                        if (Math.Exp(q) >= rand_num.NextDouble())
                        {
                            for (int i = num_B_parameters; i < num_included_parameters; i++)
                            {
                                statistics[i] += changestatistics[i];
                            }

                            // Only after acceptance are the edge and the two-path tables changed.
                            gm.gX.insertEdge(e, Bnode);

                            gm.gX.update2path(e, Bnode, insertE);
                            gm.gX.update2pathDegree(e, Bnode, insertE);
                            gm.update2path(e, Bnode, mode, insertE);
                            return true;
                        }
                    }
                    else
                    {
                        // Under interlocked, removing a tie that is the only X tie of either end
                        // is refused at once, before any statistic is computed.
                        if (interlocked && (gm.gX.degreeA[e] == 1 || gm.gX.degreeB[Bnode] == 1)) return false;
                        // The tie is removed first so that it is scored in the tie-absent state,
                        // matching the insertion case.
                        gm.gX.removeEdge(e, Bnode);

                        double q = 0;
                        for (int i = num_B_parameters; i < num_included_parameters; i++)
                        {
                            changestatistics[i] = Cstatistics[i](gm, e, Bnode, lambda[i], lambda_table[i], insertE, mode, included_index[i]);
                            q += parameters[i] * changestatistics[i];
                        }

                        // The removal passes with probability min(1, exp(-q)).
                        if (Math.Exp(-q) >= rand_num.NextDouble())
                        {
                            for (int i = num_B_parameters; i < num_included_parameters; i++)
                            {
                                statistics[i] -= changestatistics[i];
                            }

                            // The edge is already gone; only the three two-path updates remain.
                            gm.gX.update2path(e, Bnode, insertE);
                            gm.gX.update2pathDegree(e, Bnode, insertE);
                            gm.update2path(e, Bnode, mode, insertE);
                            return true;
                        }
                        else
                        {
                            // Rejected: the edge is restored, and the two-path tables were never
                            // lowered.
                            gm.gX.insertEdge(e, Bnode);
                        }
                    }
                    // Reached on a rejection, with gX as it was at the start.
                    return false;
                }
            }
        }

        /// <summary>
        /// s and e index one combined node list, in which values below gm.num_vA are A nodes and
        /// the rest are B nodes offset by gm.num_vA. Two A nodes name a gA tie (mode 1), two B
        /// nodes a gB tie (mode 2), and a mixed pair a gX tie (mode 3). Here the parameter entries
        /// run as A, B and X blocks sized num_A_parameters, num_B_parameters and num_X_parameters,
        /// then any remaining entries. Returns true only when a change is applied.
        /// </summary>
        public bool proposeAXB(MLgraph gm, int s, int e, bool fixDensityA, bool fixDensityX, bool fixDensityB, bool interlocked, bool s0A, bool s0X, bool s0B)
        {
            // Example with gm.num_vA = 10: s = 3, e = 7 is an A tie; s = 12, e = 15 is the B tie
            // (2, 5); s = 3, e = 15 is the X tie (3, 5).
            if (s - gm.num_vA < 0 && e - gm.num_vA < 0)
            {
                int mode = 1;
                // When s0A is set, a pair for which gA.getS0Edge is false is left unchanged, and
                // the proposal is refused.
                if (s0A && !gm.gA.getS0Edge(s, e))
                {
                    return false;
                }

                // Fixed A density uses the same move-a-tie scheme as the fixed B case in
                // proposeBX, drawn over A nodes.
                if (fixDensityA)
                {
                    // With no A ties, no pair could differ from the target, and the draw would
                    // never end.
                    if (gm.gA.num_edges == 0)
                    {
                        return false;
                    }
                    int s2, e2;
                    //観測値ターゲットエッジとは異なる辺追加
                    s2 = rand_num.Next(gm.num_vA);
                    // Pairs are redrawn until they are not a self-loop and differ in tie state
                    // from (s, e), so exactly one of the two pairs is present.
                    e2 = rand_num.Next(gm.num_vA);
                    while (s2 == e2 || gm.gA.getEdge(s, e) == gm.gA.getEdge(s2, e2))
                    {
                        s2 = rand_num.Next(gm.num_vA);
                        e2 = rand_num.Next(gm.num_vA);
                    }
                    // The partner pair must also pass s0A, or nothing changes.
                    if (s0A && !gm.gA.getS0Edge(s2, e2))
                    {
                        return false;
                    }
                    // After the swap below, (s, e) is the present A tie to remove and (s2, e2) the
                    // empty pair to fill.
                    int s3;
                    //ターゲットエッジ入れ替え
                    if (gm.gA.getEdge(s2, e2))
                    {
                        //開始ノード入れ替え
                        s3 = s;
                        s = s2;
                        s2 = s3;
                        //ターゲットノード入れ替え
                        s3 = e;
                        e = e2;
                        e2 = s3;
                    }
                    //これからｓはターゲットノードになる

                    gm.gA.removeEdge(s, e);

                    // Both sums are taken on the graph with the old tie removed and the new one
                    // absent.
                    double originalq = 0;
                    double step2q = 0;

                    //affect statistics
                    for (int i = 0; i < num_A_parameters; i++)
                    {
                        // Only the A block and the entries past all three network blocks are
                        // scored for a fixed-density A move, and the B and X entries are not
                        // written.
                        changestatistics[i] = Cstatistics[i](gm, s, e, lambda[i], lambda_table[i], false, mode, included_index[i]);
                        originalq += parameters[i] * changestatistics[i];
                    }
                    for (int i = num_A_parameters + num_B_parameters + num_X_parameters; i < num_included_parameters; i++)
                    {
                        changestatistics[i] = Cstatistics[i](gm, s, e, lambda[i], lambda_table[i], false, mode, included_index[i]);
                        originalq += parameters[i] * changestatistics[i];
                    }


                    // The two-path tables follow the removal before step 2 scores the insertion.
                    gm.gA.update2path(s, e, false);
                    gm.update2path(s, e, mode, false);

                    //-------------------Step 2---------------------
                    for (int i = 0; i < num_A_parameters; i++)
                    {
                        // Step 2 scores adding (s2, e2) with insert flag true.
                        step2changestatistics[i] = Cstatistics[i](gm, s2, e2, lambda[i], lambda_table[i], true, mode, included_index[i]);
                        step2q += parameters[i] * step2changestatistics[i];
                    }

                    for (int i = num_A_parameters + num_B_parameters + num_X_parameters; i < num_included_parameters; i++)
                    {
                        step2changestatistics[i] = Cstatistics[i](gm, s2, e2, lambda[i], lambda_table[i], true, mode, included_index[i]);
                        step2q += parameters[i] * step2changestatistics[i];
                    }
                    //----------------------------------------------

                    if (Math.Exp(step2q - originalq) >= rand_num.NextDouble())
                    {
                        // Accepted with probability min(1, exp(step2q - originalq)); the A and
                        // trailing statistics take insertion minus removal.
                        for (int i = 0; i < num_A_parameters; i++)
                            statistics[i] += step2changestatistics[i] - changestatistics[i];

                        for (int i = num_A_parameters + num_B_parameters + num_X_parameters; i < num_included_parameters; i++)
                            statistics[i] += step2changestatistics[i] - changestatistics[i];

                        // The old tie is already removed, so only the new one is added and counted
                        // in both two-path tables.
                        gm.gA.insertEdge(s2, e2);

                        gm.gA.update2path(s2, e2, true);
                        gm.update2path(s2, e2, mode, true);
                        return true;
                    }
                    else
                    {
                        // Rejected: the tie is restored, and its two-path counts are raised again.
                        gm.gA.insertEdge(s, e);
                        gm.gA.update2path(s, e, true);
                        gm.update2path(s, e, mode, true);
                        return false;
                    }
                }
                else
                {
                    //同次数許可なし
                    bool insertE = !gm.gA.getEdge(s, e);
                    if (insertE)
                    {
                        double q = 0;
                        // Unlike the fixed-density move, a toggle scores every included parameter
                        // from 0 to num_included_parameters, so the whole statistics vector is
                        // updated.
                        for (int i = 0; i < num_included_parameters; i++)
                        {
                            changestatistics[i] = Cstatistics[i](gm, s, e, lambda[i], lambda_table[i], insertE, mode, included_index[i]);
                            q += parameters[i] * changestatistics[i];

                        }
                        // The insertion passes with probability min(1, exp(q)), so q of 0 or more
                        // always passes.
                        if (Math.Exp(q) >= rand_num.NextDouble())
                        {
                            for (int i = 0; i < num_included_parameters; i++)
                            {
                                statistics[i] += changestatistics[i];
                            }
                            // The graph and two-path tables change only on acceptance.
                            gm.gA.insertEdge(s, e);
                            gm.gA.update2path(s, e, insertE);
                            gm.update2path(s, e, mode, insertE);
                            return true;
                        }
                    }
                    else
                    {
                        // The tie is removed before scoring so that the statistics are measured
                        // with it absent, as for an insertion.
                        gm.gA.removeEdge(s, e);
                        double q = 0;
                        for (int i = 0; i < num_included_parameters; i++)
                        {
                            changestatistics[i] = Cstatistics[i](gm, s, e, lambda[i], lambda_table[i], insertE, mode, included_index[i]);
                            q += parameters[i] * changestatistics[i];
                        }
                        // The removal passes with probability min(1, exp(-q)).
                        if (Math.Exp(-q) >= rand_num.NextDouble())
                        {
                            for (int i = 0; i < num_included_parameters; i++)
                            {
                                statistics[i] -= changestatistics[i];
                            }
                            // The edge is already gone, so only the two-path tables drop it.
                            gm.gA.update2path(s, e, insertE);
                            gm.update2path(s, e, mode, insertE);
                            return true;
                        }
                        else
                        {
                            // Rejected removal: only the edge returns, because the two-path tables
                            // were untouched.
                            gm.gA.insertEdge(s, e);
                        }
                    }
                    // Reached on rejection, with gA unchanged.
                    return false;
                }
            }
            else if (s - gm.num_vA >= 0 && e - gm.num_vA >= 0)
            {
                // Both nodes are B nodes, and removing the offset makes them direct gB indexes.
                int mode = 2;
                s -= gm.num_vA;
                e -= gm.num_vA;
                // s0B == true, not allow change to s0
                // s0B == false, fixed to original state
                if (s0B && !gm.gB.getS0Edge(s, e))
                {
                    return false;
                }
                // Fixed B density uses the same scheme as in proposeBX, but the B entries here sit
                // from num_A_parameters up to num_A_parameters + num_B_parameters.
                if (fixDensityB)
                {
                    // With no B ties, the draw below could never find a pair in a different state.
                    if (gm.gB.num_edges == 0)
                    {
                        return false;
                    }
                    int s2, e2;

                    // Pairs are drawn until they are not a self-loop and differ in tie state from
                    // (s, e).
                    s2 = rand_num.Next(gm.num_vB);
                    e2 = rand_num.Next(gm.num_vB);
                    while (s2 == e2 || gm.gB.getEdge(s, e) == gm.gB.getEdge(s2, e2))
                    {
                        s2 = rand_num.Next(gm.num_vB);
                        e2 = rand_num.Next(gm.num_vB);
                    }
                    if (s0B && !gm.gB.getS0Edge(s2, e2))
                    {
                        return false;
                    }
                    // After the swap below, (s, e) is the present B tie and (s2, e2) the empty
                    // pair.
                    int s3;
                    //ターゲットエッジ入れ替え
                    if (gm.gB.getEdge(s2, e2))
                    {
                        //開始ノード入れ替え
                        s3 = s;
                        s = s2;
                        s2 = s3;
                        //ターゲットノード入れ替え
                        s3 = e;
                        e = e2;
                        e2 = s3;
                    }
                    //これからｓはターゲットノードになる

                    gm.gB.removeEdge(s, e);

                    // Both sums are measured with the old tie removed and the new tie absent.
                    double originalq = 0;
                    double step2q = 0;

                    // affect statistics
                    for (int i = num_A_parameters; i < num_A_parameters + num_B_parameters; i++)
                    {
                        // The B block and the trailing entries are scored, while the A and X
                        // blocks are skipped.
                        changestatistics[i] = Cstatistics[i](gm, s, e, lambda[i], lambda_table[i], false, mode, included_index[i]);
                        originalq += parameters[i] * changestatistics[i];
                    }

                    for (int i = num_A_parameters + num_B_parameters + num_X_parameters; i < num_included_parameters; i++)
                    {
                        changestatistics[i] = Cstatistics[i](gm, s, e, lambda[i], lambda_table[i], false, mode, included_index[i]);
                        originalq += parameters[i] * changestatistics[i];
                    }
                    //---------------------------------------        

                    gm.gB.update2path(s, e, false);
                    // The two-path tables follow the removal so that step 2 sees the graph without
                    // the old tie.
                    gm.update2path(s, e, mode, false);

                    //-------------------Step 2---------------------
                    for (int i = num_A_parameters; i < num_A_parameters + num_B_parameters; i++)
                    {
                        // Step 2 scores adding (s2, e2).
                        step2changestatistics[i] = Cstatistics[i](gm, s2, e2, lambda[i], lambda_table[i], true, mode, included_index[i]);
                        step2q += parameters[i] * step2changestatistics[i];
                    }

                    for (int i = num_A_parameters + num_B_parameters + num_X_parameters; i < num_included_parameters; i++)
                    {
                        step2changestatistics[i] = Cstatistics[i](gm, s2, e2, lambda[i], lambda_table[i], true, mode, included_index[i]);
                        step2q += parameters[i] * step2changestatistics[i];
                    }
                    //----------------------------------------------

                    if (Math.Exp(step2q - originalq) >= rand_num.NextDouble())
                    {

                        // Accepted with probability min(1, exp(step2q - originalq)); the B and
                        // trailing statistics take the net change.
                        for (int i = num_A_parameters; i < num_A_parameters + num_B_parameters; i++)
                            statistics[i] += step2changestatistics[i] - changestatistics[i];

                        for (int i = num_A_parameters + num_B_parameters + num_X_parameters; i < num_included_parameters; i++)
                            statistics[i] += step2changestatistics[i] - changestatistics[i];

                        // Only the new tie is added, because the old one is already gone.
                        gm.gB.insertEdge(s2, e2);

                        gm.gB.update2path(s2, e2, true);
                        gm.update2path(s2, e2, mode, true);
                        return true;
                    }
                    else
                    {
                        // Rejected: the old tie and its two-path counts are restored.
                        gm.gB.insertEdge(s, e);
                        gm.gB.update2path(s, e, true);
                        gm.update2path(s, e, mode, true);
                        return false;
                    }

                }
                else
                {
                    bool insertE = !gm.gB.getEdge(s, e);
                    if (insertE)
                    {
                        double q = 0;
                        // The toggle scores every included parameter, so all entries of
                        // changestatistics and statistics are involved.
                        for (int i = 0; i < num_included_parameters; i++)
                        {
                            changestatistics[i] = Cstatistics[i](gm, s, e, lambda[i], lambda_table[i], insertE, mode, included_index[i]);
                            q += parameters[i] * changestatistics[i];
                        }
                        // The insertion passes with probability min(1, exp(q)).
                        if (Math.Exp(q) >= rand_num.NextDouble())
                        {
                            for (int i = 0; i < num_included_parameters; i++)
                            {
                                statistics[i] += changestatistics[i];
                            }
                            gm.gB.insertEdge(s, e);
                            gm.gB.update2path(s, e, insertE);
                            gm.update2path(s, e, mode, insertE);
                            return true;
                        }
                    }
                    else
                    {
                        // The tie is removed first so that its statistics are measured in the
                        // tie-absent state.
                        gm.gB.removeEdge(s, e);

                        double q = 0;
                        for (int i = 0; i < num_included_parameters; i++)
                        {
                            changestatistics[i] = Cstatistics[i](gm, s, e, lambda[i], lambda_table[i], insertE, mode, included_index[i]);
                            q += parameters[i] * changestatistics[i];
                        }
                        // The removal passes with probability min(1, exp(-q)).
                        if (Math.Exp(-q) >= rand_num.NextDouble())
                        {
                            for (int i = 0; i < num_included_parameters; i++)
                            {
                                statistics[i] -= changestatistics[i];
                            }
                            // The edge is already removed, so only the two-path tables need to
                            // drop it.
                            gm.gB.update2path(s, e, insertE);
                            gm.update2path(s, e, mode, insertE);
                            return true;
                        }
                        else
                        {
                            // Rejected removal: the edge is put back, with no two-path changes to
                            // undo.
                            gm.gB.insertEdge(s, e);
                        }
                    }
                    return false;
                }
            }

            else
            {
                // Mixed pair: exactly one of s and e is below gm.num_vA, and mode 3 marks an X
                // tie.
                int mode = 3;

                // The pair is ordered so that s is the A node. For example, with gm.num_vA = 10, s
                // = 15 and e = 3 become s = 3 and e = 15, and e becomes 5 after the offset below.
                if (s > e)
                {
                    int temp = s;
                    s = e;
                    e = temp;
                }
                e -= gm.num_vA;
                // When s0X is set, an X pair for which getS0Edge is false is left unchanged.
                if (s0X && !gm.gX.getS0Edge(s, e))
                {
                    return false;
                }
                // Fixed X density moves a present X tie to an empty A–B pair, keeping
                // gX.num_edges.
                if (fixDensityX)
                {
                    if (gm.gX.num_edges == 0)
                    {
                        return false;
                    }
                    int s2, e2;
                    // Any A–B pair is allowed, and draws repeat until its state differs from (s,
                    // e).
                    s2 = rand_num.Next(gm.num_vA);
                    e2 = rand_num.Next(gm.num_vB);
                    while (gm.gX.getEdge(s, e) == gm.gX.getEdge(s2, e2))
                    {
                        s2 = rand_num.Next(gm.num_vA);
                        e2 = rand_num.Next(gm.num_vB);
                    }
                    int s3;
                    // After the swap, (s, e) is the present X tie and (s2, e2) the empty pair.
                    if (gm.gX.getEdge(s2, e2))
                    {
                        //開始ノード入れ替え
                        s3 = s;
                        s = s2;
                        s2 = s3;
                        //ターゲットノード入れ替え
                        s3 = e;
                        e = e2;
                        e2 = s3;
                    }

                    // Same interlocked rule as in proposeBX: an end of degree 1 stays an end of
                    // the new tie, and the move is refused when both ends have degree 1.
                    if (interlocked == true)
                    {
                        if (gm.gX.degreeA[s] == 1)
                        {
                            if (gm.gX.degreeB[e] == 1) return false;
                            // A node s keeps its single X tie by moving it, and e2 is redrawn
                            // while (s, e2) is taken.
                            s2 = s;
                            while (gm.gX.getEdge(s2, e2))
                            {
                                //e2を再設定
                                e2 = rand_num.Next(gm.num_vB);
                            }
                        }
                        else if (gm.gX.degreeB[e] == 1)
                        {
                            // B node e keeps its single X tie, and s2 is redrawn while (s2, e) is
                            // taken.
                            e2 = e;
                            while (gm.gX.getEdge(s2, e2))
                            {
                                //エッジが存在する間、s2を再設定
                                s2 = rand_num.Next(gm.num_vA);
                            }
                        }

                    }


                    // Either tie may be fixed by s0, which rejects the whole swap.
                    if (s0X && (!gm.gX.getS0Edge(s2, e2) || !gm.gX.getS0Edge(s, e)))
                    {
                        // This check runs after the swap and redraws, so it covers the final pair
                        // of ties.
                        return false;
                    }

                    // Step 1 removes the present X tie.
                    gm.gX.removeEdge(s, e);

                    double originalq = 0;
                    double step2q = 0;

                    // The X and trailing entries, from num_A_parameters + num_B_parameters onward,
                    // are scored; the A and B blocks are not written.
                    for (int i = num_A_parameters + num_B_parameters; i < num_included_parameters; i++)
                    {
                        changestatistics[i] = Cstatistics[i](gm, s, e, lambda[i], lambda_table[i], false, mode, included_index[i]);
                        originalq += parameters[i] * changestatistics[i];
                    }

                    gm.gX.update2path(s, e, false);
                    // As in proposeBX, every X change pairs update2path with update2pathDegree.
                    gm.gX.update2pathDegree(s, e, false);
                    gm.update2path(s, e, mode, false);

                    //-------------------Step 2---------------------
                    for (int i = num_A_parameters + num_B_parameters; i < num_included_parameters; i++)
                    {
                        // Step 2 scores adding (s2, e2) to the graph without the old tie.
                        step2changestatistics[i] = Cstatistics[i](gm, s2, e2, lambda[i], lambda_table[i], true, mode, included_index[i]);
                        step2q += parameters[i] * step2changestatistics[i];
                    }
                    //----------------------------------------------
                    if (Math.Exp(step2q - originalq) >= rand_num.NextDouble())
                    {
                        // Accepted with probability min(1, exp(step2q - originalq)); the X and
                        // trailing statistics take the net change.
                        for (int i = num_A_parameters + num_B_parameters; i < num_included_parameters; i++)
                            statistics[i] += step2changestatistics[i] - changestatistics[i];

                        // The new tie is added, and all three two-path updates count it.
                        gm.gX.insertEdge(s2, e2);
                        gm.gX.update2path(s2, e2, true);
                        gm.gX.update2pathDegree(s2, e2, true);
                        gm.update2path(s2, e2, mode, true);

                        return true;
                    }
                    else
                    {
                        // Rejected: the old tie and all three two-path updates are restored.
                        gm.gX.insertEdge(s, e);
                        gm.gX.update2path(s, e, true);
                        gm.gX.update2pathDegree(s, e, true);
                        gm.update2path(s, e, mode, true);
                        return false;
                    }
                }
                else
                {
                    //同次数許可なし
                    bool insertE = !gm.gX.getEdge(s, e);
                    if (insertE)
                    {
                        double q = 0;

                        // The toggle scores every included parameter with mode 3.
                        for (int i = 0; i < num_included_parameters; i++)
                        {
                            changestatistics[i] = Cstatistics[i](gm, s, e, lambda[i], lambda_table[i], insertE, mode, included_index[i]);
                            q += parameters[i] * changestatistics[i];
                        }

                        // The insertion passes with probability min(1, exp(q)).
                        if (Math.Exp(q) >= rand_num.NextDouble())
                        {
                            for (int i = 0; i < num_included_parameters; i++)
                            {
                                statistics[i] += changestatistics[i];
                            }

                            // The graph changes only after acceptance.
                            gm.gX.insertEdge(s, e);

                            gm.gX.update2path(s, e, insertE);
                            gm.gX.update2pathDegree(s, e, insertE);
                            gm.update2path(s, e, mode, insertE);
                            return true;
                        }
                    }
                    else
                    {
                        // Under interlocked, a tie that is the only X tie of either end may not be
                        // removed, and the refusal comes before any scoring.
                        if (interlocked && (gm.gX.degreeA[s] == 1 || gm.gX.degreeB[e] == 1)) return false;
                        // The tie is removed first so that the removal is scored in the tie-absent
                        // state.
                        gm.gX.removeEdge(s, e);

                        double q = 0;
                        for (int i = 0; i < num_included_parameters; i++)
                        {
                            changestatistics[i] = Cstatistics[i](gm, s, e, lambda[i], lambda_table[i], insertE, mode, included_index[i]);
                            q += parameters[i] * changestatistics[i];
                        }

                        // The removal passes with probability min(1, exp(-q)).
                        if (Math.Exp(-q) >= rand_num.NextDouble())
                        {
                            for (int i = 0; i < num_included_parameters; i++)
                            {
                                statistics[i] -= changestatistics[i];
                            }

                            // The edge is already gone, and only the three two-path updates
                            // remain.
                            gm.gX.update2path(s, e, insertE);
                            gm.gX.update2pathDegree(s, e, insertE);
                            gm.update2path(s, e, mode, insertE);
                            return true;
                        }
                        else
                        {
                            // Rejected: the edge is restored, with no two-path changes to undo.
                            gm.gX.insertEdge(s, e);
                        }
                    }
                    // Reached on rejection, with gX unchanged.
                    return false;
                }
            }
        }
    }
}
