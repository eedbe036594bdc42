/*
 * Computes attribute-dependent statistics of a two-level network held in an MLgraph. The graph has
 * an A-level network gA, a B-level network gB, and a cross-level network gX, where gX.getEdge(a,
 * b) joins A actor a to B actor b. Each numof method scans the graph and returns a total. Its
 * paired change method returns how much that total rises when one tie from estart to eend is
 * added; A1B2X3 gives the tie's layer: 1 for gA, 2 for gB, and any other value for gX. The change
 * formulas read degrees, two-path counts and edges as they stand without the new tie, and
 * attributes come from per-level tables selected by attr_index.
 */
using System;

namespace MPNetv1._04
{
    internal partial class GraphStats
    {
		// stat for the matching arc
		public static double numofL3XAXMatchArc(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Sums degreeA[s]*degreeA[d] over every ordered pair with an arc s→d in gA and equal
			// categories, so a mutual pair counts twice. Example: arcs 0→1 and 1→0, same category,
			// with degreeA 2 and 3, give 6+6=12.
			double output = 0;

			for (int s = 0; s < gm.num_vA; s++)
			{
				for (int d = 0; d < gm.num_vA; d++)
				{
					if (gm.catAttrMA[d, attr_index] == gm.catAttrMA[s, attr_index] && gm.gA.getEdge(s, d))
					{
						output += (gm.gX.degreeA[s] * gm.gX.degreeA[d]);
					}
				}
			}

			return output;
		}

		/// <summary>
		/// A gA arc adds its own product term when the categories agree. A gB tie touches neither
		/// gA nor degreeA, so it changes nothing. A gX tie leaving A actor estart raises
		/// degreeA[estart] by one.
		/// </summary>
		public static double changeL3XAXMatchArc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			if (A1B2X3 == 1)
			{
				if (gm.catAttrMA[estart, attr_index] == gm.catAttrMA[eend, attr_index]) return (gm.gX.degreeA[estart] * gm.gX.degreeA[eend]);
				else return 0;
			}
			else if (A1B2X3 == 2)
			{
				return 0;
			}
			else
			{
				double stat = 0;
				// Raising degreeA[estart] by one lifts each matching arc touching estart by
				// degreeA of its other end, once per direction. Example: estart tied both ways to
				// s with degreeA[s]=4 gives 8.
				for (int s = 0; s < gm.num_vA; s++)
				{
					if (gm.catAttrMA[s, attr_index] == gm.catAttrMA[estart, attr_index])
					{
						if (gm.gA.getEdge(estart, s)) stat += (gm.gX.degreeA[s]);
						if (gm.gA.getEdge(s, estart)) stat += (gm.gX.degreeA[s]);
					}
				}
				return stat;
			}
		}

		// stat for the reciprocity arc
		public static double numofL3XAXMatchReciprocity(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// The inner loop starts at s + 1, so each unordered mutual pair is visited once and
			// adds one product, not two.
			double output = 0;

			for (int s = 0; s < gm.num_vA; s++)
			{
				for (int d = s + 1; d < gm.num_vA; d++)
				{
					if (gm.catAttrMA[d, attr_index] == gm.catAttrMA[s, attr_index] && gm.gA.getEdge(s, d) && gm.gA.getEdge(d, s))
					{
						output += (gm.gX.degreeA[s] * gm.gX.degreeA[d]);
					}
				}
			}

			return output;
		}

		/// <summary>
		/// A new gA arc forms a mutual pair only if eend→estart already exists. Only then does it
		/// add the pair's product.
		/// </summary>
		public static double changeL3XAXMatchReciprocity(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			if (A1B2X3 == 1)
			{
				if (gm.catAttrMA[estart, attr_index] == gm.catAttrMA[eend, attr_index] && gm.gA.getEdge(eend, estart)) return (gm.gX.degreeA[estart] * gm.gX.degreeA[eend]);
				else return 0;
			}
			else if (A1B2X3 == 2)
			{
				return 0;
			}
			else
			{
				double stat = 0;
				// Each mutual matching partner s of estart adds degreeA[s] once, because the total
				// counts each pair once.
				for (int s = 0; s < gm.num_vA; s++)
				{
					if (gm.catAttrMA[s, attr_index] == gm.catAttrMA[estart, attr_index] && gm.gA.getEdge(estart, s) && gm.gA.getEdge(s, estart))
					{
						stat += (gm.gX.degreeA[s]);
					}
				}
				return stat;
			}
		}

		/// <summary>
		/// Each ordered gA arc between actors of different categories adds vA2p[s,d]. In the paired
		/// change method, vA2p[estart,s] is treated as rising by one for each B actor that estart
		/// and s share in gX.
		/// </summary>
		public static double numofTXAXMismatchArc(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			double output = 0;

			for (int s = 0; s < gm.num_vA; s++)
			{
				for (int d = 0; d < gm.num_vA; d++)
				{
					if (gm.catAttrMA[d, attr_index] != gm.catAttrMA[s, attr_index] && gm.gA.getEdge(s, d))
					{
						output += gm.gX.vA2p[s, d];
					}
				}
			}

			return output;
		}

		/// <summary>
		/// The gA branch adds the new arc's vA2p term. A gB tie adds nothing. A gX tie raises
		/// two-path counts between estart and other A actors.
		/// </summary>
		public static double changeTXAXMismatchArc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			if (A1B2X3 == 1)
			{
				if (gm.catAttrMA[estart, attr_index] != gm.catAttrMA[eend, attr_index]) return gm.gX.vA2p[estart, eend];
			}
			else if (A1B2X3 == 2)
			{
				return 0;
			}
			else
			{
				double stat = 0;
				// A gX tie estart→eend raises vA2p[estart,s] by one for each A actor s already
				// tied to eend. Each differently categorised arc between estart and s, in either
				// direction, therefore adds one.
				for (int s = 0; s < gm.num_vA; s++)
				{
					if (gm.catAttrMA[s, attr_index] != gm.catAttrMA[estart, attr_index] && gm.gX.getEdge(s, eend))
					{
						if (gm.gA.getEdge(estart, s)) stat += 1;
						if (gm.gA.getEdge(s, estart)) stat += 1;
					}
				}
				return stat;
			}
			// Reached from the gA branch when the two categories are equal, which contributes
			// nothing.
			return 0;
		}


		// stat for the reciprocity arc
		public static double numofTXAXMismatchReciprocity(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Visits each unordered pair once and counts only mutual arcs whose ends differ in
			// category.
			double output = 0;

			for (int s = 0; s < gm.num_vA; s++)
			{
				for (int d = s + 1; d < gm.num_vA; d++)
				{
					if (gm.catAttrMA[d, attr_index] != gm.catAttrMA[s, attr_index] && gm.gA.getEdge(s, d) && gm.gA.getEdge(d, s))
					{
						output += gm.gX.vA2p[s, d];
					}
				}
			}

			return output;
		}

		public static double changeTXAXMismatchReciprocity(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			if (A1B2X3 == 1)
			{
				// Needs the reverse arc eend→estart, so that the new arc completes a mutual pair.
				// Otherwise control falls through to the final return 0.
				if (gm.catAttrMA[estart, attr_index] != gm.catAttrMA[eend, attr_index] && gm.gA.getEdge(eend, estart)) return gm.gX.vA2p[estart, eend];
			}
			else if (A1B2X3 == 2)
			{
				return 0;
			}
			else
			{
				double stat = 0;
				for (int s = 0; s < gm.num_vA; s++)
				{
					// Each mutual, differently categorised partner s of estart that shares eend
					// gains one two-path. The pair is counted once, matching the total.
					if (gm.catAttrMA[s, attr_index] != gm.catAttrMA[estart, attr_index] && gm.gA.getEdge(s, estart) && gm.gA.getEdge(estart, s) && gm.gX.getEdge(s, eend))
					{
						stat += 1;
					}
				}
				return stat;
			}
			return 0;
		}

		// stat for the mismatching arc
		public static double numofL3XAXMismatchArc(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Same scan as the matching-arc total, but only ordered arcs whose ends differ in
			// category add the degree product.
			double output = 0;

			for (int s = 0; s < gm.num_vA; s++)
			{
				for (int d = 0; d < gm.num_vA; d++)
				{
					if (gm.catAttrMA[d, attr_index] != gm.catAttrMA[s, attr_index] && gm.gA.getEdge(s, d))
					{
						output += (gm.gX.degreeA[s] * gm.gX.degreeA[d]);
					}
				}
			}

			return output;
		}

		/// <summary>
		/// Branches mirror changeL3XAXMatchArc with the category test reversed. For example, a gA
		/// arc between categories 1 and 2 adds degreeA[estart]*degreeA[eend].
		/// </summary>
		public static double changeL3XAXMismatchArc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			if (A1B2X3 == 1)
			{
				if (gm.catAttrMA[estart, attr_index] != gm.catAttrMA[eend, attr_index]) return (gm.gX.degreeA[estart] * gm.gX.degreeA[eend]);
				else return 0;
			}
			else if (A1B2X3 == 2)
			{
				return 0;
			}
			else
			{
				double stat = 0;
				for (int s = 0; s < gm.num_vA; s++)
				{
					// After a gX tie at estart, each differently categorised neighbour s adds
					// degreeA[s] per arc direction.
					if (gm.catAttrMA[s, attr_index] != gm.catAttrMA[estart, attr_index])
					{
						if (gm.gA.getEdge(estart, s)) stat += (gm.gX.degreeA[s]);
						if (gm.gA.getEdge(s, estart)) stat += (gm.gX.degreeA[s]);
					}
				}
				return stat;
			}
		}

		// stat for the reciprocity arc
		public static double numofL3XAXMismatchReciprocity(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// One product per unordered mutual pair whose ends differ in category.
			double output = 0;

			for (int s = 0; s < gm.num_vA; s++)
			{
				for (int d = s + 1; d < gm.num_vA; d++)
				{
					if (gm.catAttrMA[d, attr_index] != gm.catAttrMA[s, attr_index] && gm.gA.getEdge(s, d) && gm.gA.getEdge(d, s))
					{
						output += (gm.gX.degreeA[s] * gm.gX.degreeA[d]);
					}
				}
			}

			return output;
		}

		/// <summary>
		/// A new gA arc counts only when it closes a mutual pair across categories.
		/// </summary>
		public static double changeL3XAXMismatchReciprocity(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			if (A1B2X3 == 1)
			{
				if (gm.catAttrMA[estart, attr_index] != gm.catAttrMA[eend, attr_index] && gm.gA.getEdge(eend, estart)) return (gm.gX.degreeA[estart] * gm.gX.degreeA[eend]);
				else return 0;
			}
			else if (A1B2X3 == 2)
			{
				return 0;
			}
			else
			{
				double stat = 0;
				for (int s = 0; s < gm.num_vA; s++)
				{
					// A gX tie at estart lifts each qualifying mutual pair's product by
					// degreeA[s], counted once per pair.
					if (gm.catAttrMA[s, attr_index] != gm.catAttrMA[estart, attr_index] && gm.gA.getEdge(estart, s) && gm.gA.getEdge(s, estart))
					{
						stat += (gm.gX.degreeA[s]);
					}
				}
				return stat;
			}
		}

		//veci centralizacija - sherenje
		public static double numofStar2BXSender(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Only B actors whose binary flag is set contribute outdegree in gB times degreeB in
			// gX. Example: a flagged actor with outdegree 3 and degreeB 2 adds 6.
			double output = 0;

			for (int a = 0; a < gm.num_vB; a++)
			{
				if (gm.binAttrMB[a, attr_index]) output += gm.gB.outdegree[a] * gm.gX.degreeB[a];
			}

			return output;
		}

		/// <summary>
		/// A gB arc raises outdegree[estart] by one, so a flagged estart gains its degreeB. A gX
		/// tie raises degreeB[eend], so a flagged eend gains its outdegree.
		/// </summary>
		public static double changeStar2BXSender(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			if (A1B2X3 == 2)
			{
				if (gm.binAttrMB[estart, attr_index]) return gm.gX.degreeB[estart];
			}
			else
			{
				if (A1B2X3 == 1)
				{
					return 0;
				}


				// For a gX tie estart is the A end, so only eend's flag and outdegree matter. An
				// unflagged eend falls through to return 0.
				if (gm.binAttrMB[eend, attr_index]) return gm.gB.outdegree[eend];

			}
			return 0;
		}

		//veci centralizacija - primanje
		public static double numofStar2BXReciver(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Same as the sender total, but weighted by indegree in gB.
			double output = 0;

			for (int a = 0; a < gm.num_vB; a++)
			{
				if (gm.binAttrMB[a, attr_index]) output += gm.gB.indegree[a] * gm.gX.degreeB[a];
			}

			return output;
		}

		/// <summary>
		/// A gB arc raises indegree at eend, not estart, so the gB branch also checks eend's flag
		/// and adds its degreeB.
		/// </summary>
		public static double changeStar2BXReceiver(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			if (A1B2X3 == 2)
			{
				if (gm.binAttrMB[eend, attr_index]) return gm.gX.degreeB[eend];
			}
			else
			{
				if (A1B2X3 == 1)
				{
					return 0;
				}


				if (gm.binAttrMB[eend, attr_index]) return gm.gB.indegree[eend];
			}
			return 0;
		}
		public static double numofTXBXInteractionArc(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Only ordered gB arcs with both ends flagged add vB2p[s,d]. An unflagged s skips its
			// whole inner loop.
			double output = 0;

			for (int s = 0; s < gm.num_vB; s++)
			{
				if (gm.binAttrMB[s, attr_index])
				{
					for (int d = 0; d < gm.num_vB; d++)
					{
						if (gm.binAttrMB[d, attr_index] && gm.gB.getEdge(s, d))
						{
							output += gm.gX.vB2p[s, d];
						}
					}
				}
			}

			return output;
		}
		/// <summary>
		/// A gB arc adds its own vB2p term when both ends are flagged. A gA tie adds nothing.
		/// </summary>
		public static double changeTXBXInteractionArc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			if (A1B2X3 == 2)
			{
				if (gm.binAttrMB[estart, attr_index] && gm.binAttrMB[eend, attr_index]) return gm.gX.vB2p[estart, eend];
			}
			else
			{
				if (A1B2X3 == 1)
				{
					return 0;
				}

				// An unflagged eend belongs to no counted pair, so the result is zero without
				// scanning.
				if (gm.binAttrMB[eend, attr_index])
				{
					double stat = 0;

					// The gX tie raises vB2p[eend,c] by one for each B actor c that estart already
					// reaches. Each flagged c then adds one per arc between eend and c.
					for (int c = 0; c < gm.num_vB; c++)
					{
						if (gm.binAttrMB[c, attr_index] && gm.gX.getEdge(estart, c))
						{
							if (gm.gB.getEdge(eend, c)) stat += 1;
							if (gm.gB.getEdge(c, eend)) stat += 1;
						}
					}
					return stat;
				}
			}
			return 0;
		}
		public static double numofTXBXInteractionReciprocity(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Counts each unordered mutual pair of flagged actors once, weighted by vB2p.
			double output = 0;

			for (int s = 0; s < gm.num_vB; s++)
			{
				if (gm.binAttrMB[s, attr_index])
				{
					for (int d = s + 1; d < gm.num_vB; d++)
					{
						if (gm.binAttrMB[d, attr_index] && gm.gB.getEdge(s, d) && gm.gB.getEdge(d, s))
						{
							output += gm.gX.vB2p[s, d];
						}
					}
				}
			}

			return output;
		}

		public static double changeTXBXInteractionReciprocity(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			if (A1B2X3 == 2)
			{
				// The new arc must close a mutual pair with the existing eend→estart arc, and both
				// ends must be flagged.
				if (gm.binAttrMB[estart, attr_index] && gm.binAttrMB[eend, attr_index] && gm.gB.getEdge(eend, estart)) return gm.gX.vB2p[estart, eend];
			}
			else
			{
				if (A1B2X3 == 1)
				{
					return 0;
				}

				if (gm.binAttrMB[eend, attr_index])
				{
					double stat = 0;
					for (int c = 0; c < gm.num_vB; c++)
					{
						// Each flagged mutual partner c that estart already reaches gains one
						// two-path with eend, adding one.
						if (gm.binAttrMB[c, attr_index] && gm.gB.getEdge(c, eend) && gm.gB.getEdge(eend, c) && gm.gX.getEdge(estart, c))
						{
							stat += 1;
						}
					}
					return stat;
				}
			}
			return 0;
		}

		//Kovarijantna zavisnost 

		public static double numofL3XBXInteractionArc(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Sums degreeB[s]*degreeB[d] over ordered gB arcs whose ends are both flagged.
			double output = 0;

			for (int s = 0; s < gm.num_vB; s++)
			{
				if (gm.binAttrMB[s, attr_index])
				{
					for (int d = 0; d < gm.num_vB; d++)
					{
						if (gm.binAttrMB[d, attr_index] && gm.gB.getEdge(s, d))
						{
							output += (gm.gX.degreeB[s] * gm.gX.degreeB[d]);
						}
					}
				}
			}

			return output;
		}

		/// <summary>
		/// A gB arc adds its product when both ends are flagged. A gX tie raises degreeB[eend] by
		/// one.
		/// </summary>
		public static double changeL3XBXInteractionArc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			if (A1B2X3 == 2)
			{
				if (gm.binAttrMB[estart, attr_index] && gm.binAttrMB[eend, attr_index]) return gm.gX.degreeB[estart] * gm.gX.degreeB[eend];
				else return 0;
			}
			else
				if (A1B2X3 == 1)
			{
				return 0;
			}
			else
			{
				double stat = 0;
				// With eend unflagged, no counted arc touches it and stat stays zero.
				if (gm.binAttrMB[eend, attr_index])
				{
					for (int s = 0; s < gm.num_vB; s++)
					{
						if (gm.binAttrMB[s, attr_index])
						{
							// Each flagged neighbour s of eend adds degreeB[s] per arc direction.
							// Example: s with degreeB 3, tied both ways, adds 6.
							if (gm.gB.getEdge(eend, s)) stat += (gm.gX.degreeB[s]);
							if (gm.gB.getEdge(s, eend)) stat += (gm.gX.degreeB[s]);
						}
					}
				}
				return stat;
			}
		}

		// stat for the reciprocity arc
		public static double numofL3XBXInteractionReciprocity(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// One product per unordered mutual pair of flagged actors.
			double output = 0;

			for (int s = 0; s < gm.num_vB; s++)
			{
				if (gm.binAttrMB[s, attr_index])
				{
					for (int d = s + 1; d < gm.num_vB; d++)
					{
						if (gm.binAttrMB[d, attr_index] && gm.gB.getEdge(s, d) && gm.gB.getEdge(d, s))
						{
							output += (gm.gX.degreeB[s] * gm.gX.degreeB[d]);
						}
					}
				}
			}

			return output;
		}

		public static double changeL3XBXInteractionReciprocity(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			if (A1B2X3 == 2)
			{
				// The gB arc counts only if the reverse already exists, so a mutual pair is
				// formed.
				if (gm.binAttrMB[estart, attr_index] && gm.binAttrMB[eend, attr_index] && gm.gB.getEdge(eend, estart)) return (gm.gX.degreeB[estart] * gm.gX.degreeB[eend]);
				else return 0;
			}
			else if (A1B2X3 == 1)
			{
				return 0;
			}
			else
			{
				double stat = 0;
				if (gm.binAttrMB[eend, attr_index])
				{
					for (int s = 0; s < gm.num_vB; s++)
					{
						// Each flagged mutual partner of eend adds degreeB[s] once.
						if (gm.binAttrMB[s, attr_index] && gm.gB.getEdge(eend, s) && gm.gB.getEdge(s, eend))
						{
							stat += (gm.gX.degreeB[s]);
						}
					}
				}
				return stat;
			}
		}

		//veci centralizacija - sherenje za ovisne varijable Chi dispersija
		public static double numofStar2BXSenderC(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Every B actor contributes, scaled by its continuous attribute, so a zero attribute
			// removes its term and a negative one subtracts.
			double output = 0;

			for (int a = 0; a < gm.num_vB; a++)
			{
				output += gm.gB.outdegree[a] * gm.gX.degreeB[a] * gm.contAttrMB[a, attr_index];
			}

			return output;
		}

		public static double changeStar2BXSenderC(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			// A gB arc raises outdegree[estart] by one. The final line covers a gX tie raising
			// degreeB[eend]. Example: outdegree 4 and attribute 0.5 give 2.
			if (A1B2X3 == 2) return gm.gX.degreeB[estart] * gm.contAttrMB[estart, attr_index];
			else if (A1B2X3 == 1)
			{
				return 0;
			}
			return gm.gB.outdegree[eend] * gm.contAttrMB[eend, attr_index];
		}

		//veci centralizacija - primanje za ovisne varijable - NRC centralizacija 
		public static double numofStar2BXReciverC(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Same as the sender version, with indegree in gB in place of outdegree.
			double output = 0;

			for (int a = 0; a < gm.num_vB; a++)
			{
				output += gm.gB.indegree[a] * gm.gX.degreeB[a] * gm.contAttrMB[a, attr_index];
			}

			return output;
		}

		public static double changeStar2BXReceiverC(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			// A gB arc raises indegree at eend, so eend's degreeB and attribute are used there.
			if (A1B2X3 == 2) return gm.gX.degreeB[eend] * gm.contAttrMB[eend, attr_index];
			else if (A1B2X3 == 1)
			{
				return 0;
			}
			return gm.gB.indegree[eend] * gm.contAttrMB[eend, attr_index];
		}
		
		//Nezavisna centralizacija kod odredista
		public static double numofStar2BXAlterSenderC(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Adds, for each gX tie b→a, outdegree[a] in gB times the continuous attribute of A
			// actor b. Example: B actor a with outdegree 2, tied from A actors with attributes 1
			// and 3, adds 8.
			double output = 0;

			for (int a = 0; a < gm.num_vB; a++)
			{
				for (int b = 0; b < gm.num_vA; b++) if (gm.gX.getEdge(b, a)) output += gm.gB.outdegree[a] * gm.contAttrMA[b, attr_index];
			}

			return output;
		}

		public static double changeStar2BXAlterSenderC(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			double output = 0;
			if (A1B2X3 == 2)
			{
				// A gB arc raises outdegree[estart] by one, which adds the attribute of every A
				// actor tied to estart.
				for (int b = 0; b < gm.num_vA; b++) if (gm.gX.getEdge(b, estart)) output += gm.contAttrMA[b, attr_index];
				return output;
			}
			else if (A1B2X3 == 1)
			{
				return 0;
			}
			// A gX tie creates one new term, pairing eend's outdegree with the attribute of A
			// actor estart.
			return gm.gB.outdegree[eend] * gm.contAttrMA[estart, attr_index];
		}

		//veci centralizacija - primanje
		public static double numofStar2BXAlterReceiverC(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Like the alter-sender total, but weighted by indegree in gB.
			double output = 0;

			for (int a = 0; a < gm.num_vB; a++)
			{
				for (int b = 0; b < gm.num_vA; b++) if (gm.gX.getEdge(b, a)) output += gm.gB.indegree[a] * gm.contAttrMA[b, attr_index];
			}

			return output;
		}

		public static double changeStar2BXAlterReceiverC(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{
			double output = 0;
			if (A1B2X3 == 2)
			{
				// A gB arc raises indegree at eend, so it adds the attributes of A actors tied to
				// eend.
				for (int b = 0; b < gm.num_vA; b++) if (gm.gX.getEdge(b, eend)) output += gm.contAttrMA[b, attr_index];
				return output;
			}
			else if (A1B2X3 == 1)
			{
				return 0;
			}
			// A gX tie adds a single term: eend's indegree times estart's attribute.
			return gm.gB.indegree[eend] * gm.contAttrMA[estart, attr_index];
		}
		//Suma kod odredista
		public static double numofTXBXSumArc(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Each ordered gB arc adds vB2p[s,d] times the sum of both ends' attributes. Example:
			// vB2p 2 with attributes 1.5 and 0.5 adds 4.
			double output = 0;

			for (int s = 0; s < gm.num_vB; s++)
			{
				for (int d = 0; d < gm.num_vB; d++)
				{
					if (gm.gB.getEdge(s, d))
					{
						output += (gm.gX.vB2p[s, d] * (gm.contAttrMB[s, attr_index] + gm.contAttrMB[d, attr_index]));
					}
				}
			}

			return output;
		}

		public static double changeTXBXSumArc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			//posebno racunanje 
			if (A1B2X3 == 2)
			{
				// A new gB arc adds its own term at the current vB2p.
				return gm.gX.vB2p[estart, eend] * (gm.contAttrMB[estart, attr_index] + gm.contAttrMB[eend, attr_index]);
			}
			else if (A1B2X3 == 1)
			{
				return 0;
			}
			else
			{
				double stat = 0;
				for (int s = 0; s < gm.num_vB; s++)
				{
					// The gX tie raises vB2p[eend,s] by one for each B actor s that estart
					// reaches. Each arc between eend and s then adds its attribute sum.
					if (gm.gX.getEdge(estart, s))
					{
						if (gm.gB.getEdge(eend, s)) stat += (gm.contAttrMB[eend, attr_index] + gm.contAttrMB[s, attr_index]);
						if (gm.gB.getEdge(s, eend)) stat += (gm.contAttrMB[eend, attr_index] + gm.contAttrMB[s, attr_index]);
					}

				}
				return stat;
			}
		}

		//Suma kod odredista za reciprocitet
		public static double numofTXBXSumReciprocity(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// One term per unordered mutual pair, weighted by vB2p and the attribute sum.
			double output = 0;

			for (int s = 0; s < gm.num_vB; s++)
			{
				for (int d = s + 1; d < gm.num_vB; d++)
				{
					if (gm.gB.getEdge(s, d) && gm.gB.getEdge(d, s))
					{
						output += (gm.gX.vB2p[s, d] * (gm.contAttrMB[s, attr_index] + gm.contAttrMB[d, attr_index]));
					}
				}
			}

			return output;
		}

		public static double changeTXBXSumReciprocity(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			//posebno racunanje 
			if (A1B2X3 == 2)
			{
				// Adds a term only if eend→estart exists, so that the arc closes a mutual pair.
				if (gm.gB.getEdge(eend, estart)) return gm.gX.vB2p[estart, eend] * (gm.contAttrMB[estart, attr_index] + gm.contAttrMB[eend, attr_index]);
				else return 0;
			}
			else if (A1B2X3 == 1)
			{
				return 0;
			}
			else
			{
				double stat = 0;
				for (int s = 0; s < gm.num_vB; s++)
				{
					// Each mutual partner s of eend that estart reaches adds the attribute sum
					// once.
					if (gm.gX.getEdge(estart, s) && gm.gB.getEdge(eend, s) && gm.gB.getEdge(s, eend))
					{
						stat += (gm.contAttrMB[eend, attr_index] + gm.contAttrMB[s, attr_index]);
					}
				}
				return stat;
			}
		}

		//Vezana Suma kod odredista
		public static double numofL3XBXSumArc(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Each ordered gB arc adds the product of both ends' degreeB times their attribute
			// sum.
			double output = 0;

			for (int s = 0; s < gm.num_vB; s++)
			{
				for (int d = 0; d < gm.num_vB; d++)
				{
					if (gm.gB.getEdge(s, d))
					{
						output += (gm.gX.degreeB[s] * gm.gX.degreeB[d] * (gm.contAttrMB[s, attr_index] + gm.contAttrMB[d, attr_index]));
					}
				}
			}

			return output;
		}

		public static double changeL3XBXSumArc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			//posebno racunanje 
			if (A1B2X3 == 2)
			{
				// For a gB arc the new term uses current degrees. Example: degreeB values 2 and 3
				// with attributes 1 and 1 give 12.
				return (gm.gX.degreeB[estart] * gm.gX.degreeB[eend]) * (gm.contAttrMB[estart, attr_index] + gm.contAttrMB[eend, attr_index]);
			}
			else if (A1B2X3 == 1)
			{
				return 0;
			}
			else
			{
				double stat = 0;
				for (int s = 0; s < gm.num_vB; s++)
				{
					// This loop needs no gX condition, because raising degreeB[eend] by one lifts
					// every arc at eend by degreeB[s] times the attribute sum.
					if (gm.gB.getEdge(eend, s)) stat += (gm.gX.degreeB[s] * (gm.contAttrMB[eend, attr_index] + gm.contAttrMB[s, attr_index]));
					if (gm.gB.getEdge(s, eend)) stat += (gm.gX.degreeB[s] * (gm.contAttrMB[eend, attr_index] + gm.contAttrMB[s, attr_index]));
				}
				return stat;
			}
		}


		//Vezana Suma kod odredista za reciprocitet
		public static double numofL3XBXSumReciprocity(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// One product term per unordered mutual pair.
			double output = 0;

			for (int s = 0; s < gm.num_vB; s++)
			{
				for (int d = s + 1; d < gm.num_vB; d++)
				{
					if (gm.gB.getEdge(s, d) && gm.gB.getEdge(d, s))
					{
						output += (gm.gX.degreeB[s] * gm.gX.degreeB[d] * (gm.contAttrMB[s, attr_index] + gm.contAttrMB[d, attr_index]));
					}
				}
			}

			return output;
		}

		public static double changeL3XBXSumReciprocity(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			//posebno racunanje 
			if (A1B2X3 == 2)
			{
				// Only a new arc that closes a mutual pair adds its product term.
				if (gm.gB.getEdge(eend, estart)) return (gm.gX.degreeB[estart] * gm.gX.degreeB[eend]) * (gm.contAttrMB[estart, attr_index] + gm.contAttrMB[eend, attr_index]);
				else return 0;
			}
			else if (A1B2X3 == 1)
			{
				return 0;
			}
			else
			{
				double stat = 0;
				for (int s = 0; s < gm.num_vB; s++)
				{
					// Each mutual partner of eend adds degreeB[s] times the attribute sum, once
					// per pair.
					if (gm.gB.getEdge(eend, s) && gm.gB.getEdge(s, eend))
					{
						stat += (gm.gX.degreeB[s] * (gm.contAttrMB[eend, attr_index] + gm.contAttrMB[s, attr_index]));
					}
				}
				return stat;
			}
		}

		//Razlika kod odredista
		public static double numofTXBXDiffArc(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			double output = 0;

			// Like the sum version, but each arc is weighted by the absolute attribute difference,
			// so equal attributes add nothing. Example: vB2p 2 with attributes 3 and 1 adds 4.
			for (int s = 0; s < gm.num_vB; s++)
			{
				for (int d = 0; d < gm.num_vB; d++)
				{
					if (gm.gB.getEdge(s, d))
					{
						output += (gm.gX.vB2p[s, d] * Math.Abs(gm.contAttrMB[s, attr_index] - gm.contAttrMB[d, attr_index]));
					}
				}
			}

			return output;
		}

		public static double changeTXBXDiffArc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			//posebno racunanje 
			if (A1B2X3 == 2)
			{
				// Math.Abs makes the term the same whichever end is estart.
				return gm.gX.vB2p[estart, eend] * Math.Abs(gm.contAttrMB[estart, attr_index] - gm.contAttrMB[eend, attr_index]);
			}
			else if (A1B2X3 == 1)
			{
				return 0;
			}
			else
			{
				double stat = 0;
				for (int s = 0; s < gm.num_vB; s++)
				{
					// Only B actors that estart already reaches gain a two-path with eend, and
					// each arc to them adds its attribute difference.
					if (gm.gX.getEdge(estart, s))
					{
						if (gm.gB.getEdge(eend, s)) stat += Math.Abs(gm.contAttrMB[eend, attr_index] - gm.contAttrMB[s, attr_index]);
						if (gm.gB.getEdge(s, eend)) stat += Math.Abs(gm.contAttrMB[eend, attr_index] - gm.contAttrMB[s, attr_index]);
					}

				}
				return stat;
			}
		}

		//Razlika kod odredista za reciprocitet
		public static double numofTXBXDiffReciprocity(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// One term per unordered mutual pair.
			double output = 0;

			for (int s = 0; s < gm.num_vB; s++)
			{
				for (int d = s + 1; d < gm.num_vB; d++)
				{
					if (gm.gB.getEdge(s, d) && gm.gB.getEdge(d, s))
					{
						output += (gm.gX.vB2p[s, d] * Math.Abs(gm.contAttrMB[s, attr_index] - gm.contAttrMB[d, attr_index]));
					}
				}
			}

			return output;
		}

		public static double changeTXBXDiffReciprocity(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			//posebno racunanje 
			if (A1B2X3 == 2)
			{
				// A term is added only when the reverse arc already exists.
				if (gm.gB.getEdge(eend, estart)) return gm.gX.vB2p[estart, eend] * Math.Abs(gm.contAttrMB[estart, attr_index] - gm.contAttrMB[eend, attr_index]);
				else return 0;
			}
			else if (A1B2X3 == 1)
			{
				return 0;
			}
			else
			{
				double stat = 0;
				for (int s = 0; s < gm.num_vB; s++)
				{
					// Each mutual partner that estart reaches adds its difference once.
					if (gm.gX.getEdge(estart, s) && gm.gB.getEdge(eend, s) && gm.gB.getEdge(s, eend))
					{
						stat += Math.Abs(gm.contAttrMB[eend, attr_index] - gm.contAttrMB[s, attr_index]);
					}
				}
				return stat;
			}
		}

		//Vezana Razlika kod odredista
		public static double numofL3XBXDiffArc(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Each ordered gB arc adds the degree product times the absolute attribute difference.
			double output = 0;

			for (int s = 0; s < gm.num_vB; s++)
			{
				for (int d = 0; d < gm.num_vB; d++)
				{
					if (gm.gB.getEdge(s, d))
					{
						output += (gm.gX.degreeB[s] * gm.gX.degreeB[d] * Math.Abs(gm.contAttrMB[s, attr_index] - gm.contAttrMB[d, attr_index]));
					}
				}
			}

			return output;
		}

		public static double changeL3XBXDiffArc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			//posebno racunanje 
			if (A1B2X3 == 2)
			{
				// For example, degreeB values 1 and 4 with attributes 2 and 5 give 1*4*3=12.
				return gm.gX.degreeB[estart] * gm.gX.degreeB[eend] * Math.Abs(gm.contAttrMB[estart, attr_index] - gm.contAttrMB[eend, attr_index]);

			}
			else if (A1B2X3 == 1)
			{
				return 0;
			}
			else
			{
				double stat = 0;
				for (int s = 0; s < gm.num_vB; s++)
				{
					// Raising degreeB[eend] lifts each arc at eend by degreeB[s] times the
					// difference, in each direction.
					if (gm.gB.getEdge(eend, s)) stat += gm.gX.degreeB[s] * Math.Abs(gm.contAttrMB[eend, attr_index] - gm.contAttrMB[s, attr_index]);
					if (gm.gB.getEdge(s, eend)) stat += gm.gX.degreeB[s] * Math.Abs(gm.contAttrMB[eend, attr_index] - gm.contAttrMB[s, attr_index]);
				}
				return stat;
			}
		}

		//Vezana Razlika kod odredista za reciprocitet
		public static double numofL3XBXDiffReciprocity(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// One term per unordered mutual pair.
			double output = 0;

			for (int s = 0; s < gm.num_vB; s++)
			{
				for (int d = s + 1; d < gm.num_vB; d++)
				{
					if (gm.gB.getEdge(s, d) && gm.gB.getEdge(d, s))
					{
						output += (gm.gX.degreeB[s] * gm.gX.degreeB[d] * Math.Abs(gm.contAttrMB[s, attr_index] - gm.contAttrMB[d, attr_index]));
					}
				}
			}

			return output;
		}

		public static double changeL3XBXDiffReciprocity(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			//posebno racunanje 
			if (A1B2X3 == 2)
			{
				// Adds a term only when the new arc closes a mutual pair.
				if (gm.gB.getEdge(eend, estart)) return gm.gX.degreeB[estart] * gm.gX.degreeB[eend] * Math.Abs(gm.contAttrMB[estart, attr_index] - gm.contAttrMB[eend, attr_index]);
				else return 0;
			}
			else if (A1B2X3 == 1)
			{
				return 0;
			}
			else
			{
				double stat = 0;
				for (int s = 0; s < gm.num_vB; s++)
				{
					// Each mutual partner of eend adds degreeB[s] times the difference, once.
					if (gm.gB.getEdge(eend, s) && gm.gB.getEdge(s, eend))
					{
						stat += gm.gX.degreeB[s] * Math.Abs(gm.contAttrMB[eend, attr_index] - gm.contAttrMB[s, attr_index]);

					}
				}
				return stat;
			}
		}

		// stat for the matching arc
		public static double numofTXBXMatchArc(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Ordered gB arcs between B actors of equal category each add vB2p[s,d].
			double output = 0;

			for (int s = 0; s < gm.num_vB; s++)
			{
				for (int d = 0; d < gm.num_vB; d++)
				{
					if (gm.catAttrMB[d, attr_index] == gm.catAttrMB[s, attr_index] && gm.gB.getEdge(s, d))
					{
						output += gm.gX.vB2p[s, d];
					}
				}
			}

			return output;
		}

		public static double changeTXBXMatchArc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			if (A1B2X3 == 2)
			{
				// When the categories differ, control falls through to the final return 0.
				if (gm.catAttrMB[estart, attr_index] == gm.catAttrMB[eend, attr_index]) return gm.gX.vB2p[estart, eend];
			}
			else
			{
				if (A1B2X3 == 1)
				{
					return 0;
				}

				double stat = 0;
				for (int s = 0; s < gm.num_vB; s++)
				{
					// The gX tie raises vB2p[eend,s] for each same-category B actor s that estart
					// reaches, and each arc between eend and s adds one.
					if (gm.catAttrMB[s, attr_index] == gm.catAttrMB[eend, attr_index] && gm.gX.getEdge(estart, s))
					{
						if (gm.gB.getEdge(eend, s)) stat += 1;
						if (gm.gB.getEdge(s, eend)) stat += 1;
					}
				}
				return stat;
			}
			return 0;
		}

		// stat for the matching reciprocity
		public static double numofTXBXMatchReciprocity(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Each unordered mutual same-category pair adds vB2p once.
			double output = 0;

			for (int s = 0; s < gm.num_vB; s++)
			{
				for (int d = s + 1; d < gm.num_vB; d++)
				{
					if (gm.catAttrMB[d, attr_index] == gm.catAttrMB[s, attr_index] && gm.gB.getEdge(s, d) && gm.gB.getEdge(d, s))
					{
						output += gm.gX.vB2p[s, d];
					}
				}
			}

			return output;
		}

		public static double changeTXBXMatchReciprocity(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			if (A1B2X3 == 2)
			{
				// This needs equal categories and an existing reverse arc. Failing either falls
				// through to the final return 0.
				if (gm.catAttrMB[estart, attr_index] == gm.catAttrMB[eend, attr_index] && gm.gB.getEdge(eend, estart)) return gm.gX.vB2p[estart, eend];
			}
			else if (A1B2X3 == 1)
			{
				return 0;
			}
			else
			{
				double stat = 0;
				for (int s = 0; s < gm.num_vB; s++)
				{
					// Each mutual matching pair with eend gains one shared A partner when estart is
					// already tied to s.
					if (gm.catAttrMB[s, attr_index] == gm.catAttrMB[eend, attr_index] && gm.gB.getEdge(s, eend) && gm.gB.getEdge(eend, s) && gm.gX.getEdge(estart, s))
					{
						stat += 1;
					}
				}
				return stat;
			}
			return 0;
		}

		// stat for the matching arc
		public static double numofL3XBXMatchArc(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Ordered same-category gB arcs each add the product of both ends' degreeB.
			double output = 0;

			for (int s = 0; s < gm.num_vB; s++)
			{
				for (int d = 0; d < gm.num_vB; d++)
				{
					if (gm.catAttrMB[d, attr_index] == gm.catAttrMB[s, attr_index] && gm.gB.getEdge(s, d))
					{
						output += (gm.gX.degreeB[s] * gm.gX.degreeB[d]);
					}
				}
			}

			return output;
		}

		public static double changeL3XBXMatchArc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			if (A1B2X3 == 2)
			{
				// The new gB arc adds its product only when the categories match.
				if (gm.catAttrMB[estart, attr_index] == gm.catAttrMB[eend, attr_index]) return (gm.gX.degreeB[estart] * gm.gX.degreeB[eend]);
				else return 0;
			}
			else if (A1B2X3 == 1)
			{
				return 0;
			}
			else
			{
				// A new cross-level tie raises degreeB[eend] by one, so each matching arc touching
				// eend grows by degreeB of its other end.
				double stat = 0;
				for (int s = 0; s < gm.num_vB; s++)
				{
					if (gm.catAttrMB[s, attr_index] == gm.catAttrMB[eend, attr_index])
					{
						if (gm.gB.getEdge(eend, s)) stat += (gm.gX.degreeB[s]);
						if (gm.gB.getEdge(s, eend)) stat += (gm.gX.degreeB[s]);
					}
				}
				return stat;
			}
		}

		// stat for the matching reciprocity
		public static double numofL3XBXMatchReciprocity(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// One product per unordered mutual same-category pair.
			double output = 0;

			for (int s = 0; s < gm.num_vB; s++)
			{
				for (int d = s + 1; d < gm.num_vB; d++)
				{
					if (gm.catAttrMB[d, attr_index] == gm.catAttrMB[s, attr_index] && gm.gB.getEdge(s, d) && gm.gB.getEdge(d, s))
					{
						output += (gm.gX.degreeB[s] * gm.gX.degreeB[d]);
					}
				}
			}

			return output;
		}

		public static double changeL3XBXMatchReciprocity(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			if (A1B2X3 == 2)
			{
				// Adds only when the categories match and eend→estart already exists.
				if (gm.catAttrMB[estart, attr_index] == gm.catAttrMB[eend, attr_index] && gm.gB.getEdge(eend, estart)) return (gm.gX.degreeB[estart] * gm.gX.degreeB[eend]);
				else return 0;
			}
			else if (A1B2X3 == 1)
			{
				return 0;
			}
			else
			{
				double stat = 0;
				for (int s = 0; s < gm.num_vB; s++)
				{
					// Each mutual same-category partner adds degreeB[s] once.
					if (gm.catAttrMB[s, attr_index] == gm.catAttrMB[eend, attr_index] && gm.gB.getEdge(eend, s) && gm.gB.getEdge(s, eend))
					{
						stat += (gm.gX.degreeB[s]);
					}
				}
				return stat;
			}
		}

		// stat for the mismatching arc
		public static double numofTXBXMismatchArc(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Ordered gB arcs across different categories each add vB2p[s,d].
			double output = 0;

			for (int s = 0; s < gm.num_vB; s++)
			{
				for (int d = 0; d < gm.num_vB; d++)
				{
					if (gm.catAttrMB[d, attr_index] != gm.catAttrMB[s, attr_index] && gm.gB.getEdge(s, d))
					{
						output += gm.gX.vB2p[s, d];
					}
				}
			}

			return output;
		}

		public static double changeTXBXMismatchArc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			if (A1B2X3 == 2)
			{
				// Equal categories fall through to the final return 0.
				if (gm.catAttrMB[estart, attr_index] != gm.catAttrMB[eend, attr_index]) return gm.gX.vB2p[estart, eend];
			}
			else
			{
				if (A1B2X3 == 1)
				{
					return 0;
				}

				double stat = 0;
				for (int s = 0; s < gm.num_vB; s++)
				{
					// A cross-level tie raises vB2p[eend,s] for each different-category B actor s
					// that estart is already tied to, and arcs in either direction add one each.
					if (gm.catAttrMB[s, attr_index] != gm.catAttrMB[eend, attr_index] && gm.gX.getEdge(estart, s))
					{
						if (gm.gB.getEdge(eend, s)) stat += 1;
						if (gm.gB.getEdge(s, eend)) stat += 1;
					}
				}
				return stat;
			}
			return 0;
		}

		// stat for the mismatching reciprocity
		public static double numofTXBXMismatchReciprocity(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// One vB2p term per unordered mutual pair across categories.
			double output = 0;

			for (int s = 0; s < gm.num_vB; s++)
			{
				for (int d = s + 1; d < gm.num_vB; d++)
				{
					if (gm.catAttrMB[d, attr_index] != gm.catAttrMB[s, attr_index] && gm.gB.getEdge(s, d) && gm.gB.getEdge(d, s))
					{
						output += gm.gX.vB2p[s, d];
					}
				}
			}

			return output;
		}

		public static double changeTXBXMismatchReciprocity(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			if (A1B2X3 == 2)
			{
				// This needs different categories and an existing reverse arc. Otherwise it falls
				// through to return 0.
				if (gm.catAttrMB[estart, attr_index] != gm.catAttrMB[eend, attr_index] && gm.gB.getEdge(eend, estart)) return gm.gX.vB2p[estart, eend];
			}
			else if (A1B2X3 == 1)
			{
				return 0;
			}
			else
			{
				double stat = 0;
				for (int s = 0; s < gm.num_vB; s++)
				{
					// Each mutual, differently categorised partner of eend that estart reaches
					// gains one two-path, adding one.
					if (gm.catAttrMB[s, attr_index] != gm.catAttrMB[eend, attr_index] && gm.gB.getEdge(s, eend) && gm.gB.getEdge(eend, s) && gm.gX.getEdge(estart, s))
					{
						stat += 1;
					}
				}
				return stat;
			}
			return 0;
		}

		// stat for the mismatching arc
		public static double numofL3XBXMismatchArc(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// Ordered gB arcs across categories each add the degreeB product.
			double output = 0;

			for (int s = 0; s < gm.num_vB; s++)
			{
				for (int d = 0; d < gm.num_vB; d++)
				{
					if (gm.catAttrMB[d, attr_index] != gm.catAttrMB[s, attr_index] && gm.gB.getEdge(s, d))
					{
						output += (gm.gX.degreeB[s] * gm.gX.degreeB[d]);
					}
				}
			}

			return output;
		}

		public static double changeL3XBXMismatchArc(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			if (A1B2X3 == 2)
			{
				// For example, categories 1 and 2 with degreeB values 2 and 2 add 4.
				if (gm.catAttrMB[estart, attr_index] != gm.catAttrMB[eend, attr_index]) return (gm.gX.degreeB[estart] * gm.gX.degreeB[eend]);
				else return 0;
			}
			else if (A1B2X3 == 1)
			{
				return 0;
			}
			else
			{
				double stat = 0;
				for (int s = 0; s < gm.num_vB; s++)
				{
					// Raising degreeB[eend] lifts each cross-category arc at eend by degreeB[s]
					// per direction.
					if (gm.catAttrMB[s, attr_index] != gm.catAttrMB[eend, attr_index])
					{
						if (gm.gB.getEdge(eend, s)) stat += (gm.gX.degreeB[s]);
						if (gm.gB.getEdge(s, eend)) stat += (gm.gX.degreeB[s]);
					}
				}
				return stat;
			}
		}

		// stat for the mismatching reciprocity
		public static double numofL3XBXMismatchReciprocity(MLgraph gm, double lambda, double[] table, int attr_index)
		{
			// One product per unordered mutual cross-category pair.
			double output = 0;

			for (int s = 0; s < gm.num_vB; s++)
			{
				for (int d = s + 1; d < gm.num_vB; d++)
				{
					if (gm.catAttrMB[d, attr_index] != gm.catAttrMB[s, attr_index] && gm.gB.getEdge(s, d) && gm.gB.getEdge(d, s))
					{
						output += (gm.gX.degreeB[s] * gm.gX.degreeB[d]);
					}
				}
			}

			return output;
		}

		public static double changeL3XBXMismatchReciprocity(MLgraph gm, int estart, int eend, double lambda, double[] table, bool isAdd, int A1B2X3, int attr_index)
		{

			if (A1B2X3 == 2)
			{
				// Adds only when the categories differ and the new arc closes a mutual pair.
				if (gm.catAttrMB[estart, attr_index] != gm.catAttrMB[eend, attr_index] && gm.gB.getEdge(eend, estart)) return (gm.gX.degreeB[estart] * gm.gX.degreeB[eend]);
				else return 0;
			}
			else if (A1B2X3 == 1)
			{
				return 0;
			}
			else
			{
				double stat = 0;
				for (int s = 0; s < gm.num_vB; s++)
				{
					// Each mutual cross-category partner of eend adds degreeB[s] once.
					if (gm.catAttrMB[s, attr_index] != gm.catAttrMB[eend, attr_index] && gm.gB.getEdge(eend, s) && gm.gB.getEdge(s, eend))
					{
						stat += (gm.gX.degreeB[s]);
					}
				}
				return stat;
			}
		}
	}
}
