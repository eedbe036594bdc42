using System.Windows.Forms;

namespace MPNetv1._04
{
    partial class ALAAM
    {
        // Parameters as given in the main interface (so not accounting for the reverse direction)
        private int num_A_parameters; // Number of parameters on A (also counts self-loop parameters)
        private int num_B_parameters; // Number of parameters on B
        private int num_X_parameters; // Number of binary attribute parameters
        private int num_AX_parameters; // Number of parameters on A * X, full product
        private int num_BX_parameters; // Number of parameters on B * X, full product
        private int num_AXB_parameters; // Number of parameters on A * X * B, full product (so not product term)
        public int num_included_parameters { get; set; } // Number of parameters included in the estimation
        public int num_str_parameters { get; set; } // Number of structural parameters
        public int num_all_parameters { get; set; }

        public string[] name_parameters { get; set; }
        public double[] parameters { get; set; }
        public double[] statistics { get; set; }
        public double[] t_ratios { get; set; }
        public double[,] varcov { get; set; }
        public bool[] is_fixed_parameter { get; set; }

        private MainForm mf;
        
        private int[] all_index; // same as index of parameters in MainForm
        private int[] included_index;
               
        private bool[] allInclude;

        private double[] changestatistics; // stores the change in the graph statistics when the statistics of the sampled graph are compared to the observed statistics
        private double[] step2changestatistics; // stores the possible (unique) change statistics in the second MCMC step

        private double[] lambda;// stores the hyperparameters for the parameter priors
        private double[][] lambda_table; // stores the hyperparameters per method

        private GraphStatistics[] AllGstatistics; // stores the graph statistics of the current graph, computed at one time instance for all parameters
        private ChangeStatistics[] AllCstatistics; // stores the change statistics in the current graph per ergm parameter, that is, the possible
                                        // change statistics when the ergm terms are flipped one by one.

        // Versions of AllGstatistics and AllCstatistics only for the included parameters.
        private GraphStatistics[] Gstatistics; // stores the graph statistics of the current graph, computed at one time instance for the included parameters
        private ChangeStatistics[] Cstatistics; // stores the change statistics in the current graph per ergm parameter, that is, the possible
                                        // change statistics when the ergm terms are flipped one by one.

        public ALAAM(MainForm mf)
        {
            this.mf = mf; // Main interface

            //Transfer all qualities of each possible parameter to the estimating sampler

            double[] all_l = mf.getAllLambda();
            double[] all_p = mf.getAllParaValue();
            string[] all_name = mf.getAllParaName();
            bool[] all_fixed = mf.getAllFixed();

            // all_l, all_p, all_name, all_fixed, all_index and allInclude are read with one shared
            // index i up to this count, so each needs at least this many entries.
            num_all_parameters = mf.getNumAllPara();
            all_index = mf.getAllIndex();
            allInclude = mf.getAllInclude();

            //We know both the number of all possible parameters, as the number that was included in the main interface, so we can initialize the table of corresponding variables.
            // First obtain the included parameters, 
            num_A_parameters = (mf.getNumIncludedStrParaA() + mf.getNumAttrParaBinA() + mf.getNumAttrParaContA() + 
                mf.getNumAttrParaCatA() + mf.getNumAttrParaDyA()); 
            // Unlike the A, B and X counts, the AX, BX and AXB counts below have no dyadic
            // attribute term.
            num_B_parameters = mf.getNumIncludedStrParaB() + mf.getNumAttrParaBinB() + mf.getNumAttrParaContB() + 
                                          mf.getNumAttrParaCatB() + mf.getNumAttrParaDyB();
            num_X_parameters = mf.getNumIncludedStrParaX() + mf.getNumAttrParaBinX() + mf.getNumAttrParaContX() + 
                                          mf.getNumAttrParaCatX() + mf.getNumAttrParaDyX();
            num_AX_parameters = mf.getNumIncludedStrParaAX() + mf.getNumAttrParaBinAX() + mf.getNumAttrParaContAX() + 
                                          mf.getNumAttrParaCatAX();
            num_BX_parameters = mf.getNumIncludedStrParaBX() + mf.getNumAttrParaBinBX() + mf.getNumAttrParaContBX() + 
                                          mf.getNumAttrParaCatBX();
            num_AXB_parameters = mf.getNumIncludedStrParaAXB() + mf.getNumAttrParaBinAXB() + mf.getNumAttrParaContAXB() + 
                                          mf.getNumAttrParaCatAXB();
            num_included_parameters = mf.getNumIncludedPara();

            // Every per-parameter array shares this length and is indexed the same way, so
            // position k refers to the same parameter in all of them.
            statistics = new double[num_included_parameters];
            changestatistics = new double[num_included_parameters];
            step2changestatistics = new double[num_included_parameters];
            parameters = new double[num_included_parameters];
            lambda = new double[num_included_parameters];
            t_ratios = new double[num_included_parameters];
            name_parameters = new string[num_included_parameters];
            is_fixed_parameter = new bool[num_included_parameters];
            // Only the outer array is created here; each row stays null until it is assigned
            // elsewhere.
            lambda_table = new double[num_included_parameters][];

            included_index = new int[num_included_parameters];

            // jj counts only included entries, so after the loop it equals the number of true
            // flags in allInclude; if that number is larger than num_included_parameters the
            // writes run past the end of the per-parameter arrays.
            int jj = 0;
            // Walking allInclude in order keeps the included parameters in the same relative order
            // as in MainForm. For example, with include flags {true, false, true}, positions 0 and
            // 2 of the MainForm arrays land at positions 0 and 1 here.
            for (int i = 0; i < num_all_parameters; i++)
            {
                if (this.allInclude[i] == true)
                {
                    parameters[jj] = all_p[i];
                    lambda[jj] = all_l[i];
                    name_parameters[jj] = all_name[i];
                    is_fixed_parameter[jj] = all_fixed[i];
                    // included_index maps each included position back to its index in MainForm, so
                    // results can be written back to the right parameter.
                    included_index[jj] = all_index[i];
                    jj++;
                }
            }

            // The matrix is square over the included parameters only, in the same order as
            // parameters and name_parameters.
            varcov = new double[num_included_parameters, num_included_parameters];

            // Final number of Graph and Change statistics, as based on number of parameters analysed in full 
            // (only allocate once for program speed up)
            AllGstatistics = new GraphStatistics[num_all_parameters];
            // These arrays hold references only; the GraphStatistics and ChangeStatistics objects
            // themselves are not created here, so every slot starts as null.
            AllCstatistics = new ChangeStatistics[num_all_parameters];
            // Sized by the included count, these use the compacted positions of the loop above,
            // not the MainForm indices.
            Gstatistics = new GraphStatistics[num_included_parameters];
            Cstatistics = new ChangeStatistics[num_included_parameters];
            
        }

    }
}
