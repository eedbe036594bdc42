using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using MPNetv1._04;

namespace Multilevel.Tests
{
    /// <summary>
    /// ALAAM runs through the main window ("Attribute file:" ticked, the outcome read from
    /// tests/data/alaam.txt, for the estimation from alaam-est.txt, whose five outcome nodes share
    /// four ties, so that both statistics vary): a session loaded, Start pressed and the output
    /// files read. The sessions include DensityA and ContagionA on the 10-node network A.
    /// </summary>
    public class AlaamRunTests
    {
        static readonly string[] Included = { "DensityA", "ContagionA" };

        [Fact]
        public void SimulationWritesTheSamplesAndGivesTheWindowBack()
        {
            using (MainForm main = Ui.OpenSession("alaam-sim.pnet"))
            {
                List<string> messages = Ui.Start(main);

                Assert.Equal(new[] { "Simulation finished!" }, messages);
                Assert.False(Ui.Get<Thread>(main, "session").IsAlive);
                Assert.Equal(10, RunTests.AssertTable(Ui.Output(main, "_sim.txt"), Included));
            }
        }

        [Fact]
        public void EstimationWritesTheEstimatesAndUpdatePutsThemInTheForm()
        {
            using (MainForm main = Ui.OpenSession("alaam-est.pnet"))
            {
                List<string> messages = Ui.Start(main);

                Assert.Single(messages);
                Assert.Contains(messages[0], new[] { "Estimation converged!", "Estimation did not converge!" });
                RunTests.AssertResultRows(Ui.Output(main, "_est.txt"), Included, 2);
                // the session starts DensityA at -1
                double density = RunTests.Estimate(main, "DensityA");
                Assert.NotEqual(-1, density);

                Assert.Empty(Ui.Answering(() => Ui.Get<System.Windows.Forms.Button>(main, "Updatebutton").PerformClick()));
                Assert.Equal(density, Ui.Get<ParameterForm>(main, "AlaamPfA").getAllParaValue()[0]);
            }
        }

        [Fact]
        public void GofWritesTheSamplesAndTheFit()
        {
            using (MainForm main = Ui.OpenSession("alaam-gof.pnet"))
            {
                List<string> messages = Ui.Start(main);

                Assert.Equal(new[] { "Gof finished!" }, messages);
                Assert.Equal(10, RunTests.AssertTable(Ui.Output(main, "_sim.txt"), Included));
                RunTests.AssertResultRows(Ui.Output(main, "_gof.txt"), Included, 2);
            }
        }

        [Fact]
        public void BayesianEstimationWritesThePosteriorAndItsCovariance()
        {
            using (MainForm main = Ui.OpenSession("alaam-bayes.pnet"))
            {
                List<string> messages = Ui.Start(main);

                Assert.Equal(new[] { "Bayesian estimation finished!" }, messages);
                Assert.NotEqual(0, RunTests.AssertTable(Ui.Output(main, "_posterior.txt"), Included));
                RunTests.AssertCovariance(Ui.Output(main, "_cov.txt"), Included.Length);
            }
        }

        [Fact]
        public void BayesianGofWritesTheSamplesAndTheFit()
        {
            using (MainForm main = Ui.OpenSession("alaam-baygof.pnet"))
            {
                List<string> messages = Ui.Start(main);

                Assert.Equal(new[] { "Gof finished!" }, messages);
                // the statistics after the last sample, then the samples
                Assert.Equal(11, RunTests.AssertTable(Ui.Output(main, "_sim.txt"), Included));
                RunTests.AssertResultRows(Ui.Output(main, "_gof.txt"), Included, 2);
            }
        }

        [Fact]
        public void SnowballEstimationWritesTheEstimates()
        {
            using (MainForm main = Ui.OpenSession("alaam-snowball.pnet"))
            {
                List<string> messages = Ui.Start(main);

                Assert.Equal(new[] { "Snowball estimation finished!" }, messages);
                string est = Ui.Output(main, "_est.txt");
                Assert.StartsWith("Snowball estimation, seed set 1:", File.ReadLines(est).First());
                // the estimates stay at their start: ALAAM.snowballPropose never changes the sample
                RunTests.AssertResultRows(est, new[] { "DensityXA", "DensityXB" }, 2);
            }
        }
    }
}
