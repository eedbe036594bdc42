/*
 * Computes whole-graph counts and change values of structural statistics for a multilevel graph:
 * directed statistics on network B from gm.gB, and cross-level statistics that pair the degrees in
 * networks A and B with ties in gm.gX. The numof methods with loops total a statistic over nodes
 * or node pairs. The change methods share one signature and return how far a statistic moves when
 * the tie from estart to eend is toggled, read mostly from degree arrays and the graph's
 * pair-count matrices twopath, D2p and U2p. A1B2X3 says which network holds the toggled tie: 1 for
 * A, 2 for B, anything else for X. In the B alternating forms, lambda above 1 weights counts
 * through Utility.power with table, and lambda below 1 gives 0; attr_index is read by no method
 * here.
 */
using System;

namespace MPNetv1._04 {
    partial class GraphStats {
        /// <summary>
        /// Sums over every ordered pair (i, j) of B nodes, diagonal included. With lambda above 1
        /// each pair adds 1 - Utility.power(U2p[i,j], table) and the total is scaled once by
        /// lambda; with lambda exactly 1 each pair with a positive U2p adds 1; below 1 nothing is
        /// added.
        /// </summary>
        public static double numofA2PUB(MLgraph gm, double lambda, double[] table, int attr_index) {
            double N = 0;
            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        N += 1 - Utility.power(gm.gB.U2p[i, j], table);
                    }
                }
                N *= lambda;
            }
            else if (lambda == 1)
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    for (int j = 0; j < gm.num_vB; j++)
                    {
                        if (gm.gB.U2p[i, j] > 0)
                            N++;
                    }
                }
            }
            // Halving gives one count per unordered pair when U2p holds the same value at [i,j]
            // and [j,i]; for example at lambda 1 with U2p[0,1] = U2p[1,0] = 2 and every other
            // entry 0, N is 2 and the result is 1.
            return N * 0.5f;
        }

        /// <summary>
        /// Returns 0 for every input, as do the three numof methods after it.
        /// </summary>
        public static double numofA2PTDB(MLgraph gm, double lambda, double[] table, int attr_index) {
            return 0;
        }

        public static double numofA2PTUB(MLgraph gm, double lambda, double[] table, int attr_index) {
            return 0;
        }

        public static double numofA2PDUB(MLgraph gm, double lambda, double[] table, int attr_index) {
            return 0;
        }

        public static double numofA2PTDUB(MLgraph gm, double lambda, double[] table, int attr_index) {
            return 0;
        }

        public static double changeArcB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			// Ties toggled in network A or X leave every B statistic unchanged, so each B change
			// method starts with this same gate.
			if (A1B2X3 != 2) return 0;
            // One arc added or removed moves the arc count by exactly one.
            return 1;
        }

        public static double changeReciprocityB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
            // The tie forms or breaks a mutual pair only if the opposite arc from eend to estart
            // is present.
            if(gm.gB.getEdge(eend, estart))
				return 1;
			return 0;
        }

        public static double changeIn2StarB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
            // Each arc already pointing into eend pairs with the toggled arc to make one
            // in-2-star, so the change equals that in-degree; an in-degree of 3 gives 3.
            return gm.gB.indegree[eend];
        }

        public static double changeOut2StarB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
            if (A1B2X3 != 2) return 0;
            // Each arc already leaving estart pairs with the toggled arc to make one out-2-star.
            return gm.gB.outdegree[estart];
        }

        public static double changeIn3StarB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
            if (A1B2X3 != 2) return 0;
            // The change is the number of pairs among eend's existing in-arcs, d(d-1)/2, so d = 4
            // gives 6. d(d-1) is always even, so halving it is exact, and the guard returns 0
            // where the formula would give 0 anyway.
            if (gm.gB.indegree[eend] > 1)
                return gm.gB.indegree[eend] * (gm.gB.indegree[eend] - 1) / 2;
            return 0;
        }

        public static double changeOut3StarB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
            if (A1B2X3 != 2) return 0;
            // Mirrors changeIn3StarB on the out-arcs of estart.
            if (gm.gB.outdegree[estart] > 1)
                return gm.gB.outdegree[estart] * (gm.gB.outdegree[estart] - 1) / 2;
            return 0;
        }

        public static double changeTwopathB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
			// New two-paths are k-estart-eend, one per in-arc of estart, and estart-eend-k, one
			// per out-arc of eend. When eend to estart exists it sits in both degrees and would
			// give eend-estart-eend and estart-eend-estart, which return to their start, so 2 is
			// subtracted.
			if (gm.gB.getEdge(eend, estart))
				return gm.gB.indegree[estart] + gm.gB.outdegree[eend] - 2;
			return gm.gB.indegree[estart] + gm.gB.outdegree[eend];
        }

        public static double changeTransitiveTB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
            if (A1B2X3 != 2) return 0;
            // Sums the three pair counts at (estart, eend), each read in the same orientation as
            // the toggled arc.
            return gm.gB.twopath[estart, eend] + gm.gB.D2p[estart, eend] + gm.gB.U2p[estart, eend];
        }

        public static double changeCyclicTB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
            // Reads the entry in the reverse direction, eend to estart, where changeTransitiveTB
            // reads estart to eend.
            return gm.gB.twopath[eend, estart];
        }

        public static double changeT1B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
            int N = 0;
            // Nonzero only when the reverse arc exists; then each node i tied both ways to estart
            // and both ways to eend adds 1.
            if (gm.gB.getEdge(eend, estart))
            {
                for (int i = 0; i < gm.num_vB; i++)
                {
                    if (gm.gB.getEdge(i, estart) && gm.gB.getEdge(estart, i) && gm.gB.getEdge(eend, i) && gm.gB.getEdge(i, eend))
                    {
                        N++;
                    }
                }
            }
            return N;
        }

        public static double changeT2B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
			int N = 0;
			// With the reverse arc a single node can add up to five: four tests each need a mutual
			// tie with one endpoint plus one arc with the other, and the last needs mutual ties
			// with both, so a node mutual with both endpoints passes all five.
			if (gm.gB.getEdge(eend, estart))
			{
				for(int i = 0; i < gm.num_vB; i++)
				{
					if(gm.gB.getEdge(eend, i) && gm.gB.getEdge(i, eend) && gm.gB.getEdge(i, estart))
						N++;
					if(gm.gB.getEdge(eend, i) && gm.gB.getEdge(i, eend) && gm.gB.getEdge(estart, i))
						N++;
					if(gm.gB.getEdge(estart, i) && gm.gB.getEdge(i, estart) && gm.gB.getEdge(i, eend))
						N++;
					if(gm.gB.getEdge(estart, i) && gm.gB.getEdge(i, estart) && gm.gB.getEdge(eend,i))
						N++;
					if(gm.gB.getEdge(estart, i) && gm.gB.getEdge(i, estart) && gm.gB.getEdge(eend,i) && gm.gB.getEdge(i,eend))
						N++;
				}
			}
			else
			{
				// Without the reverse arc only nodes tied both ways to both endpoints count, once
				// each.
				for(int i = 0; i < gm.num_vB; i++)
				{
					if(gm.gB.getEdge(estart, i) && gm.gB.getEdge(i, estart) && gm.gB.getEdge(eend, i) && gm.gB.getEdge(i, eend))
					{
						N++;
					}
				}
			}
			return N;
        }

        public static double changeT3B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
			int N = 0;
			// With the reverse arc each i is tested four times: the plain two-paths eend-i-estart
			// and estart-i-eend, and two cases that add a mutual tie between i and one endpoint.
			if (gm.gB.getEdge(eend, estart))
			{
				for(int i = 0; i < gm.num_vB; i++)
				{
					if(gm.gB.getEdge(eend, i) && gm.gB.getEdge(i, estart))
						N++;
					if(gm.gB.getEdge(estart, i) && gm.gB.getEdge(i, eend))
						N++;
					if(gm.gB.getEdge(eend, i) && gm.gB.getEdge(i, eend) && gm.gB.getEdge(i, estart))
						N++;
					if(gm.gB.getEdge(i, estart) && gm.gB.getEdge(estart, i) && gm.gB.getEdge(eend,i))
						N++;
				}
			}
			else
			{
				// Without the reverse arc only the two mutual-tie tests remain, so each i adds 0
				// to 2.
				for(int i = 0; i < gm.num_vB; i++)
				{
					if(gm.gB.getEdge(eend, i) && gm.gB.getEdge(i, eend) && gm.gB.getEdge(i, estart))
						N++;
					if(gm.gB.getEdge(estart, i) && gm.gB.getEdge(i, estart) && gm.gB.getEdge(eend,i))
						N++;
				}
			}
			return N;
        }

        public static double changeT4B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
			int N = 0;
			// With the reverse arc, i counts once if it sends arcs to both endpoints and once more
			// if it is tied both ways to eend and receives an arc from estart.
			if (gm.gB.getEdge(eend, estart))
			{
				for(int i = 0; i < gm.num_vB; i++)
				{
					if(gm.gB.getEdge(i,estart) && gm.gB.getEdge(i,eend))
						N++;
					if(gm.gB.getEdge(i,eend) &&gm.gB.getEdge(eend,i) && gm.gB.getEdge(estart,i))
						N++;
				}
			}
			else
			{
				for(int i = 0; i < gm.num_vB; i++)
				{
					// Here i is excluded when it equals either endpoint, so only third nodes tied
					// both ways to eend that also receive an arc from estart count.
					if(gm.gB.getEdge(eend, i) && gm.gB.getEdge(i, eend) && gm.gB.getEdge(estart, i) && i != estart && i != eend)
					{
						N++;
					}
				}
			}
			return N;
        }

        public static double changeT5B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
			int N = 0;
			if (gm.gB.getEdge(eend, estart))
			{
				for(int i = 0; i < gm.num_vB; i++)
				{
					// With the reverse arc, i counts once for receiving arcs from both endpoints
					// and once more for a mutual tie with estart together with an arc from i to
					// eend.
					if(gm.gB.getEdge(estart, i) && gm.gB.getEdge(eend, i))
						N++;
					if(gm.gB.getEdge(i, estart) && gm.gB.getEdge(estart, i) && gm.gB.getEdge(i,eend))
						N++;
				}
			}
			else
			{
				for(int i = 0; i < gm.num_vB; i++)
				{
					// Without it, only nodes tied both ways to estart that also send to eend
					// count.
					if(gm.gB.getEdge(estart, i) && gm.gB.getEdge(i, estart) && gm.gB.getEdge(i, eend))
						N++;
				}
			}
			return N;
        }

        public static double changeT6B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
			int N = 0;
			// Only a reverse arc gives a nonzero result: the count of nodes tied both ways to
			// estart plus those tied both ways to eend, so a node mutual with both adds 2.
			if (gm.gB.getEdge(eend, estart))
			{
				for(int i = 0; i < gm.num_vB; i++)
				{
					if(gm.gB.getEdge(i,estart) && gm.gB.getEdge(estart,i))
						N++;
					if(gm.gB.getEdge(i,eend) && gm.gB.getEdge(eend,i))
						N++;
				}
			}
			return N;
        }

        public static double changeT7B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
			int N = 0;
			if (gm.gB.getEdge(eend, estart))
			{
				for(int i = 0; i < gm.num_vB; i++)
				{
					// The i != eend test keeps the reverse arc eend to estart out of estart's
					// in-neighbour count; the next two tests count every in-neighbour of eend,
					// then one more for each that is also an out-neighbour.
					if(gm.gB.getEdge(i, estart) && i!=eend)
						N++;
					if(gm.gB.getEdge(i, eend))
						N++;
					if(gm.gB.getEdge(i, eend) && gm.gB.getEdge(eend,i))
						N++;
				}
				return N;
			}
			// Without the reverse arc the change is read directly from degree[eend].
			return gm.gB.degree[eend];
		}

        public static double changeT8B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
			int N = 0;
			if (gm.gB.getEdge(eend, estart))
			{
				for(int i = 0; i < gm.num_vB; i++)
				{
					// Counts out-neighbours of estart, out-neighbours of eend other than estart,
					// and nodes tied both ways to estart; the single & evaluates both getEdge
					// calls but yields the same truth value as &&.
					if(gm.gB.getEdge(estart, i))
						N++;
					if(gm.gB.getEdge(eend, i) && i!= estart)
						N++;
					if(gm.gB.getEdge(i, estart)&gm.gB.getEdge(estart,i))
						N++;
				}
				return N;
			}
			// Without the reverse arc the change is read directly from degree[estart].
			return gm.gB.degree[estart];
        }

        public static double changeSinkB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
			double N = 0;
			// An estart that receives but does not send loses that status once it sends,
			// subtracting 1. Example: estart with indegree 2, outdegree 0 and an untied eend gives
			// -1 + 1 = 0.
			if (gm.gB.outdegree[estart] == 0 && gm.gB.indegree[estart] != 0)
				N--;
			// A node with no ties at all that starts receiving only adds 1.
			if (gm.gB.indegree[eend] == 0 && gm.gB.outdegree[eend] == 0)
				N++;
			return N;
        }

        public static double changeSourceB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
			double N = 0;
			// An untied estart that starts sending adds 1; an eend that sends but does not yet
			// receive loses its status, subtracting 1.
			if (gm.gB.outdegree[estart] == 0 && gm.gB.indegree[estart] == 0)
				N++;
			if (gm.gB.indegree[eend] == 0 && gm.gB.outdegree[eend] != 0)
				N--;
			return N;
        }

        public static double changeDIsolateB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
			double N = 0;
			// Each endpoint with neither in- nor out-arcs stops being isolated, so the result
			// ranges from -2 to 0.
			if (gm.gB.indegree[estart] == 0 && gm.gB.outdegree[estart] == 0)
				N--;
			if (gm.gB.indegree[eend] == 0 && gm.gB.outdegree[eend] == 0)
				N--;
			return N;
        }

        public static double changeAinSB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
			// Above 1 the in-degree of eend is weighted as lambda * (1 - Utility.power(indegree,
			// table)); at exactly 1 the change is 1 once eend already has an in-arc and 0
			// otherwise; below 1 it is 0.
			if(lambda>1)
                return lambda * (1 - Utility.power(gm.gB.indegree[eend], table));
            else if (lambda == 1) return gm.gB.indegree[eend] > 0 ? 1 : 0;
            return 0;
        }

        public static double changeAoutSB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
            // Same scheme as changeAinSB, applied to the out-degree of estart.
            if (lambda > 1)
                return lambda * (1 - Utility.power(gm.gB.outdegree[estart], table));
            else if (lambda == 1) return gm.gB.outdegree[estart] > 0 ? 1 : 0;
            return 0;
        }

        public static double changeAinAoutSB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
			int id1, od1, id2, od2;
			double theta1, theta2;
			// Both thetas take lambda, so 1 - theta2 / theta1 / (theta2 - 1) reduces to 1 -
			// 1/(lambda - 1): 0 at lambda 2 and negative between 1 and 2, where Math.Pow still
			// returns a signed value for the whole-number exponents used.
			theta1 = theta2 = lambda;
			// degree is taken from both in- and out-degree of each endpoint; when eend to estart
			// exists one more is taken from estart's in-degree and eend's out-degree, leaving that
			// arc out of id1 and od2.
			if (gm.gB.getEdge(eend, estart))
			{
				id1 = (gm.gB.indegree[estart] - gm.gB.degree[estart] - 1);
				id2 = gm.gB.indegree[eend] - gm.gB.degree[eend];
				od1 = (gm.gB.outdegree[estart] - gm.gB.degree[estart]);
				od2 = gm.gB.outdegree[eend] - gm.gB.degree[eend] - 1;
			}
			else
			{
				id1 = (gm.gB.indegree[estart] - gm.gB.degree[estart]);
				id2 = gm.gB.indegree[eend] - gm.gB.degree[eend];
				od1 = (gm.gB.outdegree[estart] - gm.gB.degree[estart]);
				od2 = gm.gB.outdegree[eend] - gm.gB.degree[eend];
			}
			// The exponent od1 + degree[estart] equals outdegree[estart], and od2 + degree[eend]
			// equals outdegree[eend], less one when the reverse arc exists. At lambda 1 or below
			// the result is 0.
			if(theta1 > 1)
			{
				return theta1 * Math.Pow(1 - 1 / theta1, od1 + gm.gB.degree[estart])
				* (1 - Math.Pow(1 - 1 / theta1, id1) * Math.Pow(1 - theta2 / theta1 / (theta2 - 1), gm.gB.degree[estart]))
				+ theta2 * Math.Pow(1 - 1 / theta1, id2) * (Math.Pow(1 - 1 / theta1, gm.gB.degree[eend])
				- Math.Pow(1 - 1 / theta2, od2 + gm.gB.degree[eend]) * Math.Pow(1 - theta2 / theta1 / (theta2 - 1), gm.gB.degree[eend]));
			}
			return 0.0;
        }

        public static double changeATTB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
			// change is 0 when adding and -1 when removing, so a cached count that still holds the
			// toggled arc is read as it would be without it.
			int change = isAdd == true ? 0 : -1;
			double N = 0.0f;
			// Above 1 the result has two parts: each pair whose two-path count the toggled arc
			// raises adds Utility.power of that count, and the arc's own pair adds lambda * (1 -
			// Utility.power(twopath[estart, eend], table)).
			if (lambda > 1)
			{
				for (int i = 0; i < gm.num_vB; i++)
				{
					// Arcs estart to i and eend to i mean the toggle adds the path estart-eend-i
					// to the tied pair (estart, i); arcs i to estart and i to eend mean it adds
					// i-estart-eend to the tied pair (i, eend).
					if (gm.gB.getEdge(estart, i) && gm.gB.getEdge(eend, i))
						N += Utility.power(gm.gB.twopath[estart, i] + change, table);
					if (gm.gB.getEdge(i, estart) && gm.gB.getEdge(i, eend))
						N += Utility.power(gm.gB.twopath[i, eend] + change, table);
				}
				N += lambda * (1 - Utility.power(gm.gB.twopath[estart, eend], table));
			}
			else if (lambda == 1)
			{
				for (int i = 0; i < gm.num_vB; i++)
				{
					// At lambda 1 a pair counts only when its two-path count crosses between 0 and
					// 1. When removing, the count still holds the tie and is read as 1; when adding
					// it is read as 0.
					if (!isAdd)
					{
						if (gm.gB.twopath[estart, i] == 1 && gm.gB.getEdge(estart, i) && gm.gB.getEdge(eend, i))
							N += 1;
						if (gm.gB.twopath[i, eend] == 1 && gm.gB.getEdge(i, estart) && gm.gB.getEdge(i, eend))
							N += 1;
					}
					else
					{
						if (gm.gB.twopath[estart, i] == 0 && gm.gB.getEdge(estart, i) && gm.gB.getEdge(eend, i))
							N += 1;
						if (gm.gB.twopath[i, eend] == 0 && gm.gB.getEdge(i, estart) && gm.gB.getEdge(i, eend))
							N += 1;
					}
				}
				// The arc's own pair adds 1 when at least one two-path from estart to eend exists.
				if (gm.gB.twopath[estart, eend] > 0)
					N += 1;
			}
			return N;
        }

        public static double changeATCB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
			int change = isAdd == true ? 0 : -1;
			double N = 0;
			if (lambda > 1)
			{
				for (int i = 0; i < gm.num_vB; i++)
				{
					// A node i with an arc i to estart and an arc eend to i meets the toggled arc
					// both ways round: it adds i-estart-eend to pair (i, eend) and estart-eend-i
					// to pair (estart, i), so both counts are weighted.
					if (gm.gB.getEdge(i, estart) && gm.gB.getEdge(eend, i))
						N += Utility.power(gm.gB.twopath[i, eend] + change, table) + Utility.power(gm.gB.twopath[estart, i] + change , table);
				}
				// The arc's own term reads twopath from eend to estart, the reverse of changeATTB.
				N += lambda * (1 - Utility.power(gm.gB.twopath[eend, estart], table));
			}
			else if (lambda == 1)
			{
				for (int i = 0; i < gm.num_vB; i++)
				{
					if (!isAdd)
					{
						// At lambda 1 the same two pairs count only when their cached value sits
						// at the crossing: 1 when removing, 0 when adding.
						if (gm.gB.twopath[estart, i] == 1 && gm.gB.getEdge(i, estart) && gm.gB.getEdge(eend, i))
							N += 1;
						if (gm.gB.twopath[i, eend] == 1 && gm.gB.getEdge(i, estart) && gm.gB.getEdge(eend, i))
							N += 1;
					}
					else
					{
						if (gm.gB.twopath[estart, i] == 0 && gm.gB.getEdge(i, estart) && gm.gB.getEdge(eend, i))
							N += 1;
						if (gm.gB.twopath[i, eend] == 0 && gm.gB.getEdge(i, estart) && gm.gB.getEdge(eend, i))
							N += 1;
					}
				}
				if (gm.gB.twopath[eend, estart] > 0)
					N += 1;
			}
			return N;
        }

        public static double changeATDB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
			int change = isAdd == true ? 0 : -1;
			double N = 0;
			if (lambda > 1)
			{
				for (int i = 0; i < gm.num_vB; i++)
				{
					// D2p takes the place of twopath: estart-to-i with eend-to-i weights D2p[eend,
					// i], estart-to-i with i-to-eend weights D2p[i, eend], and the arc's own pair
					// reads D2p[estart, eend].
					if (gm.gB.getEdge(estart, i) && gm.gB.getEdge(eend, i))
						N += Utility.power(gm.gB.D2p[eend, i] + change, table);
					if (gm.gB.getEdge(estart, i) && gm.gB.getEdge(i, eend))
						N += Utility.power(gm.gB.D2p[i, eend] + change, table);
				}
				N += lambda * (1 - Utility.power(gm.gB.D2p[estart, eend], table));
			}
			else if (lambda == 1)
			{
				for (int i = 0; i < gm.num_vB; i++)
				{
					if (!isAdd)
					{
						if (gm.gB.D2p[eend, i] == 1 && gm.gB.getEdge(estart, i) && gm.gB.getEdge(eend, i))
							N += 1;
						if (gm.gB.D2p[i, eend] == 1 && gm.gB.getEdge(estart, i) && gm.gB.getEdge(i, eend))
							N += 1;
					}
					else
					{
						if (gm.gB.D2p[eend, i] == 0 && gm.gB.getEdge(estart, i) && gm.gB.getEdge(eend, i))
							N += 1;
						if (gm.gB.D2p[i, eend] == 0 && gm.gB.getEdge(estart, i) && gm.gB.getEdge(i, eend))
							N += 1;
					}
				}
				if (gm.gB.D2p[estart, eend] > 0)
					N += 1;
			}
			return N;
        }

        public static double changeATUB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
			int change = isAdd == true ? 0 : -1;
			double N = 0;
			if (lambda > 1)
			{
				for (int i = 0; i < gm.num_vB; i++)
				{
					// U2p version: estart-to-i with i-to-eend weights U2p[estart, i], i-to-estart
					// with i-to-eend weights U2p[i, estart], and the arc's own pair reads
					// U2p[estart, eend].
					if (gm.gB.getEdge(estart, i) && gm.gB.getEdge(i, eend))
						N += Utility.power(gm.gB.U2p[estart, i] + change, table);
					if (gm.gB.getEdge(i, estart) && gm.gB.getEdge(i, eend))
						N += Utility.power(gm.gB.U2p[i, estart] + change, table);
				}
				N += lambda * (1 - Utility.power(gm.gB.U2p[estart, eend], table));
			}
			else if (lambda == 1)
			{
				for (int i = 0; i < gm.num_vB; i++)
				{
					if (!isAdd)
					{
						if (gm.gB.U2p[estart, i] == 1 && gm.gB.getEdge(estart, i) && gm.gB.getEdge(i, eend))
							N += 1;
						if (gm.gB.U2p[i, estart] == 1 && gm.gB.getEdge(i, estart) && gm.gB.getEdge(i, eend))
							N += 1;
					}
					else
					{
						if (gm.gB.U2p[estart, i] == 0 && gm.gB.getEdge(estart, i) && gm.gB.getEdge(i, eend))
							N += 1;
						if (gm.gB.U2p[i, estart] == 0 && gm.gB.getEdge(i, estart) && gm.gB.getEdge(i, eend))
							N += 1;
					}
				}
				// As in the other lambda-1 branches, the arc's own pair adds 1 when its cached
				// count is positive.
				if (gm.gB.U2p[estart, eend] > 0)
					N += 1;
			}
			return N;
        }

        /// <summary>
        /// Returns 0 for every input, as do the next three change methods.
        /// </summary>
        public static double changeATTDB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
            return 0;
        }

        public static double changeATTUB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
            return 0;
        }

        public static double changeATDUB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
            return 0;
        }

        public static double changeATTDUB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
            return 0;
        }

        public static double changeA2PTB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
			int change = isAdd == true ? 0 : -1;
			double N = 0.0f;
			// Unlike changeATTB there is no term for the arc's own pair: only the counts the arc
			// raises are weighted, estart-eend-i for each out-neighbour i of eend and
			// i-estart-eend for each in-neighbour i of estart.
			if (lambda > 1)
			{
				for (int i = 0; i < gm.num_vB; i++)
				{
					// A two-path needs three distinct nodes, so i equal to either endpoint is
					// skipped.
					if (i == estart || i == eend)
						continue;
					if (gm.gB.getEdge(eend, i))
						N += Utility.power(gm.gB.twopath[estart, i] + change, table);
					if (gm.gB.getEdge(i, estart))
						N += Utility.power(gm.gB.twopath[i, eend] + change, table);
				}
			}
			else if (lambda == 1)
			{
				for (int i = 0; i < gm.num_vB; i++)
				{
					if (i == estart || i == eend)
						continue;
					if (!isAdd)
					{
						if (gm.gB.twopath[estart, i] == 1 && gm.gB.getEdge(eend, i))
							N += 1;
						if (gm.gB.twopath[i, eend] == 1 && gm.gB.getEdge(i, estart))
							N += 1;
					}
					else
					{
						// When adding, a pair with no two-path yet gains its first and counts 1;
						// when removing, a pair whose cached count is 1 loses its only one and
						// counts 1.
						if (gm.gB.twopath[estart, i] == 0 && gm.gB.getEdge(eend, i))
							N += 1;
						if (gm.gB.twopath[i, eend] == 0 && gm.gB.getEdge(i, estart))
							N += 1;
					}
				}
			}
			return N;
        }

        public static double changeA2PDB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
			int change = isAdd == true ? 0 : -1;
			double N = 0.0f;
			if (lambda > 1)
			{
				for (int i = 0; i < gm.num_vB; i++)
				{
					// Each out-neighbour i of estart weights D2p[eend, i]; i is not checked
					// against the endpoints here.
					if (gm.gB.getEdge(estart, i))
						N += Utility.power(gm.gB.D2p[eend, i] + change, table);
				}
			}
			else if (lambda == 1)
			{
				for (int i = 0; i < gm.num_vB; i++)
				{
					if (!isAdd)
					{
						if (gm.gB.D2p[eend, i] == 1 && gm.gB.getEdge(estart, i))
							N += 1;
					}
					else
					{
						if (gm.gB.D2p[eend, i] == 0 && gm.gB.getEdge(estart, i))
							N += 1;
					}
				}
			}
			return N;
        }

        public static double changeA2PUB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 != 2) return 0;
			int change = isAdd == true ? 0 : -1;
			double N = 0.0f;
			if (lambda > 1)
			{
				for (int i = 0; i < gm.num_vB; i++)
				{
					// Each in-neighbour i of eend weights U2p[estart, i].
					if (gm.gB.getEdge(i, eend))
						N += Utility.power(gm.gB.U2p[estart, i] + change, table);
				}
			}
			else if (lambda == 1)
			{
				for (int i = 0; i < gm.num_vB; i++)
				{
					if (!isAdd)
					{
						if (gm.gB.U2p[estart, i] == 1 && gm.gB.getEdge(i, eend))
							N += 1;
					}
					else
					{
						if (gm.gB.U2p[estart, i] == 0 && gm.gB.getEdge(i, eend))
							N += 1;
					}
				}
			}
			return N;
        }

        public static double changeA2PTDB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
            return 0;
        }

        public static double changeA2PTUB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
            return 0;
        }

        public static double changeA2PDUB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
            return 0;
        }

        public static double changeA2PTDUB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
            return 0;
        }

        // AX Statistics

        public static double numof2StarAX(MLgraph gm, double lambda, double[] table, int attr_index) {
			// Sums, over A nodes, A degree times X degree, pairing each A tie at a node with each
			// of its X ties; degrees 3 and 2 give 6.
			double N = 0;
			for(int i = 0; i < gm.num_vA; i++)
			{
				N += gm.gA.degree[i] * gm.gX.degreeA[i];
			}
			return N;
        }

        /// <summary>
        /// An A tie raises the A degree of both endpoints, so each gains as many new pairs as it
        /// has X ties; a B tie changes nothing; an X tie raises estart's X degree, so estart is
        /// read as the A-side node and gains its A degree.
        /// </summary>
        public static double change2StarAX(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 == 1)
			{
				return gm.gX.degreeA[estart] + gm.gX.degreeA[eend];
			}
			else if (A1B2X3 == 2)
			{
				return 0;
			}
			else
				return gm.gA.degree[estart];
        }

        public static double numofIn2StarAX(MLgraph gm, double lambda, double[] table, int attr_index) {
			double N = 0;
			for(int i = 0; i < gm.num_vA; i++)
			{
				N += gm.gA.indegree[i] * gm.gX.degreeA[i];
			}
			return N;
        }

        /// <summary>
        /// In-degree version: an A arc adds pairs only at eend, whose in-degree rises, and an X tie
        /// adds estart's A in-degree.
        /// </summary>
        public static double changeIn2StarAX(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 == 1)
			{
				return gm.gX.degreeA[eend];
			}
			else if (A1B2X3 == 2)
			{
				return 0;
			}
			else
				return gm.gA.indegree[estart];
        }

        public static double numofOut2StarAX(MLgraph gm, double lambda, double[] table, int attr_index) {
			double N = 0;
			for(int i = 0; i < gm.num_vA; i++)
			{
				N += gm.gA.outdegree[i] * gm.gX.degreeA[i];
			}
			return N;
        }

        /// <summary>
        /// Out-degree version: an A arc adds at estart, and an X tie adds estart's A out-degree.
        /// </summary>
        public static double changeOut2StarAX(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 == 1)
			{
				return gm.gX.degreeA[estart];
			}
			else if (A1B2X3 == 2)
			{
				return 0;
			}
			else
				return gm.gA.outdegree[estart];
        }

        /// <summary>
        /// Same form as numof2StarAX, over B nodes and their X degrees.
        /// </summary>
        public static double numof2StarBX(MLgraph gm, double lambda, double[] table, int attr_index) {
			double N = 0;
			for(int i = 0; i < gm.num_vB; i++)
			{
				N += gm.gB.degree[i] * gm.gX.degreeB[i];
			}
			return N;
        }

        /// <summary>
        /// For an X tie the B-side node is eend, where the AX methods read estart.
        /// </summary>
        public static double change2StarBX(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 == 1)
			{
				return 0;
			}
			else if (A1B2X3 == 2)
			{
				return gm.gX.degreeB[estart] + gm.gX.degreeB[eend];
			}
			else
				return gm.gB.degree[eend];
        }

        public static double numofIn2StarBX(MLgraph gm, double lambda, double[] table, int attr_index) {
			double N = 0;
			for(int i = 0; i < gm.num_vB; i++)
			{
				N += gm.gB.indegree[i] * gm.gX.degreeB[i];
			}
			return N;
        }

        /// <summary>
        /// A B arc raises eend's in-degree, so eend's X degree is the change; an X tie adds eend's
        /// B in-degree.
        /// </summary>
        public static double changeIn2StarBX(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 == 1)
			{
				return 0;
			}
			else if (A1B2X3 == 2)
			{
				return gm.gX.degreeB[eend];
			}
			else
				return gm.gB.indegree[eend];
        }

        public static double numofOut2StarBX(MLgraph gm, double lambda, double[] table, int attr_index) {
			double N = 0;
			for(int i = 0; i < gm.num_vB; i++)
			{
				N += gm.gB.outdegree[i] * gm.gX.degreeB[i];
			}
			return N;
        }

        /// <summary>
        /// A B arc adds at estart; an X tie adds the B out-degree of eend.
        /// </summary>
        public static double changeOut2StarBX(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
			if (A1B2X3 == 1)
			{
				return 0;
			}
			else if (A1B2X3 == 2)
			{
				return gm.gX.degreeB[estart];
			}
			else
				return gm.gB.outdegree[eend];
        }

        /// <summary>
        /// For lambda above 1, each A node with X ties adds (Utility.power(d, table) + d / lambda -
        /// 1) times its X degree, d being its A degree; dividing by the double lambda keeps
        /// fractions. The total is scaled by lambda squared; at 1 or below the result is 0.
        /// </summary>
        public static double numofStarAA1X(MLgraph gm, double lambda, double[] table, int attr_index) {
            double N = 0.0f;
            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    if (gm.gX.degreeA[i] > 0)
                    {
                        N += (Utility.power(gm.gA.degree[i], table) + gm.gA.degree[i] / lambda - 1) * gm.gX.degreeA[i];
                    }
                }
                return lambda * lambda * N;
            }
            return N;
        }

        public static double changeStarAA1X(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index) {
            // A ties go through the lambda test below and B ties return 0; any other value is an X
            // tie, whose change is lambda squared times (Utility.power(d, table) + d / lambda - 1)
            // for estart's A degree d, computed for any lambda, the per-unit term numofStarAA1X
            // multiplies by estart's X degree.
            if (A1B2X3 == 1)
            {
                // An A tie changes the A degree of both endpoints; each endpoint with X ties adds
                // its X degree times (1 - Utility.power(d, table)), and the sum is scaled by
                // lambda. At 1 or below this case returns 0.
                if (lambda > 1)
                {
                    double N = 0.0f;
                    if (gm.gX.degreeA[estart] > 0)
                    {
                        N += gm.gX.degreeA[estart] * (1 - Utility.power(gm.gA.degree[estart], table));
                    }
                    if (gm.gX.degreeA[eend] > 0)
                    {
                        N += gm.gX.degreeA[eend] * (1 - Utility.power(gm.gA.degree[eend], table));
                    }
                    return N * lambda;
                }
                else
                {
                    return 0;
                }
            }
            else if (A1B2X3 == 2)
            {
                return 0;
            }
            else
                return lambda * lambda * (Utility.power(gm.gA.degree[estart], table) + gm.gA.degree[estart] / lambda - 1);
        }

        public static double numofStarAXAA(MLgraph gm, double lambda, double[] table, int attr_index) {
            double N = 0.0f;
            if (lambda > 1)
            {
                for (int i = 0; i < gm.num_vA; i++)
                {
                    // Each A node's A degree and X degree are merged into one count.
                    int sum = gm.gA.degree[i] + gm.gX.degreeA[i];
                    // Every A node, including one whose merged count is 0, adds Utility.power(sum,
                    // table) + sum / lambda - 1; the total is scaled by lambda squared, and lambda
                    // of 1 or below gives 0.
                    N = N - 1 + Utility.power(sum, table) + sum / lambda;
                }
                return lambda * lambda * N;
            }
            return N;
        }
    };
};
