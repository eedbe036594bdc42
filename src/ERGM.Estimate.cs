using System;
using System.IO;
using System.Windows.Forms;

namespace MPNetv1._04
{
    public partial class ERGM
    {
        // method returns the model estimates for the given graph
        public bool estimate(MLgraph gm, double[] obs, string file_est, int r, int num_subp, int phase3iter, double a, ToolStripProgressBar pB, ToolStripStatusLabel lb)
        {
            // reset the variance covariance matrix
            for (int i = 0; i < num_included_parameters; i++)
                for (int j = 0; j < num_included_parameters; j++)
                    varcov[i,j] = 0.0;

            StreamWriter file;          // output file id
            // The results file is opened in append mode, so each estimation run is added after
            // earlier runs.
            file = new StreamWriter(file_est, true);
            file.WriteLine("Estimation");
            file.WriteLine("Observed graph statistics:");
            for (int i = 0; i < num_included_parameters; i++)
            {
                file.Write("{0:0.00}\t", obs[i]);
            }
            file.Write("\r\n");

            int g_steps;                // number of steps inside a graph

            g_steps = r; // number of graph changes inside an iteration
            if (mf.includeA() && mf.includeX() && mf.includeB())
                g_steps *= (int)((double)(gm.num_vA + gm.num_vB) * (gm.num_vA + gm.num_vB) * (gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB) * (1 - (double)(gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB)));
            else if ((mf.includeA() && mf.includeX()) || (mf.includeX() && mf.includeB()))
                g_steps *= (int)((double)(gm.num_vA + gm.num_vB) * (gm.num_vA + gm.num_vB) * (gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB) * (1 - (double)(gm.gA.num_edges + gm.gX.num_edges + gm.gB.num_edges) / (gm.num_vA * (gm.num_vA - 1) / 2 + gm.num_vB * (gm.num_vB - 1) / 2 + gm.num_vA * gm.num_vB)));
            else if (mf.includeA())
            {
                // The product is truncated to int, so a density of 0 or 1 makes g_steps zero.
                g_steps *= (int)(gm.num_vA * gm.num_vA * (gm.gA.density()) * (1 - gm.gA.density()));
            }
            else if (mf.includeB())
            {
                g_steps *= (int)(gm.num_vB * gm.num_vB * (gm.gB.density()) * (1 - gm.gB.density()));
            }
            else if (mf.includeX())
            {
                g_steps *= (int)(gm.num_vA * gm.num_vB * (gm.gX.density()) * (1 - gm.gX.density()));
            }
            else
                g_steps = 100000;

            /*****************************************************
             *              Phase 1 initialization               *
             *****************************************************/


            int phase1iter;             // number of iterations of the first phase

            // Phase 1 length grows with the number of parameters; 3 parameters gives 16
            // iterations.
            phase1iter = 7 + 3 * num_included_parameters;

            double[] Sn;                // mean of the statistics
            double[,] statdiff;         // array of difference of the statistics

            Sn = new double[num_included_parameters];          // mean value of statistic from phase1
            statdiff = new double[phase1iter, num_included_parameters]; // changes from mean of statistics in phase1

            lb.Text = "Phase1 running";
            mf.Update();

            pB.Minimum = 0;        // Initialize progress bar to 0
            pB.Maximum = phase1iter;
            pB.Step = 1;

            /*****************************************************
             *             Phase 1 simulation part               * 
             *****************************************************/

            for (int i = 0; i < phase1iter; i++) // simulate the network changes
            {
                // statistics is read only after all g_steps proposals of an iteration, so each
                // sample is taken at the end of a run of proposals.
                for (int j = 0; j < g_steps; j++) // number of steps inside iteration
                {
                    propose(gm);       // graph generation 
                }
                for (int k = 0; k < num_included_parameters; k++) // count the statistics
                {
                    Sn[k] = Sn[k] + statistics[k];
                    statdiff[i, k] = statistics[k]; // store the statistics in table "statdiff" 
                }
                pB.PerformStep();
            }

            // write the mean value of statistics and store statdiff as the "centered" table

            file.WriteLine("Phase1 simulation:");
            file.WriteLine("Mean statistics:");
            for (int k = 0; k < num_included_parameters; k++)
            {
                // The mean must be complete before centring, so the division and the centring loop
                // are kept separate.
                Sn[k] /= phase1iter;
                file.Write("{0:0.00}\t", Sn[k]);
            }
            file.WriteLine();
            for (int i = 0; i < phase1iter; i++)
                for (int k = 0; k < num_included_parameters; k++)
                    statdiff[i, k] -= Sn[k];

            // This is the population covariance (divided by n, not n - 1) of the phase 1 samples.
            for (int i = 0; i < phase1iter; i++) // calculate the varcov matrix
                for (int j = 0; j < num_included_parameters; j++)
                    for (int k = 0; k < num_included_parameters; k++)
                        varcov[j, k] += statdiff[i, j] * statdiff[i, k] / phase1iter;

            // gaussj inverts varcov in place and returns false when it cannot, so from here on
            // varcov holds the inverse that phase 2 passes to NewtonRD.
            if (Utility.gaussj(varcov, num_included_parameters) == false)
            { // gaussj is the generalized inverse matrix function
                file.WriteLine("Degenerate ergm!");
                file.Close();
                return false;
            }

            /*************************************************
             *             Phase2 initialization             *
             *************************************************/

            double[] gamma;             // gain factors
            double[] u1;                // vector of statistic sums in phase 2
            double[] ThetaDev;          // value of theta variations in phase 2 subphases


            gamma = new double[num_included_parameters];
            u1 = new double[num_included_parameters];
            ThetaDev = new double[num_included_parameters];

            /*************************************************
             *             Phase2 simulation part            *
             *************************************************/

            file.WriteLine("Phase2 estimation");
            for (int subphase = 0; subphase < num_subp; subphase++)  // phase 2 has num_subp subphases
            {
                // a is halved after every subphase, so doubling here makes subphase 2 run with the
                // same a as subphase 1; subphase 3 then gets a/2.
                if (subphase == 1) a *= 2;	// gain factor a slightly larger in subphase 2
                file.WriteLine("Subphase {0} started with a = {1:0.00000000}", subphase + 1, a);

                // Subphase lengths grow by 2^(4/3) each time; with 3 parameters this gives 10, 25
                // (25.198 truncated) and 63 (63.49 truncated).
                int subphase_length = (int)((7 + num_included_parameters) * Math.Pow(2.0, subphase * 4.0 / 3.0));
                // Up to 200 extra iterations are allowed while waiting for the stopping condition.
                int maxlength = subphase_length + 200;

                lb.Text = "Phase2 - subphase" + (subphase + 1).ToString() + " running";
                mf.Update();

                pB.Maximum = maxlength;
                // The progress bar is reset for each subphase because its maximum changes.
                pB.Value = 0;

                int i;
                for (i = 0; i < maxlength; i++)
                {
                    // The loop never stops before subphase_length + 1 iterations and never runs
                    // beyond maxlength.
                    if (i > subphase_length && Utility.isNegativeVector(num_included_parameters, gamma))
                        break;          // convergence reached
                    // Keep the statistics from before this iteration's proposals so they can be
                    // combined with the ones after.
                    for (int j = 0; j < num_included_parameters; j++) u1[j] = statistics[j];
                    for (int j = 0; j < g_steps; j++)
                    {
                        propose(gm);
                    }
                    Utility.NewtonRD(parameters, num_included_parameters, statistics, obs, varcov, a);
                    Utility.sumMultVector(num_included_parameters,u1, statistics, obs, gamma);
                    // here parameter values are accumulated for averaging
                    for (int k = 0; k < num_included_parameters; k++)
                        ThetaDev[k] += parameters[k];

                        pB.PerformStep();

                    }

                    file.WriteLine("Parameters after subphase {0}:", subphase + 1);

                    for (int k = 0; k < num_included_parameters; k++)
                    {
                        if (subphase != 0)
                        { // after the first subphase the parameters are the average
                            // i is the number of completed iterations, which is at least
                            // subphase_length + 1, so the divisor is never zero; subphase 1 keeps
                            // the last iterate instead of the average.
                            parameters[k] = ThetaDev[k] / i;
                        }
                        // Sums and gamma are cleared so that each subphase starts its own
                        // convergence check and average.
                        ThetaDev[k] = 0.0;
                        gamma[k] = 0.0;
                        file.Write("{0:0.00000000}\t", parameters[k]);
                    }
                    file.WriteLine();
                    a /= 2;     // gain factor is cut in half after each subphase
                }
                /*************************************************
                 *             Phase3 initialization             *
                 *************************************************/

                double[] varia;             // auto correlations
                double[,] statdiff_ph3;     // statdiffs for phase3

                varia = new double[num_included_parameters];

                // varcov still holds the phase 1 inverse, so it must be cleared before phase 3
                // accumulates a fresh covariance.
                for (int i = 0; i < num_included_parameters; i++)
                    for (int j = 0; j < num_included_parameters; j++)
                        varcov[i,j] = 0.0;

                statdiff_ph3 = new double[phase3iter,num_included_parameters];

                // Sn is reused as the phase 3 sum and must start at zero.
                for (int i = 0; i < num_included_parameters; i++)
                    Sn[i] = 0.0;

                /*************************************************
                 *             Phase3 simulation part            *
                 *************************************************/



                file.WriteLine("Phase3 simulation");
                file.WriteLine("Number of steps: {0} ", phase3iter);
                file.WriteLine("nNumber of iteration in steps: {0} ", g_steps);
                 

			lb.Text = "Phase3 running";
				mf.Update();

				pB.Maximum = phase3iter;
				pB.Value = 0;

				// Burn-in discards 10% of the phase 3 proposals; with phase3iter = 1000 and
				// g_steps = 50 that is 5000 proposals.
				for (int i = 0; i < (0.1*phase3iter*g_steps); i++)
            { // burn-in
                propose(gm);
            }
            
					for (int i = 0; i < phase3iter; i++)
					{ // here is the normal start
						for (int j = 0; j < g_steps; j++)
						{ // same steps as before
							propose(gm);
						}
						for (int k = 0; k < num_included_parameters; k++)
						{ // save the statistics
							Sn[k] += statistics[k];
							statdiff_ph3[i, k] = statistics[k];
						}

						pB.PerformStep();
					}
					// calculate mean values for statistics and varcov

					file.WriteLine("Mean statistics:");
					for (int k = 0; k < num_included_parameters; k++)
					{
						Sn[k] /= phase3iter;
						file.Write("{0:0.00000000}\t", Sn[k]);
					}
					file.WriteLine();


					// The samples are centred on the phase 3 mean before they are used for both
					// the covariance and the autocorrelation.
					for (int i = 0; i < phase3iter; i++)
						for (int k = 0; k < num_included_parameters; k++)
							statdiff_ph3[i, k] -= Sn[k];


					for (int i = 0; i < phase3iter; i++)
					{ // here all other elements of varcov are calculated
						for (int k = 0; k < num_included_parameters; k++)
						{
							for (int j = 0; j < num_included_parameters; j++)
							{
								varcov[k, j] += statdiff_ph3[i, k] * statdiff_ph3[i, j] / phase3iter;
							}
						}
					}

            bool hyp_found = true;	// determines wheter the goodness of fit test was successful

            for (int i = 0; i < num_included_parameters; i++)
            { // here the t-ratio is calculated
                // The t-ratio is (observed - simulated mean) / standard deviation, and the fit is
                // accepted only if every |t| < 0.1.
                t_ratios[i] = (obs[i] - Sn[i]) * Math.Sqrt(1.0 / varcov[i,i]);
                if (Math.Abs(t_ratios[i]) >= 0.1)
                    hyp_found = false;
                for (int j = 1; j < phase3iter; j++)
                { // autocorrelation is found
                    // This sums lag-1 products of the centred statistics.
                    varia[i] += statdiff_ph3[j-1,i] * statdiff_ph3[j,i];
                }
                // Dividing by the variance times the number of pairs gives the lag-1
                // autocorrelation of parameter i.
                varia[i] /= (varcov[i,i] * (phase3iter - 1));
            }

            // The phase 3 covariance is inverted in place, and the file is closed before returning
            // on failure.
            if (Utility.gaussj(varcov, num_included_parameters) == false) { // gaussj is the generalized inverse matrix function
							file.WriteLine("Degenerate ergm!");
							file.Close();
				
							return false; 
            }

            write2file(file, varia);
            file.Close();

            return hyp_found;

        }
    }
}
