/*
 * The constructor reads the full parameter list from the main form, sums per-group parameter
 * counts, and packs every included parameter into dense arrays sized to the included count. The
 * packing loop walks all parameters in order and copies the value, lambda, name, fixed flag and
 * index only where the include flag is set, so position k in each dense array describes the same
 * parameter. Statistic object arrays are sized for both the full and the included sets, but their
 * elements stay null here.
 */
namespace MPNetv1._04
{
	public partial class ERGM
		{
			//-- Parameters ---------------
			
			MainForm mf;
			
			//included parameters

			int num_A_parameters;
			int num_B_parameters;
			int num_X_parameters;
			int num_AX_parameters;
			int num_BX_parameters;
			int num_AXB_parameters;
			
			public int num_included_parameters {get;set;}
			public int num_str_parameters {get;set;}
			
			//for all parameters
			public int num_all_parameters {get;set;}
			public string[] name_parameters {get;set;}
			public double[] parameters {get;set;}
			
			
			//also used for simulation
			public double[] statistics {get;set;}
			
			//for analysing

			public double[] t_ratios {get;set;}
			public double[,] varcov {get;set;}
			public bool[] is_fixed_parameter {get;set;}
			int[] all_index;
			int[] included_index;
			
			
			//for simulation
			bool[] allInclude;
			double[] changestatistics;
			double[] step2changestatistics;
			double[] lambda;
			
			double[][] lambda_table;
			
			//instances for statistics calculation
			GraphStatistics[] AllGstatistics;
			ChangeStatistics[] AllCstatistics;
			GraphStatistics[] Gstatistics;
			ChangeStatistics[] Cstatistics;
			
			//--- constructor ----
			public ERGM(MainForm mf)
			{
				this.mf=mf;
				//set simulation related parameters

				double[] lambdas_temp=mf.getAllLambda();
				double[] parameters_temp=mf.getAllParaValue();
				string[] parameters_name=mf.getAllParaName();
				bool[] is_fixed_parameter_temp=mf.getAllFixed();
				num_all_parameters=mf.getNumAllPara();
				all_index=mf.getAllIndex();
				allInclude=mf.getAllInclude();
				
				// The A group count adds the included structural count to the binary, continuous,
				// categorical and dyadic attribute counts; X follows the same pattern.
				num_A_parameters=mf.getNumIncludedStrParaA()
					+mf.getNumAttrParaBinA()
						+mf.getNumAttrParaContA()
						+mf.getNumAttrParaCatA()
						+mf.getNumAttrParaDyA();
				
				num_B_parameters=mf.getNumIncludedStrParaB()
					+mf.getNumAttrParaBinB()
						+mf.getNumAttrParaContB()
						+mf.getNumAttrParaCatB()
						+mf.getNumAttrParaDyB();
				
				num_X_parameters=mf.getNumIncludedStrParaX()
					+mf.getNumAttrParaBinX()
						+mf.getNumAttrParaContX()
						+mf.getNumAttrParaCatX()
						+mf.getNumAttrParaDyX();
				
				// The AX, BX and AXB counts have no dyadic attribute term, unlike A, B and X.
				num_AX_parameters=mf.getNumIncludedStrParaAX()
					+mf.getNumAttrParaBinAX()
						+mf.getNumAttrParaContAX()
						+mf.getNumAttrParaCatAX();
				
				num_BX_parameters=mf.getNumIncludedStrParaBX()
					+mf.getNumAttrParaBinBX()
						+mf.getNumAttrParaContBX()
						+mf.getNumAttrParaCatBX();
				
				num_AXB_parameters=mf.getNumIncludedStrParaAXB()
					+mf.getNumAttrParaBinAXB()
						+mf.getNumAttrParaContAXB()
						+mf.getNumAttrParaCatAXB();
				
				// This count sizes every dense array, so it must equal the number of true entries
				// in allInclude. With more true flags the loop throws IndexOutOfRangeException,
				// and with fewer the trailing slots keep default values.
				num_included_parameters=mf.getNumIncludedPara();
				statistics=new double[num_included_parameters];
				changestatistics=new double[num_included_parameters];
				step2changestatistics=new double[num_included_parameters];
				parameters=new double[num_included_parameters];
				lambda=new double[num_included_parameters];
				t_ratios=new double[num_included_parameters];
				name_parameters=new string[num_included_parameters];
				is_fixed_parameter=new bool[num_included_parameters];
				// Only the outer array is created here; each row stays null.
				lambda_table=new double[num_included_parameters][];
				included_index=new int[num_included_parameters];

				// num_temp is the next free dense slot. For example, allInclude {true,false,true}
				// copies entries 0 and 2 into slots 0 and 1.
				int num_temp=0;
				for(int i=0;i<num_all_parameters;i++){
					if(allInclude[i]){
						parameters[num_temp]=parameters_temp[i];
						lambda[num_temp]=lambdas_temp[i];
						name_parameters[num_temp]=parameters_name[i];
						is_fixed_parameter[num_temp]=is_fixed_parameter_temp[i];
						included_index[num_temp]=all_index[i];
						num_temp++;
					}
				}
				// The matrix is square over the included parameters and starts filled with zeros.
				varcov=new double[num_included_parameters,num_included_parameters];
				
				// These arrays share the full parameter list's indexing, while the next two share
				// the dense included indexing.
				AllGstatistics=new GraphStatistics[num_all_parameters];
				AllCstatistics=new ChangeStatistics[num_all_parameters];
				
				Gstatistics=new GraphStatistics[num_included_parameters];
				Cstatistics=new ChangeStatistics[num_included_parameters];
				
			}
		}
	}
