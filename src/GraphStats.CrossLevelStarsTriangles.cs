/*
 * Computes, for a multilevel graph with node sets A and B and a cross-level network X, whole-graph
 * statistics (the numof/numOf methods) and matching change methods that return how a statistic
 * moves when one edge is toggled. Each change method branches on A1B2X3: 1 for an edge inside A, 2
 * for an edge inside B, and any other value for a cross-level edge, where estart indexes an A node
 * and eend a B node. Star-like terms read degree arrays from gA, gB and gX and pass counts to
 * Utility.power with the caller's table. Two-path terms read the gX.vA2p/vB2p pair counts and
 * MLgraph's twopath matrices. Nothing here writes to the graph, so results are only as current as
 * those cached degrees and counts.
 */
namespace MPNetv1._04
{
	partial class GraphStats
	{
		/// <summary>
		/// Change for the star term on A nodes whose degree is the A degree plus the X degree. An A
		/// edge touches both endpoints' combined degree, a cross edge touches only the A endpoint
		/// estart, and a B edge touches neither, so the B case returns 0.
		/// </summary>
		public static double changeStarAXAA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			if (A1B2X3 == 1)//eStart
			{
				// For lambda above 1, each touched endpoint adds lambda times (1 − power of its
				// current combined degree), and both endpoints are summed here.
				if (lambda > 1)
					return lambda * (2 - Utility.power(gm.gA.degree[estart] + gm.gX.degreeA[estart], table) - Utility.power(gm.gA.degree[eend] + gm.gX.degreeA[eend], table));
				else
				{
					// At exactly lambda 1 the change counts the endpoints whose combined degree is
					// already positive; for example, combined degrees 3 and 0 return 1.
					if (lambda == 1)
					{
						if (gm.gA.degree[estart] + gm.gX.degreeA[estart] > 0 && gm.gA.degree[eend] + gm.gX.degreeA[eend] > 0)
							return 2;
						else if (gm.gA.degree[estart] + gm.gX.degreeA[estart] > 0 || gm.gA.degree[eend] + gm.gX.degreeA[eend] > 0)
							return 1;
					}
					// Lambda below 1, and lambda 1 with both combined degrees zero, give 0.
					return 0;
				}
			}
			else if (A1B2X3 == 2)//no Change
				return 0;
			else//eEnd
			{
				// Cross edge: only the A endpoint estart gains or loses a combined degree, so the
				// B side is not read.
				if (lambda > 1)
					return lambda * (1 - Utility.power(gm.gA.degree[estart] + gm.gX.degreeA[estart], table));
				else
				{
					if (lambda == 1)
					{
						if (gm.gA.degree[estart] + gm.gX.degreeA[estart] > 0)
							return 1;
					}
					return 0;
				}
			}
		}

		/// <summary>
		/// Sums, over A nodes, the term power(A indegree) + indegree/lambda − 1 weighted by the
		/// node's X degree, then scales by lambda squared. Because lambda is a double,
		/// indegree/lambda is real division: indegree 3 with lambda 2 gives 1.5.
		/// </summary>
		public static double numofAAinS1X(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			double result = 0;
			if (lambda > 1)
			{
				for (int i = 0; i < gm.num_vA; i++)
				{
					// Nodes without cross-level ties add nothing, since their weight would be
					// zero.
					if (gm.gX.degreeA[i] > 0)
					{
						result = result + (Utility.power(gm.gA.indegree[i], table) + gm.gA.indegree[i] / lambda - 1) * gm.gX.degreeA[i];
					}
				}
				// For lambda of 1 or less the loop is skipped and the statistic is 0.
				return lambda * lambda * result;
			}
			else
				return result;
		}

		//A1X2inS
		public static double changeAAinS1X(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			// An A edge raises only the head eend's indegree, so only eend's weighted term
			// changes, by lambda times its X degree times (1 − power of its indegree).
			if (A1B2X3 == 1) //eStar
			{
				if (lambda > 1)
				{
					double result = 0;
					if (gm.gX.degreeA[eend] > 0)
					{
						result = result + gm.gX.degreeA[eend] * (1 - Utility.power(gm.gA.indegree[eend], table));
					}
					return result * lambda;
				}
				else
				{
					return 0;
				}
			}
			else if (A1B2X3 == 2)//no Change
				return 0;


			else//eEnd
			{
				// Cross edge: estart's X degree, the weight, moves by one, so the change is one
				// unweighted copy of estart's indegree term. This branch has no lambda check.
				return lambda * lambda * (Utility.power(gm.gA.indegree[estart], table) + gm.gA.indegree[estart] / lambda - 1);
			}
		}


		//______________________outdegree
		public static double numofAAoutS1X(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			double result = 0;
			if (lambda > 1)
			{
				for (int i = 0; i < gm.num_vA; i++)
				{
					if (gm.gX.degreeA[i] > 0)
					{
						result = result + (Utility.power(gm.gA.outdegree[i], table) + gm.gA.outdegree[i] / lambda - 1) * gm.gX.degreeA[i];
					}
				}
				return lambda * lambda * result;
			}
			else
				return result;
		}

		/// <summary>
		/// Outdegree version of changeAAinS1X: an A edge changes the tail estart's outdegree, and a
		/// cross edge changes estart's X-degree weight.
		/// </summary>
		public static double changeAAoutS1X(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			if (A1B2X3 == 1)
			{
				if (lambda > 1)
				{
					double result = 0;
					if (gm.gX.degreeA[estart] > 0)
					{
						result = result + gm.gX.degreeA[estart] * (1 - Utility.power(gm.gA.outdegree[estart], table));
					}
					return result * lambda;
				}
				else
				{
					return 0;
				}
			}
			else if (A1B2X3 == 2)
				return 0;
			else
			{
				return lambda * lambda * (Utility.power(gm.gA.outdegree[estart], table) + gm.gA.outdegree[estart] / lambda - 1);
			}
		}




		//StarAB1X_Done

		public static double numofStarAB1X(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Same weighted form as the A versions, but over B nodes, using the total B degree
			// weighted by the B node's X degree.
			double result = 0;
			if (lambda > 1)
			{
				for (int i = 0; i < gm.num_vB; i++)
				{
					if (gm.gX.degreeB[i] > 0)
					{
						result = result + (Utility.power(gm.gB.degree[i], table) + gm.gB.degree[i] / lambda - 1) * gm.gX.degreeB[i];
					}
				}
				return lambda * lambda * result;
			}
			else
				return result;
		}


		/// <summary>
		/// An A edge cannot touch B degrees, so it returns 0. A B edge changes both endpoints' B
		/// degree, each weighted by its own X degree.
		/// </summary>
		public static double changeStarAB1X(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			if (A1B2X3 == 1)
				return 0;

			else if (A1B2X3 == 2)
			{
				if (lambda > 1)
				{
					double result = 0;
					if (gm.gX.degreeB[estart] > 0)
					{
						result = result + gm.gX.degreeB[estart] * (1 - Utility.power(gm.gB.degree[estart], table));
					}

					if (gm.gX.degreeB[eend] > 0)
					{
						result = result + gm.gX.degreeB[eend] * (1 - Utility.power(gm.gB.degree[eend], table));
					}
					return result * lambda;
				}
				else
				{
					return 0;
				}
			}
				// Cross edge: the B node eend's X degree moves by one, so one copy of its B-degree
				// term is returned.
				return lambda * lambda * (Utility.power(gm.gB.degree[eend], table) + gm.gB.degree[eend]/lambda - 1);
		}








		//StarAXAB1X_Done
		public static double numofStarAXAB(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Unlike the other star sums, every B node contributes, including isolated ones. temp
			// is an int, so temp/lambda is still real division; temp 0 adds power(0) − 1.
			double result = 0;
			if (lambda > 1)
			{
				for (int i = 0; i < gm.num_vB; i++)
				{
					int temp = gm.gB.degree[i] + gm.gX.degreeB[i];
					result = result - 1 + Utility.power(temp, table) + temp / lambda;
				}
				return lambda * lambda * result;
			}
			else
				return result;
		}

		/// <summary>
		/// B-side mirror of changeStarAXAA: a B edge touches both endpoints' combined B+X degree, a
		/// cross edge only the B node eend, and an A edge nothing.
		/// </summary>
		public static double changeStarAXAB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			if (A1B2X3 == 2)//eStart and eEnd
			{
				if (lambda > 1)
					return lambda * (2 - Utility.power(gm.gB.degree[estart] + gm.gX.degreeB[estart], table) - Utility.power(gm.gB.degree[eend] + gm.gX.degreeB[eend], table));
				else
				{
					if (lambda == 1)
					{
						if (gm.gB.degree[estart] + gm.gX.degreeB[estart] > 0 && gm.gB.degree[eend] + gm.gX.degreeB[eend] > 0)
							return 2;
						else if (gm.gB.degree[estart] + gm.gX.degreeB[estart] > 0 || gm.gB.degree[eend] + gm.gX.degreeB[eend] > 0)
							return 1;
					}
					return 0;
				}
			}


			else if (A1B2X3 == 1)//eType1
				return 0;

			else//eType2
			{
				// Cross edge: only eend, the B endpoint, changes its combined degree. At lambda 1
				// the change is 1 when that degree is already positive.
				if (lambda > 1)
					return lambda * (1 - Utility.power(gm.gB.degree[eend] + gm.gX.degreeB[eend], table));
				else
				{
					if (lambda == 1)
					{
						if (gm.gB.degree[eend] + gm.gX.degreeB[eend] > 0)
							return 1;
					}
					return 0;
				}
			}
		}




		//_____________ABAinS1X_Done
		public static double numofABinS1X(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Weighted indegree sum over B nodes. Like the A version, nodes with no X ties are
			// skipped and lambda of 1 or less yields 0.
			double result = 0;
			if (lambda > 1)
			{
				for (int i = 0; i < gm.num_vB; i++)
				{
					if (gm.gX.degreeB[i] > 0)
					{
						result = result + (Utility.power(gm.gB.indegree[i], table) + gm.gB.indegree[i] / lambda - 1) * gm.gX.degreeB[i];
					}
				}
				return lambda * lambda * result;
			}
			else
				return result;
		}
		//A1X2inS
		public static double changeABinS1X(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			// A edges never alter B indegrees or B X-degrees, so they return 0. A B edge changes
			// the head eend's indegree.
			if (A1B2X3 == 1) //eStar
				return 0;
			else if (A1B2X3 == 2)
			{
				if (lambda > 1)
				{
					double result = 0;
					if (gm.gX.degreeB[eend] > 0)
					{
						result = result + gm.gX.degreeB[eend] * (1 - Utility.power(gm.gB.indegree[eend], table));
					}
					return result * lambda;
				}
				else
				{
					return 0;
				}
			}
				// Cross edge: the weight of eend, its X degree, moves by one, so its full indegree
				// term is returned without a lambda check.
				return lambda * lambda * (Utility.power(gm.gB.indegree[eend], table) + gm.gB.indegree[eend]/lambda - 1);
		}
		//_______________________outdegreeB

		public static double numofABoutS1X(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Weighted outdegree sum over B nodes; same structure and zero cases as numofABinS1X.
			double result = 0;
			if (lambda > 1)
			{
				for (int i = 0; i < gm.num_vB; i++)
				{
					if (gm.gX.degreeB[i] > 0)
					{
						result = result + (Utility.power(gm.gB.outdegree[i], table) + gm.gB.outdegree[i] / lambda - 1) * gm.gX.degreeB[i];
					}
				}
				return lambda * lambda * result;
			}
			else
				return result;
		}

		/// <summary>
		/// A B edge changes the tail estart's outdegree, weighted by estart's X degree.
		/// </summary>
		public static double changeABoutS1X(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			if (A1B2X3 == 1)
				return 0;
			else if (A1B2X3 == 2)
			{
				if (lambda > 1)
				{
					double result = 0;
					if (gm.gX.degreeB[estart] > 0)
					{
						result = result + gm.gX.degreeB[estart] * (1 - Utility.power(gm.gB.outdegree[estart], table));
					}
					return result * lambda;
				}
				else
				{
					return 0;
				}
			}
				// Cross edge: returns eend's B outdegree term, which matches the one-step change
				// in eend's X-degree weight.
				return lambda * lambda * (Utility.power(gm.gB.outdegree[eend], table) + gm.gB.outdegree[eend] / lambda - 1);
		}




		//_____________starAX1A_Done
		public static double numofStarAX1A(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Here the roles swap: the term is built from each A node's X degree and weighted by
			// its A degree. Only A nodes with an A edge contribute.
			double result = 0;
			if (lambda > 1)
			{
				for (int i = 0; i < gm.num_vA; i++)
				{
					if (gm.gA.degree[i] > 0)
					{
						result = result + (Utility.power(gm.gX.degreeA[i], table) + gm.gX.degreeA[i] / lambda - 1) * gm.gA.degree[i];
					}
				}
				return lambda * lambda * result;
			}
			else
				return result;
		}
		//A1X2inS
		public static double changeStarAX1A(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			// An A edge adds one to the A-degree weight of both endpoints, so the change is the
			// sum of both endpoints' X-degree terms, including the −1 from each (−2 in total). For
			// example, lambda 2 with X degrees 1 and 0 gives 4·(power(1)+power(0)−1.5).
			if (A1B2X3 == 1) //eStar
			{
				if (lambda > 1)
				{
					return lambda * lambda *( Utility.power(gm.gX.degreeA[estart], table) + Utility.power(gm.gX.degreeA[eend], table) + gm.gX.degreeA[estart] / lambda + gm.gX.degreeA[eend] / lambda - 2);
				}
				else
				{
					return 0;
				}
			}
			else if (A1B2X3 == 2)//no Change
				return 0;
			else//eEnd
			{
				// A cross edge changes estart's X degree, the inner count, so the change is lambda
				// times estart's A degree times (1 − power of its X degree). A node with no A
				// edges contributes nothing.
				if (gm.gA.degree[estart] > 0)
				{
					return lambda * gm.gA.degree[estart] * (1 - Utility.power(gm.gX.degreeA[estart], table));
				}
				else
					return 0;
			}
		}




		//_____________XinA_Done
		public static double numofAXS1inA(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Same as numofStarAX1A but weighted by the A indegree, so only nodes with incoming A
			// edges count.
			double result = 0;
			if (lambda > 1)
			{
				for (int i = 0; i < gm.num_vA; i++)
				{
					if (gm.gA.indegree[i] > 0)
					{
						result = result + (Utility.power(gm.gX.degreeA[i], table) + gm.gX.degreeA[i] / lambda - 1) * gm.gA.indegree[i];
					}
				}
				return lambda * lambda * result;
			}
			else
				return result;
		}
		//A1X2inS
		public static double changeAXS1inA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			// An A edge raises the head eend's indegree weight by one, adding eend's X-degree term
			// once.
			if (A1B2X3 == 1) //eStar
			{
				if (lambda > 1)
				{
					return lambda * lambda * (Utility.power(gm.gX.degreeA[eend], table) + gm.gX.degreeA[eend] / lambda - 1);
				}
				else
				{
					return 0;
				}
			}
			else if (A1B2X3 == 2)//no Change
				return 0;

			else//eEnd
			{
				// Cross edge: estart's X degree moves by one, and the change scales with estart's
				// A indegree. It is 0 when that indegree is 0.
				if (gm.gA.indegree[estart] > 0)
				{
					return lambda * gm.gA.indegree[estart] * (1 - Utility.power(gm.gX.degreeA[estart], table));
				}
				else
					return 0;
			}
		}

		//________________________outdegree
		public static double numofAXS1outA(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Outdegree-weighted version of numofAXS1inA.
			double result = 0;
			if (lambda > 1)
			{
				for (int i = 0; i < gm.num_vA; i++)
				{
					if (gm.gA.outdegree[i] > 0)
					{
						result = result + (Utility.power(gm.gX.degreeA[i], table) + gm.gX.degreeA[i] / lambda - 1) * gm.gA.outdegree[i];
					}
				}
				return lambda * lambda * result;
			}
			else
				return result;
		}

		/// <summary>
		/// An A edge raises the tail estart's outdegree weight, so estart's X-degree term is added
		/// once. A cross edge scales by estart's A outdegree.
		/// </summary>
		public static double changeAXS1outA(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			if (A1B2X3 == 1)
			{
				if (lambda > 1)
				{
					return lambda * lambda * (Utility.power(gm.gX.degreeA[estart], table) + gm.gX.degreeA[estart] / lambda - 1);
				}
				else
				{
					return 0;
				}
			}
			else if (A1B2X3 == 2)
				return 0;
			else
			{
				if (gm.gA.outdegree[estart] > 0)
				{
					return lambda * gm.gA.outdegree[estart] * (1 - Utility.power(gm.gX.degreeA[estart], table));
				}
				else
					return 0;
			}
		}


		//________________starAX1B_Done
		public static double numofStarAX1B(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// B counterpart of numofStarAX1B's A form: each B node's X-degree term is weighted by
			// its B degree, and nodes without B edges are skipped.
			double result = 0;
			if (lambda > 1)
			{
				for (int i = 0; i < gm.num_vB; i++)
				{
					if (gm.gB.degree[i] > 0)
					{
						result = result + (Utility.power(gm.gX.degreeB[i], table) + gm.gX.degreeB[i] / lambda - 1) * gm.gB.degree[i];
					}
				}
				return lambda * lambda * result;
			}
			else
				return result;
		}
		//A1X2inS
		public static double changeStarAX1B(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			// A B edge raises both endpoints' B degree, so both X-degree terms are summed with −2
			// as in changeStarAX1A.
			if (A1B2X3 == 1) //eStar
				return 0;
			else if (A1B2X3 == 2)
			{
				if (lambda > 1)
				{
					return lambda * lambda * (Utility.power(gm.gX.degreeB[estart], table) + Utility.power(gm.gX.degreeB[eend], table) + gm.gX.degreeB[estart]/lambda + gm.gX.degreeB[eend]/lambda - 2 );
				}
				else
				{
					return 0;
				}
			}
			else//eEnd
			{
				// Cross edge: the B node eend's X degree changes, scaled by eend's B degree. It is
				// 0 when eend has no B edges.
				if (gm.gB.degree[eend] > 0)
				{
					return lambda * gm.gB.degree[eend] * (1 - Utility.power(gm.gX.degreeB[eend], table));
				}
				else
					return 0;
			}
		}

		//___________________XinB
		public static double numofAXS1inB(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// B nodes' X-degree terms weighted by B indegree.
			double result = 0;
			if (lambda > 1)
			{
				for (int i = 0; i < gm.num_vB; i++)
				{
					if (gm.gB.indegree[i] > 0)
					{
						result = result + (Utility.power(gm.gX.degreeB[i], table) + gm.gX.degreeB[i] / lambda - 1) * gm.gB.indegree[i];
					}
				}
				return lambda * lambda * result;
			}
			else
				return result;
		}
		//A1X2inS
		public static double changeAXS1inB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			// A B edge adds one to the head eend's indegree weight.
			if (A1B2X3 == 1) //eStar
				return 0;
			else if (A1B2X3 == 2)
			{
				if (lambda > 1)
				{
					return lambda * lambda * (Utility.power(gm.gX.degreeB[eend], table) + gm.gX.degreeB[eend] / lambda - 1);
				}
				else
				{
					return 0;
				}
			}

			else//eEnd
			{
				// Cross edge: eend's X degree moves, scaled by its B indegree.
				if (gm.gB.indegree[eend] > 0)
				{
					return lambda * gm.gB.indegree[eend] * (1 - Utility.power(gm.gX.degreeB[eend], table));
				}
				else
					return 0;
			}
		}



		//_______________________outdegreeB
		public static double numofAXS1outB(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// B nodes' X-degree terms weighted by B outdegree.
			double result = 0;
			if (lambda > 1)
			{
				for (int i = 0; i < gm.num_vB; i++)
				{
					if (gm.gB.outdegree[i] > 0)
					{
						result = result + (Utility.power(gm.gX.degreeB[i], table) + gm.gX.degreeB[i] / lambda - 1) * gm.gB.outdegree[i];
					}
				}
				return lambda * lambda * result;
			}
			else
				return result;
		}

		/// <summary>
		/// A B edge adds one to the tail estart's outdegree weight. A cross edge scales eend's
		/// X-degree change by eend's B outdegree.
		/// </summary>
		public static double changeAXS1outB(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			if (A1B2X3 == 1)
				return 0;
			else if (A1B2X3 == 2)
			{
				if (lambda > 1)
				{
					return lambda * lambda * (Utility.power(gm.gX.degreeB[estart], table) + gm.gX.degreeB[estart] / lambda - 1);
				}
				else
				{
					return 0;
				}
			}
			else
			{
				if (gm.gB.outdegree[eend] > 0)
				{
					return lambda * gm.gB.outdegree[eend] * (1 - Utility.power(gm.gX.degreeB[eend], table));
				}
				else
					return 0;
			}
		}



		//TAX_Done
		/*********************
         * the function of calculating the number of two-paths centered on X for Directed and Undirected Network( * The sum of pairs of nodes in A )
         * * the change of the number of two-paths centered on X, when an edge (a, x)||(b, x) is added or deleted for Directed and Undirected Network( * The sum of pairs of nodes in A (or B) * ) 
         * 
         **********************/
		public static double numofTXAX(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Counts over unordered A pairs i<j that are linked in A, adding the pair's vA2p
			// count. In a directed A network only mutual pairs count. Lambda and table are not
			// read.
			double result = 0;
			for (int i = 0; i < gm.num_vA; i++)
			{
				for (int j = i + 1; j < gm.num_vA; j++)
				{
					if (gm.gA.getEdge(i, j))
					{
						if (gm.gA.isNonDirected)
							result = result + (gm.gX.vA2p[i, j]);
						else
						{
							if (gm.gA.getEdge(j, i))
								result = result + (gm.gX.vA2p[i, j]);
						}
					}
				}
			}

			return result;

		}


		/// <summary>
		/// An A edge adds the pair's vA2p count when the pair is undirected or already
		/// reciprocated, and 0 for a one-way arc. A cross edge reads the precomputed twopathAX
		/// entry at [A node, B node].
		/// </summary>
		public static double changeTXAX(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			if (A1B2X3 == 1)
			{
				//in a AXA relation
				if (gm.gA.isNonDirected)
					return gm.gX.vA2p[estart, eend];
				else if (gm.gA.getEdge(eend, estart))
					return gm.gX.vA2p[estart, eend];
				else
					return 0;
			}

			else if (A1B2X3 == 2)
				return 0;
			else
				return gm.twopathAX[estart, eend];
		}


		//XTAX_arc_Done->print
		public static double numofTXAXarc(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Arc version: every ordered A pair with an arc i→j adds vA2p[i, j], so a mutual pair
			// is counted twice.
			double result = 0;
			for (int i = 0; i < gm.num_vA; i++)
			{
				for (int j = 0; j < gm.num_vA; j++)
				{
					if (gm.gA.getEdge(i, j))
					{
						result = result + (gm.gX.vA2p[i, j]);
					}
				}
			}

			return result;
		}


		/// <summary>
		/// An A arc adds its pair's vA2p count. A cross edge reads the sum of the in- and
		/// out-direction twopath matrices for the A node estart and B node eend.
		/// </summary>
		public static double changeTXAXarc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			if (A1B2X3 == 1)
				return gm.gX.vA2p[estart, eend];
			else if (A1B2X3 == 2)
				return 0;
			else
				return gm.inTwopathAX[estart, eend] + gm.outTwopathAX[estart, eend];
		}

		//TBX_Done->print
		/*********************
         * the function of calculating the number of two-paths centered on X for Directed and Undirected Network( * The sum of pairs of nodes in B )
         * * the change of the number of two-paths centered on X, when an edge (A, v) || (B, v) is added or deleted for Directed and Undirected Network( * The sum of pairs of nodes in B (or A) * )
         ***********************/
		public static double numofTXBX(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// B mirror of numofTXAX over unordered, mutual-if-directed B pairs weighted by vB2p.
			double result = 0;
			for (int i = 0; i < gm.num_vB; i++)
			{
				for (int j = i + 1; j < gm.num_vB; j++)
				{
					if (gm.gB.getEdge(i, j))
					{
						if (gm.gB.isNonDirected)
							result = result + (gm.gX.vB2p[i, j]);
						else
						{
							if (gm.gB.getEdge(j, i))
								result = result + (gm.gX.vB2p[i, j]);
						}
					}
				}
			}

			return result;
		}



		/// <summary>
		/// The cross-edge lookup is indexed [eend, estart], putting the B node first, unlike
		/// twopathAX.
		/// </summary>
		public static double changeTXBX(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			if (A1B2X3 == 1)
				return 0;
			else if (A1B2X3 == 2)
			{
				if (gm.gB.isNonDirected)
					return gm.gX.vB2p[estart, eend];
				else if (gm.gB.getEdge(eend, estart))
					return gm.gX.vB2p[estart, eend];
				else
					return 0;
			}
			else
				return gm.twopathBX[eend, estart];
		}
		//XTBX_arc_Done->print
		public static double numofTXBXarc(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Arc version over ordered B pairs; mutual pairs count twice.
			double result = 0;
			for (int i = 0; i < gm.num_vB; i++)
			{
				for (int j = 0; j < gm.num_vB; j++)
				{
					if (gm.gB.getEdge(i, j))
					{
						result = result + (gm.gX.vB2p[i, j]);
					}
				}
			}

			return result;
		}



		/// <summary>
		/// Cross edge: in- plus out-direction B two-path counts, B node first.
		/// </summary>
		public static double changeTXBXarc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			if (A1B2X3 == 1)
				return 0;
			else if (A1B2X3 == 2)
				return gm.gX.vB2p[estart, eend];
			else
				return gm.inTwopathBX[eend, estart] + gm.outTwopathBX[eend, estart];
		}





		/*********************
        //the number of AXA||AXB
         ************************/
		//AT_Done  change function2
		/*********************
         * the function of calculating the number of Sigma(A)-two-paths(u, v)，AXA||AXB || AXAB 
         * the change of the number of Sigma(A)-two-paths(u, v) when an edge (u, v) is added or deleted for Directed and Undirected Network( * The number of Sigma(A)-two-paths(u, v) only has eType_1 * )
         ***********************/
		public static double numOfATXAX(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// For each linked A pair (mutual if directed), lambda above 1 adds 1 − power(vA2p) and
			// scales by lambda at the end. At lambda exactly 1 the loop instead counts pairs whose
			// vA2p is positive. Below 1 the result is 0.
			double result = 0;
			int i, j;
			if (lambda > 1)
			{
				for (i = 0; i < gm.num_vA; i++)
				{
					for (j = i + 1; j < gm.num_vA; j++)
					{
						if (gm.gA.getEdge(i, j))
						{
							if (gm.gA.isNonDirected)
								result = result + (1 - Utility.power(gm.gX.vA2p[i, j], table));
							else
							{
								if (gm.gA.getEdge(j, i))
									result = result + (1 - Utility.power(gm.gX.vA2p[i, j], table));
							}
						}
					}
				}
				result = result * lambda;
			}

			else if (lambda == 1)
			{
				for (i = 0; i < gm.num_vA; i++)
				{
					for (j = i + 1; j < gm.num_vA; j++)
					{
						if (gm.gA.getEdge(i, j))
						{
							if (gm.gX.vA2p[i, j] > 0)
							{
								if (gm.gA.isNonDirected)
									result++;
								else
								{
									if (gm.gA.getEdge(j, i))
										result++;
								}
							}
						}
					}
				}
			}
			return result;
		}


		/// <summary>
		/// Change for numOfATXAX. The A case scores the toggled pair itself, and the cross case
		/// rescans the A pairs (estart, x) whose vA2p a cross edge to eend would shift.
		/// </summary>
		public static double changeATXAX(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			double result = 0;
			if (A1B2X3 == 1)
			{
				// The one-way directed case returns 0 because numOfATXAX counts only mutual pairs.
				if (lambda > 1)
				{
					//in a AXA relation
					if (gm.gA.isNonDirected)
						return lambda * (1 - Utility.power(gm.gX.vA2p[estart, eend], table));
					else if (gm.gA.getEdge(eend, estart))
						return lambda * (1 - Utility.power(gm.gX.vA2p[estart, eend], table));
					else
						return 0;
				}
				else
				{
					// This branch covers every lambda of 1 or less, and it returns 1 for a
					// qualifying pair with positive vA2p. When vA2p is 0 it falls through to the
					// final return of 0.
					if (gm.gX.vA2p[estart, eend] > 0)
					{
						if (gm.gA.isNonDirected)
							return 1;
						else if (gm.gA.getEdge(eend, estart))
							return 1;
						else
							return 0;
					}
				}
			}

			else if (A1B2X3 == 2)
				return 0;

			else//in a AXA relation
			{
				// Cross edge estart–eend: the loop visits each A node x that is also tied to eend
				// in X and linked from estart in A (mutual if directed).
				int x;
				if (lambda > 1)
				{
					for (x = 0; x < gm.num_vA; x++)
					{
						if (gm.gX.getEdge(x, eend))
						{
							if (gm.gA.getEdge(estart, x))
							{
								if (gm.gA.isNonDirected)
								{
									// isAdd chooses the lookup point: the current vA2p count when
									// adding, and one less when deleting. The sum here is not
									// multiplied by lambda.
									result = result + (isAdd ? Utility.power(gm.gX.vA2p[estart, x], table) : Utility.power(gm.gX.vA2p[estart, x] - 1, table));
								}
								else if (gm.gA.getEdge(x, estart))
								{
									result = result + (isAdd ? Utility.power(gm.gX.vA2p[estart, x], table) : Utility.power(gm.gX.vA2p[estart, x] - 1, table));
								}
							}
						}
					}
				}
				else if (lambda == 1)
				{
					// At lambda 1 only threshold crossings matter.
					for (x = 0; x < gm.num_vA; x++)
					{
						if (isAdd)
						{
							// When adding, a pair counts if its vA2p is 0, because its count
							// leaves zero.
							if (gm.gX.vA2p[estart, x] == 0)
							{
								if (gm.gX.getEdge(x, eend) && gm.gA.getEdge(estart, x))
								{
									if (gm.gA.isNonDirected)
										result++;
									else if (gm.gA.getEdge(x, estart))
										result++;
								}
							}
						}
						else
						{
							// When deleting, a pair counts if its vA2p is exactly 1, because its
							// count returns to zero.
							if (gm.gX.vA2p[estart, x] == 1)
							{
								if (gm.gX.getEdge(x, eend) && gm.gA.getEdge(estart, x))
								{
									if (gm.gA.isNonDirected)
										result++;
									else if (gm.gA.getEdge(x, estart))
										result++;
								}
							}
						}
					}
				}
			}
			// Lambda below 1 in the cross case leaves result at 0.
			return result;
		}

		//ATXAX_arc_Done->print Change1
		public static double numOfATXAXarc(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Ordered-pair version of numOfATXAX: each arc i→j adds its term, with no reciprocity
			// requirement.
			double result = 0;
			int i, j;
			if (lambda > 1)
			{
				for (i = 0; i < gm.num_vA; i++)
				{
					for (j = 0; j < gm.num_vA; j++)
					{
						if (gm.gA.getEdge(i, j))
						{
							result = result + (1 - Utility.power(gm.gX.vA2p[i, j], table));
						}
					}
				}
				result = result * lambda;
			}

			else if (lambda == 1)
			{
				for (i = 0; i < gm.num_vA; i++)
				{
					for (j = 0; j < gm.num_vA; j++)
					{
						if (gm.gA.getEdge(i, j))
						{
							if (gm.gX.vA2p[i, j] > 0)
							{
								result++;
							}
						}
					}
				}
			}
			return result;
		}


		/// <summary>
		/// Arc change. The A case needs no reciprocity check because each arc is scored on its own.
		/// </summary>
		public static double changeATXAXarc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			double result = 0;
			if (A1B2X3 == 1)
			{
				if (lambda > 1)
				{
					return lambda * (1 - Utility.power(gm.gX.vA2p[estart, eend], table));
				}
				else
				{
					// For any lambda of 1 or less, the arc scores 1 exactly when its pair already
					// has a positive vA2p.
					if (gm.gX.vA2p[estart, eend] > 0)
					{
						return 1;
					}
					else
						return 0;
				}
			}

			else if (A1B2X3 == 2)
				return 0;

			else//in a AXA relation
			{
				// Cross edge: for each A node x tied to eend in X, each arc between estart and x
				// contributes. A mutual pair adds its term twice, matching the ordered-pair count.
				int x;
				if (lambda > 1)
				{
					for (x = 0; x < gm.num_vA; x++)
					{
						if (gm.gX.getEdge(x, eend))
						{
							if (gm.gA.getEdge(estart, x))
							{
								result = result + (isAdd ? Utility.power(gm.gX.vA2p[estart, x], table) : Utility.power(gm.gX.vA2p[estart, x] - 1, table));
							}

							// The reverse arc x→estart uses the same vA2p[estart, x] lookup, so
							// this relies on the pair count being the same in both index orders.
							if (gm.gA.getEdge(x, estart))
							{
								result = result + (isAdd ? Utility.power(gm.gX.vA2p[estart, x], table) : Utility.power(gm.gX.vA2p[estart, x] - 1, table));
							}
						}
					}
				}
				else if (lambda == 1)
				{
					// At lambda 1, add counts arcs to partners with vA2p 0, and delete counts
					// those with vA2p 1. There are up to two per partner.
					for (x = 0; x < gm.num_vA; x++)
					{
						if (isAdd)
						{
							if (gm.gX.vA2p[estart, x] == 0)
							{
								if (gm.gX.getEdge(x, eend))
								{
									if (gm.gA.getEdge(x, estart))
										result++;
									if (gm.gA.getEdge(estart, x))
										result++;
								}
							}
						}
						else
						{
							if (gm.gX.vA2p[estart, x] == 1)
							{
								if (gm.gX.getEdge(x, eend))
								{
									if (gm.gA.getEdge(x, estart))
										result++;
									if (gm.gA.getEdge(estart, x))
										result++;
								}
							}
						}
					}
				}
				return result;
			}
		}

		//ATBX_Done change function2
		/*********************
         * the function of calculating the number of Sigma(B)-two-paths(u, v)，AXA||AXB || AXAB 
         * the change of the number of Sigma(B)-two-paths(u, v) when an edge (u, v) is added or deleted for Directed and Undirected Network
         ***********************/
		public static double numOfATXBX(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// B mirror of numOfATXAX over unordered B pairs with vB2p, mutual if directed.
			double result = 0;
			int i, j;
			if (lambda > 1)
			{
				for (i = 0; i < gm.num_vB; i++)
				{
					for (j = i + 1; j < gm.num_vB; j++)
					{
						if (gm.gB.getEdge(i, j))
						{
							if (gm.gB.isNonDirected)
								result = result + (1 - Utility.power(gm.gX.vB2p[i, j], table));
							else
							{
								if (gm.gB.getEdge(j, i))
									result = result + (1 - Utility.power(gm.gX.vB2p[i, j], table));
							}
						}
					}
				}
				result = result * lambda;
			}

			else if (lambda == 1)
			{
				for (i = 0; i < gm.num_vB; i++)
				{
					for (j = i + 1; j < gm.num_vB; j++)
					{
						if (gm.gB.getEdge(i, j))
						{
							if (gm.gX.vB2p[i, j] > 0)
							{
								if (gm.gB.isNonDirected)
									result++;
								else
								{
									if (gm.gB.getEdge(j, i))
										result++;
								}
							}
						}
					}
				}
			}
			return result;
		}


		/// <summary>
		/// B-pair change. Here the cross edge estart–eend moves the counts of B pairs (eend, x) for
		/// every B node x that estart is also tied to in X.
		/// </summary>
		public static double changeATXBX(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			double result = 0;
			if (A1B2X3 == 1)
				return 0;

			else if (A1B2X3 == 2)
			{
				if (lambda > 1)
				{
					if (gm.gB.isNonDirected)
						return lambda * (1 - Utility.power(gm.gX.vB2p[estart, eend], table));
					else if (gm.gB.getEdge(eend, estart))
						return lambda * (1 - Utility.power(gm.gX.vB2p[estart, eend], table));
					else
						return 0;
				}
				else
				{
					// For lambda of 1 or less with vB2p 0, control leaves this block and reaches
					// the final return of 0.
					if (gm.gX.vB2p[estart, eend] > 0)
					{
						if (gm.gB.isNonDirected)
							return 1;
						else if (gm.gB.getEdge(eend, estart))
							return 1;
						else
							return 0;
					}
				}
			}
			else
			{
				int x;
				if (lambda > 1)
				{
					for (x = 0; x < gm.num_vB; x++)
					{
						// x must be linked from eend in B and share the A node estart in X.
						// Directed B networks also need x→eend.
						if (gm.gB.getEdge(eend, x))
						{
							if (gm.gX.getEdge(estart, x))
							{
								if (gm.gB.isNonDirected)
									result = result + (isAdd ? Utility.power(gm.gX.vB2p[eend, x], table) : Utility.power(gm.gX.vB2p[eend, x] - 1, table));
								else if (gm.gB.getEdge(x, eend))
									result = result + (isAdd ? Utility.power(gm.gX.vB2p[eend, x], table) : Utility.power(gm.gX.vB2p[eend, x] - 1, table));
							}
						}
					}
				}
				else if (lambda == 1)
				{
					// Lambda 1 counts threshold crossings: vB2p 0 on add and 1 on delete.
					for (x = 0; x < gm.num_vB; x++)
					{
						if (isAdd)
						{
							if (gm.gX.vB2p[eend, x] == 0)
							{
								if (gm.gX.getEdge(estart, x) && gm.gB.getEdge(eend, x))
								{
									if (gm.gB.isNonDirected)
										result++;
									else if (gm.gB.getEdge(x, eend))
										result++;
								}
							}
						}
						else
						{
							if (gm.gX.vB2p[eend, x] == 1)
							{
								if (gm.gX.getEdge(estart, x) && gm.gB.getEdge(eend, x))
								{
									if (gm.gB.isNonDirected)
										result++;
									else if (gm.gB.getEdge(x, eend))
										result++;
								}
							}
						}
					}
				}
				return result;
			}
			// Reached only from the B branch when lambda ≤ 1 and vB2p is 0.
			return result;
		}

		//ATBX_arc_Done->print Change1
		public static double numOfATXBXarc(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Ordered-pair version over B arcs. Mutual pairs count twice and no reciprocity is
			// needed.
			double result = 0;
			int i, j;
			if (lambda > 1)
			{
				for (i = 0; i < gm.num_vB; i++)
				{
					for (j = 0; j < gm.num_vB; j++)
					{
						if (gm.gB.getEdge(i, j))
						{
							result = result + (1 - Utility.power(gm.gX.vB2p[i, j], table));
						}
					}
				}
				result = result * lambda;
			}

			else if (lambda == 1)
			{
				for (i = 0; i < gm.num_vB; i++)
				{
					for (j = 0; j < gm.num_vB; j++)
					{
						if (gm.gB.getEdge(i, j))
						{
							if (gm.gX.vB2p[i, j] > 0)
							{
								result++;
							}
						}
					}
				}
			}
			return result;
		}


		/// <summary>
		/// Arc change for B. The cross case counts both arc directions between eend and each B
		/// partner x of estart.
		/// </summary>
		public static double changeATXBXarc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			double result = 0;
			if (A1B2X3 == 1)
				return 0;

			else if (A1B2X3 == 2)
			{
				if (lambda > 1)
				{
					return lambda * (1 - Utility.power(gm.gX.vB2p[estart, eend], table));
				}
				else
				{
					if (gm.gX.vB2p[estart, eend] > 0)
					{
						return 1;
					}
					else
						return 0;
				}
			}
			else
			{
				int x;
				if (lambda > 1)
				{
					for (x = 0; x < gm.num_vB; x++)
					{
						// x is a B node tied to the A node estart in X. Each arc eend→x and x→eend
						// adds the same vB2p[eend, x] term.
						if (gm.gX.getEdge(estart, x))
						{
							if (gm.gB.getEdge(eend, x))
							{
								result = result + (isAdd ? Utility.power(gm.gX.vB2p[eend, x], table) : Utility.power(gm.gX.vB2p[eend, x] - 1, table));
							}
							if (gm.gB.getEdge(x, eend))
							{
								result = result + (isAdd ? Utility.power(gm.gX.vB2p[eend, x], table) : Utility.power(gm.gX.vB2p[eend, x] - 1, table));
							}
						}
					}
				}
				else if (lambda == 1)
				{
					// At lambda 1, add counts arcs to partners with vB2p 0, and delete counts
					// those with vB2p 1. Lambda below 1 returns 0.
					for (x = 0; x < gm.num_vB; x++)
					{
						if (isAdd)
						{
							if (gm.gX.vB2p[eend, x] == 0)
							{
								if (gm.gX.getEdge(estart, x))
								{
									if (gm.gB.getEdge(eend, x))
										result++;
									if (gm.gB.getEdge(x, eend))
										result++;
								}
							}
						}
						else
						{
							if (gm.gX.vB2p[eend, x] == 1)
							{
								if (gm.gX.getEdge(estart, x))
								{
									if (gm.gB.getEdge(eend, x))
										result++;
									if (gm.gB.getEdge(x, eend))
										result++;
								}
							}
						}
					}
				}
				return result;
			}
		}
	}

}
