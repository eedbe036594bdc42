using System;
using System.Linq;

namespace MPNetv1._04
{
    /// <summary>
    /// Holds layer A (gA), layer B (gB) and the A-to-B links (gX), plus counts of two-step paths
    /// from each layer into gX. The counts are filled once by numof2path and must be kept in step
    /// with every later link change through update2path.
    /// </summary>
    public class MLgraph
    {
        /// <summary>
        /// Graph of type A
        /// as a graph object.
        /// </summary>
        public Graph gA { get; set; }

        /// <summary>
        /// Graph X, i.e., link between classes A and B
        /// as a bigraph object.
        /// </summary>
        public Bigraph gX { get; set; }

        /// <summary>
        /// Graph of type B.
        /// </summary>
        public Graph gB { get; set; }

        /// <summary>
        /// Clique size passed to the graphs of type A and B.
        /// </summary>
        public int clique_size { get; set; }

        /// <summary>
        /// Number of 2path between a node
        /// in partition A and a node in partition B
        /// through graph A.
        /// </summary>
        public int[,] twopathAX { get; set; }        // non directional

        /// <summary>
        /// Number of in-2path between a node
        /// in partition A and a node in partition
        /// B through graph A.
        /// </summary>
        public int[,] inTwopathAX { get; set; }     // directional

        /// <summary>
        /// Number of out-2path between a node
        /// in partition A and a node in partition
        /// B through graph A.
        /// </summary>
        public int[,] outTwopathAX { get; set; }    // directional

        /// <summary>
        /// Number of 2path between a node
        /// in partition B and a node in partition A
        /// through graph B.
        /// </summary>
        public int[,] twopathBX { get; set; }       // non directional
        
        /// <summary>
        /// Number of in-2path between a node
        /// in partition B and a node in partition
        /// A through graph B.
        /// </summary>
        public int[,] inTwopathBX { get; set; }     // directional

        /// <summary>
        /// Number of out-2path between a node
        /// in partition B and a node in partition
        /// A through graph B.
        /// </summary>
        public int[,] outTwopathBX { get; set; }    // directional
        
        /// <summary>
        /// Graph A's edge (boolean) directness.
        /// </summary>
        public bool isnonda { get; set; }           // directional flags
        
        /// <summary>
        /// Graph B's edge (boolean) directness.
        /// </summary>
        public bool isnondb { get; set; }

        /// <summary>
        /// Number of node attributes of graph AXB.
        /// <para>
        /// AXB is standardised binary.
        /// </para>
        /// </summary>
        public int num_binAXB { get; set; }
        
        /// <summary>
        /// Number of node attributes of graph AXB.
        /// <para>
        /// AXB is non-standardised continuous.
        /// </para>
        /// </summary>
        public int num_contAXB { get; set; }

        /// <summary>
        /// Number of node attributes of graph AXB.
        /// <para>
        /// AXB is non-standardised categorical.
        /// </para>
        /// </summary>
        public int num_catAXB { get; set; }


        /// <summary>
        /// Attribute matrices are indexed [node within its own layer, attribute column]. Rows for B
        /// start at zero, not at num_vA.
        /// </summary>
        public bool [,] binAttrMA { get; set; }
        public double [,] contAttrMA { get; set; }
        public int [,] catAttrMA { get; set; }
        public bool [,] binAttrMB { get; set; }
        public double [,] contAttrMB { get; set; }
        public int [,] catAttrMB { get; set; }

        /// <summary>
        /// One bit per vertex, eight vertices per byte. A vertices come first, and B vertex i sits
        /// at bit num_vA + i.
        /// </summary>
        public byte[] alaamAttr { get; set; }
        public byte[] alaamS0 { get; set; }

        /// <summary>
        /// Assumes gm has the same num_vA and num_vB and that this object's arrays already have
        /// those sizes. Only the attribute matrices, and ALAAM arrays that do not exist yet, are
        /// allocated here.
        /// </summary>
        public void copyFrom(MLgraph gm)
        {
            num_vA = gm.num_vA;
            num_vB = gm.num_vB;
            num_vertices = gm.num_vertices;
            num_byte = gm.num_byte;
            num_attrA = gm.num_attrA;
            num_attrB = gm.num_attrB;

            gA.copyFrom(gm.gA);
            gX.copyFrom(gm.gX);
            gB.copyFrom(gm.gB);

            // A target made with MLgraph(num_vA, num_vB, isnonda, isnondb) has no ALAAM arrays yet.
            if (alaamAttr == null)
            {
                alaamAttr = new byte[num_byte];
                alaamS0 = new byte[num_byte];
            }
            // Copies whole bytes, so any padding bits past num_vertices in the last byte are
            // copied too.
            for (int i = 0; i < this.num_byte; i++)
            {
                alaamAttr[i] = gm.alaamAttr[i];
                alaamS0[i] = gm.alaamS0[i];
            }

            this.clique_size = gm.clique_size;

            isnonda = gm.isnonda;
            isnondb = gm.isnondb;
            // The B-side arrays are stored as [B, A], so they are indexed [j, i] to walk the same
            // pairs as the A-side arrays in one pass.
            for (int i = 0; i < num_vA; i++)
            {
                for (int j = 0; j < num_vB; j++)
                {
                    this.twopathAX[i, j] = gm.twopathAX[i, j];
                    // the in and out arrays exist only for a directed layer
                    if (!isnonda)
                    {
                        inTwopathAX[i, j] = gm.inTwopathAX[i, j];
                        outTwopathAX[i, j] = gm.outTwopathAX[i, j];
                    }

                    twopathBX[j, i] = gm.twopathBX[j, i];
                    if (!isnondb)
                    {
                        inTwopathBX[j, i] = gm.inTwopathBX[j, i];
                        outTwopathBX[j, i] = gm.outTwopathBX[j, i];
                    }
                }
            }
            this.num_binAXB = gm.num_binAXB;
            this.num_contAXB = gm.num_contAXB;
            this.num_catAXB = gm.num_catAXB;
            // A matrix is rebuilt only when its count is positive. With a count of zero, the
            // previous matrix (or null) is kept.
            if (num_binAXB > 0)
            {
                binAttrMA = new bool[num_vA, num_binAXB];
                binAttrMB = new bool[num_vB, num_binAXB];
                for (int i = 0; i < num_vA; i++)
                    for (int j = 0; j < num_binAXB; j++)
                        binAttrMA[i, j] = gm.binAttrMA[i, j];
                for (int i = 0; i < num_vB; i++)
                    for (int j = 0; j < num_binAXB; j++)
                        binAttrMB[i, j] = gm.binAttrMB[i, j];
            }
            if (num_contAXB > 0)
            {
                contAttrMA = new double[num_vA, num_contAXB];
                contAttrMB = new double[num_vB, num_contAXB];
                for (int i = 0; i < num_vA; i++)
                    for (int j = 0; j < num_contAXB; j++)
                        contAttrMA[i, j] = gm.contAttrMA[i, j];
                for (int i = 0; i < num_vB; i++)
                    for (int j = 0; j < num_contAXB; j++)
                        contAttrMB[i, j] = gm.contAttrMB[i, j];
            }
            if (num_catAXB > 0)
            {
                catAttrMA = new int[num_vA, num_catAXB];
                catAttrMB = new int[num_vB, num_catAXB];
                for (int i = 0; i < num_vA; i++)
                    for (int j = 0; j < num_catAXB; j++)
                        catAttrMA[i, j] = gm.catAttrMA[i, j];
                for (int i = 0; i < num_vB; i++)
                    for (int j = 0; j < num_catAXB; j++)
                        catAttrMB[i, j] = gm.catAttrMB[i, j];
            }
        }
        
        /// <summary>
        /// Byte index is i / 8, and the bit within it is taken from mask, highest bit first.
        /// Example: vertex 10 is in byte 1 under mask 0x20.
        /// </summary>
        public bool getAttr(int i)
        {
            // bit wise AND masking of the byte in attr[] vector
            return (alaamAttr[i >> 3] & mask[i & 7]) > 0;
        }
        // for alaam, focal cluster
        public bool getAlaamS0(int i)
        {
            // bit wise AND masking of the byte in attr[] vector
            return (alaamS0[i >> 3] & mask[i & 7]) > 0;
        }

        // add an attribute bit at i position
        public void insertAttr(int r)
        {
            // Vertices below num_vA belong to A and the rest to B, which keeps the per-layer
            // counts used by the density loops.
            if (r < num_vA)
                num_attrA++;
            else
                num_attrB++;

            // OR leaves a set bit unchanged, but the counter above still rises. Callers test
            // getAttr first so the counts match the bits.
            alaamAttr[r >> 3] |= mask[r & 7];
        }

        public void removeAttr(int r)
        {
            // A vertex index equal to num_vA is the first B vertex.
            if (r >= num_vA)
                num_attrB--;
            else
                num_attrA--;
            // XOR toggles the bit, so this only clears it when the bit is set. On a clear bit it
            // would set the bit while lowering the count, so the bit must be set before calling.
            alaamAttr[r >> 3] ^= mask[r & 7];
        }


        // Alaam
        public void insertAlaamS0(int r)
        {
            // Setting an already set bit changes nothing, and no count is kept for S0.
            alaamS0[r >> 3] |= mask[r & 7];
        }

        public void removeAlaamS0(int r)
        {
            // Toggles the bit as in removeAttr, so the bit must be set for this to clear it.
            alaamS0[r >> 3] ^= mask[r & 7];
        }





        public int num_vA { get; set; }
        public int num_vB { get; set; }
        public int num_vertices { get; set; }
        public int num_byte { get; set; }
        public int num_attrA { get; set; }
        public int num_attrB { get; set; }

        /// <summary>
        /// Index 0 is the most significant bit, so vertex 8k sits at the top bit of byte k.
        /// </summary>
        static Byte[] mask = { 0x80, 0x40, 0x20, 0x10, 0x8, 0x4, 0x2, 0x1 };

        /// <summary>
        /// Shared by all instances, so random attribute placement depends on every earlier draw in
        /// the process.
        /// </summary>
        static Random r = new Random();

        /// <summary>
        /// Subroutine of alaam, randomized initial solution, Alaam objective class S0.
        /// </summary>
        /// <param name="filename"> Path to input csv file that provides a initial solution </param>
        public virtual void assignAlaamS0(string filename)
        {
            // Reads one digit character per vertex, in vertex order. Separators and any other
            // non-digit characters are skipped, and a number with several digits counts as several
            // vertices.
            System.IO.StreamReader sr = new System.IO.StreamReader(filename);
            for (int i = 0; i < num_vertices; i++)
            {
                char c = Convert.ToChar(sr.Read());
                // At end of input sr.Read returns -1, and Convert.ToChar throws on it. The file
                // must therefore hold at least num_vertices digits.
                while (!(Char.IsNumber(c)))
                {
                    c = Convert.ToChar(sr.Read());
                }
                // Only a '1' sets a bit. Other digits leave the current S0 bit as it is, so bits
                // already set are never cleared here.
                if (c.Equals('1') && !this.getAlaamS0(i))
                {
                    insertAlaamS0(i);
                }
            }
            sr.Close();
        }

        /// <summary>
        /// Initialise with num of vertices, but pass bool
        /// whether graphs are non-directional.
        /// </summary>
        /// <param name="num_vA"> Number of paperset in A </param>
        /// <param name="num_vB"> Number of authorset in B </param>
        /// <param name="isnonda"> Are A's edges non-directed? </param>
        /// <param name="isnondb"> Are B's edges non-directed? </param>
        public MLgraph(int num_vA, int num_vB, bool isnonda, bool isnondb)
        {
            this.num_vA = num_vA;
            this.num_vB = num_vB;
            // Vertex ids run 0..num_vA-1 for A and num_vA..num_vertices-1 for B wherever the two
            // layers share one index space.
            this.num_vertices = num_vA + num_vB;
            this.isnonda = isnonda;
            this.isnondb = isnondb;
            gX = new Bigraph(num_vA, num_vB);
            gA = new Graph(num_vA, isnonda, clique_size);
            gB = new Graph(num_vB, isnondb, clique_size);

            // conditionals for malloc, unneccessary waste in non-directional
            if (!isnonda)
            {
                inTwopathAX = new int[num_vA, num_vB];
                outTwopathAX = new int[num_vA, num_vB];
            }

            if (!isnondb)
            {
                inTwopathBX = new int[num_vB, num_vA];
                outTwopathBX = new int[num_vB, num_vA];
            }

            // twopathAX is [A node, B node] and twopathBX is [B node, A node]. The first index is
            // always a node of the layer the path runs through.
            twopathAX = new int[num_vA, num_vB];
            twopathBX = new int[num_vB, num_vA];
            // an undirected layer's ties count as mutual pairs for effects that read the directed 2-paths
            if (isnonda) inTwopathAX = outTwopathAX = twopathAX;
            if (isnondb) inTwopathBX = outTwopathBX = twopathBX;
        }


        /// <summary>
        /// Initialise with graphs.
        /// </summary>
        /// <param name="A"> Graph in class A </param>
        /// <param name="X"> Graph in class X / inter-graph between partitions A & B </param>
        /// <param name="B"> Graph in class B </param>
        public MLgraph(Graph A, Bigraph X, Graph B)
        {
            isnonda = A.isNonDirected;
            isnondb = B.isNonDirected;
            // A layer graph with zero vertices takes its size from the bigraph, so an empty layer
            // still gets a place in the index space.
            this.num_vA = A.num_vertices == 0 ? X.num_vA : A.num_vertices;
            this.num_vB = B.num_vertices == 0 ? X.num_vB : B.num_vertices;
            this.num_vertices = num_vA + num_vB;
            // Rounds up to whole bytes. Example: 13 vertices gives 13 >> 3 = 1 with 5 left over,
            // so num_byte = 2.
            this.num_byte = this.num_vertices >> 3;
            this.num_byte = (this.num_vertices & 7) == 0 ? this.num_byte : this.num_byte + 1;
            this.alaamAttr = new byte[this.num_byte];
            this.alaamS0 = new byte[this.num_byte];
            gX = X;
            gA = A;
            gB = B;

            // conditionals for malloc, unneccessary waste in non-directional
            if (!isnonda)
            {
                inTwopathAX = new int[num_vA, num_vB];
                outTwopathAX = new int[num_vA, num_vB];
            }

            if (!isnondb)
            {
                inTwopathBX = new int[num_vB, num_vA];
                outTwopathBX = new int[num_vB, num_vA];
            }

            twopathAX = new int[num_vA, num_vB];
            twopathBX = new int[num_vB, num_vA];
            // an undirected layer's ties count as mutual pairs for effects that read the directed 2-paths
            if (isnonda) inTwopathAX = outTwopathAX = twopathAX;
            if (isnondb) inTwopathBX = outTwopathBX = twopathBX;

            // Counts are built from the graphs as they are now. Every later link change must go
            // through update2path to keep them correct.
            numof2path(gA, gX, gB);
        }

        /// <summary>
        /// An empty file name selects random attributes at the given densities. Any other name is
        /// read as a per-vertex attribute file.
        /// </summary>
        public MLgraph(Graph A, Bigraph X, Graph B, String filename, double densA, double densB) : this(A, X, B)
        {
            if (filename.Equals(""))
            {
                // Assign a denstiy
                int attrSets = (int)(num_vA * densA);
                while (this.num_attrA < attrSets)
                {
                    // Draws until enough distinct nodes are set. The getAttr test keeps a repeated
                    // draw from raising num_attrA without a new bit.
                    int i = r.Next(num_vA);
                    if (!this.getAttr(i))
                        this.insertAttr(i);
                }

                attrSets = (int)(num_vB * densB);
                while (this.num_attrB < attrSets)
                {
                    int i = r.Next(num_vB);
                    // B nodes are offset by num_vA in the shared bit index.
                    if (!this.getAttr(num_vA + i))
                        this.insertAttr(num_vA + i);
                }
            }
            else
            {
                // Assign attributes for vertices in partitions as per the hard
                // coded attr file 0/-1 is no attr, 1 is has an attribute
                this.readAlaamAttr(filename);
            }
        }

        /// <summary>
        /// The first line is a header. After it come one integer per line, num_vertices lines, A
        /// first then B. Only 1 sets the bit and every other value leaves it clear. A missing line
        /// makes ReadLine return null and the parse fail.
        /// </summary>
        public void readAlaamAttr(String filename)
        {
            System.IO.StreamReader sr = new System.IO.StreamReader(filename);
            sr.ReadLine();
            for (int i = 0; i < num_vertices; i++)
            {
                // insertAttr does not test the bit, so this expects bits that are not yet set.
                // Reading a second file over a loaded one would inflate the counts.
                if (int.Parse(sr.ReadLine().ToString()) == 1)
                    this.insertAttr(i);
            }
            sr.Close();
        }

        public MLgraph(int num_vA, int num_vB, double densA, double densY, double densB, bool isnonda, bool isnondb)
        {
            this.isnonda = isnonda;
            this.isnondb = isnondb;
            // define edge densities for A, X and B
            this.num_vA = num_vA;
            this.num_vB = num_vB;
            this.num_vertices = num_vA + num_vB;
            this.num_byte = (this.num_vertices + 7) >> 3;
            this.alaamAttr = new byte[this.num_byte];
            this.alaamS0 = new byte[this.num_byte];

            gX = new Bigraph(num_vA, num_vB, densY);
            gA = new Graph(num_vA, isnonda, clique_size, densA);
            gB = new Graph(num_vB, isnondb, clique_size, densB);

            // conditionals for malloc, unneccessary waste in non-directional
            if (!isnonda)
            {
                inTwopathAX = new int[num_vA, num_vB];
                outTwopathAX = new int[num_vA, num_vB];
            }

            if (!isnondb)
            {
                inTwopathBX = new int[num_vB, num_vA];
                outTwopathBX = new int[num_vB, num_vA];
            }

            twopathAX = new int[num_vA, num_vB];
            twopathBX = new int[num_vB, num_vA];
            // an undirected layer's ties count as mutual pairs for effects that read the directed 2-paths
            if (isnonda) inTwopathAX = outTwopathAX = twopathAX;
            if (isnondb) inTwopathBX = outTwopathBX = twopathBX;

            numof2path(gA, gX, gB);
        }

        /// <summary>
        /// Each file has one header line, then num_vA rows for A followed by num_vB rows for B,
        /// tab-separated. Only the first n columns are read and extra columns are ignored. A row
        /// with fewer columns throws.
        /// </summary>
        public void readAttrFile(int num_binAXB, int num_contAXB, int num_catAXB, string binFileNameAXB, string contFileNameAXB, string catFileNameAXB)
        {
            this.num_binAXB = num_binAXB;
            this.num_contAXB = num_contAXB;
            this.num_catAXB = num_catAXB;

            System.IO.StreamReader sr;
            if (num_binAXB > 0)
            {
                binAttrMA = new bool[num_vA, num_binAXB];
                binAttrMB = new bool[num_vB, num_binAXB];

                sr = new System.IO.StreamReader(binFileNameAXB);
                sr.ReadLine();
                for (int i = 0; i < num_vA; i++)
                {
                    String[] linestr = sr.ReadLine().Split('\t');
                    for (int j = 0; j < num_binAXB; j++)
                    {
                        // Any value other than 1, including 0 and -1, is stored as false.
                        if (int.Parse(linestr[j]) == 1)
                            binAttrMA[i, j] = true;
                        else
                            binAttrMA[i, j] = false;
                    }
                }
                for (int i = 0; i < num_vB; i++)
                {
                    String[] linestr = sr.ReadLine().Split('\t');
                    for (int j = 0; j < num_binAXB; j++)
                    {
                        if (int.Parse(linestr[j]) == 1)
                            binAttrMB[i, j] = true;
                        else
                            binAttrMB[i, j] = false;
                    }
                }
                sr.Close();
            }
            if (num_contAXB > 0)
            {
                contAttrMA = new double[num_vA, num_contAXB];
                contAttrMB = new double[num_vB, num_contAXB];

                sr = new System.IO.StreamReader(contFileNameAXB);
                sr.ReadLine();
                for (int i = 0; i < num_vA; i++)
                {
                    String[] linestr = sr.ReadLine().Split('\t');
                    for (int j = 0; j < num_contAXB; j++)
                    {
                        // Parsed with the current culture, so the decimal separator in the file
                        // must match it.
                        contAttrMA[i, j] = double.Parse(linestr[j]);
                    }
                }
                for (int i = 0; i < num_vB; i++)
                {
                    String[] linestr = sr.ReadLine().Split('\t');
                    for (int j = 0; j < num_contAXB; j++)
                    {
                        contAttrMB[i, j] = double.Parse(linestr[j]);
                    }
                }
                sr.Close();
            }
            if (num_catAXB > 0)
            {
                catAttrMA = new int[num_vA, num_catAXB];
                catAttrMB = new int[num_vB, num_catAXB];

                sr = new System.IO.StreamReader(catFileNameAXB);
                sr.ReadLine();
                for (int i = 0; i < num_vA; i++)
                {
                    String[] linestr = sr.ReadLine().Split('\t');
                    for (int j = 0; j < num_catAXB; j++)
                    {
                        catAttrMA[i, j] = int.Parse(linestr[j]);
                    }
                }
                for (int i = 0; i < num_vB; i++)
                {
                    String[] linestr = sr.ReadLine().Split('\t');
                    for (int j = 0; j < num_catAXB; j++)
                    {
                        catAttrMB[i, j] = int.Parse(linestr[j]);
                    }
                }
                sr.Close();
            }
        }

        /// <summary>
        /// Writes a Pajek-style partition. A vertices get 1 with the attribute and 0 without, and B
        /// vertices get 2 with and 3 without, so both layer and attribute can be read from one
        /// code.
        /// </summary>
        public void writeAlaamCLU2file(String filename)
        {
            System.IO.StreamWriter sw = new System.IO.StreamWriter(filename);

            sw.WriteLine("*vertices {0}", num_vA + num_vB);

            for (int i = 0; i < num_vA; i++)
            {
                if (this.getAttr(i))
                    sw.WriteLine("1");
                else
                    sw.WriteLine("0");
            }
            for (int i = 0; i < num_vB; i++)
            {
                if (this.getAttr(num_vA + i))
                    sw.WriteLine("2");
                else
                    sw.WriteLine("3");
            }

            sw.Close();
        }

        /// <summary>
        /// Insert an edge between two vertices.
        /// </summary>
        /// <param name="s"> Source vertex </param>
        /// <param name="e"> End vertex </param>
        /// <param name="A1B2X3"> Edge from A:1, B:2 or X:3? </param>
        public void insertEdge(int s, int e, int A1B2X3)
        {
            // Any code other than 1 or 2 goes to gX, where s is an A index and e a B index. This
            // only changes the graph and does not update the two-path counts.
            if (A1B2X3 == 1)
            {
                gA.insertEdge(s, e);
            }
            else if (A1B2X3 == 2)
            {
                gB.insertEdge(s, e);
            }
            else
                gX.insertEdge(s, e);
        }

        /// <summary>
        /// Calculation of 2-paths.
        /// Computes number of 2-paths for each pair of nodes.
        /// For non-directional use the version with the # of 2-paths. For directional use the version with the # of 2-paths as outneighbor # of 2-paths as inneighbor.
        /// </summary>
        /// <param name="gA"> bigraph part A </param>
        /// <param name="gX"> bigraph inter edge connections </param>
        /// <param name="gB"> bigraph part B </param>
        private void numof2path(Graph gA, Bigraph gX, Graph gB)
        {
            // For each X link (iA, iB), each A neighbour of iA gets one more path to iB through
            // iA, and each B neighbour of iB gets one more path to iA. The counts start at zero,
            // so this must run only once on fresh arrays.
            for (int iA = 0; iA < num_vA; iA++)
                for (int iB = 0; iB < num_vB; iB++)
                {
                    //non-directional
                    /*
                     ***********************************
                     *	   		     A			       *
                     ***********************************
                     *	              Y       		   * 
                     *	    C  (i)  (j) D 	    	   *
                     *	      .     .     		       *
                     *	       .   .      		       *
                     *	        . .				       *
                     *	         B 		 	           *
                     ***********************************
                     */
                    // there exists a link (AB) between C and D
                    if (gX.getEdge(iA, iB))
                    {
                        // find two neighbours (CY) = (YD)
                        for (int item = 0; item < num_vA; item++)
                        {
                            // Non-directed layer: edge iA-item gives item a path item-iA-iB.
                            if (gA.isNonDirected)
                            {
                                if (gA.getEdge(iA, item))
                                    twopathAX[item, iB]++;
                            }
                            // directional
                            else
                            {
                                // Directed layer: iA->item counts as an out-path for item, and a
                                // mutual pair iA<->item also counts in twopathAX. Example:
                                // iA->item and item->iA both present add 1 to out, 1 to in and 1
                                // to twopathAX.
                                if (gA.getEdge(iA, item))
                                {
                                    outTwopathAX[item, iB]++;
                                    // we compare with iB, 
                                    // then find at D connects to B
                                    if (gA.getEdge(item, iA))
                                        twopathAX[item, iB]++;
                                }
                                // we compare with iA, 
                                // then find at each item the inneighbour count // for separte iB value
                                if (gA.getEdge(item, iA))
                                    inTwopathAX[item, iB]++;
                            }
                        }

                        // Same rule for layer B, with counts stored [B node, A node].
                        for (int item = 0; item < num_vB; item++)
                        {
                            if (gB.isNonDirected)
                            {
                                if (gB.getEdge(iB, item))
                                    twopathBX[item, iA]++;
                            }
                            // directional
                            else
                            {
                                if (gB.getEdge(iB, item))
                                {
                                    outTwopathBX[item, iA]++;
                                    // we compare with iB, 
                                    // then find at D connects to B
                                    if (gB.getEdge(item, iB))
                                        twopathBX[item, iA]++;
                                }
                                // we compare with iA, 
                                // then find at each item the inneighbour count // for separte iB value
                                if (gB.getEdge(item, iB))
                                    inTwopathBX[item, iA]++;
                            }
                        }
                    }
                } // for iB
        } // num of 2path


        /// <summary>
        /// Write an output network file in Pajek format.
        /// </summary>
        public void write2file(string filename)
        {
            // Pajek vertex ids are 1-based. A takes 1..num_vA (blue boxes) and B follows at
            // num_vA+1.. (red ellipses).
            int i, j;
            System.IO.StreamWriter sw = new System.IO.StreamWriter(filename);
            sw.WriteLine("*vertices {0}", gX.num_vA + gX.num_vB);
            for (i = 0; i < gX.num_vA; i++)
                sw.WriteLine("{0} \"\" box ic Blue bc Black", i + 1);
            for (; i < gX.num_vB + gX.num_vA; i++)
                sw.WriteLine("{0} \"\" ellipse ic Red bc Black", i + 1);

            // A non-directed layer writes each pair once (j > i) under *edges. A directed layer
            // writes every ordered pair under *arcs.
            if (isnonda)
            {
                sw.WriteLine("*edges");
                for (i = 0; i < num_vA; i++)
                {
                    for (j = i + 1; j < num_vA; j++)
                    {
                        if (gA.getEdge(i, j))
                        {
                            sw.WriteLine("{0} {1} 1 c Blue", i + 1, j + 1);
                        }
                    }
                }
            }
            else
            {
                sw.WriteLine("*arcs");
                for (i = 0; i < num_vA; i++)
                {
                    for (j = 0; j < num_vA; j++)
                    {
                        if (gA.getEdge(i, j))
                        {
                            sw.WriteLine("{0} {1} 1 c Blue", i + 1, j + 1);
                        }
                    }
                }
            }

            // No section header is written for B, so B links fall under whatever header A used.
            // Both branches of the isnonda test write the same line.
            if (isnondb)
            {
                for (i = 0; i < num_vB; i++)
                {
                    for (j = i + 1; j < num_vB; j++)
                    {
                        if (gB.getEdge(i, j))
                        {
                            if (isnonda)
                                sw.WriteLine("{0} {1} 1 c Red", num_vA + i + 1, num_vA + j + 1);
                            else
                                sw.WriteLine("{0} {1} 1 c Red", num_vA + i + 1, num_vA + j + 1);
                        }
                    }
                }
            }
            else
            {
                for (i = 0; i < num_vB; i++)
                {
                    for (j = 0; j < num_vB; j++)
                    {
                        if (gB.getEdge(i, j))
                        {
                            if (isnonda)
                                sw.WriteLine("{0} {1} 1 c Red", num_vA + i + 1, num_vA + j + 1);
                            else
                                sw.WriteLine("{0} {1} 1 c Red", num_vA + i + 1, num_vA + j + 1);
                        }
                    }
                }
            }

            // X links are written once each, from the A id to the shifted B id, in the same
            // section.
            for (i = 0; i < gX.num_vA; i++)
            {
                for (j = 0; j < gX.num_vB; j++)
                {
                    if (gX.getEdge(i, j))
                    {
                        sw.WriteLine("{0} {1} 1 c Black", i + 1, gX.num_vA + j + 1);
                    }
                }
            }
            sw.Close();
        }
        
        /// <summary>
        /// Write to a text file.
        /// 1 to denote edge exists, 0 otherwise.
        /// For TensorFact.
        /// </summary>
        /// <param name="filename"> Name of output file </param>
        public void write2fileVPNetEdgeList(string filename)
        {
            System.IO.StreamWriter sw = new System.IO.StreamWriter(filename);
            // With no B nodes only A's adjacency matrix is written.
            if (num_vertices == num_vA) // homogeneous graph just write A's adj matrix
            {
                for (int i = 0; i < num_vertices; i++)
                {
                    for (int j = 0; j < num_vertices; j++)
                    {
                        if (gA.getEdge(i, j))
                        {
                            // Entries are space-separated with no space after the last column and
                            // no newline after the last row.
                            if (j == num_vertices - 1)
                                sw.Write("1");
                            else
                                sw.Write("1 ");
                        }
                        else
                        {
                            if (j == num_vertices - 1)
                                sw.Write("0");
                            else
                                sw.Write("0 ");
                        }
                    }
                    if (i == num_vertices - 1) { }
                    else
                        sw.WriteLine();
                }
            }
            else
            {
                // Writes one square matrix over all vertices. The top-left block is A, the
                // bottom-right is B, and the two off-diagonal blocks are X and its transpose.
                for (int i = 0; i < num_vertices; i++)
                {
                    for (int j = 0; j < num_vertices; j++)
                    {
                        if (i < num_vA && j < num_vA)
                        {
                            if (gA.getEdge(i, j))
                            {
                                // In the A block j < num_vA < num_vertices, so it is never the
                                // last column and always takes a trailing space.
                                sw.Write("1 ");
                            }
                            else
                            {
                                sw.Write("0 ");
                            }
                        }
                        else if (i >= num_vA && j < num_vA)
                        {
                            // gX is stored A-by-B, so the lower-left block reads it transposed, as
                            // (A index j, B index i - num_vA).
                            if (gX.getEdge(j, i - num_vA))
                            {
                                if (j == num_vertices - 1)
                                    sw.Write("1");
                                else
                                    sw.Write("1 ");
                            }
                            else
                            {
                                if (j == num_vertices - 1)
                                    sw.Write("0");
                                else
                                    sw.Write("0 ");
                            }
                        }
                        else if (i < num_vA && j >= num_vA)
                        {
                            if (gX.getEdge(i, j - num_vA))
                            {
                                if (j == num_vertices - 1)
                                    sw.Write("1");
                                else
                                    sw.Write("1 ");
                            }
                            else
                            {
                                if (j == num_vertices - 1)
                                    sw.Write("0");
                                else
                                    sw.Write("0 ");
                            }
                        }
                        else // i and j >= num_vA
                        {
                            if (gB.getEdge(i - num_vA, j - num_vA))
                            {
                                if (j == num_vertices - 1)
                                    sw.Write("1");
                                else
                                    sw.Write("1 ");
                            }
                            else
                            {
                                if (j == num_vertices - 1)
                                    sw.Write("0");
                                else
                                    sw.Write("0 ");
                            }
                        }
                    }
                    if (i == num_vertices - 1) { }
                    else
                        sw.WriteLine();
                }
            }
            sw.Close();
        }


        /// <summary>
        /// Write to a tab-separated file.
        /// Each node records whether a node in 
        /// Label has modality 1 (A) or 2 (B).
        /// </summary>
        public void write2fileVPNetNodeList(string filename)
        {
            // Labels are 1-based within each layer ("A1", "B1"). Node_Set is 1 for A and 2 for B.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(filename);
            sw.WriteLine("Label\tNode_Set");
            for (int i = 0; i < num_vA; i++)
            {
                sw.WriteLine("A{0}\t1", i + 1);
            }
            for (int i = 0; i < num_vB; i++)
            {
                sw.WriteLine("B{0}\t2", i + 1);
            }
            sw.Close();
        }
        /// <summary>
        /// Updates a multilayer graph's 2-path records for an addition/removal
        /// of an edge between graph type A or B, or inter-graph edge X.
        /// </summary>
        /// <param name="s"> Source </param>
        /// <param name="e"> Target </param>
        /// <param name="A1B2X3"> Edge in A:1, B:2 or X:3? </param>
        /// <param name="isAdd"> Edge addition or removal? </param>
        public void update2path(int s, int e, int A1B2X3, bool isAdd)  // resuse due to symmetric 2paths
        {
            // A graph
            if (A1B2X3 == 1)
            {
                // Reads only gX and the reverse edge e->s, never the s->e link itself. The call
                // can therefore come before or after that link is changed in gA, but it must
                // happen exactly once per change.
                if (isAdd)
                {
                    // update 2path count of AXB
                    // s-e added
                    // for example
                    // s = apple
                    // e = orange
                    // a1 = cars
                    // 
                    // goal: since s-e added, s now has a 2-path with e for
                    // all nodes that e has 2-paths with

                    if (isnonda)    // AA
                    {
                        // is s/e connected to any node in B?
                        for (int i = 0; i < num_vB; i++)
                        {
                            // if there is a link between e and i (as in apple-sweden, apples-oranges-sweden)
                            // then s-sweden = 2-path
                            if (gX.getEdge(s, i))
                                twopathAX[e, i]++;
                            // if there is a link between s and i (as in apples-sweden)
                            // then e-sweden = 2-path
                            if (gX.getEdge(e, i))
                                twopathAX[s, i]++;
                        }
                    }
                    // A-A or other attr
                    else
                    {
                        // number of nodes in opposite set
                        for (int i = 0; i < num_vB; i++)
                        {
                            // sweden-s
                            if (gX.getEdge(s, i))
                            {
                                outTwopathAX[e, i]++;
                                // apples-oranges, sweden-apples
                                if (gA.getEdge(e, s))
                                    twopathAX[e, i]++;
                            }
                            // sweden-e
                            if (gX.getEdge(e, i))
                            {
                                inTwopathAX[s, i]++;
                                // oranges-apples,sweden-oranges
                                if (gA.getEdge(e, s))
                                    twopathAX[s, i]++;
                            }
                        }
                    }
                }
                else // delete an edge and its affects on 2-path
                {
                    // Removal mirrors the addition rule step for step, so adding and then removing
                    // the same link leaves every count unchanged.
                    if (isnonda)    // AA
                    {
                        // which nodes connect to either s or e in graph X?
                        for (int i = 0; i < num_vB; i++)
                        {
                            if (gX.getEdge(s, i))
                                twopathAX[e, i]--;
                            if (gX.getEdge(e, i))
                                twopathAX[s, i]--;
                        }
                    }
                    // A>A
                    else
                    {
                        // Does any node in B connect to either s or e in graph X?
                        for (int i = 0; i < num_vB; i++)
                        {
                            // look for a node in B that is linked with s in Graph X
                            if (gX.getEdge(s, i))
                            {
                                outTwopathAX[e, i]--;
                                if (gA.getEdge(e, s))
                                    twopathAX[e, i]--;
                            }
                            if (gX.getEdge(e, i))
                            {
                                inTwopathAX[s, i]--;
                                if (gA.getEdge(e, s))
                                    twopathAX[s, i]--;
                            }
                        }
                    }
                }
            }
            // B graph
            else if (A1B2X3 == 2)
            {
                // Same rules as layer A, with B nodes as the first index and A nodes looped over.
                // Here gX is tested as (A node, B node).
                if (isAdd)
                {
                    // update 2path count of AXB
                    // s-e added
                    // for example
                    // s = coupe
                    // e = sedan
                    // b1,b2,... = australia, america, etc
                    // 
                    // goal: since s-e added, s now has a 2-path with e for
                    // all nodes that e has 2-paths with
                    if (isnondb)    // BB
                    {
                        for (int i = 0; i < num_vA; i++)
                        {
                            if (gX.getEdge(i, s))   // which nodes connect to B
                                twopathBX[e, i]++;
                            if (gX.getEdge(i, e))
                                twopathBX[s, i]++;
                        }
                    }
                    // B->B
                    else
                    {
                        for (int i = 0; i < num_vA; i++)
                        {
                            if (gX.getEdge(i, s))
                            {
                                outTwopathBX[e, i]++;
                                if (gB.getEdge(e, s))
                                    twopathBX[e, i]++;
                            }
                            if (gX.getEdge(i, e))
                            {
                                inTwopathBX[s, i]++;
                                // sedans-coupe, sedans-australia are 2paths
                                if (gB.getEdge(e, s))
                                    twopathBX[s, i]++;
                            }
                        }
                    }
                }
                else        // removing an edge
                {
                    if (isnondb)    // BB
                    {
                        for (int i = 0; i < num_vA; i++)
                        {
                            if (gX.getEdge(i, s))   // which nodes connect to B
                                twopathBX[e, i]--;
                            if (gX.getEdge(i, e))
                                twopathBX[s, i]--;
                        }
                    }
                    // B->B
                    else
                    {
                        for (int i = 0; i < num_vA; i++)
                        {
                            if (gX.getEdge(i, s))
                            {
                                outTwopathBX[e, i]--;
                                if (gB.getEdge(e, s))
                                    twopathBX[e, i]--;
                            }
                            if (gX.getEdge(i, e))
                            {
                                inTwopathBX[s, i]--;
                                if (gB.getEdge(e, s))
                                    twopathBX[s, i]--;
                            }
                        }
                    }
                }
            }
            // XGraph
            // is non directional
            else
            {
                // An X link s-e with s in A and e in B. Only gA and gB are read, so the call may
                // come before or after gX changes. The A-side and B-side counts are both updated.
                if (isAdd)
                {
                    if (isnonda)    // AA
                    {
                        // Each A neighbour i of s gains a path i-s-e.
                        for (int i = 0; i < num_vA; i++)
                            if (gA.getEdge(s, i))
                                twopathAX[i, e]++;
                    }
                    // A>A
                    else
                    {
                        for (int i = 0; i < num_vA; i++)
                        {
                            // The same directed rule as numof2path: s->i counts as out for i, a
                            // mutual pair also counts in twopathAX, and i->s counts as in for i.
                            if (gA.getEdge(s, i))
                            {
                                outTwopathAX[i, e]++;
                                if (gA.getEdge(i, s))
                                    twopathAX[i, e]++;
                            }

                            if (gA.getEdge(i, s))
                                inTwopathAX[i, e]++;
                        }
                    }

                    if (isnondb)    // BB
                    {
                        // Each B neighbour i of e gains a path i-e-s, stored [B node, A node].
                        for (int i = 0; i < num_vB; i++)
                            if (gB.getEdge(e, i))
                                twopathBX[i, s]++;
                    }
                    // B>B
                    else
                    {
                        for (int i = 0; i < num_vB; i++)
                        {
                            if (gB.getEdge(e, i))
                            {
                                outTwopathBX[i, s]++;
                                if (gB.getEdge(i, e))
                                    twopathBX[i, s]++;
                            }

                            if (gB.getEdge(i, e))
                                inTwopathBX[i, s]++;
                        }
                    }
                }
                else        // removing an edge
                {
                    // Removal reverses the addition exactly, using the same tests.
                    if (isnonda)    // AA
                    {
                        for (int i = 0; i < num_vA; i++)
                            if (gA.getEdge(s, i))
                                twopathAX[i, e]--;
                    }
                    // A>A
                    else
                    {
                        for (int i = 0; i < num_vA; i++)
                        {
                            if (gA.getEdge(s, i))
                            {
                                outTwopathAX[i, e]--;
                                if (gA.getEdge(i, s))
                                    twopathAX[i, e]--;
                            }

                            if (gA.getEdge(i, s))
                                inTwopathAX[i, e]--;
                        }
                    }

                    if (isnondb)    // BB
                    {
                        for (int i = 0; i < num_vB; i++)
                            if (gB.getEdge(e, i))
                                twopathBX[i, s]--;
                    }
                    // B>B
                    else
                    {
                        for (int i = 0; i < num_vB; i++)
                        {
                            if (gB.getEdge(e, i))
                            {
                                outTwopathBX[i, s]--;
                                if (gB.getEdge(i, e))
                                    twopathBX[i, s]--;
                            }
                            if (gB.getEdge(i, e))
                                inTwopathBX[i, s]--;
                        }
                    }
                }
            }
        }
    }
}
