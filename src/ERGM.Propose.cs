/*
 * Picks one random candidate tie among A nodes, B nodes and A–B (X) pairs, passes it to proposeA,
 * proposeB, proposeX, proposeAX, proposeBX or proposeAXB, and returns that call's bool unchanged.
 * The include and fix flags read from mf decide which tie kinds may be drawn. Any combination with
 * no kind both included and unfixed returns false without a draw. The node overload ties the draw
 * to a given node. The general overload draws anywhere and, with missing set, accepts only pairs
 * flagged by getMissingEdge. snowballPropose keeps X ties between neighbouring waves and updates
 * the between-wave degree tables after each accepted change.
 */
using System.Linq;

namespace MPNetv1._04
{
	public partial class ERGM
	{
		/// <summary>
		/// Proposes a tie with node at one end; isA says whether node is an A index or a B-local
		/// index. Several branches ignore isA and treat node as an index into their single network:
		/// the A-only and B-only branches, the A+B branches with one side fixed, and the A+X branch
		/// with X fixed.
		/// </summary>
		public bool propose(MLgraph gm, int node, bool isA)
		{	
			// No network included, so there is nothing to propose.
			if(!mf.includeA() && !mf.includeX() && !mf.includeB()) return false;
			else if(!mf.includeA() && mf.includeX() && !mf.includeB())
			{
                // With X fixed there is no free tie kind left in this branch.
                if(mf.fixX()) return false;
	
				//Note that in A, all the nodes idx start at 0. in B, they start at num_vA
				int a = 0, d = 0;
				// The tie is always an X tie. An A node becomes the sender with a random B-local
				// receiver; a B node becomes the receiver of a random A sender.
				if (isA)
				{
					a = node;
					d = rand_num.Next(gm.num_vB);
				}
				else
				{
					a = rand_num.Next(gm.num_vA);
					d = node;
				}
				// proposeX receives an A index and a B-local index, the same pair form that
				// gX.getMissingEdge(a, d) takes in the general overload.
				return this.proposeX(gm, a, d, mf.fixDensityX(), mf.isMinDegree1(), mf.s0X());
			}
			else if(!mf.includeA() && !mf.includeX() && mf.includeB())
			{
                if(mf.fixB()) return false;

				int a = 0, d = 0;
				// A coin flip decides whether node sends (10) or receives (01). The redraw loop
				// keeps the other end different from node, so no self-tie is proposed.
				if (rand_num.Next(2) > 0)//10
				{
					a = node;
					d = rand_num.Next(gm.num_vB);
					while (a == d) d = rand_num.Next(gm.num_vB);
				}
				else//01
				{
					d = node;
					a = rand_num.Next(gm.num_vB);
					while (a == d) a = rand_num.Next(gm.num_vB);
				}
				// Both ends are B-local here; no num_vA offset is applied.
				return this.proposeB(gm, a, d, mf.fixDensityB(), mf.s0B());
			}
			else if(mf.includeA() && !mf.includeX() && !mf.includeB())
			{
                if(mf.fixA()) return false;

				int a = 0, d = 0;

				// Same coin-flip scheme as the B-only branch, but within A.
				if (rand_num.Next(2) > 0)
				{
					a = node;
					d = rand_num.Next(gm.num_vA);
					while (a == d) d = rand_num.Next(gm.num_vA);
				}
				else
				{
					d = node;
					a = rand_num.Next(gm.num_vA);
                    while (a == d) a = rand_num.Next(gm.num_vA);
				}
				return this.proposeA(gm, a, d, mf.fixDensityA(), mf.s0A());
			}
			else if(mf.includeA() && mf.includeX() && !mf.includeB())
			{
				int a = 0, d = 0;
                // With A and X both free, one draw over num_vertices chooses the tie kind. A value
                // below num_vA is an A tie; anything else is an X tie to combined B index d. The
                // loop only rejects an A self-tie, and a B draw always stands. Example with
                // num_vA=3, num_vB=2: d=1 gives the A tie (node,1), redrawn if node is 1; d=4
                // gives an X tie to B node 1.
                if (!mf.fixA() && !mf.fixX())
                {
                    if (isA)
                    {
                        a = node;
                        d = rand_num.Next(gm.num_vertices);
                        while (d - gm.num_vA < 0 && a == d) d = rand_num.Next(gm.num_vertices);
                    }
                    else
                    {
                        // node is B-local here, so it is shifted to the combined form that
                        // proposeAX takes for its d argument.
                        a = rand_num.Next(gm.num_vA);
                        d = gm.num_vA + node;
                    }
                }
                else if (!mf.fixA() && mf.fixX())
                {
                    // Only A ties are free, so isA is ignored and node may send or receive.
                    if (rand_num.Next(2) > 0)//10
                    {
                        a = node;
                        d = rand_num.Next(gm.num_vA);
                        while (a == d) d = rand_num.Next(gm.num_vA);
                    }
                    else//01
                    {
                        d = node;
                        a = rand_num.Next(gm.num_vA);
                        while (a == d) a = rand_num.Next(gm.num_vA);
                    }
                }
                else if (mf.fixA() && !mf.fixX())
                {
                    // Only X ties are free; the B end is always passed in combined form.
                    if (isA)
                    {
                        a = node;
                        d = gm.num_vA + rand_num.Next(gm.num_vB);
                    }
                    else
                    {
                        a = rand_num.Next(gm.num_vA);
                        d = gm.num_vA + node;
                    }
                }
                else
                {
                    return false;
                }
				// a is an A index and d is combined. d at or above num_vA means an X tie to B node
				// d - num_vA, which matches how the general overload checks gX.
				return this.proposeAX(gm, a, d, mf.fixDensityA(), mf.fixDensityX(), mf.isMinDegree1(), mf.s0A(), mf.s0X());
			}
			else if(!mf.includeA() && mf.includeX() && mf.includeB())
			{
				int a = 0, d = 0;
                // With B and X both free, an A node can only take part in an X tie. Its receiver d
                // is B-local.
                if (!mf.fixB() && !mf.fixX())
                {
                    if (isA)
                    {
                        // node is an A node, so the tie is an X tie to a random B node.
                        a = node;
                        d = rand_num.Next(gm.num_vB);
                    }
                    else
                    {
                        // For a B node, a drawn over num_vertices picks the kind. A value below
                        // num_vA gives an X tie from A node a. A value at or above it gives a B
                        // tie from B node a - num_vA, and the loop rejects only the case where
                        // that equals node. Example with num_vA=3: a=5 and node=2 both mean B node
                        // 2, so a is redrawn.
                        a = rand_num.Next(gm.num_vertices);
                        d = node;
                        while (a - gm.num_vA >= 0 && a - gm.num_vA == d) a = rand_num.Next(gm.num_vertices);
                    }
                }
                else if (!mf.fixB() && mf.fixX())
                {
                    if (rand_num.Next(2) > 0)//10
                    {
                        a = node;
                        d = rand_num.Next(gm.num_vB);
                        while (a == d) d = rand_num.Next(gm.num_vB);
                    }
                    else//01
                    {
                        d = node;
                        a = rand_num.Next(gm.num_vB);
                        while (a == d) a = rand_num.Next(gm.num_vB);
                    }
                    // The sender is shifted to combined form, so a at or above num_vA marks a B
                    // tie. d stays B-local.
                    a += gm.num_vA;
                }
                else if (mf.fixB() && !mf.fixX())
                {
                    // Only X ties are free: a is an A index and d is B-local.
                    if (isA)
                    {
                        a = node;
                        d = rand_num.Next(gm.num_vB);
                    }
                    else
                    {
                        a = rand_num.Next(gm.num_vA);
                        d = node;
                    }
                }
                else
                {
                    return false;
                }
				// Arguments go in (d, a) order: the B-local end first, then a in either A or
				// combined form. The general overload uses the same order.
				return this.proposeBX(gm, d, a, mf.fixDensityB(), mf.fixDensityX(), mf.isMinDegree1(), mf.s0B(), mf.s0X());
			}
			else if(mf.includeA() && !mf.includeX() && mf.includeB())
			{
                // With no X, a fixed A leaves only B ties and a fixed B leaves only A ties, both
                // with local indices. Both fixed leaves nothing.
                if(mf.fixA() && mf.fixB())
                {
                    return false;
                }
                else if(mf.fixA())
                {
                    int a, d;
                    if (rand_num.Next(2) > 0)//10
					{
						a = node;
						d = rand_num.Next(gm.num_vB);
                        while (a == d) d = rand_num.Next(gm.num_vB);
					}
					else//01
					{
						d = node;
						a = rand_num.Next(gm.num_vB);
                        while (a == d) a = rand_num.Next(gm.num_vB);
					}
                    return this.proposeB(gm, a, d, mf.fixDensityB(), mf.s0B());
                }
                else if(mf.fixB())
                {
                    int a, d;
					if (rand_num.Next(2) > 0)//10
					{
						a = node;
						d = rand_num.Next(gm.num_vA);
                        while (a == d) d = rand_num.Next(gm.num_vA);
					}
					else//01
					{
						d = node;
						a = rand_num.Next(gm.num_vA);
                        while (a == d) a = rand_num.Next(gm.num_vA);
					}
                    return this.proposeA(gm, a, d, mf.fixDensityA(), mf.s0A());
                }
                else
                {
                    int a, d;
                    // Both free: isA selects the network node belongs to, and the direction is
                    // then chosen by a coin flip.
                    if (isA)
                    {
                        if (rand_num.Next(2) > 0)//10
                        {
                            a = node;
                            d = rand_num.Next(gm.num_vA);
                            while (a == d) d = rand_num.Next(gm.num_vA);
                        }
                        else//01
                        {
                            d = node;
                            a = rand_num.Next(gm.num_vA);
                            while (a == d) a = rand_num.Next(gm.num_vA);
                        }
                        return this.proposeA(gm, a, d, mf.fixDensityA(), mf.s0A());
                    }
                    else 
                    {
                        if (rand_num.Next(2) > 0)//10
                        {
                            a = node;
                            d = rand_num.Next(gm.num_vB);
                            while (a == d) d = rand_num.Next(gm.num_vB);
                        }
                        else//01
                        {
                            d = node;
                            a = rand_num.Next(gm.num_vB);
                            while (a == d) a = rand_num.Next(gm.num_vB);
                        }
                        return this.proposeB(gm, a, d, mf.fixDensityB(), mf.s0B());
                    }
                }
			}
			else if(mf.includeA() && mf.includeX() && mf.includeB())
			{
				int a = 0, d = 0;
                // Every kind fixed, so nothing can change. In all other sub-branches both ends
                // reach proposeAXB as combined indices.
                if(mf.fixA() && mf.fixX() && mf.fixB())
                {
                    return false;
                }
                else	
                {
					//Note that in A, all the nodes idx start at 0. in B, they start at num_vA
                    if (mf.fixA() && !mf.fixX() && !mf.fixB())
                    {
                        // A is fixed, so an A node can only send an X tie to a random B node,
                        // given in combined form.
                        if (isA)
                        {
                            a = node;
                            d = gm.num_vA + rand_num.Next(gm.num_vB);
                        }
                        else
                        {
                            // For a B node, a drawn over num_vertices picks the kind. Below num_vA
                            // it is an X tie from A node a to node. Otherwise it is a B tie
                            // between B node a and a second distinct random B node, with direction
                            // chosen by a coin.
                            a = rand_num.Next(gm.num_vertices);
                            if (a < gm.num_vA)
                            {
                                d = node + gm.num_vA;
                            }
                            else
                            {
                                if (rand_num.Next(2) > 0)//10
                                {
                                    d = gm.num_vA + rand_num.Next(gm.num_vB);
                                    while (d == a) d = gm.num_vA + rand_num.Next(gm.num_vB);
                                }
                                else//01
                                {
                                    // For the 01 case the drawn B node becomes the receiver and a
                                    // fresh distinct B sender is drawn.
                                    d = a;
                                    a = gm.num_vA + rand_num.Next(gm.num_vB);
                                    while (a == d) a = gm.num_vA + rand_num.Next(gm.num_vB);
                                }
                            }
		                }
                    }
                    else if (!mf.fixA() && mf.fixX() && !mf.fixB())
                    {
                        // X is fixed: an A node gets an A tie and a B node gets a B tie, each with
                        // a random direction.
                        if (isA)
                        {
                            if (rand_num.Next(2) > 0)//10
                            {
                                a = node;
                                d = rand_num.Next(gm.num_vA);
                                while (a == d) d = rand_num.Next(gm.num_vA);
                            }
                            else//01
                            {
                                d = node;
                                a = rand_num.Next(gm.num_vA);
                                while (a == d) a = rand_num.Next(gm.num_vA);
                            }
                        }
                        else 
                        {
                            if (rand_num.Next(2) > 0)//10
                            {
                                a = node;
                                d = rand_num.Next(gm.num_vB);
                                while (a == d) d = rand_num.Next(gm.num_vB);

                                // Both B-local ends are shifted into combined form, which is what
                                // proposeAXB expects.
                                a += gm.num_vA;
                                d += gm.num_vA;
                            }
                            else//01
                            {
                                d = node;
                                a = rand_num.Next(gm.num_vB);
                                while (a == d) a = rand_num.Next(gm.num_vB);

                                a += gm.num_vA;
                                d += gm.num_vA;
                            }
                        }
                    }		
                    else if (!mf.fixA() && !mf.fixX() && mf.fixB())
                    {
                        // B is fixed: the other end of an A node's tie is drawn over all
                        // num_vertices, so it may be an A index or a combined B index. The
                        // direction is chosen by a coin.
                        if (isA)
                        {
                            if (rand_num.Next(2) > 0)//10
                            {
                                a = node;
                                d = rand_num.Next(gm.num_vertices);
                                while (a == d) d = rand_num.Next(gm.num_vertices);
                            }
                            else//01
                            {
                                d = node;
                                a = rand_num.Next(gm.num_vertices);
                                while (a == d) a = rand_num.Next(gm.num_vertices);
                            }
                        }
                        else 
                        {
                            // A B node can only receive an X tie from a random A node.
                            d = node + gm.num_vA;
                            a = rand_num.Next(gm.num_vA);
                        }
                    }
                    else if (!mf.fixA() && mf.fixX() && mf.fixB())
                    {
                        // Only A ties are free, so a B node has no tie to propose.
                        if (!isA) return false;

                        if (rand_num.Next(2) > 0)//10
                        {
                            a = node;
                            d = rand_num.Next(gm.num_vA);
                            while (a == d) d = rand_num.Next(gm.num_vA);
                        }
                        else//01
                        {
                            d = node;
                            a = rand_num.Next(gm.num_vA);
                            while (a == d) a = rand_num.Next(gm.num_vA);
                        }
                    }		
                    else if (mf.fixA() && !mf.fixX() && mf.fixB())
                    {
                        // Only X ties are free; the A end is always a and the B end is combined.
                        if (isA)
                        {
                            a = node;
                            d = gm.num_vA + rand_num.Next(gm.num_vB);
                        }
                        else
                        {
                            a = rand_num.Next(gm.num_vA);
                            d = node + gm.num_vA;
                        }
                    }
                    else if (mf.fixA() && mf.fixX() && !mf.fixB())
                    {
                        // Only B ties are free, so an A node has no tie to propose.
                        if (isA) return false;
                        
                        if (rand_num.Next(2) > 0)//10
                        {
                            a = node;
                            d = rand_num.Next(gm.num_vB);
                            while (a == d) d = rand_num.Next(gm.num_vB);

						    a += gm.num_vA;
						    d += gm.num_vA;
                        }
                        else//01
                        {
                            d = node;
                            a = rand_num.Next(gm.num_vB);
                            while (a == d) a = rand_num.Next(gm.num_vB);

						    a += gm.num_vA;
						    d += gm.num_vA;
                        }
                    }
                    else
                    {
                        // All free, A node: the first draw over num_vertices decides the kind. A
                        // value at or above num_vA keeps an X tie from node to d. A lower value is
                        // discarded and replaced by an A tie with a random direction. Example with
                        // num_vA=3, num_vB=2: an A tie has chance 3/5 and an X tie 2/5.
                        if (isA)
                        {
                            a = node;
                            d = rand_num.Next(gm.num_vertices);
                            if (d < gm.num_vA)
                            {
                                if (rand_num.Next(2) > 0)//10
                                {
                                    d = rand_num.Next(gm.num_vA);
                                    while (a == d) d = rand_num.Next(gm.num_vA);
                                }
                                else//01
                                {
                                    d = a;
                                    a = rand_num.Next(gm.num_vA);
                                    while (a == d) a = rand_num.Next(gm.num_vA);
                                }
                            }
                        }
                        else 
                        {
                            // All free, B node (B-local): d over num_vertices decides the kind. At
                            // or above num_vA, d is discarded and a B tie is drawn, with a coin
                            // for direction, then shifted. Below num_vA, A node d sends an X tie
                            // to node.
                            a = node;
                            d = rand_num.Next(gm.num_vertices);
                            if (d >= gm.num_vA)
                            {
                                if (rand_num.Next(2) > 0)//10
                                {
                                    d = rand_num.Next(gm.num_vB);
                                    while (a == d) d = rand_num.Next(gm.num_vB);

						            a += gm.num_vA;
						            d += gm.num_vA;
                                }
                                else//01
                                {
                                    // For the 01 case node becomes the receiver, and a distinct B
                                    // sender is drawn before both are shifted.
                                    d = a;
                                    a = rand_num.Next(gm.num_vB);
                                    while (a == d) a = rand_num.Next(gm.num_vB);

						            a += gm.num_vA;
						            d += gm.num_vA;
                                }
                            }
                            else
                            {
                                // d is an A node, so it sends an X tie to node, shifted.
                                a = d;
                                d = node + gm.num_vA;
                            }
                        }
                    }
    				// Both indices are combined: values below num_vA are A nodes and the rest are
    				// B nodes offset by num_vA.
    				return this.proposeAXB(gm, a, d, mf.fixDensityA(), mf.fixDensityX(), mf.fixDensityB(), 
                        mf.isMinDegree1(), mf.s0A(), mf.s0X(), mf.s0B());
                }
            }
			else return false;
		}

		/// <summary>
		/// Proposes a tie with no fixed endpoint. With missing set, the pair must pass
		/// getMissingEdge. The single-network branches redraw up to a limit, while the mixed
		/// branches make one attempt and return false if the pair fails.
		/// </summary>
		public bool propose(MLgraph gm, bool missing = false)
		{
			if(!mf.includeA() && !mf.includeX() && !mf.includeB()) return false;
			else if(!mf.includeA() && mf.includeX() && !mf.includeB())
			{
                if(mf.fixX()) return false;
	
				//Note that in A, all the nodes idx start at 0. in B, they start at num_vA
				int a = 0, d = 0;
				// X only: a is an A index and d is B-local.
				a = rand_num.Next(gm.num_vA);
				d = rand_num.Next(gm.num_vB);
				// i counts redraws. The check returns false once i reaches 101, so at most 102
				// pairs are tested in all.
				if (missing)
				{
					int i =0;
					while (!gm.gX.getMissingEdge(a, d))
					{
						if (i++ > 100) return false;
						a = rand_num.Next(gm.num_vA);
						d = rand_num.Next(gm.num_vB);
					}
				}
				return this.proposeX(gm, a, d, mf.fixDensityX(), mf.isMinDegree1(), mf.s0X());
			}
			else if(!mf.includeA() && !mf.includeX() && mf.includeB())
			{
                if(mf.fixB()) return false;

				int a = 0, d = 0;
				// B only: two distinct B-local indices. The missing-edge loop below keeps the
				// distinct rule on every redraw.
				a = rand_num.Next(gm.num_vB);
				d = rand_num.Next(gm.num_vB);
				while (a == d) d = rand_num.Next(gm.num_vB);
				if (missing)
				{
					int i = 0;
					while (!gm.gB.getMissingEdge(a, d))
					{
						if (i++ > 100) return false;
						a = rand_num.Next(gm.num_vB);
						d = rand_num.Next(gm.num_vB);
						while (a == d) d = rand_num.Next(gm.num_vB);
					}
				}
				return this.proposeB(gm, a, d, mf.fixDensityB(), mf.s0B());
			}
			else if(mf.includeA() && !mf.includeX() && !mf.includeB())
			{
                if(mf.fixA()) return false;

				int a = 0, d = 0;

				a = rand_num.Next(gm.num_vA);
				d = rand_num.Next(gm.num_vA);
                while (a == d) d = rand_num.Next(gm.num_vA);
				if (missing)
				{
					int i = 0;
					while (!gm.gA.getMissingEdge(a, d))
					{
						if (i++ > 100) return false;
						a = rand_num.Next(gm.num_vA);
						d = rand_num.Next(gm.num_vA);
						while (a == d) d = rand_num.Next(gm.num_vA);
					}
				}
				return this.proposeA(gm, a, d, mf.fixDensityA(), mf.s0A());
			}
			else if(mf.includeA() && mf.includeX() && !mf.includeB())
			{
				int a = 0, d = 0;
                // A and X free: d is drawn over num_vA + num_vB. At or above num_vA it names B
                // node d - num_vA in an X tie; otherwise it is an A tie, redrawn only while it
                // equals a.
                if (!mf.fixA() && !mf.fixX())
                {
                    a = rand_num.Next(gm.num_vA);
                    d = rand_num.Next(gm.num_vA + gm.num_vB);
                    while (d - gm.num_vA < 0 && a == d) d = rand_num.Next(gm.num_vA + gm.num_vB);               
                    // Single attempt: the pair is checked against gX with a B-local index or
                    // against gA, depending on the tie kind, and a failing pair returns false.
                    if (missing)
                    {
                        if (d >= gm.num_vA ? !gm.gX.getMissingEdge(a, d - gm.num_vA) : !gm.gA.getMissingEdge(a, d)) return false;
                    }
                }
                else if (!mf.fixA() && mf.fixX())
                {
                    // X fixed leaves only A ties.
                    a = rand_num.Next(gm.num_vA);
                    d = rand_num.Next(gm.num_vA);
                    while (a == d) d = rand_num.Next(gm.num_vA);
                    if (missing)
                    {
                        if(gm.gA.getMissingEdge(a, d) == false) return false;
                    }
                }
                else if (mf.fixA() && !mf.fixX())
                {
                    // A fixed leaves only X ties. d is combined, so it is shifted back for the gX
                    // check.
                    a = rand_num.Next(gm.num_vA);
                    d = gm.num_vA + rand_num.Next(gm.num_vB);
                    if (missing)
                    {
                        if (gm.gX.getMissingEdge(a, d - gm.num_vA) == false) return false;
                    }
                }
                else
                {
                    return false;
                }
				return this.proposeAX(gm, a, d, mf.fixDensityA(), mf.fixDensityX(), mf.isMinDegree1(), mf.s0A(), mf.s0X());
			}
			else if(!mf.includeA() && mf.includeX() && mf.includeB())
			{
				int a = 0, d = 0;
                // B and X free: a is drawn over all nodes. Below num_vA it sends an X tie to
                // B-local d; otherwise B node a - num_vA sends a B tie. The loop rejects only the
                // B self-tie. a stays combined for proposeBX.
                if (!mf.fixB() && !mf.fixX())
                {
                    a = rand_num.Next(gm.num_vA + gm.num_vB);
                    d = rand_num.Next(gm.num_vB);
                    while (a - gm.num_vA >= 0 && a - gm.num_vA == d) a = rand_num.Next(gm.num_vA + gm.num_vB);
                    if (missing)
                    {
                        if (a >= gm.num_vA ? !gm.gB.getMissingEdge(a - gm.num_vA, d) : !gm.gX.getMissingEdge(a, d)) return false;
                    }
                }
                else if (!mf.fixB() && mf.fixX())
                {
                    // X fixed: a B tie with both ends B-local, checked against gB.
                    a = rand_num.Next(gm.num_vB);
                    d = rand_num.Next(gm.num_vB);
                    while (a == d) a = rand_num.Next(gm.num_vB);
                    if (missing)
                    {
                        if (gm.gB.getMissingEdge(a, d) == false) return false;
                    }
                }
                else if (mf.fixB() && !mf.fixX())
                {
                    // B fixed: an X tie with a as an A index and d B-local.
                    a = rand_num.Next(gm.num_vA);
                    d = rand_num.Next(gm.num_vB);
                    if (missing)
                    {
                        if (gm.gX.getMissingEdge(a, d) == false) return false;
                    }
                }
                else
                {
                    return false;
                }
				// Same (d, a) order as in the node overload.
				return this.proposeBX(gm, d, a, mf.fixDensityB(), mf.fixDensityX(), mf.isMinDegree1(), mf.s0B(), mf.s0X());
			}
			else if(mf.includeA() && !mf.includeX() && mf.includeB())
			{
                if(mf.fixA() && mf.fixB())
                {
                    return false;
                }
                else if(mf.fixA())
                {
                    int a, d;
					a = rand_num.Next(gm.num_vB);
					d = rand_num.Next(gm.num_vB);
                    while (a == d) d = rand_num.Next(gm.num_vB);
					if (missing)
					{
						if (gm.gB.getMissingEdge(a, d) == false) return false;
					}
                    return this.proposeB(gm, a, d, mf.fixDensityB(), mf.s0B());
                }
                else if(mf.fixB())
                {
                    int a, d;
					a = rand_num.Next(gm.num_vA);
					d = rand_num.Next(gm.num_vA);
                    while (a == d) d = rand_num.Next(gm.num_vA);
					if (missing)
					{
						if (gm.gA.getMissingEdge(a, d) == false) return false;
					}
                    return this.proposeA(gm, a, d, mf.fixDensityA(), mf.s0A());
                }
                else
                {
                    int a, d;

                    // Both free: one draw over num_vA + num_vB picks both the network and the
                    // sender. Example with num_vA=3, num_vB=2: a=4 becomes a B tie from B node 1,
                    // and an A tie has chance 3/5.
                    a = rand_num.Next(gm.num_vA + gm.num_vB);
                    if (a < gm.num_vA)
                    {
			            d = rand_num.Next(gm.num_vA);
			            while (a == d) d = rand_num.Next(gm.num_vA);
						if (missing)
						{
							if (gm.gA.getMissingEdge(a, d) == false) return false;
						}
			            return this.proposeA(gm, a, d, mf.fixDensityA(), mf.s0A());
                    }
                    else
                    {
                        // Converted to B-local, since proposeB receives local indices in this
                        // branch.
                        a -= gm.num_vA;
                        d = rand_num.Next(gm.num_vB);
                        while (a == d) d = rand_num.Next(gm.num_vB);
						if (missing)
						{
							if (gm.gB.getMissingEdge(a, d) == false) return false;
						}
                        return this.proposeB(gm, a, d, mf.fixDensityB(), mf.s0B());
                    }
                }

			}
			else if(mf.includeA() && mf.includeX() && mf.includeB())
			{
                if(mf.fixA() && mf.fixX() && mf.fixB())
                {
                    return false;
                }
                else	
                {
                    int a, d;
                    // A fixed: a below num_vA gives an X tie to a combined B node; otherwise it
                    // gives a B tie between two combined B nodes. The missing checks shift each
                    // index back to local form.
                    if (mf.fixA() && !mf.fixX() && !mf.fixB())
                    {
                        a = rand_num.Next(gm.num_vA + gm.num_vB);

                        if (a < gm.num_vA)
                        {
                            d = gm.num_vA + rand_num.Next(gm.num_vB);
							if (missing)
							{
								if (gm.gX.getMissingEdge(a, d - gm.num_vA) == false) return false;
							}
                        }
                        else
                        {
                            // d is drawn B-local and compared with a's local index before being
                            // shifted, so the two B ends differ.
                            d = rand_num.Next(gm.num_vB);
                            while (a - gm.num_vA == d) d = rand_num.Next(gm.num_vB);
                            d += gm.num_vA;
							if (missing)
							{
								if (gm.gB.getMissingEdge(a - gm.num_vA, d - gm.num_vA) == false) return false;
							}
                        }
                    }
                    else if (!mf.fixA() && mf.fixX() && !mf.fixB())
                    {
                        // X fixed: the side of a decides between an A tie and a combined B tie.
                        a = rand_num.Next(gm.num_vA + gm.num_vB);
                        if (a < gm.num_vA)
                        {
                            d = rand_num.Next(gm.num_vA);
                            while (a == d) d = rand_num.Next(gm.num_vA);
							if (missing)
							{
								if (gm.gA.getMissingEdge(a, d) == false) return false;
							}
                        }
                        else
                        {
                            d = rand_num.Next(gm.num_vB);
                            while (a - gm.num_vA == d) d = rand_num.Next(gm.num_vB);
                            d += gm.num_vA;
							if (missing)
							{
								if (gm.gB.getMissingEdge(a - gm.num_vA, d - gm.num_vA) == false) return false;
							}
                        }
                    }
                    else if (!mf.fixA() && !mf.fixX() && mf.fixB())
                    {
                        // B fixed: a is always an A node. If d falls inside A, the loop redraws
                        // only within A, so the tie stays an A tie. Example with num_vA=3: d=3 or
                        // d=4 gives an X tie instead.
                        a = rand_num.Next(gm.num_vA);
                        d = rand_num.Next(gm.num_vA + gm.num_vB);
                        if (d < gm.num_vA)
                        {
                            while (a == d) d = rand_num.Next(gm.num_vA);
                        }
						if (missing)
						{
							if (d >= gm.num_vA ? !gm.gX.getMissingEdge(a, d - gm.num_vA) : !gm.gA.getMissingEdge(a, d)) return false;
						}
                    }
                    else if (!mf.fixA() && mf.fixX() && mf.fixB())
                    {
                        // Only A ties are free.
                        a = rand_num.Next(gm.num_vA);
                        d = rand_num.Next(gm.num_vA);
                        while (a == d) d = rand_num.Next(gm.num_vA);
						if (missing)
						{
							if (gm.gA.getMissingEdge(a, d) == false) return false;
						}
                    }
                    else if (mf.fixA() && !mf.fixX() && mf.fixB())
                    {
                        // Only X ties are free; d is combined and shifted back for gX.
                        a = rand_num.Next(gm.num_vA);
                        d = gm.num_vA + rand_num.Next(gm.num_vB);
						if (missing)
						{
							if (gm.gX.getMissingEdge(a, d - gm.num_vA) == false) return false;
						}
                    }
                    else if (mf.fixA() && mf.fixX() && !mf.fixB())
                    {
                        // Only B ties are free; both ends are shifted to combined form after the
                        // distinct draw.
                        a = rand_num.Next(gm.num_vB);
                        d = rand_num.Next(gm.num_vB);
                        while (a == d) d = rand_num.Next(gm.num_vB);
                        a += gm.num_vA;
                        d += gm.num_vA;
						if (missing)
						{
							if (gm.gB.getMissingEdge(a - gm.num_vA, d - gm.num_vA) == false) return false;
						}
                    }
                    else
                    {
                        // All free: two distinct draws over all nodes. Two A nodes make an A tie
                        // and two B nodes make a B tie. A mixed pair is an X tie in either order,
                        // so the gX check takes the smaller index as the A end. Example with
                        // num_vA=3: a=4, d=1 checks gX(1, 1).
                        a = rand_num.Next(gm.num_vA + gm.num_vB);
                        d = rand_num.Next(gm.num_vA + gm.num_vB);
                        while (a == d) d = rand_num.Next(gm.num_vA + gm.num_vB);
                        if (missing)
                        {
                            if (a < gm.num_vA && d < gm.num_vA ? !gm.gA.getMissingEdge(a, d)
                                : a >= gm.num_vA && d >= gm.num_vA ? !gm.gB.getMissingEdge(a - gm.num_vA, d - gm.num_vA)
                                : !gm.gX.getMissingEdge(System.Math.Min(a, d), System.Math.Max(a, d) - gm.num_vA)) return false;
                        }
                    }
				
    				// In the all-free branch a mixed pair can reach proposeAXB with a as the B
    				// end.
    				return this.proposeAXB(gm, a, d, mf.fixDensityA(), mf.fixDensityX(), mf.fixDensityB(), 
                        mf.isMinDegree1(), mf.s0A(), mf.s0X(), mf.s0B());
                }
            }
			else return false;
		}

	    /// <summary>
	    /// Proposes an X tie for a random A node, limited to B nodes in the same or a neighbouring
	    /// wave. From the updates below, betweenWaveA_degree and betweenWaveB_degree count each
	    /// node's X ties to a lower wave. A change that would remove a node's last such tie is
	    /// refused before proposeX is called.
	    /// </summary>
	    public bool snowballPropose(MLgraph gm)
	    {
		    // a is drawn uniformly over all A nodes.
		    int a = rand_num.Next(gm.num_vA);	// all the nodes idx start from 0
		    int d;

		    if (gm.gX.waveA[a] == 0)
		    {
			    // Wave 0: the draw spans the concatenated lists of B nodes in waves 0 and 1. The
			    // first num_waveBNodes[0] positions map to wave 0.
			    d = rand_num.Next(gm.gX.num_waveBNodes[0] + gm.gX.num_waveBNodes[1]);
			    if (d < gm.gX.num_waveBNodes[0])
				    d = gm.gX.wave_Bnodes[0,d];
			    else
			    {
				    d = gm.gX.wave_Bnodes[1,d-gm.gX.num_waveBNodes[0]];
				    // Removing an existing tie to a wave-1 B node whose count at [1, d] is 1 would
				    // leave it with no tie to a lower wave, so the proposal is refused.
				    if (gm.gX.getEdge(a,d))
					    if (gm.gX.betweenWaveB_degree[1, d] == 1)
						    return false;			
			    }	
		    }
		    else if (gm.gX.waveA[a] == gm.gX.num_waves - 1)	// the max wave
		    {
				// Top wave: the candidates are only B nodes from wave num_waves - 2. The guard is
				// on a's own count, since a is the later-wave end.
				d = gm.gX.wave_Bnodes[gm.gX.num_waves - 2, rand_num.Next(gm.gX.num_waveBNodes[gm.gX.num_waves - 2])];
				if (gm.gX.getEdge(a,d))
					if (gm.gX.betweenWaveA_degree[gm.gX.num_waves - 1, a] == 1)
						return false;				
		    }
		    else
		    {
			    // Middle wave w: the draw spans the concatenated lists for waves w-1, w and w+1.
			    // Example with wave counts 3, 4 and 5: d is drawn in 0..11; d=5 maps to entry 2 of
			    // wave w, and d=9 maps to entry 9-4-3=2 of wave w+1.
			    d = rand_num.Next(gm.gX.num_waveBNodes[gm.gX.waveA[a] - 1] + gm.gX.num_waveBNodes[gm.gX.waveA[a]] + gm.gX.num_waveBNodes[gm.gX.waveA[a] + 1]);
			    if (d < gm.gX.num_waveBNodes[gm.gX.waveA[a] - 1])
			    {
				    d = gm.gX.wave_Bnodes[gm.gX.waveA[a] - 1,d];
				    // Earlier-wave B node: a is the later end, so a's count is guarded.
				    if (gm.gX.getEdge(a,d))
					    if (gm.gX.betweenWaveA_degree[gm.gX.waveA[a], a] == 1)
						    return false;				
			    }
			    else if (d < gm.gX.num_waveBNodes[gm.gX.waveA[a] - 1] + gm.gX.num_waveBNodes[gm.gX.waveA[a]])
			    {
				    // Same-wave ties are not counted by either table, so there is no guard.
				    d = gm.gX.wave_Bnodes[gm.gX.waveA[a],d - gm.gX.num_waveBNodes[gm.gX.waveA[a] - 1]];
			    }
			    else
			    {
				    d = gm.gX.wave_Bnodes[gm.gX.waveA[a] + 1,d - gm.gX.num_waveBNodes[gm.gX.waveA[a]] - gm.gX.num_waveBNodes[gm.gX.waveA[a] - 1]];
				    // Later-wave B node: d is the later end, so its count, at row waveB[d], is
				    // guarded.
				    if (gm.gX.getEdge(a,d))
					    if (gm.gX.betweenWaveB_degree[gm.gX.waveB[d], d] == 1)
						    return false;				
			    }
		    }

		    // If proposeX returns true, the count of the later-wave end moves by one: down when
		    // the tie existed beforehand, up when it did not. Equal waves change no count.
		    if (gm.gX.getEdge(a,d))
		    {
			    if (this.proposeX(gm, a, d, mf.fixDensityX(), mf.isMinDegree1(), mf.s0X()))
			    {
				    if (gm.gX.waveA[a] > gm.gX.waveB[d])
					    gm.gX.betweenWaveA_degree[gm.gX.waveA[a],a]--;
				    else if (gm.gX.waveA[a] < gm.gX.waveB[d])
					    gm.gX.betweenWaveB_degree[gm.gX.waveB[d],d]--;
				    return true;
			    }			
		    }
		    else
		    {
			    if (this.proposeX(gm, a, d, mf.fixDensityX(), mf.isMinDegree1(), mf.s0X()))
			    {
				    if (gm.gX.waveA[a] > gm.gX.waveB[d])
					    gm.gX.betweenWaveA_degree[gm.gX.waveA[a],a]++;
				    else if (gm.gX.waveA[a] < gm.gX.waveB[d])
					    gm.gX.betweenWaveB_degree[gm.gX.waveB[d],d]++;					
				    return true;
			    }			
		    }
		    // Reached only when proposeX returned false, in which case no count is changed.
		    return false;
	    }
    }
}
