/*
 * Holds a two-mode network between node sets A and B as a bit-packed A-by-B adjacency matrix, plus
 * running tallies that insertEdge, removeEdge and update2path keep in step: degrees, degree
 * distributions, shared-neighbour (two-path) counts and per-node four-cycle counts. Graphs start
 * empty, at a random density, or from a 0/1 text file, and assignAttr then loads node and dyadic
 * attributes and precomputes pairwise sum, difference and product tables. Wave membership comes
 * from a file through readZoneFile, or from random seeds and snowball expansion through seedGen,
 * and the copy constructor keeps all but the last wave. Writers emit network, partition and wave
 * files plus summary statistics. Every insertEdge call in this file is followed by update2path, in
 * that order.
 */
using System;
using System.Linq;
using System.IO;

namespace MPNetv1._04
{
    /// <summary>
    /// Node indices run 0..num_vA-1 on side A and 0..num_vB-1 on side B, and most arrays are sized
    /// from these counts when built, so changing a count alone leaves the arrays at their old size.
    /// </summary>
    public class Bigraph
    {
        #region static variables
        /// <summary>
        /// Shared by every instance, so successive graphs and seed draws come from one sequence
        /// instead of each object creating its own generator.
        /// </summary>
        private static readonly Random r = new Random();
        /// <summary>
        /// Used by the edge setters to build the bit for a column; the getters compute the same bit
        /// by shifting instead.
        /// </summary>
        private static readonly byte[] mask = {0x80, 0x40, 0x20, 0x10, 0x08, 0x04, 0x02, 0x01};
        #endregion

        #region variables
        public int num_vA { get; set; } //number of nodes in partition A
        public int num_vB { get; set; } //number of nodes in partition B
        public int num_edges { get; set; } // number of edges
        public int num_byteA { get; set; } // the number of bytes to represent A
        /// <summary>
        /// Rounded up, so 10 B nodes need 2 bytes per matrix row.
        /// </summary>
        public int num_byteB { get; set; } // the number of bytes to represent B
        public int num_byteX { get; set; } // the number of bytes to represent A+B
        /// <summary>
        /// One row per A node with num_byteB bytes; B node b lives in byte b&gt;&gt;3 at bit
        /// 7-(b&amp;7), so the first B node of each byte is the highest bit.
        /// </summary>
        public byte[,] matrix { get; set; } //byte rep of the matrix 
        /// <summary>
        /// Same packing as matrix; set by assignS0 and the copy constructor and never touches
        /// degree or path counts.
        /// </summary>
        public byte[,] s0matrix { get; set; }
        /// <summary>
        /// Same packing as matrix; set only by assignMissing, with no effect on degrees,
        /// distributions or path counts.
        /// </summary>
        public byte[,] missingMatrix { get; set; }
        /// <summary>
        /// Changed only through insertEdge and removeEdge, which move the node in degreeDistrA at
        /// the same time; update2path uses it as a loop bound.
        /// </summary>
        public int[] degreeA { get; set; } //array of degree for A
        public int[] degreeB { get; set; } //array of degree for B
        /// <summary>
        /// Has num_vB+1 slots because an A node can have degree 0..num_vB; its entries sum to
        /// num_vA.
        /// </summary>
        public int[] degreeDistrA { get; set; }// degree distribution for A, index is degree, value is frequency
        public int[] degreeDistrB { get; set; } // degree distribution for B, index is degree, value is frequency
        /// <summary>
        /// Symmetric; entry [a, a2] is the number of B nodes linked to both, kept by update2path,
        /// whose add branch skips the diagonal.
        /// </summary>
        public int[,] vA2p { get; set; } // the number of v shape 2 paths between any node pair in A
        /// <summary>
        /// Has num_vB+1 slots because two A nodes can share at most num_vB neighbours.
        /// </summary>
        public int[] vA2pDt { get; set; } // degree distribution for vA2p, index is number of paths, value is frequency
        /// <summary>
        /// Symmetric; entry [b, b2] is the number of A nodes linked to both, kept by update2path.
        /// </summary>
        public int[,] vB2p { get; set; } // the number of v shape 2 paths between any node pair in B
        public int[] vB2pDt { get; set; } // degree distribution for vB2p, index is number of paths, value is frequency

        /// <summary>
        /// Grows in update2path by the number of neighbours a pair already shared when a new edge
        /// closes four-cycles through them.
        /// </summary>
        public int[] C4Adt { get; set; } // number of 4-cycle paths that a node in A take part in, index is node id, value is number of c4 paths   
        public int[] C4Bdt { get; set; } // number of 4-cycle paths that a node in B take part in, index is node id, value is number of c4 paths   

        /// <summary>
        /// Set to fixed_wave+2 by readZoneFile and seedGen and to one less than the source's value
        /// by the copy constructor; every wave array has this many rows.
        /// </summary>
        public int num_waves { get; set; } // number of waves 
        /// <summary>
        /// Indexed [wave, slot]; slots past num_waveANodes for that wave hold -1, and readZoneFile
        /// fills them in node order while seedGen fills them in discovery order.
        /// </summary>
        public int[,] wave_Anodes { get; set; } // wave for nodes in A, index is wave ID, value is node ID  
        public int[,] wave_Bnodes { get; set; } // wave for nodes in B, index is wave ID, value is node ID 
        /// <summary>
        /// Also serves as the next free slot in that wave's row of wave_Anodes while the lists are
        /// being built.
        /// </summary>
        public int[] num_waveANodes { get; set; } // number of nodes in A per wave, index is wave id and value is frequency
        public int[] num_waveBNodes { get; set; } // number of nodes in B per wave, index is wave id and value is frequency
        /// <summary>
        /// Indexed [wave, node]; readZoneFile counts every edge to a B node one wave earlier, while
        /// seedGen records 1 at the node's discovery.
        /// </summary>
        public int[,] betweenWaveA_degree { get; set; } // degree of a node in A to nodes from the other wave in B side, index is node id, value is degree
        public int[,] betweenWaveB_degree { get; set; } // degree of a node in B to nodes from the other wave in A side, index is node id, value is degree
        /// <summary>
        /// In seedGen, nodes that are never reached keep the last wave, num_waves-1.
        /// </summary>
        public int[] waveA { get; set; }// the wave of nodes In A
        public int[] waveB { get; set; }// the wave of nodes In B

        /// <summary>
        /// Set by assignAttr and copyFrom; attribute arrays are indexed [node, attribute] with this
        /// many columns.
        /// </summary>
        public int num_bin { get; set; } // the number of binary attributes
        public int num_cont { get; set; }// the number of continuous attributes
        public int num_cat { get; set; }//the number of categorical attributes
        public int num_dy { get; set; }// the number of dyadic attributes
        //attributes for A(row vs col)
        public bool[,] binAttrA { get; set; }
        public double[,] contAttrA { get; set; }
        public int[,] catAttrA { get; set; }
        //attributes for B(row vs col)
        public bool[,] binAttrB { get; set; }
        public double[,] contAttrB { get; set; }
        public int[,] catAttrB { get; set; }
        //attribute dependent stats: binary attributes
        public int[,] binADegreeB { get; set; } // degree of A node to B node group by binary attribute, num_bin vs vB
        public int[,] binBDegreeA { get; set; } // degree of B node to A node group by binary attribute, num_bin vs vA
        public int[,,] binVA2p { get; set; } // number of v2 paths step by binary attributes, num_bin vs vA vs vA
        public int[,,] binVB2p { get; set; } // number of v2 paths step by binary attributes, num_bin vs vB vs vB
        //attribute dependent stats: categorical attributes
        public int[] maxcatA { get; set; } //the number of unique-category values for cat attribute, i.e. binary will have 2, rank will have 10, will give occupation 300 
        public int[] maxcatB { get; set; }
        public int[,,] catADegreeB { get; set; } //max_catA vs vA vs #of edges with each cat value for A node, attribute offset vs node A index vs degree stat for this node by w(offset).
        public int[,,] catBDegreeA { get; set; } // max_catB vs viB vs #of edges with each cat value for B node
        public int[,] catidA { get; set; }
        public int[,] catidB { get; set; }
        //attribute dependent stats: dyadic attributes
        public double[,,] dyAttr { get; set; } // useful for middle man relationship data, oppionions etc.
        /// <summary>
        /// Filled once by assignAttr from contAttrA, so later changes to contAttrA are not
        /// reflected here.
        /// </summary>
        public double[,,] sum_refA { get; set; } // attr value sum num_cont vs vA vs vA
        public double[,,] diff_refA { get; set; } // attr value difference num_cont vs vA vs vA
        public double[,,] prod_refA { get; set; } // attr value product num_cont vs vA vs vA
        public double[,,] sum_refB { get; set; } // attr value sum num_cont vs vB vs vB
        public double[,,] diff_refB { get; set; } // attr value difference num_cont vs vB vs vB
        public double[,,] prod_refB { get; set; } // attr value product num_cont vs vB vs vB
        public double[,,] sum_refAB { get; set; } // attr value sum num_cont vs vA vs vB
        public double[,,] diff_refAB { get; set; } // attr value difference num_cont vs vA vs vB
        public double[,,] prod_refAB { get; set; } // attr value product num_cont vs vA vs vB
        #endregion

        #region copyFrom
        /// <summary>
        /// Overwrites this graph in place with g's counts, bit matrices, degree and path tallies,
        /// and attributes. Core arrays such as matrix, degreeA and vA2p are written into rather
        /// than reallocated, so this graph must already have g's num_vA and num_vB; only attribute
        /// arrays are reallocated, and only when their count differs. Wave lists and waveA/waveB
        /// are left as they are; only num_waves is taken from g.
        /// </summary>
        public void copyFrom(Bigraph g)
        {
            this.num_vA = g.num_vA;
            this.num_vB = g.num_vB;
            this.num_edges = g.num_edges;
            this.num_byteA = g.num_byteA;
            this.num_byteB = g.num_byteB;
            this.num_byteX = g.num_byteX;


            this.num_waves = g.num_waves;

            // Reallocated only when the count changes; equal counts reuse the existing arrays,
            // which the loops below overwrite. The sizes use the num_vA and num_vB already copied
            // from g.
            if (this.num_bin != g.num_bin)
            {
                this.num_bin = g.num_bin;
                this.binAttrA = new bool[this.num_vA, this.num_bin];
                this.binAttrB = new bool[this.num_vB, this.num_bin];
            }
            if (this.num_cont != g.num_cont)
            {
                this.num_cont = g.num_cont;
                this.contAttrA = new double[this.num_vA, this.num_cont];
                this.contAttrB = new double[this.num_vB, this.num_cont];
                this.sum_refA = new double[this.num_cont, this.num_vA, this.num_vA];
                this.diff_refA = new double[this.num_cont, this.num_vA, this.num_vA];
                this.prod_refA = new double[this.num_cont, this.num_vA, this.num_vA];
                this.sum_refB = new double[this.num_cont, this.num_vB, this.num_vB];
                this.diff_refB = new double[this.num_cont, this.num_vB, this.num_vB];
                this.prod_refB = new double[this.num_cont, this.num_vB, this.num_vB];
                this.sum_refAB = new double[this.num_cont, this.num_vA, this.num_vB];
                this.diff_refAB = new double[this.num_cont, this.num_vA, this.num_vB];
                this.prod_refAB = new double[this.num_cont, this.num_vA, this.num_vB];
            }
            if (this.num_cat != g.num_cat)
            {
                this.num_cat = g.num_cat;
                this.catAttrA = new int[this.num_vA, g.num_cat];
                this.catAttrB = new int[this.num_vB, g.num_cat];
            }
            if (this.num_dy != g.num_dy)
            {
                this.num_dy = g.num_dy;
                this.dyAttr = new double[this.num_dy, this.num_vA, this.num_vB];
            }
            // Declared outside the loops so that its final value (num_vA, then num_vB) can index
            // the top slot of the count+1 arrays after each loop.
            int i;
            for (i = 0; i < g.num_vA; i++)
            {
                // One pass over A indices also copies degreeDistrB, vB2pDt and C4Adt, which have
                // num_vA or num_vA+1 entries.
                this.degreeA[i] = g.degreeA[i];
                this.degreeDistrB[i] = g.degreeDistrB[i];
                this.vB2pDt[i] = g.vB2pDt[i];
                this.C4Adt[i] = g.C4Adt[i];
                // Copies num_byteB bytes per row for all three bit matrices.
                for (int j = 0; j < g.num_byteB; j++)
                {
                    this.matrix[i, j] = g.matrix[i, j];
                    this.s0matrix[i, j] = g.s0matrix[i, j];
                    this.missingMatrix[i, j] = g.missingMatrix[i, j];
                }
                for (int j = 0; j < g.num_vA; j++)
                {
                    this.vA2p[i, j] = g.vA2p[i, j];
                }
            }
            // Copies slot num_vA, the top entry of these num_vA+1 arrays, which the loop stops
            // short of.
            this.degreeDistrB[i] = g.degreeDistrB[i];
            this.vB2pDt[i] = g.vB2pDt[i];
            for (i = 0; i < g.num_vB; i++)
            {
                // One pass over B indices also copies degreeDistrA and vA2pDt (num_vB+1 entries)
                // and C4Bdt and degreeB (num_vB entries).
                this.degreeDistrA[i] = g.degreeDistrA[i];
                this.vA2pDt[i] = g.vA2pDt[i];
                this.C4Bdt[i] = g.C4Bdt[i];
                this.degreeB[i] = g.degreeB[i];
                for (int j = 0; j < g.num_vB; j++)
                {
                    this.vB2p[i, j] = g.vB2p[i, j];
                }
            }
            // Copies slot num_vB, the top entry of these num_vB+1 arrays.
            this.vA2pDt[i] = g.vA2pDt[i];
            this.degreeDistrA[i] = g.degreeDistrA[i];

            if (this.num_bin > 0)
            {
                for (i = 0; i < this.num_vA; i++)
                {
                    for (int j = 0; j < this.num_bin; j++)
                    {
                        this.binAttrA[i, j] = g.binAttrA[i, j];
                    }
                }
                for (i = 0; i < this.num_vB; i++)
                {
                    for (int j = 0; j < this.num_bin; j++)
                    {
                        this.binAttrB[i, j] = g.binAttrB[i, j];
                    }
                }
            }
            if (this.num_cont > 0)
            {
                for (i = 0; i < this.num_vA; i++)
                {
                    for (int j = 0; j < this.num_cont; j++)
                    {
                        this.contAttrA[i, j] = g.contAttrA[i, j];
                    }
                }
                for (i = 0; i < this.num_vB; i++)
                {
                    for (int j = 0; j < this.num_cont; j++)
                    {
                        this.contAttrB[i, j] = g.contAttrB[i, j];
                    }
                }

                // Copies the precomputed pair tables instead of recomputing them from contAttrA
                // and contAttrB.
                for (i = 0; i < this.num_cont; i++)
                {
                    for (int j = 0; j < this.num_vA; j++)
                    {
                        for (int k = 0; k < this.num_vA; k++)
                        {
                            this.sum_refA[i, j, k] = g.sum_refA[i, j, k];
                            this.diff_refA[i, j, k] = g.diff_refA[i, j, k];
                            this.prod_refA[i, j, k] = g.prod_refA[i, j, k];
                        }
                        for (int k = 0; k < this.num_vB; k++)
                        {
                            this.sum_refAB[i, j, k] = g.sum_refAB[i, j, k];
                            this.diff_refAB[i, j, k] = g.diff_refAB[i, j, k];
                            this.prod_refAB[i, j, k] = g.prod_refAB[i, j, k];
                        }
                    }
                    for (int j = 0; j < this.num_vB; j++)
                    {
                        for (int k = 0; k < this.num_vB; k++)
                        {
                            this.sum_refB[i, j, k] = g.sum_refB[i, j, k];
                            this.diff_refB[i, j, k] = g.diff_refB[i, j, k];
                            this.prod_refB[i, j, k] = g.prod_refB[i, j, k];
                        }
                    }
                }
            }
            if (this.num_cat > 0)
            {
                for (i = 0; i < this.num_vA; i++)
                {
                    for (int j = 0; j < this.num_cat; j++)
                    {
                        this.catAttrA[i, j] = g.catAttrA[i, j];
                    }
                }
                for (i = 0; i < this.num_vB; i++)
                {
                    for (int j = 0; j < this.num_cat; j++)
                    {
                        this.catAttrB[i, j] = g.catAttrB[i, j];
                    }
                }
            }
            if (this.num_dy > 0)
            {
                for (int d = 0; d < this.num_dy; d++)
                {
                    for (i = 0; i < this.num_vA; i++)
                    {
                        for (int k = 0; k < this.num_vB; k++)
                        {
                            this.dyAttr[d, i, k] = g.dyAttr[d, i, k];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a smaller graph from g's nodes in waves 0..g.num_waves-2, dropping g's last wave,
        /// renumbering the kept nodes from 0 in their original order and re-adding only edges among
        /// them. g must already have wave data from readZoneFile or seedGen. Example: with
        /// g.num_waves 3 and g.waveA = {0,2,1,2}, waves 0 and 1 are kept, so A nodes 0 and 2 become
        /// new nodes 0 and 1.
        /// </summary>
        public Bigraph(Bigraph g)
        {
            this.num_vA = 0;
            this.num_vB = 0;
            this.num_waves = g.num_waves - 1;
            this.num_waveANodes = new int[this.num_waves];
            this.num_waveBNodes = new int[this.num_waves];
            // Sizes come from g's per-wave counts, which must equal the number of nodes whose
            // g.waveA/g.waveB is below the new wave count, because tempA and tempB are filled from
            // those arrays.
            for (int i = 0; i < this.num_waves; i++)
            {
                this.num_vA += g.num_waveANodes[i];
                this.num_vB += g.num_waveBNodes[i];
            }
            this.wave_Anodes = new int[this.num_waves, this.num_vA];
            this.wave_Bnodes = new int[this.num_waves, this.num_vB];
            for (int i = 0; i < this.num_waves; i++)
            {
                // -1 marks an unused slot, as in readZoneFile and seedGen.
                for (int j = 0; j < this.num_vA; j++) this.wave_Anodes[i, j] = -1;
                for (int j = 0; j < this.num_vB; j++) this.wave_Bnodes[i, j] = -1;
            }
            this.betweenWaveA_degree = new int[this.num_waves, this.num_vA];
            this.betweenWaveB_degree = new int[this.num_waves, this.num_vB];
            this.waveA = new int[this.num_vA];
            this.waveB = new int[this.num_vB];


            //---add in nodes with wave < this.num_waves------
            this.num_edges = 0;
            // The same ceiling division by 8 as the (int,int) constructor.
            this.num_byteA = this.num_vA >> 3;
            this.num_byteB = this.num_vB >> 3;
            this.num_byteX = (this.num_vA + this.num_vB) >> 3;
            if ((this.num_vA & 7) != 0) this.num_byteA++;
            if ((this.num_vB & 7) != 0) this.num_byteB++;
            if (((this.num_vA + this.num_vB) & 7) != 0) this.num_byteX++;

            this.C4Adt = new int[this.num_vA];
            this.C4Bdt = new int[this.num_vB];

            this.matrix = new byte[this.num_vA, this.num_byteB];
            this.s0matrix = new byte[this.num_vA, this.num_byteB];
            this.missingMatrix = new byte[this.num_vA, this.num_byteB];
            // Same starting tallies as the (int,int) constructor: all nodes at degree 0 and all
            // pairs at zero shared neighbours.
            this.degreeDistrA = new int[this.num_vB + 1];
            this.degreeDistrB = new int[this.num_vA + 1];
            this.degreeDistrA[0] = this.num_vA;
            this.degreeDistrB[0] = this.num_vB;
            this.degreeA = new int[this.num_vA];
            this.degreeB = new int[this.num_vB];
            this.vA2p = new int[this.num_vA, this.num_vA];
            this.vB2p = new int[this.num_vB, this.num_vB];
            this.vA2pDt = new int[this.num_vB + 1];
            this.vB2pDt = new int[this.num_vA + 1];
            this.vA2pDt[0] = this.num_vA * (this.num_vA - 1) / 2;
            this.vB2pDt[0] = this.num_vB * (this.num_vB - 1) / 2;
            this.waveA = new int[this.num_vA];
            this.waveB = new int[this.num_vB];
            // tempA maps each new A index to its index in g; kept nodes are packed in increasing
            // old index, so their relative order is preserved.
            int[] tempA = new int[g.num_vA];
            for (int i = 0; i < g.num_vA; i++) tempA[i] = -1;
            int[] tempB = new int[g.num_vB];
            for (int i = 0; i < g.num_vB; i++) tempB[i] = -1;
            int count = 0;
            for (int i = 0; i < g.num_vA; i++)
            {
                if (g.waveA[i] < this.num_waves)
                {
                    tempA[count++] = i;
                }
            }
            count = 0;
            for (int i = 0; i < g.num_vB; i++)
            {
                if (g.waveB[i] < this.num_waves)
                {
                    tempB[count++] = i;
                }
            }
            // Rebuilds the wave lists with the new indices; waves keep their numbers because only
            // the top wave was removed.
            for (int i = 0; i < this.num_vA; i++)
            {
                this.waveA[i] = g.waveA[tempA[i]];
                this.wave_Anodes[waveA[i], this.num_waveANodes[waveA[i]]] = i;
                this.num_waveANodes[waveA[i]]++;
            }
            for (int i = 0; i < this.num_vB; i++)
            {
                this.waveB[i] = g.waveB[tempB[i]];
                this.wave_Bnodes[waveB[i], this.num_waveBNodes[waveB[i]]] = i;
                this.num_waveBNodes[waveB[i]]++;
            }
            // Edges are re-added through insertEdge and update2path, so degrees, distributions,
            // shared-neighbour and four-cycle counts are rebuilt rather than copied.
            for (int i = 0; i < this.num_vA; i++)
            {
                for (int j = 0; j < this.num_vB; j++)
                {
                    if (g.getEdge(tempA[i], tempB[j]))
                    {
                        this.insertEdge(i, j);
                        this.update2path(i, j, true);
                        this.update2pathDegree(i, j, true);
                        // Here any wave gap counts, not only adjacent waves: an edge whose A end
                        // is in an earlier wave raises the B end's count at the B node's wave, and
                        // the reverse case raises the A end's count.
                        if (this.waveA[i] < this.waveB[j])
                        {
                            this.betweenWaveB_degree[this.waveB[j], j]++;
                        }
                        if (this.waveA[i] > this.waveB[j])
                        {
                            this.betweenWaveA_degree[this.waveA[i], i]++;
                        }
                    }
                    // The s0 bit is carried for each kept pair whether or not the edge itself is
                    // present.
                    if (g.getS0Edge(tempA[i], tempB[j]))
                    {
                        this.insertS0Edge(i, j);
                    }
                }
            }
        }
        #endregion

        #region constructors
        /// <summary>
        /// Creates an empty graph; every other constructor chains here, so the core arrays and
        /// tallies start consistent. Attribute and wave arrays stay null until assignAttr and
        /// readZoneFile or seedGen run.
        /// </summary>
        public Bigraph(int va, int vb)
        {
            this.num_vA = va;
            this.num_vB = vb;
            this.num_edges = 0;
            // Bytes per side are the count divided by 8, rounded up: va=10 gives 1 from the shift,
            // and 10&7=2 adds one, so 2.
            this.num_byteA = va >> 3;
            this.num_byteB = vb >> 3;
            this.num_byteX = (va + vb) >> 3;
            if ((va & 7) != 0) this.num_byteA++;
            if ((vb & 7) != 0) this.num_byteB++;
            if (((va + vb) & 7) != 0) this.num_byteX++;

            C4Adt = new int[va];
            C4Bdt = new int[vb];

            this.matrix = new byte[va, this.num_byteB];
            this.s0matrix = new byte[va, this.num_byteB];
            this.missingMatrix = new byte[va, this.num_byteB];
            // Indexed by degree, so A's distribution needs vb+1 slots for degrees 0..vb; all va A
            // nodes start in slot 0.
            this.degreeDistrA = new int[vb + 1];
            this.degreeDistrB = new int[va + 1];
            this.degreeDistrA[0] = va;
            this.degreeDistrB[0] = vb;
            this.degreeA = new int[va];
            this.degreeB = new int[vb];
            this.vA2p = new int[va, va];
            this.vB2p = new int[vb, vb];
            this.vA2pDt = new int[vb + 1];
            this.vB2pDt = new int[va + 1];
            // Before any edge, every pair shares zero neighbours, so slot 0 holds the number of
            // pairs, for example 10 when va is 5.
            this.vA2pDt[0] = va * (va - 1) / 2;
            this.vB2pDt[0] = vb * (vb - 1) / 2;
        }
        /// <summary>
        /// Adds uniformly random edges until num_edges reaches floor(Anode*Bnode*density), drawing
        /// pairs with replacement and skipping pairs already present. Example: 10 by 20 at 0.1
        /// targets 20 edges. With density above 1 the target exceeds the Anode*Bnode possible edges
        /// and the loop cannot reach it; near 1 it slows as few free pairs remain.
        /// </summary>
        public Bigraph(int Anode, int Bnode, double density) : this(Anode, Bnode)
        {
            int num_non_edges = (int)(Anode * Bnode * density);
            while (this.num_edges < num_non_edges)
            {
                int q = r.Next(Anode);
                int t = r.Next(Bnode);

                // The presence check stops insertEdge from counting an edge twice and update2path
                // from adding its paths twice.
                if (!this.getEdge(q, t))
                {
                    this.insertEdge(q, t);
                    this.update2path(q, t, true);
                    this.update2pathDegree(q, t, true);
                }
            }
        }
        /// <summary>
        /// Reads an Anode-by-Bnode 0/1 matrix row by row, one character per cell. Non-numeric
        /// characters between cells, such as spaces, tabs and line breaks, are skipped, and a
        /// numeric character other than '1' leaves the pair empty. If the file ends early, Read
        /// returns -1 and Convert.ToChar throws.
        /// </summary>
        public Bigraph(int Anode, int Bnode, string filename) : this(Anode, Bnode)
        {
            StreamReader reader = new StreamReader(filename);
            for (int i = 0; i < Anode; i++)
            {
                for (int j = 0; j < Bnode; j++)
                {
                    char character = Convert.ToChar(reader.Read());
                    while (!char.IsNumber(character))
                    {
                        character = Convert.ToChar(reader.Read());
                    }
                    if (character.Equals('1'))
                    {
                        this.insertEdge(i, j);
                        this.update2path(i, j, true);
                        this.update2pathDegree(i, j, true);
                    }
                }
            }
            reader.Close();
        }
        /// <summary>
        /// A random graph at the given density, then attributes from the four files.
        /// </summary>
        public Bigraph(int Anode, int Bnode, int numBin, int numCont, int numCat, int numDy, double density, string binfile, string contfile, string catfile, string dyfile) : this(Anode, Bnode, density)
        {
            assignAttr(numBin, numCont, numCat, numDy, binfile, contfile, catfile, dyfile);
        }
        /// <summary>
        /// A network read from netFilename, then attributes from the four files.
        /// </summary>
        public Bigraph(int Anode, int Bnode, int numBin, int numCont, int numCat, int numDy, string netFilename, string binfile, string contfile, string catfile, string dyfile) : this(Anode, Bnode, netFilename)
        {
            assignAttr(numBin, numCont, numCat, numDy, binfile, contfile, catfile, dyfile);
        }
        #endregion

        #region I/O
        /// <summary>
        /// Loads binary, continuous, categorical and dyadic attributes, reading each file only when
        /// its count is positive, so a file name given with a zero count is ignored. Node files
        /// share one layout: a skipped header line, then num_vA tab-separated rows for A followed
        /// by num_vB rows for B, using the first count tokens of each row. A missing line makes
        /// ReadLine return null and the Split call throw, and a short row fails the token indexing.
        /// Counts are stored even when zero, and arrays for zero counts stay as they were.
        /// </summary>
        public void assignAttr(int num_bin, int num_cont, int num_cat, int num_dy, string binFileName, string contFileName, string catFileName, string dyFileName)
        {
            this.num_bin = num_bin;
            this.num_cont = num_cont;
            this.num_cat = num_cat;
            this.num_dy = num_dy;
            StreamReader reader;
            if (num_bin > 0)
            {
                this.binAttrA = new bool[this.num_vA, this.num_bin];
                this.binAttrB = new bool[this.num_vB, this.num_bin];
                reader = new StreamReader(binFileName);
                // Skips the header line.
                reader.ReadLine();
                for (int i = 0; i < this.num_vA; i++)
                {
                    // Split is on tabs only, so a space-separated row becomes a single token and
                    // fails the indexing when the count is above 1.
                    string[] tokens = reader.ReadLine().Split('\t');
                    for (int j = 0; j < this.num_bin; j++)
                    {
                        // Only a token that parses to exactly 1 is true; 0 or any other integer is
                        // false, and non-integer text throws.
                        if (int.Parse(tokens[j]) == 1)
                            this.binAttrA[i, j] = true;
                        else
                            this.binAttrA[i, j] = false;
                    }
                }
                for (int i = 0; i < this.num_vB; i++)
                {
                    string[] tokens = reader.ReadLine().Split('\t');
                    for (int j = 0; j < this.num_bin; j++)
                    {
                        if (int.Parse(tokens[j]) == 1)
                            this.binAttrB[i, j] = true;
                        else
                            this.binAttrB[i, j] = false;
                    }
                }
                reader.Close();
            }
            if (num_cont > 0)
            {
                this.contAttrA = new double[this.num_vA, this.num_cont];
                this.contAttrB = new double[this.num_vB, this.num_cont];
                reader = new StreamReader(contFileName);
                reader.ReadLine();
                for (int i = 0; i < this.num_vA; i++)
                {
                    string[] tokens = reader.ReadLine().Split('\t');
                    for (int j = 0; j < this.num_cont; j++)
                    {
                        // double.Parse uses the current culture, so the decimal separator in the
                        // file must match it.
                        this.contAttrA[i, j] = double.Parse(tokens[j]);
                    }
                }
                for (int i = 0; i < this.num_vB; i++)
                {
                    string[] tokens = reader.ReadLine().Split('\t');
                    for (int j = 0; j < this.num_cont; j++)
                    {
                        this.contAttrB[i, j] = double.Parse(tokens[j]);
                    }
                }
                reader.Close();
                // Precomputes, for each continuous attribute, every ordered pair's sum, absolute
                // difference and product within A, within B and from A to B. Example: values 2 and
                // 5 give 7, 3 and 10. Memory grows with num_cont times the square of the node
                // counts.
                this.sum_refA = new double[this.num_cont, this.num_vA, this.num_vA];
                this.diff_refA = new double[this.num_cont, this.num_vA, this.num_vA];
                this.prod_refA = new double[this.num_cont, this.num_vA, this.num_vA];
                this.sum_refB = new double[this.num_cont, this.num_vB, this.num_vB];
                this.diff_refB = new double[this.num_cont, this.num_vB, this.num_vB];
                this.prod_refB = new double[this.num_cont, this.num_vB, this.num_vB];
                this.sum_refAB = new double[this.num_cont, this.num_vA, this.num_vB];
                this.diff_refAB = new double[this.num_cont, this.num_vA, this.num_vB];
                this.prod_refAB = new double[this.num_cont, this.num_vA, this.num_vB];
                for (int i = 0; i < this.num_cont; i++)
                {
                    for (int j = 0; j < this.num_vA; j++)
                    {
                        for (int k = 0; k < this.num_vA; k++)
                        {
                            // Tables within one side are symmetric in j and k, and their diagonal
                            // holds 2x, 0 and x squared.
                            this.sum_refA[i, j, k] = this.contAttrA[j, i] + this.contAttrA[k, i];
                            this.diff_refA[i, j, k] = Math.Abs(this.contAttrA[j, i] - this.contAttrA[k, i]);
                            this.prod_refA[i, j, k] = this.contAttrA[j, i] * this.contAttrA[k, i];
                        }
                        for (int k = 0; k < this.num_vB; k++)
                        {
                            this.sum_refAB[i, j, k] = this.contAttrA[j, i] + this.contAttrB[k, i];
                            this.diff_refAB[i, j, k] = Math.Abs(this.contAttrA[j, i] - this.contAttrB[k, i]);
                            this.prod_refAB[i, j, k] = this.contAttrA[j, i] * this.contAttrB[k, i];
                        }
                    }
                    for (int j = 0; j < this.num_vB; j++)
                    {
                        for (int k = 0; k < this.num_vB; k++)
                        {
                            this.sum_refB[i, j, k] = this.contAttrB[j, i] + this.contAttrB[k, i];
                            this.diff_refB[i, j, k] = Math.Abs(this.contAttrB[j, i] - this.contAttrB[k, i]);
                            this.prod_refB[i, j, k] = this.contAttrB[j, i] * this.contAttrB[k, i];
                        }
                    }
                }
            }
            if (num_cat > 0)
            {
                this.catAttrA = new int[this.num_vA, this.num_cat];
                this.catAttrB = new int[this.num_vB, this.num_cat];
                reader = new StreamReader(catFileName);
                reader.ReadLine();
                for (int i = 0; i < this.num_vA; i++)
                {
                    string[] tokens = reader.ReadLine().Split('\t');
                    for (int j = 0; j < this.num_cat; j++)
                    {
                        this.catAttrA[i, j] = int.Parse(tokens[j]);
                    }
                }
                for (int i = 0; i < this.num_vB; i++)
                {
                    string[] tokens = reader.ReadLine().Split('\t');
                    for (int j = 0; j < this.num_cat; j++)
                    {
                        this.catAttrB[i, j] = int.Parse(tokens[j]);
                    }
                }
                reader.Close();
            }
            // Dyadic file: for each dyadic attribute, a header line and then num_vA rows of num_vB
            // tab-separated values, one per A-B pair.
            if (num_dy > 0)
            {
                this.dyAttr = new double[this.num_dy, this.num_vA, this.num_vB];
                reader = new StreamReader(dyFileName);
                for (int i = 0; i < this.num_dy; i++)
                {
                    // Skips each block's header line.
                    reader.ReadLine();
                    for (int j = 0; j < this.num_vA; j++)
                    {
                        string[] tokens = reader.ReadLine().Split('\t');
                        for (int k = 0; k < this.num_vB; k++)
                        {
                            this.dyAttr[i, j, k] = double.Parse(tokens[k]);
                        }
                    }
                }
                reader.Close();
            }
        }
        /// <summary>
        /// Gives every node a wave from a file and rebuilds the wave lists and between-wave
        /// degrees. num_waves becomes fixed_wave+2, so file values must lie in 0..fixed_wave+1 or
        /// the list indexing throws. Edges must be loaded first, because between-wave degrees are
        /// counted from the current matrix. Layout: one header line, then one integer per line for
        /// each A node, then for each B node.
        /// </summary>
        public void readZoneFile(string filename, int fixed_wave)
        {
            this.num_waves = fixed_wave + 2; //one for wave 0, one for sending to another pool
            this.waveA = new int[this.num_vA];
            this.waveB = new int[this.num_vB];
            // Reallocated on each call, so earlier wave data is discarded; -1 fills the unused
            // slots.
            this.wave_Anodes = new int[this.num_waves, this.num_vA];
            this.wave_Bnodes = new int[this.num_waves, this.num_vB];
            this.num_waveANodes = new int[this.num_waves];
            this.num_waveBNodes = new int[this.num_waves];
            this.betweenWaveA_degree = new int[this.num_waves, this.num_vA];
            this.betweenWaveB_degree = new int[this.num_waves, this.num_vB];
            for (int i = 0; i < num_waves; i++)
            {
                for (int j = 0; j < num_vA; j++) wave_Anodes[i, j] = -1;
                for (int j = 0; j < num_vB; j++) wave_Bnodes[i, j] = -1;
            }

            StreamReader reader = new StreamReader(filename);
            reader.ReadLine();
            for (int i = 0; i < this.num_vA; i++)
            {
                // Each line must hold only an integer wave number, or int.Parse throws.
                waveA[i] = int.Parse(reader.ReadLine());
                // Appends the node to its wave's list, using the count as the next free slot, then
                // advances the count.
                wave_Anodes[waveA[i], num_waveANodes[waveA[i]]] = i;
                num_waveANodes[waveA[i]]++;
            }
            for (int i = 0; i < this.num_vB; i++)
            {
                waveB[i] = int.Parse(reader.ReadLine());
                wave_Bnodes[waveB[i], num_waveBNodes[waveB[i]]] = i;
                num_waveBNodes[waveB[i]]++;
            }
            reader.Close();

            // Counts only edges between adjacent waves: an A node one wave after its B neighbour
            // gains 1 in betweenWaveA_degree at its own wave, and a B node one wave after its A
            // neighbour likewise. Example: an A node in wave 2 linked to B nodes in waves 1, 1 and
            // 2 ends with 2. Edges within a wave, or across a gap of two or more waves, add
            // nothing.
            for (int i = 0; i < this.num_vA; i++)
            {
                for (int j = 0; j < this.num_vB; j++)
                {
                    if (this.waveA[i] == this.waveB[j] + 1)
                    {
                        if (this.getEdge(i, j))
                        {
                            this.betweenWaveA_degree[this.waveA[i], i]++;
                        }
                    }
                    if (this.waveB[j] == this.waveA[i] + 1)
                    {
                        if (this.getEdge(i, j))
                        {
                            this.betweenWaveB_degree[this.waveB[j], j]++;
                        }
                    }
                }
            }
            // Appends the wave summary to a fixed file name in the working directory; append mode
            // keeps the output of earlier runs.
            this.writeZoneDegreesFile("afterReadZone.txt");
        }
        /// <summary>
        /// Builds waves by snowball sampling. Random distinct seeds form wave 0, and each later
        /// wave adds the not-yet-placed B neighbours of the previous wave's A nodes and the
        /// not-yet-placed A neighbours of the previous wave's B nodes. Nodes never reached keep
        /// wave fixed_wave+1 but are not listed in any wave. Edges must be loaded first.
        /// </summary>
        public void seedGen(int num_seedA, int num_seedB, int fixed_wave)
        {
            this.num_waves = fixed_wave + 2; //one for wave 0, one for padding dominanted node
            this.waveA = new int[this.num_vA];
            this.waveB = new int[this.num_vB];
            // Every node starts in the last wave, fixed_wave+1, and seeds and reached nodes
            // overwrite it.
            for (int i = 0; i < this.num_vA; i++) waveA[i] = fixed_wave + 1;
            for (int i = 0; i < this.num_vB; i++) waveB[i] = fixed_wave + 1;
            this.wave_Anodes = new int[this.num_waves, this.num_vA];
            this.wave_Bnodes = new int[this.num_waves, this.num_vB];
            for (int i = 0; i < this.num_waves; i++)
            {
                for (int j = 0; j < this.num_vA; j++) wave_Anodes[i, j] = -1;
                for (int j = 0; j < this.num_vB; j++) wave_Bnodes[i, j] = -1;
            }
            this.num_waveANodes = new int[this.num_waves];
            this.num_waveBNodes = new int[this.num_waves];
            this.betweenWaveA_degree = new int[this.num_waves, this.num_vA];
            this.betweenWaveB_degree = new int[this.num_waves, this.num_vB];

            // Seed counts are capped at the side sizes, so a request larger than a side makes
            // every node on that side a seed.
            if (num_seedA > this.num_vA)
                this.num_waveANodes[0] = this.num_vA;
            else
                this.num_waveANodes[0] = num_seedA;
            if (num_seedB > this.num_vB)
                this.num_waveBNodes[0] = this.num_vB;
            else
                this.num_waveBNodes[0] = num_seedB;

            // Rejection sampling: a draw equal to an earlier seed undoes the loop step with i--
            // and draws again, so the list ends with num_waveANodes[0] distinct nodes. When nearly
            // all nodes are requested, repeat draws become frequent.
            for (int i = 0; i < this.num_waveANodes[0]; i++)
            {
                int seed = r.Next(this.num_vA);
                bool isSelected = false;
                for (int j = 0; j < i; j++)
                {
                    if (this.wave_Anodes[0, j] == seed)
                    {
                        isSelected = true;
                        i--;
                        break;
                    }
                }
                if (!isSelected)
                {
                    this.wave_Anodes[0, i] = seed;
                    this.waveA[seed] = 0;
                }
            }
            for (int i = 0; i < this.num_waveBNodes[0]; i++)
            {
                int seed = r.Next(this.num_vB);
                bool isSelcted = false;
                for (int j = 0; j < i; j++)
                {
                    if (this.wave_Bnodes[0, j] == seed)
                    {
                        isSelcted = true;
                        i--;
                        break;
                    }
                }
                if (!isSelcted)
                {
                    this.wave_Bnodes[0, i] = seed;
                    this.waveB[seed] = 0;
                }
            }

            // Each pass builds wave i from wave i-1. B nodes are found from A nodes first, then A
            // nodes from B nodes, so each side's wave i comes only from the other side's wave i-1.
            for (int i = 1; i < this.num_waves; i++)
            {
                this.num_waveANodes[i] = 0;
                this.num_waveBNodes[i] = 0;
                for (int j = 0; j < this.num_waveANodes[i - 1]; j++)
                {
                    for (int k = 0; k < this.num_vB; k++)
                    {
                        if (getEdge(wave_Anodes[i - 1, j], k) == true)
                        {
                            // A B neighbour is new only if it is absent from the lists of waves
                            // 0..i. Including wave i stops a node found earlier in this pass from
                            // being added twice, and each check is a linear search of those lists.
                            bool found = false;
                            for (int l = 0; l <= i; l++)
                            {
                                for (int m = 0; m < this.num_waveBNodes[l]; m++)
                                {
                                    if (this.wave_Bnodes[l, m] == k)
                                    {
                                        found = true;
                                        break;
                                    }
                                }
                                if (found)
                                {
                                    break;
                                }
                            }
                            if (!found)
                            {
                                this.waveB[k] = i;
                                this.wave_Bnodes[i, this.num_waveBNodes[i]] = k;
                                // Set to 1 at discovery; later edges to the same node from wave
                                // i-1 find it already listed and add nothing, so this degree is 0
                                // or 1 here, unlike the full count that readZoneFile makes.
                                this.betweenWaveB_degree[i, k]++;
                                this.num_waveBNodes[i]++;
                            }
                        }
                    }
                }

                for (int j = 0; j < this.num_waveBNodes[i - 1]; j++)
                {
                    for (int k = 0; k < this.num_vA; k++)
                    {
                        if (getEdge(k, wave_Bnodes[i - 1, j]) == true)
                        {
                            // Same search as for B nodes above, over the A wave lists of waves
                            // 0..i.
                            bool found = false;
                            for (int l = 0; l <= i; l++)
                            {
                                for (int m = 0; m < this.num_waveANodes[l]; m++)
                                {
                                    if (this.wave_Anodes[l, m] == k)
                                    {
                                        found = true;
                                        break;
                                    }
                                }
                                if (found)
                                {
                                    break;
                                }
                            }
                            if (!found)
                            {
                                this.waveA[k] = i;
                                this.wave_Anodes[i, this.num_waveANodes[i]] = k;
                                this.betweenWaveA_degree[i, k]++;
                                this.num_waveANodes[i]++;
                            }
                        }
                    }
                }
            }
            // Appends the resulting waves to a fixed file name in the working directory.
            this.writeZoneDegreesFile("afterseedgen.txt");
        }
        /// <summary>
        /// Writes a partition file: a '*vertices' line with the total node count, then one value
        /// per line, first the A nodes' waves and then the B nodes' waves plus 10, and finally the
        /// appended wave summary. The writer is closed before writeZoneDegreesFile reopens the same
        /// file in append mode; opening it again while still held for writing would fail.
        /// </summary>
        public void writeZoneFile(string filename)
        {
            StreamWriter writer = new StreamWriter(filename);
            writer.WriteLine("*vertices {0}", this.num_vA + this.num_vB);
            for (int i = 0; i < this.num_vA; i++)
            {
                writer.WriteLine(this.waveA[i].ToString());
            }
            for (int i = 0; i < this.num_vB; i++)
            {
                writer.WriteLine((this.waveB[i] + 10).ToString()); // add 10 to show that it is a B node in NetDraw
            }
            writer.Close();
            this.writeZoneDegreesFile(filename);
        }
        /// <summary>
        /// Opens in append mode, so it adds to the file instead of replacing it. For each wave it
        /// writes a header line, then the listed zero-based A node ids on one line and the B node
        /// ids on the next.
        /// </summary>
        public void writeZoneDegreesFile(string filename)
        {
            StreamWriter writer = new StreamWriter(filename, true);
            writer.WriteLine("*number of waves {0}", this.num_waves);
            for (int i = 0; i < this.num_waves; i++)
            {
                writer.WriteLine("Wave {0} has {1} A-nodes and {2} B-nodes", i, this.num_waveANodes[i], this.num_waveBNodes[i]);
                for (int j = 0; j < this.num_waveANodes[i]; j++)
                {
                    writer.Write("{0} ", this.wave_Anodes[i, j]); //this print starts from 0 while A node sorted by degree print starts from 1
                }
                writer.WriteLine();
                for (int j = 0; j < this.num_waveBNodes[i]; j++)
                {
                    writer.Write("{0} ", this.wave_Bnodes[i, j]); //this print starts from 0 while B node sorted by degree print starts from 1
                }
                writer.WriteLine();
            }
            writer.Close();
        }
        /// <summary>
        /// Reads an A-by-B 0/1 matrix in the same character format as the file constructor and sets
        /// an s0matrix bit for each '1'; it only sets bits, so bits that are already set stay set.
        /// </summary>
        public void assignS0(string filename)
        {
            StreamReader reader = new StreamReader(filename);
            for (int i = 0; i < this.num_vA; i++)
            {
                for (int j = 0; j < this.num_vB; j++)
                {
                    char character = Convert.ToChar(reader.Read());
                    while (!char.IsNumber(character))
                    {
                        character = Convert.ToChar(reader.Read());
                    }
                    if (character.Equals('1'))
                    {
                        this.insertS0Edge(i, j);
                    }
                }
            }
            reader.Close();
        }
        /// <summary>
        /// Same format and behaviour as assignS0, writing into missingMatrix.
        /// </summary>
        public void assignMissing(string filename)
        {
            StreamReader reader = new StreamReader(filename);
            for (int i = 0; i < this.num_vA; i++)
            {
                for (int j = 0; j < this.num_vB; j++)
                {
                    char character = Convert.ToChar(reader.Read());
                    while (!char.IsNumber(character))
                    {
                        character = Convert.ToChar(reader.Read());
                    }
                    if (character.Equals('1'))
                    {
                        this.insertMissingEdge(i, j);
                    }
                }
            }
            reader.Close();
        }
        /// <summary>
        /// Writes the network with 1-based ids, with B nodes numbered after A (B node j becomes
        /// num_vA+j+1), then appends the density, the mean, standard deviation and skewness of the
        /// degrees on each side, and the clustering coefficient.
        /// </summary>
        public void write2file(string filename)
        {
            //File for Netviz 
            StreamWriter writer = new StreamWriter(filename);
            int i, j;
            writer.WriteLine("*vertices {0} {1}", this.num_vA + this.num_vB, this.num_vA);
            // A nodes are written as blue boxes and B nodes as red ellipses; i carries on from
            // num_vA, so B ids follow the A ids.
            for (i = 0; i < this.num_vA; i++) writer.WriteLine("{0} \"\" box ic Blue bc Black", i + 1);
            for (; i < this.num_vB + this.num_vA; i++) writer.WriteLine("{0} \"\" ellipse ic Red bc Black", i + 1);
            writer.WriteLine("*edges");
            for (i = 0; i < this.num_vA; i++)
            {
                for (j = 0; j < this.num_vB; j++)
                {
                    if (this.getEdge(i, j))
                    {
                        writer.WriteLine("{0} {1}", i + 1, this.num_vA + j + 1);
                    }
                }
            }
            writer.WriteLine();
            writer.WriteLine("Density\t{0:0.00000000}", this.density());
            //compute degree statistics
            double mean = (double)this.num_edges / (double)this.num_vA;
            writer.WriteLine("Degree Distribution(s)");
            writer.WriteLine("Mean degree A\t{0:0.00000000}", mean);
            // Sample standard deviation with an n-1 divisor; the skewness then uses it with an n
            // divisor.
            double stddev = this.stddev(this.degreeA, mean, this.num_vA);
            writer.WriteLine("Stddev A\t{0:0.00000000}", stddev);
            writer.WriteLine("Skewness A\t{0:0.00000000}", this.skew(this.degreeA, mean, stddev, this.num_vA));
            mean = (double)this.num_edges / (double)this.num_vB;
            writer.WriteLine("Mean degree B\t{0:0.00000000}", mean);
            stddev = this.stddev(this.degreeB, mean, this.num_vB);
            writer.WriteLine("Stddev B\t{0:0.00000000}", stddev);
            writer.WriteLine("Skewness B\t{0:0.00000000}", this.skew(this.degreeB, mean, stddev, this.num_vB));
            //compute clustering statistics
            writer.WriteLine("Clustering coefficent");
            writer.WriteLine("Global\t{0:0.00000000}", this.clustering());
            writer.Close();
        }
        /// <summary>
        /// Writes a partition with 0 for each A node and 1 for each B node, in the same node order
        /// as write2file.
        /// </summary>
        public void writeCLU2file(string filename)
        {
            StreamWriter writer = new StreamWriter(filename);
            writer.WriteLine("*vertices {0}", this.num_vA + this.num_vB);
            for (int i = 0; i < this.num_vA; i++)
            {
                writer.WriteLine("0");
            }
            for (int i = 0; i < this.num_vB; i++)
            {
                writer.WriteLine("1");
            }
            writer.Close();

        }
        /// <summary>
        /// Writes only the vertex and edge sections of the other write2file overload, without the
        /// statistics.
        /// </summary>
        public void write2file(string filename, ERGM model)
        {
            //File for Netviz 
            StreamWriter writer = new StreamWriter(filename);
            int i, j;
            writer.WriteLine("*vertices {0} {1}", this.num_vA + this.num_vB, this.num_vA);
            for (i = 0; i < this.num_vA; i++) writer.WriteLine("{0} \"\" box ic Blue bc Black", i + 1);
            for (; i < this.num_vB + this.num_vA; i++) writer.WriteLine("{0} \"\" ellipse ic Red bc Black", i + 1);
            writer.WriteLine("*edges");
            for (i = 0; i < this.num_vA; i++)
            {
                for (j = 0; j < this.num_vB; j++)
                {
                    if (this.getEdge(i, j))
                    {
                        writer.WriteLine("{0} {1}", i + 1, this.num_vA + j + 1);
                    }
                }
            }
            writer.Close();
        }
        #endregion

        #region value setters
        /// <summary>
        /// Sets the (Anode, Bnode) bit and updates num_edges, both degrees and both degree
        /// distributions, moving each end from slot d-1 to slot d. Each pair must be inserted at
        /// most once: a second insert leaves the bit unchanged but still raises every count.
        /// update2path(..., true) must follow, because it relies on the raised degrees and the set
        /// bit.
        /// </summary>
        public void insertEdge(int Anode, int Bnode)
        {
            this.num_edges++;
            this.degreeA[Anode]++;
            this.degreeB[Bnode]++;
            this.degreeDistrA[this.degreeA[Anode]]++;
            this.degreeDistrA[this.degreeA[Anode] - 1]--;
            this.degreeDistrB[this.degreeB[Bnode]]++;
            this.degreeDistrB[this.degreeB[Bnode] - 1]--;
            // Sets the same bit that getEdge reads, bit 7-(Bnode&7) of byte Bnode>>3; the last
            // column of each byte (Bnode&7 == 7) is the low bit and gets its own branch, because
            // (Bnode+1)&7 wraps to 0 there.
            if (((Bnode + 1) & 7) == 0)
            {
                this.matrix[Anode, Bnode >> 3] |= (byte)(0x01);
            }
            else
            {
                this.matrix[Anode, Bnode >> 3] |= (byte)(mask[(Bnode + 1) & 7] << 1);
            }
        }
        /// <summary>
        /// Reverses insertEdge. The bit is flipped with XOR, so the edge must be present, and after
        /// the decrement each end moves in its distribution from slot d+1 to slot d. It must run
        /// before update2path(..., false), whose removal loops expect the edge to be gone and the
        /// degrees already lowered.
        /// </summary>
        public void removeEdge(int Anode, int Bnode)
        {
            this.num_edges--;
            if (((Bnode + 1) & 7) == 0)
            {
                this.matrix[Anode, Bnode >> 3] ^= (byte)(0x01);
            }
            else
            {
                this.matrix[Anode, Bnode >> 3] ^= (byte)(mask[(Bnode + 1) & 7] << 1);
            }
            this.degreeA[Anode]--;
            this.degreeB[Bnode]--;
            this.degreeDistrA[this.degreeA[Anode]]++;
            this.degreeDistrA[this.degreeA[Anode] + 1]--;
            this.degreeDistrB[this.degreeB[Bnode]]++;
            this.degreeDistrB[this.degreeB[Bnode] + 1]--;
        }
        /// <summary>
        /// Same bit placement as insertEdge but on s0matrix, and no counts are touched.
        /// </summary>
        private void insertS0Edge(int Anode, int Bnode)
        {
            if (((Bnode + 1) & 7) == 0)
            {
                this.s0matrix[Anode, Bnode >> 3] |= (byte)(0x01);
            }
            else
            {
                this.s0matrix[Anode, Bnode >> 3] |= (byte)(mask[(Bnode + 1) & 7] << 1);
            }
        }
        /// <summary>
        /// Same bit placement as insertEdge but on missingMatrix, and no counts are touched.
        /// </summary>
        private void insertMissingEdge(int Anode, int Bnode)
        {
            if (((Bnode + 1) & 7) == 0)
            {
                this.missingMatrix[Anode, Bnode >> 3] |= (byte)(0x01);
            }
            else
            {
                this.missingMatrix[Anode, Bnode >> 3] |= (byte)(mask[(Bnode + 1) & 7] << 1);
            }
        }
        #endregion

        #region value getters
        /// <summary>
        /// Same bit read as getEdge, on s0matrix.
        /// </summary>
        public bool getS0Edge(int Anode, int Bnode)
        {
            return (this.s0matrix[Anode, Bnode >> 3] >> (7 - (Bnode & 7)) & 0x01) == 1;
        }
        public bool getMissingEdge(int Anode, int Bnode)
        {
            return (this.missingMatrix[Anode, Bnode >> 3] >> (7 - (Bnode & 7)) & 0x01) == 1;
        }
        /// <summary>
        /// Reads bit 7-(Bnode&amp;7) of byte Bnode&gt;&gt;3. Example: Bnode 10 is in byte 1, which
        /// is shifted right by 5 and masked to its lowest bit.
        /// </summary>
        public bool getEdge(int Anode, int Bnode)
        {
            return (this.matrix[Anode, Bnode >> 3] >> (7 - (Bnode & 7)) & 0x01) == 1;
        }
        /// <summary>
        /// Keeps vA2p, vB2p, C4Adt and C4Bdt in step after edge (Anode, Bnode) is added or removed.
        /// On add, each other A neighbour i of Bnode gains one shared B node with Anode, and each B
        /// node the pair already shared closes a new four-cycle, so the pair's old count goes into
        /// the four-cycle tallies before the increment. The B side works the same way over Anode's
        /// other neighbours. Removal decrements first and then subtracts the remaining count,
        /// mirroring the add.
        /// </summary>
        public void update2path(int Anode, int Bnode, bool isAdd)
        {
            int i, j;
            if (isAdd)
            {
                i = 0;
                j = 0;
                // Scans A nodes in order and stops once degreeB[Bnode] neighbours of Bnode have
                // been seen, Anode included. Anode is counted without a matrix read, so insertEdge
                // must already have set the edge and raised the degree.
                while (j < this.degreeB[Bnode])
                {
                    if (i == Anode) { j++; i++; continue; }
                    else if (this.getEdge(i, Bnode))
                    {
                        // Example: if Anode and i already shared 2 B nodes, the new edge closes 2
                        // four-cycles through Anode, i and Bnode, adding 2 to each of their
                        // tallies, and the shared count then becomes 3.
                        this.C4Adt[Anode] += this.vA2p[Anode, i];
                        this.C4Bdt[Bnode] += this.vA2p[Anode, i];
                        this.C4Adt[i] += this.vA2p[Anode, i];
                        this.vA2p[Anode, i]++;
                        this.vA2p[i, Anode]++;
                        j++;
                    }
                    i++;
                }
                i = 0;
                j = 0;
                while (j < this.degreeA[Anode])
                {
                    // Same scan over Anode's B neighbours, skipping Bnode itself.
                    if (i == Bnode) { j++; i++; continue; }
                    else if (this.getEdge(Anode, i))
                    {
                        // Only the other B node i is credited here, because Bnode's four-cycle
                        // tally was already raised in the A loop above.
                        this.C4Bdt[i] += this.vB2p[Bnode, i];
                        this.vB2p[Bnode, i]++;
                        this.vB2p[i, Bnode]++;
                        j++;
                    }
                    i++;
                }
            }
            else
            {
                i = 0;
                j = 0;
                // This loop has no skip for Anode: once removeEdge has run, the (Anode, Bnode) bit
                // is clear, so Anode is not visited, and the bound is the already lowered degreeB.
                while (j < this.degreeB[Bnode])
                {
                    if (this.getEdge(i, Bnode))
                    {
                        this.vA2p[Anode, i]--;
                        this.vA2p[i, Anode]--;
                        // Subtracting after the decrement takes off exactly what the matching add
                        // put in, since the add used the count from before its increment.
                        this.C4Adt[Anode] -= this.vA2p[Anode, i];
                        this.C4Bdt[Bnode] -= this.vA2p[Anode, i];
                        this.C4Adt[i] -= this.vA2p[Anode, i];
                        j++;
                    }
                    i++;
                }
                i = 0;
                j = 0;
                while (j < this.degreeA[Anode])
                {
                    if (this.getEdge(Anode, i))
                    {
                        this.vB2p[Bnode, i]--;
                        this.vB2p[i, Bnode]--;
                        j++;
                        // Here j is advanced before the subtraction; the order does not change the
                        // result.
                        this.C4Bdt[i] -= this.vB2p[Bnode, i];
                    }
                    i++;
                }
            }
        }
        public void update2pathDegree(int Anode, int Bnode, bool isAdd)
        {
        }
        #endregion

        #region density
        /// <summary>
        /// Edges divided by the num_vA*num_vB possible pairs; for example, 20 edges in a 10 by 20
        /// graph gives 0.1. Dividing step by step in double avoids an int product, and an empty
        /// side gives NaN.
        /// </summary>
        public double density()
        {
            return (double)this.num_edges / (double)this.num_vA / this.num_vB;
        }
        #endregion
        #region clustering
        /// <summary>
        /// Clustering over pairs of A nodes: it sums s(s-1) over pairs that share s B neighbours,
        /// and (d_i + d_j - 2)*s over pairs that share at least one, then returns twice the first
        /// sum over the second, or 0 when no pair shares a neighbour. Example: two A nodes each
        /// linked to the same two B nodes have s=2 and degrees 2 and 2, so 2*2/(2*2) = 1. Only vA2p
        /// is used, so B-side pairs do not enter.
        /// </summary>
        public double clustering()
        {
            double product, denominator;
            product = denominator = 0;
            for (int i = 0; i < this.num_vA; i++)
            {
                // A node of degree 0 shares no neighbours, so skipping it changes nothing and
                // saves the inner loop.
                if (this.degreeA[i] > 0)
                {
                    for (int j = i + 1; j < this.num_vA; j++)
                    {
                        // A pair needs at least 2 shared neighbours to add to the numerator.
                        if (this.vA2p[i, j] > 1)
                        {
                            product += this.vA2p[i, j] * (this.vA2p[i, j] - 1);
                        }
                        if (this.vA2p[i, j] > 0)
                        {
                            denominator += (this.degreeA[i] + this.degreeA[j] - 2) * this.vA2p[i, j];
                        }
                    }
                }
            }
            if (denominator == 0.0) return 0.0;
            else return 2.0 * product / denominator;
        }
        #endregion

        #region statistics
        /// <summary>
        /// Arithmetic mean of the first size entries; size 0 gives NaN.
        /// </summary>
        public double mean(int[] a, int size)
        {
            double sum = 0;
            for (int i = 0; i < size; i++)
            {
                sum += a[i];
            }
            return sum / size;
        }
        /// <summary>
        /// Sample standard deviation with an n-1 divisor; size 1 gives 0/0, which is NaN. Example:
        /// {1,2,3} with mean 2 gives sqrt(2/2) = 1.
        /// </summary>
        public double stddev(int[] a, double mean, int size)
        {
            double sum = 0;
            for (int i = 0; i < size; i++)
            {
                double temp = a[i] - mean;
                sum += temp * temp;
            }
            return Math.Sqrt(sum / (size - 1));
        }
        /// <summary>
        /// Sum of cubed deviations divided by size times stddev cubed, mixing an n divisor with the
        /// n-1 standard deviation; it returns 0 when stddev is 0, which covers all-equal values.
        /// Example: {1,2,3} gives 0 because the deviations -1, 0 and 1 cancel.
        /// </summary>
        public double skew(int[] a, double mean, double stddev, int size)
        {
            if (stddev == 0.0) return 0;
            double sum = 0;
            for (int i = 0; i < size; i++)
            {
                double temp = a[i] - mean;
                sum += temp * temp * temp;
            }
            return sum / (size * stddev * stddev * stddev);
        }
        /// <summary>
        /// Same as the int overload, for double values.
        /// </summary>
        public double mean(double[] a, int size)
        {
            double sum = 0;
            for (int i = 0; i < size; i++)
            {
                sum += a[i];
            }
            return sum / size;
        }
        /// <summary>
        /// Same as the int overload, for double values.
        /// </summary>
        public double stddev(double[] a, double mean, int size)
        {
            double sum = 0;
            for (int i = 0; i < size; i++)
            {
                double temp = a[i] - mean;
                sum += temp * temp;
            }
            return Math.Sqrt(sum / (size - 1));
        }
        /// <summary>
        /// Same as the int overload, for double values.
        /// </summary>
        public double skew(double[] a, double mean, double stddev, int size)
        {
            if (stddev == 0.0) return 0;
            double sum = 0;
            for (int i = 0; i < size; i++)
            {
                double temp = a[i] - mean;
                sum += temp * temp * temp;
            }
            return sum / (size * stddev * stddev * stddev);
        }
        /// <summary>
        /// Number of s-stars centred on an A node, that is, ways to choose s of its d edges. s=2
        /// and s=3 use closed forms, and d=5 gives 10 for both. Other s multiply d(d-1)...(d-s+1)
        /// and divide by Utility.factorial(s); any d below s makes one factor zero, so the result
        /// is 0.
        /// </summary>
        public double vaStars(int Anode, int s) //returns the number of 's' stars for A-node
        {
            // degreeA*(degreeA-1) is always even, so taking half of the int product is exact.
            if (s == 2) return this.degreeA[Anode] * (this.degreeA[Anode] - 1) * 0.5;
            else if (s == 3) return ((double)this.degreeA[Anode] * (this.degreeA[Anode] - 1) * (this.degreeA[Anode] - 2)) / 6.0;
            double retval = 0.0;
            double ant = this.degreeA[Anode], ant_n = ant;
            // For s of 1 or less the loop does not run, and d alone is divided by
            // Utility.factorial(s).
            for (int i = 1; i < s; i++) ant_n *= (ant - i);
            retval += ant_n / Utility.factorial(s);
            return retval;
        }
        /// <summary>
        /// Same as vaStars, using a B node's degree.
        /// </summary>
        public double vpStars(int Bnode, int s) //returns the number of 's' stars for B-node
        {
            if (s == 2) return this.degreeB[Bnode] * (this.degreeB[Bnode] - 1) * 0.5;
            else if (s == 3) return ((double)this.degreeB[Bnode] * (this.degreeB[Bnode] - 1) * (this.degreeB[Bnode] - 2)) / 6.0;
            double retval = 0.0;
            double ant = this.degreeB[Bnode], ant_n = ant;
            for (int i = 1; i < s; i++) ant_n *= (ant - i);
            retval += ant_n / Utility.factorial(s);
            return retval;
        }
        #endregion
    }
}
