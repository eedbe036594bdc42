using System;
using System.Collections.Generic;
using Xunit;
using MPNetv1._04;

namespace Multilevel.Tests
{
    /// <summary>
    /// Small random multilevel graphs from a fixed seed, and the check that a statistic's change
    /// equals numof after a toggle minus numof before it. Disagreements are collected and Pass
    /// reports them all, one line per statistic and toggle kind.
    /// </summary>
    sealed class Graphs
    {
        const int NA = 9, NB = 8, Rounds = 4, Trials = 25;
        readonly double Lambda;
        readonly Random rnd;
        readonly double[] table = new double[NA + NB + 1];
        readonly List<string> failures = new List<string>();
        readonly HashSet<string> failed = new HashSet<string>();

        public Graphs(int seed, double lambda = 2)
        {
            rnd = new Random(seed);
            Lambda = lambda;
            for (int k = 0; k < table.Length; k++) table[k] = Math.Pow(1 - 1 / Lambda, k);
        }

        /// <summary>
        /// A, X and B with ties at density 0.3, one attribute of each kind on every level (the
        /// dyadic one with a non-zero diagonal, and the sums and differences of X's continuous one)
        /// and a random set of outcomes.
        /// </summary>
        public MLgraph Build(bool dirA, bool dirB)
        {
            Graph A = Layer(NA, dirA), B = Layer(NB, dirB);
            Bigraph X = new Bigraph(NA, NB);
            for (int i = 0; i < NA; i++)
                for (int j = 0; j < NB; j++)
                    if (rnd.NextDouble() < 0.3) { X.insertEdge(i, j); X.update2path(i, j, true); }
            X.binAttrA = new bool[NA, 1]; X.binAttrB = new bool[NB, 1];
            X.contAttrA = new double[NA, 1]; X.contAttrB = new double[NB, 1];
            X.catAttrA = new int[NA, 1]; X.catAttrB = new int[NB, 1];
            for (int i = 0; i < NA; i++) { X.binAttrA[i, 0] = rnd.Next(2) == 1; X.contAttrA[i, 0] = rnd.Next(1, 6); X.catAttrA[i, 0] = rnd.Next(3); }
            for (int i = 0; i < NB; i++) { X.binAttrB[i, 0] = rnd.Next(2) == 1; X.contAttrB[i, 0] = rnd.Next(1, 6); X.catAttrB[i, 0] = rnd.Next(3); }
            X.sum_refA = new double[1, NA, NA]; X.diff_refA = new double[1, NA, NA];
            X.sum_refB = new double[1, NB, NB]; X.diff_refB = new double[1, NB, NB];
            for (int i = 0; i < NA; i++)
                for (int j = 0; j < NA; j++) { X.sum_refA[0, i, j] = X.contAttrA[i, 0] + X.contAttrA[j, 0]; X.diff_refA[0, i, j] = Math.Abs(X.contAttrA[i, 0] - X.contAttrA[j, 0]); }
            for (int i = 0; i < NB; i++)
                for (int j = 0; j < NB; j++) { X.sum_refB[0, i, j] = X.contAttrB[i, 0] + X.contAttrB[j, 0]; X.diff_refB[0, i, j] = Math.Abs(X.contAttrB[i, 0] - X.contAttrB[j, 0]); }
            MLgraph gm = new MLgraph(A, X, B);
            gm.binAttrMA = new bool[NA, 1]; gm.binAttrMB = new bool[NB, 1];
            gm.contAttrMA = new double[NA, 1]; gm.contAttrMB = new double[NB, 1];
            gm.catAttrMA = new int[NA, 1]; gm.catAttrMB = new int[NB, 1];
            for (int i = 0; i < NA; i++) { gm.binAttrMA[i, 0] = rnd.Next(2) == 1; gm.contAttrMA[i, 0] = rnd.Next(1, 6); gm.catAttrMA[i, 0] = rnd.Next(3); }
            for (int i = 0; i < NB; i++) { gm.binAttrMB[i, 0] = rnd.Next(2) == 1; gm.contAttrMB[i, 0] = rnd.Next(1, 6); gm.catAttrMB[i, 0] = rnd.Next(3); }
            for (int v = 0; v < NA + NB; v++)
                if (rnd.NextDouble() < 0.4) gm.insertAttr(v);
            return gm;
        }

        Graph Layer(int n, bool directed)
        {
            Graph g = new Graph(n, !directed);
            for (int i = 0; i < n; i++)
                for (int j = directed ? 0 : i + 1; j < n; j++)
                    if (i != j && rnd.NextDouble() < 0.3) { g.insertEdge(i, j); g.update2path(i, j, true); }
            g.binAttr = new bool[n, 1]; g.contAttr = new double[n, 1]; g.catAttr = new int[n, 1];
            g.dyAttr = new double[1, n, n]; g.sum_ref = new double[1, n, n]; g.diff_ref = new double[1, n, n]; g.prod_ref = new double[1, n, n];
            for (int i = 0; i < n; i++) { g.binAttr[i, 0] = rnd.Next(2) == 1; g.contAttr[i, 0] = rnd.Next(1, 6); g.catAttr[i, 0] = rnd.Next(3); }
            for (int i = 0; i < n; i++)
                for (int j = i; j < n; j++)
                {
                    double zi = g.contAttr[i, 0], zj = g.contAttr[j, 0];
                    g.dyAttr[0, i, j] = g.dyAttr[0, j, i] = rnd.Next(1, 5);
                    g.sum_ref[0, i, j] = g.sum_ref[0, j, i] = zi + zj;
                    g.diff_ref[0, i, j] = g.diff_ref[0, j, i] = Math.Abs(zi - zj);
                    g.prod_ref[0, i, j] = g.prod_ref[0, j, i] = zi * zj;
                }
            return g;
        }

        /// <summary>
        /// On fresh graphs, switches on absent ties of each kind in codes (1 an A arc, 2 a B arc, 3
        /// or 0 an X tie, as proposeX and proposeAXB pass it) and compares each pair.
        /// </summary>
        public void Ties(bool directed, int[] codes, params (GraphStatistics numof, ChangeStatistics change)[] pairs)
        {
            foreach (var p in pairs)
                for (int r = 0; r < Rounds; r++)
                {
                    MLgraph gm = Build(directed, directed);
                    foreach (int code in codes)
                        for (int t = 0; t < Trials; t++)
                        {
                            int s = rnd.Next(code == 2 ? NB : NA), e = rnd.Next(code == 1 ? NA : NB);
                            if (code == 1 ? s == e || gm.gA.getEdge(s, e) : code == 2 ? s == e || gm.gB.getEdge(s, e) : gm.gX.getEdge(s, e))
                                continue;
                            double change = p.change(gm, s, e, Lambda, table, true, code, 0);
                            double before = p.numof(gm, Lambda, table, 0);
                            if (code == 1) { gm.gA.insertEdge(s, e); gm.gA.update2path(s, e, true); }
                            else if (code == 2) { gm.gB.insertEdge(s, e); gm.gB.update2path(s, e, true); }
                            else { gm.gX.insertEdge(s, e); gm.gX.update2path(s, e, true); }
                            gm.update2path(s, e, code == 0 ? 3 : code, true);
                            Agree(p, (directed ? "directed, " : "undirected, ") + "tie code " + code, p.numof(gm, Lambda, table, 0) - before, change);
                        }
                }
        }

        /// <summary>
        /// On fresh graphs, switches on the outcome of A nodes (level 1) and B nodes (level 2) and
        /// compares each pair; attr is the attribute index the caller passes (-1 for structural rows).
        /// </summary>
        public void Outcomes(bool directed, int attr, params (GraphStatistics numof, ChangeStatistics change)[] pairs)
        {
            foreach (var p in pairs)
                for (int r = 0; r < Rounds; r++)
                {
                    MLgraph gm = Build(directed, directed);
                    for (int level = 1; level <= 2; level++)
                        for (int t = 0; t < Trials; t++)
                        {
                            int v = rnd.Next(level == 1 ? NA : NB), bit = level == 1 ? v : NA + v;
                            if (gm.getAttr(bit)) { gm.removeAttr(bit); continue; }
                            double change = p.change(gm, v, v, Lambda, table, true, level, attr);
                            double before = p.numof(gm, Lambda, table, attr);
                            gm.insertAttr(bit);
                            Agree(p, (directed ? "directed, " : "undirected, ") + "outcome level " + level, p.numof(gm, Lambda, table, attr) - before, change);
                        }
                }
        }

        /// <summary>
        /// The same ties and outcomes with A and B exchanged and X transposed.
        /// </summary>
        public static MLgraph Swap(MLgraph gm)
        {
            Bigraph X = new Bigraph(gm.num_vB, gm.num_vA);
            for (int a = 0; a < gm.num_vA; a++)
                for (int b = 0; b < gm.num_vB; b++)
                    if (gm.gX.getEdge(a, b)) { X.insertEdge(b, a); X.update2path(b, a, true); }
            MLgraph m = new MLgraph(gm.gB, X, gm.gA);
            for (int v = 0; v < gm.num_vertices; v++)
                if (gm.getAttr(v)) m.insertAttr(v < gm.num_vA ? gm.num_vB + v : v - gm.num_vA);
            return m;
        }

        void Agree((GraphStatistics numof, ChangeStatistics change) p, string kind, double delta, double change)
        {
            Same(p.change.Method.Name + " vs the move of " + p.numof.Method.Name + " (" + kind + ")", delta, change);
        }

        /// <summary>
        /// Records what unless the two values agree; only the first disagreement of each what is kept.
        /// </summary>
        public void Same(string what, double expected, double actual)
        {
            if (!(Math.Abs(expected - actual) <= 1e-9) && failed.Add(what))
                failures.Add(what + ": expected " + expected + ", got " + actual);
        }

        public void Pass()
        {
            Assert.True(failures.Count == 0, failures.Count + " disagreements:" + Environment.NewLine + string.Join(Environment.NewLine, failures));
        }
    }
}
