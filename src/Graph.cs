namespace MPNetv1._04
{
    using System;
    using System.IO;

    // ------------------- Graph class definition --------------------------------
    /// <summary>
    /// The class <c>Graph</c> encapsulates many details about the networks, including binary, 
    /// continuous and categorical attributes.
    /// </summary>
    public class Graph
    {
        /// <summary>
        /// The property <c>num_vertices</c> contains the number of actors in the network.
        /// </summary>
        public int num_vertices { get; set; }

        public int num_edges { get; set; }

        public int num_bin { get; set; }

        public int num_cont { get; set; }

        public int num_cat { get; set; }

        public int num_dy { get; set; }

        public int clique_size { get; set; }

        public int num_byte { get; set; }

        public byte[,] matrix { get; set; }

        public byte[,] s0matrix { get; set; }

        public byte[,] missingMatrix { get; set; }

        public int[,] twopath { get; set; }

        public int[,] dist { get; set; }

        public int[] degreeDistr { get; set; }

        public int[] degree { get; set; }

        public int[] twopathDistr { get; set; }

        public int[] triangle { get; set; }

        public int[] triangleDistr { get; set; }

        public int[] pathLenghDistr { get; set; }

        public double[] localClusterCoeff { get; set; }

        public double globalClusterCoeff { get; set; }

        // binary attributes
        /// <summary>
        /// The property <c>binAttr</c> is an i-by-j bidimensional array where 
        /// binAttr[i,j] = True if actor i has attribute j and False otherwise.
        /// </summary>
        public bool[,] binAttr { get; set; }

        public double[,] contAttr { get; set; }

        // categorical attributes
        /// <summary>
        /// The property <c>catAttr</c> is an i-by-j bidimensional array where 
        /// catAttr[i,j] = T if actor i has attribute j with value T.
        /// </summary>
        public int[,] catAttr { get; set; }

        // dyadic attributes
        /// <summary>
        /// The property <c>dyAttr</c> is an i-by-j-by-k three dimensional array where 
        /// dyAttr[k,i,j] = value if the pair (i,j) has attribute k (this has to be a real value). 
        /// Note that for each k the matrix dyAttr[k,_,_] is symetric.
        /// </summary>
        public double[,,] dyAttr { get; set; }

        // reference matrices
        public double[,,] sum_ref { get; set; }

        public double[,,] diff_ref { get; set; }

        public double[,,] prod_ref { get; set; }

        // These are for ERGM with NonDirected Networks
        public bool isNonDirected { get; set; }

        // These are for ERGM with Directed Networks
        public int num_reciprocity { get; set; }

        public int[] indegree { get; set; }

        public int[] outdegree { get; set; }

        public int[] inDegreeDistr { get; set; }

        public int[] outDegreeDistr { get; set; }

        public int[,] U2p { get; set; }

        public int[,] D2p { get; set; }

        public void copyFrom(Graph g)
        {
            // Only the counts and contents are copied; the arrays are reused. This graph must
            // already have arrays at least as large as g's, and it must have the same direction
            // mode, because the directed arrays are written according to this.isNonDirected before
            // that flag is taken from g.
            if (g.num_vertices > 1)
            {
                this.num_vertices = g.num_vertices;
                this.num_edges = g.num_edges;
                this.num_reciprocity = g.num_reciprocity;
                // The attribute arrays, with sum_ref, diff_ref and prod_ref for the continuous
                // ones, are allocated again only when the count changes.
                if (this.num_bin != g.num_bin)
                {
                    this.num_bin = g.num_bin;
                    binAttr = new bool[num_vertices, num_bin];
                }
                if (this.num_cont != g.num_cont)
                {
                    this.num_cont = g.num_cont;
                    contAttr = new double[num_vertices, num_cont];
                    sum_ref = new double[num_cont, num_vertices, num_vertices];
                    diff_ref = new double[num_cont, num_vertices, num_vertices];
                    prod_ref = new double[num_cont, num_vertices, num_vertices];
                }
                if (this.num_cat != g.num_cat)
                {
                    this.num_cat = g.num_cat;
                    catAttr = new int[num_vertices, num_cat];
                }
                if (this.num_dy != g.num_dy)
                {
                    this.num_dy = g.num_dy;
                    dyAttr = new double[num_dy, num_vertices, num_vertices];
                }
                clique_size = g.clique_size;
                num_byte = g.num_byte;
                for (int i = 0; i < num_vertices; i++)
                {
                    for (int j = 0; j < num_byte; j++)
                    {
                        matrix[i, j] = g.matrix[i, j];
                        missingMatrix[i, j] = g.missingMatrix[i, j];
                    }
                    for (int j = 0; j < num_vertices; j++)
                    {
                        twopath[i, j] = g.twopath[i, j];
                        dist[i, j] = g.dist[i, j];
                        if (!this.isNonDirected)
                        {
                            U2p[i, j] = g.U2p[i, j];
                            D2p[i, j] = g.D2p[i, j];
                        }
                    } // for j
                    degreeDistr[i] = g.degreeDistr[i];
                    degree[i] = g.degree[i];
                    if (!this.isNonDirected)
                    {
                        indegree[i] = g.indegree[i];
                        outdegree[i] = g.outdegree[i];
                        inDegreeDistr[i] = g.inDegreeDistr[i];
                        outDegreeDistr[i] = g.outDegreeDistr[i];
                    }
                    triangle[i] = g.triangle[i];
                    pathLenghDistr[i] = g.pathLenghDistr[i];
                    localClusterCoeff[i] = g.localClusterCoeff[i];
                } // for i

                for (int i = 0; i < num_vertices - 1; i++)
                    twopathDistr[i] = g.twopathDistr[i];
                // The bound is the same as the size of triangleDistr set in the constructor, 1 +
                // (v-1)(v-2)/2.
                for (int i = 0; i < 1 + (num_vertices - 1) * (num_vertices - 2) / 2; i++)
                    triangleDistr[i] = g.triangleDistr[i];
                globalClusterCoeff = g.globalClusterCoeff;
                this.isNonDirected = g.isNonDirected;

                // attributes
                if (num_bin > 0)
                {
                    for (int i = 0; i < num_vertices; i++)
                    {
                        for (int j = 0; j < num_bin; j++)
                        {
                            binAttr[i, j] = g.binAttr[i, j];
                        }
                    }
                }
                if (num_cont > 0)
                {
                    for (int i = 0; i < num_vertices; i++)
                    {
                        for (int j = 0; j < num_cont; j++)
                        {
                            contAttr[i, j] = g.contAttr[i, j];
                        }
                    }
                    for (int i = 0; i < this.num_cont; i++)
                    {
                        for (int j = 0; j < this.num_vertices; j++)
                        {
                            for (int k = 0; k < this.num_vertices; k++)
                            {
                                this.sum_ref[i, j, k] = g.sum_ref[i, j, k];
                                this.diff_ref[i, j, k] = g.diff_ref[i, j, k];
                                this.prod_ref[i, j, k] = g.prod_ref[i, j, k];
                            }
                        }
                    }
                }
                if (num_cat > 0)
                {
                    for (int i = 0; i < num_vertices; i++)
                    {
                        for (int j = 0; j < num_cat; j++)
                        {
                            catAttr[i, j] = g.catAttr[i, j];
                        }
                    }
                }
                if (num_dy > 0)
                {
                    for (int i = 0; i < num_dy; i++)
                    {
                        for (int j = 0; j < num_vertices; j++)
                        {
                            for (int k = 0; k < num_vertices; k++)
                            {
                                dyAttr[i, j, k] = g.dyAttr[i, j, k];
                            }
                        }
                    }
                }
            }
        } // end copyFrom
        /// <summary>
        /// This constructs an empty graph, with the specified number of vertices.
        /// </summary>
        /// <param name="v">number of vertices</param>
        public Graph(int v)
        {
            num_vertices = v;
            num_edges = 0;
            this.isNonDirected = true;
            this.clique_size = 0;

            // This is the number of bytes needed for v bits, rounded up. For example, v = 10 gives
            // 1 from the shift plus 1 for the two leftover bits, so 2 bytes per row.
            num_byte = v >> 3;
            num_byte = ((v & 7) == 0 ? num_byte : num_byte + 1);
            matrix = new byte[v, num_byte];
            s0matrix = new byte[v, num_byte];
            missingMatrix = new byte[v, num_byte];
            dist = new int[v, v];
            pathLenghDistr = new int[v];
            localClusterCoeff = new double[v];

            // With v = 0, degree and degreeDistr stay null. With v = 1, twopath, triangle and
            // their distributions stay null, and any method that touches them will throw.
            if (v > 0)
            {
                degree = new int[v];
                degreeDistr = new int[v];

                // distribution arrays
                degreeDistr[0] = v;
            }
            if (v > 1)
            {
                triangle = new int[v];
                // An actor can sit in at most C(v-1, 2) triangles, so the index runs from 0 to
                // (v-1)(v-2)/2. For example, v = 5 gives 7 slots. Every actor starts with 0
                // triangles.
                triangleDistr = new int[1 + (v - 1) * (v - 2) / 2];
                triangleDistr[0] = v;

                twopath = new int[v, v];
                twopathDistr = new int[v - 1];
                // Each unordered pair starts with 0 two-paths, so v(v-1)/2 pairs sit in bucket 0.
                // For example, v = 4 gives 6.
                twopathDistr[0] = (v * (v - 1)) / 2;
            }
            // isNonDirected was set to true just above, so this constructor never creates the
            // directed arrays. A directed Graph must come from the (v, isNonDirected) constructor.
            if (!isNonDirected && v > 0)
            {
                indegree = new int[v];
                outdegree = new int[v];
                inDegreeDistr = new int[v];
                outDegreeDistr = new int[v];
                inDegreeDistr[0] = v;
                outDegreeDistr[0] = v;

                U2p = new int[v, v];
                D2p = new int[v, v];
            }
        } // end of graph

        public Graph(int v, bool isNonDirected)
        {
            this.num_vertices = v;
            this.num_edges = 0;
            this.isNonDirected = isNonDirected;
            this.clique_size = 0;

            num_byte = v >> 3;
            num_byte = ((v & 7) == 0 ? num_byte : num_byte + 1);
            matrix = new byte[v, num_byte];
            s0matrix = new byte[v, num_byte];
            missingMatrix = new byte[v, num_byte];

            dist = new int[v, v];
            pathLenghDistr = new int[v];
            localClusterCoeff = new double[v];

            if (v > 0)
            {
                degree = new int[v];
                degreeDistr = new int[v];

                // distribution arrays
                degreeDistr[0] = v;
            }
            if (v > 1)
            {
                triangle = new int[v];
                triangleDistr = new int[1 + (v - 1) * (v - 2) / 2];
                triangleDistr[0] = v;

                twopath = new int[v, v];
                twopathDistr = new int[v - 1];
                twopathDistr[0] = (v * (v - 1)) / 2;
            }
            if (!isNonDirected && v > 0)
            {
                indegree = new int[v];
                outdegree = new int[v];
                inDegreeDistr = new int[v];
                outDegreeDistr = new int[v];
                inDegreeDistr[0] = v;
                outDegreeDistr[0] = v;

                U2p = new int[v, v];
                D2p = new int[v, v];
            }
            // An undirected tie counts as a mutual pair where a statistic of a directed layer
            // reads this layer's in/out degrees or 2-paths.
            else
            {
                indegree = outdegree = degree;
                U2p = D2p = twopath;
            }
        } // end of graph

        public Graph(int v, bool isNonDirected, int clique_size) : this(v, isNonDirected)
        {
            this.clique_size = clique_size;
        } // end of graph

        /// <summary>
        /// This constructs a <code>Graph</code> of the given density at random.
        /// The constructor basically picks two random actors and adds an edge between them,
        /// if there isn't already one.
        /// </summary>
        /// <param name="v">number of vertices</param>
        /// <param name="isNonDirected">whether non directed ties should be created</param>
        /// <param name="clique_size">maximum size of cliques</param>
        /// <param name="density">the density of the network</param>
        public Graph(int v, bool isNonDirected, int clique_size, double density) : this(v, isNonDirected, clique_size)
        {
            // Ordered pairs are multiplied by density and then halved when the graph is non
            // directed. For example, v = 10 with density 0.3 gives 27 ties, then 13 after integer
            // division. A density above 1 would make the loop never end.
            int m = (int)(v * (v - 1) * density);
            if (isNonDirected)
                m = m / 2;

            // generate edges until m is number of edges
            while (num_edges < m)
            {
                int s = r.Next(v);
                int r2 = r.Next(v);
                // Drawing r2 again until it differs from s means self ties are never created.
                while (s == r2)
                    r2 = r.Next(v);
                // Pairs that are already tied are drawn again rather than counted, which keeps
                // num_edges equal to the number of distinct ties.
                if (!getEdge(s, r2))
                {
                    insertEdge(s, r2);
                    update2path(s, r2, true);
                }
            } // while
        } // end of graph

        public Graph(int v, bool isNonDirected, int clique_size, string filename)
            : this(v, isNonDirected, clique_size)
        {
            // puts adjacency matrix into graph matrix
            StreamReader reader = new StreamReader(filename);
            for (int i = 0; i < v; i++)
            {
                for (int j = 0; j < v; j++)
                {
                    // reader.Read() returns -1 at the end of the stream, and Convert.ToChar(-1)
                    // throws. A file holding fewer than v*v digits therefore fails here instead of
                    // leaving the rest of the ties empty.
                    char ch = Convert.ToChar(reader.Read());
                    // ignore newline
                    while (!Char.IsNumber(ch))
                    {
                        ch = Convert.ToChar(reader.Read());
                    }
                    if (ch.Equals('1'))
                    {
                        // The diagonal is ignored. In a non directed graph, (j, i) has already
                        // been set when (i, j) was read, so the check stops the tie from being
                        // counted twice.
                        if (!getEdge(i, j) && (i != j))
                        {
                            insertEdge(i, j);
                            update2path(i, j, true);
                        }
                    }
                }
            }
            reader.Close();
        }

        public Graph(int v, bool isNonDirected, int clique_size, int num_bin, int num_cont, int num_cat, int num_dy,
                     string networkFileName, string binFileName, string contFileName, string catFileName, string dyFileName)
            : this(v, isNonDirected, clique_size, networkFileName)
        {
            this.num_bin = num_bin;
            this.num_cont = num_cont;
            this.num_cat = num_cat;
            this.num_dy = num_dy;
            StreamReader reader;

            // read attributes
            if (num_bin > 0)
            {
                binAttr = new bool[v, num_bin];

                reader = new StreamReader(binFileName);
                // The first line of each attribute file is skipped as a header. Each of the next v
                // lines holds one row per actor, with values separated by tabs and in column
                // order. A short file makes ReadLine return null and throws.
                reader.ReadLine(); // header
                for (int i = 0; i < v; i++)
                {
                    string[] row = reader.ReadLine().Split('\t');
                    for (int j = 0; j < num_bin; j++)
                    {
                        // Any value other than 1, including 0 or 2, is read as false. A value that
                        // is not an integer throws a FormatException.
                        if (int.Parse(row[j]) == 1)
                            binAttr[i, j] = true;
                        else
                            binAttr[i, j] = false;
                    }
                }
                reader.Close();
            }
            if (num_cont > 0)
            {
                contAttr = new double[v, num_cont];

                reader = new StreamReader(contFileName);
                reader.ReadLine(); // header
                for (int i = 0; i < v; i++)
                {
                    string[] row = reader.ReadLine().Split('\t');
                    for (int j = 0; j < num_cont; j++)
                    {
                        contAttr[i, j] = double.Parse(row[j]);
                    }
                }
                reader.Close();

                // create arrays
                sum_ref = new double[num_cont, v, v];
                diff_ref = new double[num_cont, v, v];
                prod_ref = new double[num_cont, v, v];

                for (int i = 0; i < num_cont; i++)
                {
                    for (int j = 0; j < v; j++)
                    {
                        for (int k = 0; k < v; k++)
                        {
                            // These three matrices cache, for each continuous attribute k, the
                            // pairwise sum, absolute difference and product of the attribute for
                            // each pair of actors. They are symmetric in j and k, and the cost
                            // grows as num_cont*v*v.
                            sum_ref[i, j, k] = contAttr[j, i] + contAttr[k, i];
                            diff_ref[i, j, k] = Math.Abs(contAttr[j, i] - contAttr[k, i]);
                            prod_ref[i, j, k] = contAttr[j, i] * contAttr[k, i];
                        }
                    }
                }
            }
            if (num_cat > 0)
            {
                catAttr = new int[v, num_cat];

                reader = new StreamReader(catFileName);
                reader.ReadLine(); // header
                for (int i = 0; i < v; i++)
                {
                    string[] row = reader.ReadLine().Split('\t');
                    for (int j = 0; j < num_cat; j++)
                    {
                        catAttr[i, j] = int.Parse(row[j]);
                    }
                }
                reader.Close();
            }
            if (num_dy > 0)
            {
                dyAttr = new double[num_dy, v, v];

                reader = new StreamReader(dyFileName);
                for (int n = 0; n < num_dy; n++)
                {
                    // The dyadic file holds a name line followed by a v-by-v tab-separated matrix,
                    // repeated once for each dyadic attribute, with no header for the file as a
                    // whole.
                    reader.ReadLine(); // name
                    for (int i = 0; i < v; i++)
                    {
                        string[] row = reader.ReadLine().Split('\t');
                        for (int j = 0; j < v; j++)
                        {
                            dyAttr[n, i, j] = double.Parse(row[j]);
                        }
                    }
                }
                reader.Close();
            }
        }//end of graph

        public Graph(int v, bool isNonDirected, int clique_size, int num_bin, int num_cont, int num_cat, int num_dy, double density,
                     string binFileName, string contFileName, string catFileName, string dyFileName)
            : this(v, isNonDirected, clique_size, density)
        {
            this.num_bin = num_bin;
            this.num_cont = num_cont;
            this.num_cat = num_cat;
            this.num_dy = num_dy;
            StreamReader reader;

            // read attributes
            if (num_bin > 0)
            {
                binAttr = new bool[v, num_bin];

                reader = new StreamReader(binFileName);
                reader.ReadLine(); // header
                for (int i = 0; i < v; i++)
                {
                    string[] row = reader.ReadLine().Split('\t');
                    for (int j = 0; j < num_bin; j++)
                    {
                        if (int.Parse(row[j]) == 1)
                            binAttr[i, j] = true;
                        else
                            binAttr[i, j] = false;
                    }
                }
                reader.Close();
            }
            if (num_cont > 0)
            {
                contAttr = new double[v, num_cont];

                reader = new StreamReader(contFileName);
                reader.ReadLine(); // header 
                for (int i = 0; i < v; i++)
                {
                    string[] row = reader.ReadLine().Split('\t');
                    for (int j = 0; j < num_cont; j++)
                    {
                        contAttr[i, j] = double.Parse(row[j]);
                    }
                }
                reader.Close();

                // create arrays
                sum_ref = new double[num_cont, v, v];
                diff_ref = new double[num_cont, v, v];
                prod_ref = new double[num_cont, v, v];

                for (int i = 0; i < num_cont; i++)
                {
                    for (int j = 0; j < v; j++)
                    {
                        for (int k = 0; k < v; k++)
                        {
                            sum_ref[i, j, k] = contAttr[j, i] + contAttr[k, i];
                            diff_ref[i, j, k] = Math.Abs(contAttr[j, i] - contAttr[k, i]);
                            prod_ref[i, j, k] = contAttr[j, i] * contAttr[k, i];
                        }
                    }
                }
            }
            if (num_cat > 0)
            {
                catAttr = new int[v, num_cat];

                reader = new StreamReader(catFileName);
                reader.ReadLine(); // header
                for (int i = 0; i < v; i++)
                {
                    string[] row = reader.ReadLine().Split('\t');
                    for (int j = 0; j < num_cat; j++)
                    {
                        catAttr[i, j] = int.Parse(row[j]);
                    }
                }
                reader.Close();
            }
            if (num_dy > 0)
            {
                dyAttr = new double[num_dy, v, v];

                reader = new StreamReader(dyFileName);
                for (int n = 0; n < num_dy; n++)
                {
                    reader.ReadLine(); // name
                    for (int i = 0; i < v; i++)
                    {
                        string[] row = reader.ReadLine().Split('\t');
                        for (int j = 0; j < v; j++)
                        {
                            dyAttr[n, i, j] = double.Parse(row[j]);
                        }
                    }
                }
                reader.Close();
            }
        }//end of graph

        /// <summary>
        /// This procedure reads the actor and dyadic attributes of the network from the given files.
        /// </summary>
        /// <param name="num_bin">number of binary attributes</param>
        /// <param name="num_cont">number of continuous attributes</param>
        /// <param name="num_cat">number of categorical attributes</param>
        /// <param name="num_dy">number of dyadic attributes</param>
        /// <param name="binFileName">file with the binary attributes</param>
        /// <param name="contFileName">file with the continuous attributes</param>
        /// <param name="catFileName">file with the categorical attributes</param>
        /// <param name="dyFileName">file with the dyadic attributes</param>
        public void assignAttr(int num_bin, int num_cont, int num_cat, int num_dy, 
                     string binFileName, string contFileName, string catFileName, string dyFileName)
        {
            this.num_bin = num_bin;
            this.num_cont = num_cont;
            this.num_cat = num_cat;
            this.num_dy = num_dy;
            StreamReader reader;

            // read attributes
            if (num_bin > 0)
            {
                binAttr = new bool[num_vertices, num_bin];

                reader = new StreamReader(binFileName);
                reader.ReadLine(); // header
                for (int i = 0; i < num_vertices; i++)
                {
                    string[] row = reader.ReadLine().Split('\t');
                    for (int j = 0; j < num_bin; j++)
                    {
                        if (int.Parse(row[j]) == 1)
                            binAttr[i, j] = true;
                        else
                            binAttr[i, j] = false;
                    }
                }
                reader.Close();
            }
            if (num_cont > 0)
            {
                contAttr = new double[num_vertices, num_cont];

                reader = new StreamReader(contFileName);
                reader.ReadLine(); // header 
                for (int i = 0; i < num_vertices; i++)
                {
                    string[] row = reader.ReadLine().Split('\t');
                    for (int j = 0; j < num_cont; j++)
                    {
                        contAttr[i, j] = double.Parse(row[j]);
                    }
                }
                reader.Close();

                // create arrays
                sum_ref = new double[num_cont, num_vertices, num_vertices];
                diff_ref = new double[num_cont, num_vertices, num_vertices];
                prod_ref = new double[num_cont, num_vertices, num_vertices];

                for (int i = 0; i < num_cont; i++)
                {
                    for (int j = 0; j < num_vertices; j++)
                    {
                        for (int k = 0; k < num_vertices; k++)
                        {
                            sum_ref[i, j, k] = contAttr[j, i] + contAttr[k, i];
                            diff_ref[i, j, k] = Math.Abs(contAttr[j, i] - contAttr[k, i]);
                            prod_ref[i, j, k] = contAttr[j, i] * contAttr[k, i];
                        }
                    }
                }
            }
            if (num_cat > 0)
            {
                catAttr = new int[num_vertices, num_cat];

                reader = new StreamReader(catFileName);
                reader.ReadLine(); // header
                for (int i = 0; i < num_vertices; i++)
                {
                    string[] row = reader.ReadLine().Split('\t');
                    for (int j = 0; j < num_cat; j++)
                    {
                        catAttr[i, j] = int.Parse(row[j]);
                    }
                }
                reader.Close();
            }
            if (num_dy > 0)
            {
                dyAttr = new double[num_dy, num_vertices, num_vertices];

                reader = new StreamReader(dyFileName);
                for (int n = 0; n < num_dy; n++)
                {
                    reader.ReadLine(); // name
                    for (int i = 0; i < num_vertices; i++)
                    {
                        string[] row = reader.ReadLine().Split('\t');
                        for (int j = 0; j < num_vertices; j++)
                        {
                            dyAttr[n, i, j] = double.Parse(row[j]);
                        }
                    }
                }
                reader.Close();
            }
        }//end of assignAttr

        public virtual void assignS0(string filename)
        {
            // puts adjacency matrix into graph matrix
            StreamReader reader = new StreamReader(filename);
            for (int i = 0; i < num_vertices; i++)
            {
                for (int j = 0; j < num_vertices; j++)
                {
                    char ch = Convert.ToChar(reader.Read());
                    // ignore newline
                    while (!Char.IsNumber(ch))
                    {
                        ch = Convert.ToChar(reader.Read());
                    }
                    if (ch.Equals('1'))
                    {
                        if (!getS0Edge(i, j))
                        {
                            insertS0Edge(i, j);
                        }
                    }
                }
            }
            reader.Close();
        } // end of assignS0

        public virtual void assignMissing(string filename)
        {
            // puts adjacency matrix into graph matrix
            StreamReader reader = new StreamReader(filename);
            for (int i = 0; i < num_vertices; i++)
            {
                for (int j = 0; j < num_vertices; j++)
                {
                    char ch = Convert.ToChar(reader.Read());
                    // ignore newline
                    while (!Char.IsNumber(ch))
                    {
                        ch = Convert.ToChar(reader.Read());
                    }
                    if (ch.Equals('1'))
                    {
                        if (!getMissingEdge(i, j))
                        {
                            insertMissingEdge(i, j);
                        }
                    }
                }
            }
            reader.Close();
        } // end of assignMissing

        public bool getEdge(int s, int r)
        {
            // Each row is packed 8 actors per byte with the most significant bit first. For
            // example, actor r = 10 is byte 1, and mask[2] gives bit value 32. Callers must keep s
            // and r below num_vertices; nothing checks them.
            return (matrix[s, r >> 3] & mask[r & 7]) > 0 ? true : false;
        }

        public bool getS0Edge(int s, int r)
        {
            return (s0matrix[s, r >> 3] & mask[r & 7]) > 0 ? true : false;
        }

        public bool getMissingEdge(int s, int r)
        {
            return (missingMatrix[s, r >> 3] & mask[r & 7]) > 0 ? true : false;
        }

        public void insertEdge(int s, int r)
        {
            // The caller is expected to check getEdge first, as both building constructors do.
            // Inserting an existing edge again would leave the bit unchanged but still raise
            // num_edges and the degrees.
            num_edges++;
            matrix[s, r >> 3] |= mask[r & 7];
            if (isNonDirected)
            {
                // update the number of degrees
                degree[s]++;
                degree[r]++;
                // Each degree value moves out of its old bucket and into the new one, so
                // degreeDistr always sums to num_vertices. degree[s] can reach at most v-1, which
                // is the last index of the array.
                degreeDistr[degree[s]]++;
                degreeDistr[degree[s] - 1]--;
                degreeDistr[degree[r]]++;
                degreeDistr[degree[r] - 1]--;

                // for undirected network
                matrix[r, s >> 3] |= mask[s & 7];
            }
            else
            {
                outdegree[s]++;
                indegree[r]++;
                outDegreeDistr[outdegree[s]]++;
                outDegreeDistr[outdegree[s] - 1]--;
                inDegreeDistr[indegree[r]]++;
                inDegreeDistr[indegree[r] - 1]--;
                // When the edge is directed, degree counts only mutual ties. An actor gains 1 for
                // each pair in which both directions are present, so the denominators of Ctm and
                // Ccm subtract reciprocated pairs.
                if (this.getEdge(r, s)) // reverse connection exists
                {
                    num_reciprocity++;
                    // update the number of degrees
                    degree[s]++;
                    degree[r]++;
                }
            }
        } // end of insertEdge

        private void insertS0Edge(int s, int r)
        {
            s0matrix[s, r >> 3] |= mask[r & 7];
            if (isNonDirected)
            {
                // for undirected network
                s0matrix[r, s >> 3] |= mask[s & 7];
            }
        } // end of insertS0Edge

        private void insertMissingEdge(int s, int r)
        {
            missingMatrix[s, r >> 3] |= mask[r & 7];
            if (isNonDirected)
            {
                // for undirected network
                missingMatrix[r, s >> 3] |= mask[s & 7];
            }
        } // end of insertMissingEdge

        public void removeEdge(int s, int r)
        {
            num_edges--;
            // XOR clears the bit only if it is set. Calling this on an absent edge would set the
            // bit instead and push num_edges and the degree counts out of step with the matrix, so
            // callers must first check getEdge.
            matrix[s, r >> 3] ^= mask[r & 7];
            if (isNonDirected)
            {
                // update the number of degrees
                degree[s]--;
                degree[r]--;
                // This is the mirror of insertEdge: the actor leaves bucket d+1 and enters bucket
                // d. A removal from an actor with degree 0 would give index -1 and throw.
                degreeDistr[degree[s]]++;
                degreeDistr[degree[s] + 1]--;
                degreeDistr[degree[r]]++;
                degreeDistr[degree[r] + 1]--;

                // for undirected network
                matrix[r, s >> 3] ^= mask[s & 7];
            }
            else
            {
                outdegree[s]--;
                indegree[r]--;
                outDegreeDistr[outdegree[s]]++;
                outDegreeDistr[outdegree[s] + 1]--;
                inDegreeDistr[indegree[r]]++;
                inDegreeDistr[indegree[r] + 1]--;
                if (this.getEdge(r, s)) // reverse connection exists
                {
                    num_reciprocity--;
                    // update the number of degrees
                    degree[s]--;
                    degree[r]--;
                }
            }
        }//end of removeEdge

        /// <summary>
        /// Updates the 2-path counts after an edge was inserted or deleted.
        /// </summary>
        /// <param name="s">sender of the edge</param>
        /// <param name="r">receiver of the edge</param>
        /// <param name="isAdd">whether the edge was inserted (true) or deleted (false)</param>
        public void update2path(int s, int r, bool isAdd)
        {
            if (isNonDirected)
            {
                if (isAdd)
                {
                    int i = 0, j = 0, k = 0;

                    // stop if we count all edges that are connected to s or r
                    // ignore (s,r) or (r,s)
                    // increment wedges for each edge
                    while (((j < degree[s] - 1) || (k < degree[r] - 1)) && (i < num_vertices))
                    {
                        if ((i == s) || (i == r))
                        {
                            i++;
                            continue;
                        }

                        if ((getEdge(s, i)) && (j < degree[s] - 1))
                        {
                            twopath[i, r]++;
                            twopath[r, i]++;
                            j++;
                        }
                        if ((getEdge(r, i)) && (k < degree[r] - 1))
                        {
                            twopath[i, s]++;
                            twopath[s, i]++;
                            if (getEdge(s, i))
                            {
                                triangle[i]++;
                            }
                            k++;
                        }
                        i++;
                    } // while
                    // twopath[s, r] counts the common neighbours of s and r, and each one closes a
                    // new triangle through s and through r. The loop above only handles the third
                    // corner i, and it does so for the same common neighbours.
                    triangle[s] += twopath[s, r];
                    triangle[r] += twopath[s, r];
                }
                else
                {
                    int i = 0, j = 0, k = 0;

                    // stop if we count all edges that are connected to s or r
                    // ignore (s,r) or (r,s)
                    // decrement wedges for each edge
                    while (((j < degree[s]) || (k < degree[r])) && (i < num_vertices))
                    {
                        if ((i == s) || (i == r))
                        {
                            i++;
                            continue;
                        }

                        if ((getEdge(s, i)) && (j < degree[s]))
                        {
                            twopath[i, r]--;
                            twopath[r, i]--;
                            j++;
                        }
                        if ((getEdge(r, i)) && (k < degree[r]))
                        {
                            twopath[i, s]--;
                            twopath[s, i]--;
                            if (getEdge(s, i))
                            {
                                triangle[i]--;
                            }
                            k++;
                        }
                        i++;
                    } // while
                    // This runs after the loop, which never touches twopath[s, r], so it subtracts
                    // the same number of common neighbours that were added when the edge was
                    // inserted.
                    triangle[s] -= twopath[s, r];
                    triangle[r] -= twopath[s, r];
                }
            } // isNonDirected
            else // for directed networks
            {
                if (isAdd)
                {
                    for (int i = 0; i < num_vertices; i++)
                    {
                        if ((i == s) || (i == r))
                            continue;

                        if (getEdge(s, i))
                        {
                            D2p[i, r]++;
                            D2p[r, i]++;
                        }
                        if (getEdge(i, r))
                        {
                            U2p[i, s]++;
                            U2p[s, i]++;
                        }
                        if (getEdge(i, s))
                        {
                            twopath[i, r]++;
                        }
                        if (getEdge(r, i))
                        {
                            twopath[s, i]++;
                        }
                    } // for
                }
                else
                {
                    for (int i = 0; i < num_vertices; i++)
                    {
                        if ((i == s) || (i == r))
                            continue;

                        if (getEdge(s, i))
                        {
                            D2p[i, r]--;
                            D2p[r, i]--;
                        }
                        if (getEdge(i, r))
                        {
                            U2p[i, s]--;
                            U2p[s, i]--;
                        }
                        if (getEdge(i, s))
                        {
                            twopath[i, r]--;
                        }
                        if (getEdge(r, i))
                        {
                            twopath[s, i]--;
                        }                        
                    } // for
                }
            }
        } // end of update2path

        /// <summary>
        /// Compute the local clustering coefficient for each actor in the network.
        /// </summary>
        public void updateLocalClusterCoeff(Graph g)
        {
            double i, j;
            for (int k = 0; k < num_vertices; k++)
            {
                i = 0.0;
                j = 0.0;
                for (int l = 0; l < num_vertices; l++)
                {
                    if (getEdge(k, l))
                    {
                        // Each unordered pair of neighbours (l, m) with l < m is counted once. j
                        // counts pairs of neighbours and i counts the pairs that are tied to each
                        // other. An actor with fewer than 2 neighbours gets 0.
                        for (int m = l + 1; m < num_vertices; m++)
                        {
                            if (getEdge(k, m))
                            {
                                j++;
                                if (getEdge(l, m))
                                    i++;
                            }
                        } // m
                    }
                } // l
                if (j.Equals(0.0))
                {
                    localClusterCoeff[k] = 0.0;
                }
                else
                {
                    localClusterCoeff[k] = i / j;
                }
            } // k
        } // end of updateLocalClusterCoeff

        // ---------------------------------------------------------------------
        /// <summary>
        /// Save the given Graph and other properties to file. For this to happen,
        /// neet to know the file name, shape and color of nodes/actors. Also note
        /// that attributes are not dealt with in this method.
        /// </summary>
        /// <param name="filename">file name</param>
        /// <param name="shape">shape of the nodes</param>
        /// <param name="colour">colour of the nodes</param>
        public void write2file(string filename, string shape, string colour)
        {
            // write into pajek file
            int i, j;
            StreamWriter writer = new StreamWriter(filename);
            writer.WriteLine("*vertices {0}", num_vertices);
            for (i = 0; i < num_vertices; i++)
                writer.WriteLine("{0} \"\" {1} ic {2} bc Black", (i + 1), shape, colour);
            writer.WriteLine("*matrix");
            for (i = 0; i < num_vertices; i++)
            {
                for (j = 0; j < num_vertices; j++)
                {
                    if (getEdge(i, j)) writer.Write("1 ");
                    else writer.Write("0 ");
                }
                writer.WriteLine();
            }
            // print out more statistics;
            writer.WriteLine();
            writer.WriteLine("Density\t{0:0.00000000}", density());
            // degree distribution
            double meanDegree = (isNonDirected ? 2 * num_edges : num_edges) / (double)num_vertices;
            writer.WriteLine("Degree Distribution(s)");
            writer.WriteLine("Mean degree\t{0:0.00000000}", meanDegree);
            if (isNonDirected)
            {
                // The two-argument overload for int arrays divides by size-1, so v = 1 gives 0/0 =
                // NaN.
                double stdddev = stddev(degree, meanDegree, num_vertices);
                writer.WriteLine("Stddev\t{0:0.00000000}", stdddev);
                writer.WriteLine("Skewness\t{0:0.00000000}", skew(degree, meanDegree, stdddev, num_vertices));
            }
            else
            {
                double stdddev = stddev(indegree, meanDegree, num_vertices);
                writer.WriteLine("Stddev(in-degree)\t{0:0.00000000}", stdddev);
                writer.WriteLine("Skewness(in-degree)\t{0:0.00000000}", skew(indegree, meanDegree, stdddev, num_vertices));
                stdddev = stddev(outdegree, meanDegree, num_vertices);
                writer.WriteLine("Stddev(out-degree)\t{0:0.00000000}", stdddev);
                writer.WriteLine("Skewness(out-degree)\t{0:0.00000000}", skew(outdegree, meanDegree, stdddev, num_vertices));
            }
            // clustering coefficients
            writer.WriteLine("Clustering coefficent(s)");
            if (isNonDirected)
            {
                writer.WriteLine("Global\t{0:0.00000000}", clusteringCtm());
            }
            else
            {
                writer.WriteLine("Global(T/M)\t{0:0.00000000}", clusteringCtm());
                writer.WriteLine("Global(C/M)\t{0:0.00000000}", clusteringCcm());
                writer.WriteLine("Global(T/I)\t{0:0.00000000}", clusteringCti());
                writer.WriteLine("Global(T/O)\t{0:0.00000000}", clusteringCto());
            }
            writer.Close();
        } // end of write2file

        /// <summary>
        /// Writes the given Graph to file and appends the model statistics
        /// from index start up to (but excluding) index end.
        /// </summary>
        /// <param name="filename">file name</param>
        /// <param name="shape">shape of the nodes</param>
        /// <param name="colour">colour of the nodes</param>
        /// <param name="model">model holding the statistics</param>
        /// <param name="start">first statistic to write</param>
        /// <param name="end">index after the last statistic to write</param>
        public void write2file(string filename, string shape, string colour, ERGM model, int start, int end)
        {
            this.write2file(filename, shape, colour);
            // The first call has already created and closed the file. Opening it again with append
            // set to true adds the statistics after the summary rather than replacing it.
            StreamWriter writer = new StreamWriter(filename, true);
            writer.WriteLine("Graph statistics:");
            writer.WriteLine("Configurations\tcounts");
            for (int j = start; j < end; j++)
            {
                // The range runs from start up to, but not including, end. Both bounds must lie
                // within the arrays of the model.
                writer.WriteLine("{0}\t{1:0.00000000}", model.name_parameters[j], model.statistics[j]);
            }
            writer.Close();
        } // end of write2file

        /// <summary>
        /// Writes the properties of the given Graph to file so it can be used as input to 
        /// GENTLE. Note that the graphs are shown in matrix format - not Pajek format.
        /// </summary>
        /// <param name="filename">name of the file</param>
        /// <param name="id">identification of the graph, could be an array number</param>
        /// <param name="append">whether to overwrite or append info</param>
        public void write2file(string filename, int id, bool append)
        {
            // write adjacency matrix into file
            int i, j;
            // The id names each matrix block, so several samples can share one file when append is
            // true.
            StreamWriter writer = new StreamWriter(filename, append);
            writer.WriteLine("Sample{0}", id);
            for (i = 0; i < num_vertices; i++)
            {
                for (j = 0; j < num_vertices; j++)
                {
                    if (getEdge(i, j)) writer.Write("1 ");
                    else writer.Write("0 ");
                }
                writer.WriteLine();
            }
            writer.Close();
        } // end of write2file

        /// <summary>
        /// Computes the density of the given Graph, i.e. the proportion of possible
        /// ties that are present, and returns a double.
        /// </summary>
        /// <returns>Density as a double</returns>
        public double density()
        {
            if (isNonDirected)
                return (2 * num_edges) / ((num_vertices) * (num_vertices - 1.0));
            else
                return num_edges / ((num_vertices) * (num_vertices - 1.0));
        } // end of density

        /// <summary>
        /// Computes the mean for the given int[], of the specified size, and 
        /// returns a double. This should really be a generic method.
        /// </summary>
        /// <param name="a">the array of values</param>
        /// <param name="size">the size of the array</param>
        /// <returns>the mean of the values</returns>
        public double mean(int[] a, int size)
        {
            double sum = 0.0;
            for (int i = 0; i < size; i++)
            {
                sum += a[i];
            }
            return sum / size;
        } // end of mean

        /// <summary>
        /// Computes the standard deviation for the given int[], of the specified size, and 
        /// returns a double. This should really be a generic method.
        /// </summary>
        /// <param name="a">the array of values</param>
        /// <param name="size">the size of the array</param>
        /// <param name="mean">the mean of the values</param>
        /// <returns>the stddev of the values</returns>
        public double stddev(int[] a, double mean, int size)
        {
            double sum = 0.0;
            for (int i = 0; i < size; i++)
            {
                double x = a[i] - mean;
                sum += x * x;
            }
            // This is the sample standard deviation, which divides by n-1. For example, {1, 3} has
            // mean 2, sum 2, so the result is sqrt(2/1), about 1.414.
            return Math.Sqrt(sum / (size - 1.0));
        } // end of stddev

        /// <summary>
        /// Computes the skewness for the given int[], of the specified size, and 
        /// returns a double. This should really be a generic method.
        /// </summary>
        /// <param name="a">the array of values</param>
        /// <param name="mean">the mean of the values</param>
        /// <param name="stddev">the standard deviation of the values</param>
        /// <param name="size">the size of the array</param>
        /// <returns>the skewness of the values</returns>
        public double skew(int[] a, double mean, double stddev, int size)
        {
            if (stddev == 0.0)
                return 0.0;

            double sum = 0.0;
            for (int i = 0; i < size; i++)
            {
                double x = a[i] - mean;
                sum += x * x * x;
            }
            // The int version divides by (n-1)·sd³, but the double version below divides by n·sd³,
            // so the two overloads give different values for the same data.
            return sum / ((size - 1) * stddev * stddev * stddev);
        } // end of skew

        /// <summary>
        /// Computes the mean for the given double[], of the specified size, and 
        /// returns a double. This should really be a generic method.
        /// </summary>
        /// <param name="a">the array of values</param>
        /// <param name="size">the size of the array</param>
        /// <returns>the mean of the values</returns>
        public double mean(double[] a, int size)
        {
            double sum = 0.0;
            for (int i = 0; i < size; i++)
            {
                sum += a[i];
            }
            return sum / size;
        } // end of mean

        /// <summary>
        /// Computes the standard deviation for the given double[], of the specified size, and 
        /// returns a double. This should really be a generic method.
        /// </summary>
        /// <param name="a">the array of values</param>
        /// <param name="mean">the mean of the values</param>
        /// <param name="size">the size of the array</param>
        /// <returns>the stddev of the values</returns>
        public double stddev(double[] a, double mean, int size)
        {
            double sum = 0.0;
            for (int i = 0; i < size; i++)
            {
                double x = a[i] - mean;
                sum += x * x;
            }
            // size - 1 is an int here, but sum is a double, so the division is still done in
            // floating point.
            return Math.Sqrt(sum / (size - 1));
        } // end of stddev

        /// <summary>
        /// Computes the skewness for the given double[], of the specified size, and 
        /// returns a double. This should really be a generic method.
        /// </summary>
        /// <param name="a">the array of values</param>
        /// <param name="mean">the mean of the values</param>
        /// <param name="stddev">the standard deviation of the values</param>
        /// <param name="size">the size of the array</param>
        /// <returns>the skewness of the values</returns>
        public double skew(double[] a, double mean, double stddev, int size)
        {
            if (stddev == 0.0)
                return 0.0;

            double sum = 0.0;
            for (int i = 0; i < size; i++)
            {
                double x = a[i] - mean;
                sum += x * x * x;
            }
            return sum / (size * stddev * stddev * stddev);
        } // end of skew

        /// <summary>
        /// Computes the Cto clustering coefficient for the given Graph and returns a double.
        /// The numerator sums the 2-paths over all present ties; the denominator is
        /// sum(dout*(dout-1)). Returns 0 whenever the denominator is 0.
        /// </summary>
        /// <returns>the cto clustering coefficient as a double</returns>
        public double clusteringCto()
        {
            double num = 0.0;
            double denom = 0.0;

            for (int i = 0; i < num_vertices; i++)
            {
                denom += outdegree[i] * (outdegree[i] - 1);
                for (int j = 0; j < num_vertices; j++)
                {
                    if (getEdge(i, j))
                    {
                        num += twopath[i, j];
                    } // if (i,j) = 1
                }
            } // for all actors

            // Cto shares its numerator with Cti and the non directed Ctm; only the degree used in
            // the denominator differs. A graph with no actor of out-degree 2 or more gets 0 rather
            // than NaN.
            return (denom.Equals(0.0)) ? 0 : (num / denom);
        } // end of clusteringCto

        /// <summary>
        /// Computes the Cti clustering coefficient for the given Graph and returns a double.
        /// The numerator sums the 2-paths over all present ties; the denominator is
        /// sum(din*(din-1)). Returns 0 whenever the denominator is 0.
        /// </summary>
        /// <returns>the cti clustering coefficient as a double</returns>
        public double clusteringCti()
        {
            double num = 0.0;
            double denom = 0.0;

            for (int i = 0; i < num_vertices; i++)
            {
                denom += indegree[i] * (indegree[i] - 1);
                for (int j = 0; j < num_vertices; j++)
                {
                    if (getEdge(i, j))
                    {
                        num += twopath[i, j];
                    } // if (i,j) = 1
                }
            } // for all actors

            return (denom.Equals(0.0)) ? 0 : (num / denom);
        } // end of clusteringCti

        /// <summary>
        /// Computes the Ctm clustering coefficient for the given Graph and returns a double.
        /// For non directed networks this is the number of 2-paths closed by a tie divided
        /// by the sum of (d_i*(d_i-1))/2, where d_i is the degree of actor i.
        /// </summary>
        /// <returns>the ctm clustering coefficient as a double</returns>
        public double clusteringCtm()
        {
            if (isNonDirected)
            {
                double num = 0.0;
                double denom = 0.0;

                for (int i = 0; i < num_vertices; i++)
                {
                    // Each actor contributes C(degree, 2), the number of two-paths centred on it.
                    // The numerator counts each tied pair once (j > i), using the number of shared
                    // neighbours of that pair.
                    denom += degree[i] * (degree[i] - 1) * 0.5;
                    for (int j = i + 1; j < num_vertices; j++)
                    {
                        if (getEdge(i, j))
                        {
                            num += twopath[i, j];
                        } // if (i,j) = 1
                    }
                } // for all actors

                return (denom.Equals(0.0)) ? 0 : (num / denom);
            } // if, NonDirected
            else
            {
                double num = 0.0;
                double denom = 0.0;

                for (int i = 0; i < num_vertices; i++)
                {
                    // Here degree is the number of reciprocated ties, as kept by insertEdge. For
                    // each actor this takes in-degree times out-degree and subtracts the pairs
                    // that go to and come back from the same partner.
                    denom += indegree[i] * outdegree[i] - degree[i];
                    for (int j = 0; j < num_vertices; j++)
                    {
                        if (getEdge(i, j))
                        {
                            num += twopath[i, j];
                        } // if (i,j) = 1
                    }
                } // for all actors

                return (denom.Equals(0.0)) ? 0 : (num / denom);
            } // else Directed
        } // end of clusteringCtm

        /// <summary>
        /// Computes the Ccm clustering coefficient for the given Graph and returns a double.
        /// The numerator sums the reversed 2-paths over all present ties; the denominator
        /// is sum(din*dout - d). Returns 0 whenever the denominator is 0.
        /// </summary>
        /// <returns>the ccm clustering coefficient as a double</returns>
        public double clusteringCcm()
        {
            double num = 0.0;
            double denom = 0.0;

            for (int i = 0; i < num_vertices; i++)
            {
                denom += indegree[i] * outdegree[i] - degree[i];
                for (int j = 0; j < num_vertices; j++)
                {
                    if (getEdge(i, j))
                    {
                        // The index order is reversed compared with the Ctm numerator. For a tie
                        // from i to j, it reads twopath[j, i].
                        num += twopath[j, i];
                    } // if (i,j) = 1
                }
            } // for all actors

            return (denom.Equals(0.0)) ? 0 : (num / denom);
        } // end of clusteringCcm

        /// <summary>
        /// This returns the number of s-stars centred on actor v by computing directly
        /// degree choose s combinations.
        /// </summary>
        /// <param name="v">the actor</param>
        /// <param name="s">the size of the star</param>
        /// <returns>the number of s-stars</returns>
        public double vStar(int v, int s)
        {
            // This guard also covers the loop below: because degree < s returns early, no factor
            // ever becomes negative.
            if (degree[v] < s)
                return 0;

            if (s == 2)
                return degree[v] * (degree[v] - 1) * 0.5;
            else if (s == 3)
                return (double)degree[v] * (double)(degree[v] - 1) * (degree[v] - 2) / 6.0;
            else if (s == 4)
                return (double)degree[v] * (double)(degree[v] - 1) * (degree[v] - 2) * (degree[v] - 3) / 24.0;
            else if (s == 5)
                return (double)degree[v] * (double)(degree[v] - 1) * (degree[v] - 2) * (degree[v] - 3) * (degree[v] - 4) / 120.0;
            else
            {
                double n = 1.0;
                // This is the binomial coefficient taken as a product of fractions. For example,
                // degree 7 with s = 6 gives 7/1 · 6/2 · 5/3 · 4/4 · 3/5 · 2/6 = 7. It also returns
                // 1 for s = 0 and equals the degree for s = 1.
                for (int i = 1; i <= s; i++)
                    n *= (degree[v] - i + 1) / (double)i;
                return n;
            }
        } // end of vStar

        /// <summary>
        /// This returns the number of in-s-stars centred on actor v by computing directly
        /// in-degree choose s combinations.
        /// </summary>
        /// <param name="v">the actor</param>
        /// <param name="s">the size of the star</param>
        /// <returns>the number of in-s-stars</returns>
        public double vInStar(int v, int s)
        {
            // This is the same scheme as vStar, using in-degree. It relies on the directed arrays,
            // which exist only when the graph was built as directed.
            if (indegree[v] < s)
                return 0;

            if (s == 2)
                return indegree[v] * (indegree[v] - 1) * 0.5;
            else if (s == 3)
                return (double)indegree[v] * (double)(indegree[v] - 1) * (indegree[v] - 2) / 6.0;
            else if (s == 4)
                return (double)indegree[v] * (double)(indegree[v] - 1) * (indegree[v] - 2) * (indegree[v] - 3) / 24.0;
            else if (s == 5)
                return (double)indegree[v] * (double)(indegree[v] - 1) * (indegree[v] - 2) * (indegree[v] - 3) * (indegree[v] - 4) / 120.0;
            else
            {
                double n = 1.0;
                for (int i = 1; i <= s; i++)
                    n *= (indegree[v] - i + 1) / (double)i;
                return n;
            }
        } // end of vInStar

        /// <summary>
        /// This returns the number of out-s-stars centred on actor v by computing directly
        /// out-degree choose s combinations.
        /// </summary>
        /// <param name="v">the actor</param>
        /// <param name="s">the size of the star</param>
        /// <returns>the number of out-s-stars</returns>
        public double vOutStar(int v, int s)
        {
            // This is the same scheme as vStar, using out-degree. It relies on the directed
            // arrays, which exist only when the graph was built as directed.
            if (outdegree[v] < s)
                return 0;

            if (s == 2)
                return outdegree[v] * (outdegree[v] - 1) * 0.5;
            else if (s == 3)
                return (double)outdegree[v] * (double)(outdegree[v] - 1) * (outdegree[v] - 2) / 6.0;
            else if (s == 4)
                return (double)outdegree[v] * (double)(outdegree[v] - 1) * (outdegree[v] - 2) * (outdegree[v] - 3) / 24.0;
            else if (s == 5)
                return (double)outdegree[v] * (double)(outdegree[v] - 1) * (outdegree[v] - 2) * (outdegree[v] - 3) * (outdegree[v] - 4) / 120.0;
            else
            {
                double n = 1.0;
                for (int i = 1; i <= s; i++)
                    n *= (outdegree[v] - i + 1) / (double)i;
                return n;
            }
        } // end of vOutStar
        // --------------------------------------------------------------------- (method)
        /// <summary>
        /// The instance called <c>r</c> supports random number generators in this class.
        /// </summary>
        private static Random r = new Random();

        /// <summary>
        /// The array <c>mask</c> holds the bit for each position within a byte of the adjacency matrix.
        /// </summary>
        private static byte[] mask = new byte[] { 128, 64, 32, 16, 8, 4, 2, 1 };
    }

}
