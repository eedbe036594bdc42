/*
 * Writes the model's estimation results to text files or to writers the caller supplies, and runs
 * single Metropolis–Hastings steps on the A graph, the B graph or the A–B graph X held by an
 * MLgraph. The writers read the names, lambda values, parameter values, covariance matrix and
 * t-ratios of the first num_included_parameters parameters. Each propose method changes the graph
 * and its two-path tables, fills the shared scratch arrays changestatistics and
 * step2changestatistics, and then either adds the deltas to the running statistics array or
 * restores the graph. This keeps statistics in step with the graph only if they matched when the
 * step began. Every random draw, both for choosing pairs and for acceptance, comes from the shared
 * rand_num.
 */
using System;
using System.IO;

namespace MPNetv1._04
{
    //==========================================================
    //Class erg creates ergm object
    //==========================================================
	public partial class ERGM
	{
		/*=========================================================
		  Function write2file (class erg: ergm output)
		  Writes ergm results to file
		  =========================================================*/	
		  public void write2file(string filename)
		{
		    // Each included parameter takes three lines: its name, its lambda and its value, with
		    // the numbers printed to eight decimals. The writer is closed here, so the file is
		    // flushed before the method returns.
		    StreamWriter results_erg=new StreamWriter(filename);
		    for(int i=0;i<num_included_parameters;i++)
		    {
			results_erg.WriteLine("{0}",name_parameters[i]);
			results_erg.WriteLine("{0:0.00000000}",lambda[i]);
			results_erg.WriteLine("{0:0.00000000}",parameters[i]);
		    }
		    results_erg.Close();
		}
		/*=========================================================
		  Function writeVarcov2file (class erg: ergm output)
		  Writes covariance matrix to file
		  =========================================================*/	
		   public void writeVarcov2file(string filename)
		{
		    // Each parameter gets one row, and every entry is followed by a tab, so each row ends
		    // with a trailing tab before the newline.
		    StreamWriter results_erg=new StreamWriter(filename);
		    for(int i=0;i<num_included_parameters;i++)
		    {
			for(int j=0;j<num_included_parameters;j++)
			    results_erg.Write("{0:0.00000000}\t",varcov[i,j]);
			results_erg.WriteLine();
		    }
		    results_erg.Close();
		}
		
		/*=========================================================
		  Function write2file (class erg: ergm output)
		  Writes ergm output to file
		  =========================================================*/	
		public void write2file(StreamWriter sr, double[] autocorrelation)
		{
		    // The writer is left open because the caller owns sr. The autocorrelation array needs
		    // at least num_included_parameters entries.
		    sr.WriteLine("Estimation results");
		    sr.WriteLine("NOTE: t-statistics = (observation - sample mean)/standard error");
		    sr.WriteLine("NOTE: SACF (sample autocorrelation)");
		    sr.WriteLine("Effects\tLambda\tParameter\tStderr\tt-ratio\tSACF");
		    for(int i=0;i<num_included_parameters;i++)
		    {
			// The Stderr column is the square root of the diagonal variance. A negative diagonal
			// value would print NaN.
			sr.Write("{0}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t{4:0.00000000}\t{5:0.00000000}\t",
				name_parameters[i],lambda[i],parameters[i],Math.Sqrt(varcov[i,i]),t_ratios[i],
				autocorrelation[i]);
			// A star marks a parameter whose absolute t-ratio is below 0.1 and whose absolute
			// value is more than twice its standard error. For example, a value of 0.9 with
			// variance 0.04 has stderr 0.2, and 0.9 > 0.4, so a t-ratio of 0.05 gives "*".
			// Otherwise the empty WriteLine still ends the row.
			if(Math.Abs(t_ratios[i])<0.1 && Math.Abs(parameters[i])>2.0*Math.Sqrt(varcov[i,i]))
			    sr.WriteLine("*");
			else
			    sr.WriteLine("");
		    }
		    // After a blank line, the covariance matrix follows in the same tab layout that
		    // writeVarcov2file uses.
		    sr.WriteLine();
		    sr.WriteLine("Covariance matrix");
		    for(int i=0;i<num_included_parameters;i++)
		    {
			for(int j=0;j<num_included_parameters;j++)
			    sr.Write("{0:0.00000000}\t",varcov[i,j]);
			sr.WriteLine();
		    }
		}
		/*=========================================================
		  Function write2file (class erg: ergm output)
		  Writes ergm output to file
		  =========================================================*/	
		public void write2file(StreamWriter sr)
		{
		    // This is the same layout as the overload above but without the SACF column, so it
		    // needs no autocorrelation array.
		    sr.WriteLine("Estimation results");
		    sr.WriteLine("NOTE: t-statistics = (observation - sample mean)/standard error");
		    sr.WriteLine("Effects\tLambda\tParameter\tStderr\tt-ratio");
		    for(int i=0;i<num_included_parameters;i++)
		    {
			sr.Write("{0}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t{4:0.00000000}\t",
				name_parameters[i],lambda[i],parameters[i],Math.Sqrt(varcov[i,i]),t_ratios[i]);
			// This uses the same star rule as the overload with autocorrelation.
			if(Math.Abs(t_ratios[i])<0.1 && Math.Abs(parameters[i])>2.0*Math.Sqrt(varcov[i,i]))
			    sr.WriteLine("*");
			else
			    sr.WriteLine("");
		    }
		    sr.WriteLine();
		    sr.WriteLine("Covariance matrix");
		    for(int i=0;i<num_included_parameters;i++)
		    {
			for(int j=0;j<num_included_parameters;j++)
			    sr.Write("{0:0.00000000}\t",varcov[i,j]);
			sr.WriteLine();
		    }
		}
		  /// <summary>
		  /// parameters and varcov are printed as the posterior mean and variance.
		  /// acceptedParameters and size are passed unchanged to Utility to compute autocorrelation
		  /// and effective sample size per parameter.
		  /// </summary>
		  public void write2fileBayesian(StreamWriter sr, double[,] acceptedParameters, int size, int maxLag)
		{
		    sr.WriteLine("Estimation results");
		    sr.WriteLine("Effects\tLambda\tPostMean\tStddev");
		    for(int i=0;i<num_included_parameters;i++)
		    {
			sr.Write("{0}\t{1:0.00000000}\t{2:0.00000000}\t{3:0.00000000}\t",
				name_parameters[i],lambda[i],parameters[i],Math.Sqrt(varcov[i,i]));
			// Here the star needs only the mean to exceed twice the posterior standard deviation.
			// There is no t-ratio condition.
			if(Math.Abs(parameters[i])>2.0*Math.Sqrt(varcov[i,i]))
			    sr.WriteLine("*");
			else
			    sr.WriteLine("");
		    }
		    sr.WriteLine();
		    sr.WriteLine("Covariance matrix");
		    for(int i=0;i<num_included_parameters;i++)
		    {
			for(int j=0;j<num_included_parameters;j++)
			    sr.Write("{0:0.00000000}\t",varcov[i,j]);
			sr.WriteLine();
		    }
		    sr.WriteLine("SACF");
		    sr.Write("Effect\t");
		    // The lag columns are 10, 30, 50 and so on, while they stay below maxLag. For example,
		    // maxLag 100 gives lags 10, 30, 50, 70 and 90, and a maxLag of 10 or less gives no lag
		    // columns at all.
		    for(int i=10;i<maxLag;i=i+20)
			sr.Write("{0}\t",i);
		    // The last column holds the effective sample size, computed with maxLag.
		    sr.WriteLine("ESS({0})",maxLag);
		    for(int j=0;j<num_included_parameters;j++)
		    {
			sr.Write("{0}\t", name_parameters[j]);
			for(int i=10;i<maxLag;i=i+20)
			{
			    // Utility.sacfGen gets column j of the draws together with that parameter's
			    // posterior mean and variance, and gives the value at lag i.
			    sr.Write("{0:0.00000000}\t", 
				    Utility.sacfGen(parameters[j],varcov[j,j],acceptedParameters,j,size,i));
			}
			// The "{0:0}" format prints the effective sample size rounded to a whole number.
			sr.WriteLine("{0:0}",Utility.ess(parameters[j],varcov[j,j],acceptedParameters,j,size,maxLag));
		    }
		}
		/*=========================================================
		  Function spss (class ergm: ergm output)
		  Writes syntax file for spss (for graphs parameters)
		  =========================================================*/	
		public void spss(string filename, string file_sim)
		{
		    // The syntax reads the tab-delimited file file_sim starting at its second line, so its
		    // first line is treated as a header. The columns are declared by position: SampleID
		    // first, then one F8.5 variable per included parameter in index order. The columns of
		    // file_sim must follow the same order.
		    StreamWriter spss=new StreamWriter(filename);
		    spss.WriteLine("GET DATA");
		    spss.WriteLine("/TYPE=TXT");
		    spss.WriteLine("/FILE=\"{0}\"",file_sim);
		    spss.WriteLine("/DELCASE=LINE");
		    // The escaped string writes a literal backslash-t inside quotes, which SPSS reads as
		    // the tab delimiter.
		    spss.WriteLine("/DELIMITERS=\"\\t\"");
		    spss.WriteLine("/ARRANGEMENT=DELIMITED");
		    spss.WriteLine("/FIRSTCASE=2");
		    spss.WriteLine("/IMPORTCASE=ALL");
		    spss.WriteLine("/VARIABLES=");
		    spss.WriteLine("SampleID F8.0");
		    for(int i=0;i<num_included_parameters;i++)
		    {
			spss.WriteLine("{0} F8.5",name_parameters[i]);
		    }
		    // The lone period ends the GET DATA command. CACHE and EXECUTE then make SPSS read the
		    // data before the graph commands run.
		    spss.WriteLine(".");
		    spss.WriteLine("CACHE.");
		    spss.WriteLine("EXECUTE.");
		    // Each parameter gets a histogram and a scatterplot of its value against SampleID.
		    for(int i=0;i<num_included_parameters;i++)
		    {
			spss.WriteLine("GRAPH");
			spss.WriteLine("/Histogram={0}.",name_parameters[i]);
			spss.WriteLine("GRAPH");
			spss.WriteLine("/SCATTERPLOT(BIVAR)=SampleID WITH {0}",name_parameters[i]);
			spss.WriteLine("/MISSING=LISTWISE.");
		    }
		    spss.Close();
		}
		
		/*=======================================================
		  Function proposeX (class ergm: simulation)
		  Simulates draws using the MH Algorithm for bipartite graphs
		  ======================================================*/
		public bool proposeX(MLgraph gm,int Anode, int Bnode, bool fixDensity, bool interlocked, bool s0)
		{
		    // Proposes one change to the bipartite graph gX and returns true only when the graph
		    // changed. Only the X parameter block is evaluated: indices from
		    // num_A_parameters+num_B_parameters up to num_X_parameters beyond that, with change
		    // type 3.
		    bool bchange;
		    double xpbefore,xpafter;
		    // If s0 is set and getS0Edge reports false for the requested pair, the step ends with
		    // no change.
		    if(s0)
		    {
			if(!gm.gX.getS0Edge(Anode,Bnode))
			    return false;
		    }

		    if(fixDensity)
		    {
			// With fixed density the step moves an existing edge to an empty pair, so a graph with
			// no edges has nothing to move.
			if(gm.gX.num_edges==0)
			    return false;

			// Random pairs are drawn until one has the opposite edge state from (Anode, Bnode).
			// That way, of the two pairs, one holds an edge and the other is empty.
			int rand_a=rand_num.Next(gm.num_vA);
			int rand_b=rand_num.Next(gm.num_vB);
			while(gm.gX.getEdge(Anode,Bnode)==gm.gX.getEdge(rand_a,rand_b))

			{
			    rand_a=rand_num.Next(gm.num_vA);
			    rand_b=rand_num.Next(gm.num_vB);
			}

			// After this swap, (Anode, Bnode) is always the edge to remove and (rand_a, rand_b)
			// the empty pair to fill. For example, if the requested pair (2,5) is empty and the
			// drawn pair (7,1) holds an edge, they swap, and the edge 7–1 is proposed to move to
			// 2–5.
			if(gm.gX.getEdge(rand_a,rand_b))
			{
			    int rand_i=Anode;
			    Anode=rand_a;
			    rand_a=rand_i;
			    int rand_j=Bnode;
			    Bnode=rand_b;
			    rand_b=rand_j;
			}//edge exists switch unif_i with unif_y so unif_i does not exist and unif_j exists
			// With interlocked set, the move must not leave an endpoint of the removed edge with
			// degree 0. If Anode has degree 1, the new edge is forced to start at Anode. If Bnode
			// has degree 1, it is forced to end at Bnode. If both have degree 1, the step is
			// rejected.
			if(interlocked)
			{
			    if(gm.gX.degreeA[Anode]==1)
			    {
				if(gm.gX.degreeB[Bnode]==1)
				    return false;
				else
				{
				    rand_a=Anode;
				    // Fresh B nodes are drawn until the pair at Anode is empty. The step is
				    // rejected once the counter reaches 100.
				    int counter=0;
				    while(counter<100 && gm.gX.getEdge(rand_a,rand_b))
				    {
				    rand_b=rand_num.Next(gm.num_vB);
				    counter++;
				    }
				    if (counter==100)
					return false;
				}
			    }
			    else if (gm.gX.degreeB[Bnode]==1)
			    {
				// This is the mirror case: Bnode stays fixed and the A end is redrawn, again
				// giving up once the counter reaches 100.
				rand_b=Bnode;
				int counter=0;
				while(counter<100 && gm.gX.getEdge(rand_a,rand_b))
				{
				    rand_a=rand_num.Next(gm.num_vA);
				    counter++;
				}
				if (counter==100)
				    return false;
			    }
			}//if interlocked
			// Both the pair to empty and the pair to fill must pass the structural-zero check,
			// because either one may have come from the random draw or the swap.
			if(s0)
			{
			    if(!gm.gX.getS0Edge(rand_a,rand_b) || !gm.gX.getS0Edge(Anode,Bnode))
				return false;
			}
			//removes edge and updates all necessary statistics
			gm.gX.removeEdge(Anode,Bnode);
			// The edge has just left the adjacency, but the two-path tables still count it. The
			// removal change statistics are computed in this state and weighted by the parameters
			// into xpbefore.
			xpbefore=0.0;
			xpafter=0.0;

			for(int i=num_A_parameters+num_B_parameters;i<num_A_parameters+num_B_parameters+num_X_parameters;i++)
			{
			    // Each Cstatistics entry is the change-statistic function for parameter i. Here
			    // false selects the removal case and 3 the graph type.
			    changestatistics[i]=Cstatistics[i](gm,Anode,Bnode,lambda[i],lambda_table[i],false,3,included_index[i]);
			    xpbefore+=parameters[i]*changestatistics[i];
			}

			//compute statistics having edge Bnode->Anode for removed edge Anode->Bnode
			gm.gX.update2path(Anode,Bnode,false);
			gm.gX.update2pathDegree(Anode,Bnode,false);
			// The addition statistics are computed only after both two-path tables have dropped
			// the old edge. This way they describe adding (rand_a, rand_b) to the graph without
			// the old edge.
			for(int i=num_A_parameters+num_B_parameters;i<num_A_parameters+num_B_parameters+num_X_parameters;i++)
			{
			    step2changestatistics[i]=Cstatistics[i](gm,rand_a,rand_b,lambda[i],lambda_table[i],true,3,included_index[i]);
			    xpafter+=parameters[i]*step2changestatistics[i];
			}

			// The log acceptance ratio is the weighted addition change minus the weighted removal
			// change. For example, xpafter 0.3 and xpbefore 1.0 give exp(-0.7) ≈ 0.50, so the move
			// is accepted about half the time. Any non-negative difference gives a ratio of at
			// least 1, which NextDouble never exceeds, so such a move is always accepted.
			if(Math.Exp(xpafter-xpbefore)>=rand_num.NextDouble())
			{
			    for(int i=num_A_parameters+num_B_parameters;i<num_A_parameters+num_B_parameters+num_X_parameters;i++)
				statistics[i]=statistics[i]+(step2changestatistics[i]-changestatistics[i]);
			    gm.gX.insertEdge(rand_a,rand_b);
			    gm.gX.update2path(rand_a,rand_b,true);
			    gm.gX.update2pathDegree(rand_a,rand_b,true);
			    bchange=true;
			}
			else
			{
			    // On rejection, the adjacency and both two-path tables must all be restored,
			    // because all of them were changed for the removal.
			    gm.gX.insertEdge(Anode,Bnode);
			    gm.gX.update2path(Anode,Bnode,true);
			    gm.gX.update2pathDegree(Anode,Bnode,true);
			    bchange=false;
			}
				
				
		    }
		    else
		    {// density is not fixed
			// Without fixed density the step toggles the requested pair. newpath is true when the
			// pair is empty and would gain an edge.
			bool newpath=!gm.gX.getEdge(Anode,Bnode);
			if(newpath)
			{
			    xpbefore=0.0;
			    for(int i=num_A_parameters+num_B_parameters;i<num_A_parameters+num_B_parameters+num_X_parameters;i++)
			    {
				changestatistics[i]=Cstatistics[i](gm,Anode,Bnode,
					lambda[i],lambda_table[i],
					newpath,3,included_index[i]);
				xpbefore+=parameters[i]*changestatistics[i];
			    }

			    // An addition is accepted when exp of the weighted change sum is at least
			    // NextDouble. The graph and its tables are touched only on acceptance, so a
			    // rejection needs no restoring.
			    if(Math.Exp(xpbefore)>=rand_num.NextDouble())
			    {
				for(int i=num_A_parameters+num_B_parameters;i<num_A_parameters+num_B_parameters+num_X_parameters;i++)
				{
				    statistics[i]=statistics[i]+changestatistics[i];
				}
				gm.gX.insertEdge(Anode,Bnode);
				gm.gX.update2path(Anode,Bnode,newpath);
				gm.gX.update2pathDegree(Anode,Bnode,newpath);
				bchange=true;
			    }
			    else
				bchange=false;
			}
			else
			{
			    // An interlocked removal is refused if it would drop either endpoint to degree 0
			    // in gX.
			    if(interlocked)
			    {
				if(gm.gX.degreeA[Anode]==1||gm.gX.degreeB[Bnode]==1)
				    return false;
			    }
			    // The edge is removed first so that the change statistics see the graph without
			    // it. The two-path tables stay as they are until the removal is accepted.
			    gm.gX.removeEdge(Anode,Bnode);
			    xpbefore=0.0;
			    for(int i=num_A_parameters+num_B_parameters;i<num_A_parameters+num_B_parameters+num_X_parameters;i++)
			    {
				changestatistics[i]=Cstatistics[i](gm,Anode,Bnode,
					lambda[i],
					lambda_table[i],
					newpath,3,included_index[i]);
				xpbefore+=parameters[i]*changestatistics[i];
			    }

			    // A removal uses exp of the negated sum, the reverse of an addition. For example,
			    // a sum of 0.69 gives about 0.50.
			    if(Math.Exp(-xpbefore)>=rand_num.NextDouble())
			    {
				for(int i=num_A_parameters+num_B_parameters;i<num_A_parameters+num_B_parameters+num_X_parameters;i++)
				{
				    statistics[i]=statistics[i]-changestatistics[i];
				}

				// The adjacency was already updated before the statistics were computed, so only
				// the two-path tables need to follow here.
				gm.gX.update2path(Anode,Bnode,newpath);
				gm.gX.update2pathDegree(Anode,Bnode,newpath);
				bchange=true;
			    }
			    else
			    {
				// Only the adjacency is restored, because the two-path tables were never changed.
				gm.gX.insertEdge(Anode,Bnode);
				bchange=false;
			    }

			}
		    }
		    return(bchange);
		}
		
		
		
		/*=======================================================
		  Function proposeA (class ergm: simulation)
		  Simulates draws using the MH Algorithm
		  ======================================================*/
		public bool proposeA(MLgraph gm, int i, int j, bool fixDensity, bool s0)
		{
		    // This follows the same scheme as proposeX, but on the one-mode graph gA over num_vA
		    // nodes. It uses parameters 0 to num_A_parameters−1 with change type 1, keeps no
		    // degree tables and has no interlocked option.
		    bool bchange;
		    double gxpbefore, gxpafter;
		    if(s0)
		    {
			if(!gm.gA.getS0Edge(i,j))
			    return false;
		    }
		    if(fixDensity)
		    {

			if(gm.gA.num_edges==0)
			    return false;
			int rand_i=rand_num.Next(gm.num_vA);
			int rand_j=rand_num.Next(gm.num_vA);
			// A drawn pair is also redrawn whenever rand_i equals rand_j, so self-pairs never take
			// part in a move.
			while(rand_i==rand_j || gm.gA.getEdge(i,j)==gm.gA.getEdge(rand_i,rand_j))
			{
			    rand_i=rand_num.Next(gm.num_vA);
			    rand_j=rand_num.Next(gm.num_vA);
			}
			// The random pair is checked here, before the swap. The requested pair was already
			// checked on entry, so both pairs of the move are checked.
			if(s0)
			{
			    if(!gm.gA.getS0Edge(rand_i,rand_j))
				return false;
			}
			// edge existst switch unif_i with unif_y so unif_i does not exist and unif_j exists
			if(gm.gA.getEdge(rand_i,rand_j))
			{
			    int rand=i;
			    i=rand_i;
			    rand_i=rand;
			    rand=j;
			    j=rand_j;
			    rand_j=rand;
			}
			//removes edge and updates all necessary statistics
			gm.gA.removeEdge(i,j);


			// As in proposeX, the removal statistics are computed after removeEdge but before the
			// two-path table is updated.
			gxpbefore=0.0;
			gxpafter=0.0;
			//compute statistics having removed edge
			for(int ll=0;ll<num_A_parameters;ll++)
			{
			    changestatistics[ll]=Cstatistics[ll](gm,i,j,lambda[ll],lambda_table[ll],false,1,included_index[ll]);
			    gxpbefore=gxpbefore+parameters[ll]*changestatistics[ll];
			}

			//compute statistics having edge j->iserted_i for removed edge i->j
			gm.gA.update2path(i,j,false);
			// The addition statistics for (rand_i, rand_j) are computed only after the two-path
			// table reflects the removal.
			for(int ll=0;ll<num_A_parameters;ll++)
			{
			    step2changestatistics[ll]=Cstatistics[ll](gm,rand_i,rand_j,lambda[ll],lambda_table[ll],true,1,included_index[ll]);
			    gxpafter=gxpafter+parameters[ll]*step2changestatistics[ll];
			}

			// The move is accepted with ratio exp(gxpafter−gxpbefore). On acceptance, the net
			// difference of the two change vectors is added to statistics.
			if (Math.Exp(gxpafter-gxpbefore)>=rand_num.NextDouble())
			{
			    for(int ll=0;ll<num_A_parameters;ll++)
				statistics[ll]=statistics[ll]+(step2changestatistics[ll]-changestatistics[ll]);
			    gm.gA.insertEdge(rand_i,rand_j);
			    gm.gA.update2path(rand_i,rand_j,true);
			    bchange=true;
			}
			else
			{
			    // On rejection, both the edge and its two-path entries are put back.
			    gm.gA.insertEdge(i,j);
			    gm.gA.update2path(i,j,true);
			    bchange=false;
			}
				
				
		    }else
		    {// density is not fixed
			// Without fixed density the pair (i, j) is toggled. newpath is true when an edge would
			// be added.
			bool newpath=!gm.gA.getEdge(i,j);
			if(newpath)
			{
			    gxpbefore=0.0;
			    for(int ll=0;ll<num_A_parameters;ll++)
			    {
				changestatistics[ll]=Cstatistics[ll](gm,i,j,lambda[ll],lambda_table[ll],
					newpath,1,included_index[ll]);
				gxpbefore=gxpbefore+parameters[ll]*changestatistics[ll];
			    }

			    if(Math.Exp(gxpbefore)>=rand_num.NextDouble())
			    {
				for(int ll=0;ll<num_A_parameters;ll++)
				{
				    statistics[ll]=statistics[ll]+changestatistics[ll];
				}
				gm.gA.insertEdge(i,j);
				gm.gA.update2path(i,j,newpath);
				bchange=true;
			    }
			    else
				bchange=false;
			}
			else
			{
			    // The edge is removed before its change statistics are computed, and the two-path
			    // table waits until the removal is accepted.
			    gm.gA.removeEdge(i,j);
			    gxpbefore=0.0;
			    for(int ll=0;ll<num_A_parameters;ll++)
			    {
				changestatistics[ll]=Cstatistics[ll](gm,i,j,lambda[ll],lambda_table[ll],
					newpath,1,included_index[ll]);
				gxpbefore=gxpbefore+parameters[ll]*changestatistics[ll];
			    }

			    if(Math.Exp(-gxpbefore)>=rand_num.NextDouble())
			    {
				for(int ll=0;ll<num_A_parameters;ll++)
				{
				    statistics[ll]=statistics[ll]-changestatistics[ll];
				}
				// The accepted removal is already in the adjacency, so only the two-path table is
				// updated.
				gm.gA.update2path(i,j,newpath);
				bchange=true;
			    }
			    else
			    {
				// A rejected removal restores only the adjacency, because the table was not
				// changed.
				gm.gA.insertEdge(i,j);
				bchange=false;
			    }

			}
		    }
		    return(bchange);
		}						
		
		/*=======================================================
		  Function proposeB (class ergm: simulation)
		  Simulates draws using the MH Algorithm
		  ======================================================*/
		public bool proposeB(MLgraph gm, int i, int j, bool fixDensity, bool s0)
		{
		    // This mirrors proposeA on gB over num_vB nodes. It uses parameters from
		    // num_A_parameters to num_A_parameters+num_B_parameters−1 with change type 2.
		    bool bchange;
		    double gxpbefore, gxpafter;
		    if(s0)
		    {
			if(!gm.gB.getS0Edge(i,j))
			    return false;
		    }
		    if(fixDensity)
		    {

			if(gm.gB.num_edges==0)
			    return false;
			int rand_i=rand_num.Next(gm.num_vB);
			int rand_j=rand_num.Next(gm.num_vB);
			// As in proposeA, self-pairs are redrawn, and so is any pair whose edge state matches
			// the requested pair.
			while(rand_i==rand_j || gm.gB.getEdge(i,j)==gm.gB.getEdge(rand_i,rand_j))
			{
			    rand_i=rand_num.Next(gm.num_vB);
			    rand_j=rand_num.Next(gm.num_vB);
			}
			if(s0)
			{
			    if(!gm.gB.getS0Edge(rand_i,rand_j))
				return false;
			}
			// edge existst switch unif_i with unif_y so unif_i does not exist and unif_j exists
			if(gm.gB.getEdge(rand_i,rand_j))
			{
			    int rand=i;
			    i=rand_i;
			    rand_i=rand;
			    rand=j;
			    j=rand_j;
			    rand_j=rand;
			}
			//removes edge and updates all necessary statistics
			gm.gB.removeEdge(i,j);


			gxpbefore=0.0;
			gxpafter=0.0;
			//compute statistics having removed edge
			for(int ll=num_A_parameters;ll<num_A_parameters+num_B_parameters;ll++)
			{
			    // This is the removal case (false) for the B parameter block, evaluated before
			    // gB's two-path table changes.
			    changestatistics[ll]=Cstatistics[ll](gm,i,j,lambda[ll],lambda_table[ll],false,2,included_index[ll]);
			    gxpbefore=gxpbefore+parameters[ll]*changestatistics[ll];
			}

			//compute statistics having edge j->iserted_i for removed edge i->j
			gm.gB.update2path(i,j,false);
			for(int ll=num_A_parameters;ll<num_A_parameters+num_B_parameters;ll++)
			{
			    step2changestatistics[ll]=Cstatistics[ll](gm,rand_i,rand_j,lambda[ll],lambda_table[ll],true,2,included_index[ll]);
			    gxpafter=gxpafter+parameters[ll]*step2changestatistics[ll];
			}

			// The acceptance rule and the statistic update match proposeA, limited to the B
			// parameter block.
			if (Math.Exp(gxpafter-gxpbefore)>=rand_num.NextDouble())
			{
			    for(int ll=num_A_parameters;ll<num_A_parameters+num_B_parameters;ll++)
				statistics[ll]=statistics[ll]+(step2changestatistics[ll]-changestatistics[ll]);
			    gm.gB.insertEdge(rand_i,rand_j);
			    gm.gB.update2path(rand_i,rand_j,true);
			    bchange=true;
			}
			else
			{
			    // On rejection, the removed edge and its two-path entries are restored.
			    gm.gB.insertEdge(i,j);
			    gm.gB.update2path(i,j,true);
			    bchange=false;
			}
				
				
		    }else
		    {// density is not fixed
			bool newpath=!gm.gB.getEdge(i,j);
			if(newpath)
			{
			    gxpbefore=0.0;
			    for(int ll=num_A_parameters;ll<num_A_parameters+num_B_parameters;ll++)
			    {
				changestatistics[ll]=Cstatistics[ll](gm,i,j,lambda[ll],lambda_table[ll],
					newpath,2,included_index[ll]);
				gxpbefore=gxpbefore+parameters[ll]*changestatistics[ll];
			    }

			    if(Math.Exp(gxpbefore)>=rand_num.NextDouble())
			    {
				for(int ll=num_A_parameters;ll<num_A_parameters+num_B_parameters;ll++)
				{
				    statistics[ll]=statistics[ll]+changestatistics[ll];
				}
				gm.gB.insertEdge(i,j);
				gm.gB.update2path(i,j,newpath);
				bchange=true;
			    }
			    else
				bchange=false;
			}
			else
			{
			    // The edge is removed first. If the removal is rejected, only the adjacency is
			    // restored below.
			    gm.gB.removeEdge(i,j);
			    gxpbefore=0.0;
			    for(int ll=num_A_parameters;ll<num_A_parameters+num_B_parameters;ll++)
			    {
				changestatistics[ll]=Cstatistics[ll](gm,i,j,lambda[ll],lambda_table[ll],
					newpath,2,included_index[ll]);
				gxpbefore=gxpbefore+parameters[ll]*changestatistics[ll];
			    }

			    if(Math.Exp(-gxpbefore)>=rand_num.NextDouble())
			    {
				for(int ll=num_A_parameters;ll<num_A_parameters+num_B_parameters;ll++)
				{
				    statistics[ll]=statistics[ll]-changestatistics[ll];
				}
				gm.gB.update2path(i,j,newpath);
				bchange=true;
			    }
			    else
			    {
				gm.gB.insertEdge(i,j);
				bchange=false;
			    }

			}
		    }
		    return(bchange);
		}
		
		
		
		/*=======================================================
		  Function proposeAX (class ergm: simulation)
		  Simulates draws using the MH Algorithm for multilevel graphs
		  ======================================================*/
		public bool proposeAX(MLgraph gm, int Anode,int Bnode, 
			bool fixDensityA, bool fixDensityX, bool interlocked, bool s0A, bool s0X)
		{
		    // Bnode selects the graph. Values below num_vA name an A node, so the pair lies in gA
		    // (type 1). Larger values name B node Bnode−num_vA in gX (type 3). For example, with
		    // num_vA 30, Bnode 35 means the gX pair (Anode, 5).
		    if(Bnode-gm.num_vA<0)
		    {
			// This branch evaluates parameters 0 to num_A_parameters−1 and from
			// num_A_parameters+num_X_parameters to the end. It skips the X block, whose statistics
			// a gA change leaves as they are.
			int gx_type=1;
			if(s0A)
			{
			    if(!gm.gA.getS0Edge(Anode,Bnode))
				return false;
			}
			bool bchange;
			double gxpbefore,gxpafter;
			if(fixDensityA)
			{
			    if(gm.gA.num_edges==0)
				return false;
			    int rand_a=rand_num.Next(gm.num_vA);
			    int rand_b=rand_num.Next(gm.num_vA);
			    // Pairs are drawn from A nodes only, with self-pairs excluded, as in proposeA.
			    while(rand_a==rand_b || gm.gA.getEdge(Anode,Bnode)==gm.gA.getEdge(rand_a,rand_b))

			    {
				rand_a=rand_num.Next(gm.num_vA);
				rand_b=rand_num.Next(gm.num_vA);
			    }
			    if(s0A)
			    {
				if(!gm.gA.getS0Edge(rand_a,rand_b))
				    return false;
			    }
			    if(gm.gA.getEdge(rand_a,rand_b))
			    {
				int rand_i=Anode;
				Anode=rand_a;
				rand_a=rand_i;
				int rand_j=Bnode;
				Bnode=rand_b;
				rand_b=rand_j;
			    }//edge exists switch unif_i with unif_y so unif_i does not exist and unif_j exists
			    gm.gA.removeEdge(Anode,Bnode);

			    gxpbefore=0.0;
			    gxpafter=0.0;
			    //compute statistics having removed edge
		    
			    for(int ll=0;ll<num_A_parameters;ll++)
			    {
				// The removal statistics are computed with the edge out of gA but before either
				// two-path update.
				changestatistics[ll]=Cstatistics[ll](gm,Anode,Bnode,
					lambda[ll],lambda_table[ll],false,gx_type,included_index[ll]);
				gxpbefore=gxpbefore+parameters[ll]*
				    changestatistics[ll];
			    }
			    for(int ll=num_A_parameters+num_X_parameters;
				    ll<num_included_parameters;ll++)
			    {
				    changestatistics[ll]=Cstatistics[ll](gm,Anode,Bnode,lambda[ll],lambda_table[ll],false,gx_type,included_index[ll]);
				    gxpbefore=gxpbefore+parameters[ll]*changestatistics[ll];
			    }

			    gm.gA.update2path(Anode,Bnode,false);
			    // gm's own update2path for type 1 runs together with gA's. The same pairing
			    // follows every later gA change in this branch.
			    gm.update2path(Anode,Bnode,gx_type,false);
			    //compute statistics having edge j->iserted_i for removed edge i->j
		    
			    for(int ll=0;ll<num_A_parameters;ll++)
			    {
			    step2changestatistics[ll]=Cstatistics[ll](gm,rand_a,rand_b,
				    lambda[ll],lambda_table[ll],true,gx_type,
				    included_index[ll]);
			    gxpafter=gxpafter+parameters[ll]*
				step2changestatistics[ll];
			    }
			    for(int ll=num_A_parameters+num_X_parameters;ll<num_included_parameters;ll++)
			    {
				step2changestatistics[ll]=Cstatistics[ll](gm,rand_a,rand_b,
					lambda[ll],lambda_table[ll],true,gx_type,
					included_index[ll]);
				gxpafter=gxpafter+parameters[ll]*
				    step2changestatistics[ll];
			    }				
			    //statistics change in matrix X is constant
			    if (Math.Exp(gxpafter-gxpbefore)>=rand_num.NextDouble())
			    {
				// On acceptance, the same two parameter ranges that were evaluated are updated.
				// X-block statistics stay untouched.
				for(int ll=0;ll<num_A_parameters;ll++)
				    statistics[ll]=statistics[ll]+(step2changestatistics[ll]-changestatistics[ll]);
				for(int ll=num_A_parameters+num_X_parameters;ll<num_included_parameters;ll++)
				    statistics[ll]=statistics[ll]+(step2changestatistics[ll]-changestatistics[ll]);
				gm.gA.insertEdge(rand_a,rand_b);
				gm.gA.update2path(rand_a,rand_b,true);
				gm.update2path(rand_a,rand_b,gx_type,true);
			    bchange=true;
			    }
			    else
			    {
				// On rejection, the edge is restored together with gA's table and gm's table.
				gm.gA.insertEdge(Anode,Bnode);
				gm.gA.update2path(Anode,Bnode,true);
				gm.update2path(Anode,Bnode,gx_type,true);
			    bchange=false;
			    }

			}
			else
			{// gm.gA.graph density is not fixed 
			    // Without fixed density the gA pair is toggled, evaluating the same two parameter
			    // ranges.
			    bool gxnewpath=!gm.gA.getEdge(Anode,Bnode);
			    if(gxnewpath)
			    {
				gxpbefore=0.0;
				for(int ll=0;ll<num_A_parameters;ll++)
				{
				    changestatistics[ll]=
					Cstatistics[ll](gm,Anode,Bnode,lambda[ll],lambda_table[ll],gxnewpath,gx_type,included_index[ll]);
				    gxpbefore=gxpbefore+parameters[ll]*
					changestatistics[ll];
				}
				for(int ll=num_A_parameters+num_X_parameters;ll<num_included_parameters;ll++)
				{
				    changestatistics[ll]=
					Cstatistics[ll](gm,Anode,Bnode,lambda[ll],lambda_table[ll],gxnewpath,gx_type,included_index[ll]);
				    gxpbefore=gxpbefore+parameters[ll]*
					changestatistics[ll];
				}	
				// An addition is accepted when exp of the weighted sum is at least NextDouble, and
				// only then are the edge and both tables added.
				if(Math.Exp(gxpbefore)>=rand_num.NextDouble())
				{
				    for(int ll=0;ll<num_A_parameters;ll++)
				    {
					statistics[ll]=statistics[ll]+
					    changestatistics[ll];
				    }
				    for(int ll=num_A_parameters+num_X_parameters;ll<num_included_parameters;ll++)
				    {
					statistics[ll]=statistics[ll]+
					    changestatistics[ll];
				    }
				    gm.gA.insertEdge(Anode,Bnode);
				    gm.gA.update2path(Anode,Bnode,gxnewpath);
				    gm.update2path(Anode,Bnode,gx_type,gxnewpath);
				    bchange=true;
				}
				else
				    bchange=false;
			    }
			    else
			    {
				// The edge is removed first. A rejected removal restores only the adjacency,
				// because neither table was changed.
				gm.gA.removeEdge(Anode,Bnode);
				gxpbefore=0.0;
				for(int ll=0;ll<num_A_parameters;ll++)
				{
				    changestatistics[ll]=Cstatistics[ll](gm,
					    Anode,Bnode,
					    lambda[ll],
					    lambda_table[ll],
					    gxnewpath,gx_type,included_index[ll]);
				    gxpbefore=gxpbefore+
					parameters[ll]*changestatistics[ll];
				}
				for(int ll=num_A_parameters+num_X_parameters;
					ll<num_included_parameters;ll++)
				{
				    changestatistics[ll]=Cstatistics[ll](
					    gm,Anode,Bnode,
					    lambda[ll],lambda_table[ll],
					    gxnewpath,gx_type,
					    included_index[ll]);
				    gxpbefore=gxpbefore+
					parameters[ll]*changestatistics[ll];
				}	
				if(Math.Exp(-gxpbefore)>=rand_num.NextDouble())
				{
				    for(int ll=0;ll<num_A_parameters;ll++)
				    {
					statistics[ll]=statistics[ll]-
					    changestatistics[ll];
				    }
				    for(int ll=num_A_parameters+num_X_parameters;ll<num_included_parameters;ll++)
				    {
					statistics[ll]=statistics[ll]-changestatistics[ll];
				    }
				    gm.gA.update2path(Anode,Bnode,gxnewpath);
				    gm.update2path(Anode,Bnode,gx_type,gxnewpath);
				    bchange=true;
				}
				else
				{
				    gm.gA.insertEdge(Anode,Bnode);
				    bchange=false;
				}
			    }
			}
			return(bchange);

		    }else
		    {// Update second graph of matrix X
			
			// Bnode is shifted back to a B index in gX.
			Bnode=Bnode-gm.num_vA;
			int gx_type=3;
			double gxpbefore,gxpafter;
			if(s0X)
			{
			    if(!gm.gX.getS0Edge(Anode,Bnode))
				return false;
			}
			bool bchange;
			if(fixDensityX)
			{
			    if(gm.gX.num_edges==0)
				return false;
			    // One end is drawn from A nodes and the other from B nodes. This is a bipartite
			    // pair, so no self-pair check is needed.
			    int rand_a=rand_num.Next(gm.num_vA);
			    int rand_b=rand_num.Next(gm.num_vB);
			    while(gm.gX.getEdge(Anode,Bnode)==gm.gX.getEdge(rand_a,rand_b))

			    {
				rand_a=rand_num.Next(gm.num_vA);
				rand_b=rand_num.Next(gm.num_vB);
			    }
			    if(gm.gX.getEdge(rand_a,rand_b))
			    {
				int rand_i=Anode;
				Anode=rand_a;
				rand_a=rand_i;
				int rand_j=Bnode;
				Bnode=rand_b;
				rand_b=rand_j;
			    }//edge exists switch unif_i with unif_y so unif_i does not exist and unif_j exists
			    // The interlocked rules match proposeX, but these redraw loops have no try limit.
			    // They run until an empty pair is found.
			    if(interlocked)
			    {
				if(gm.gX.degreeA[Anode]==1)
				{
				    if(gm.gX.degreeB[Bnode]==1)
					return false;
				    else
				    {
					rand_a=Anode;
	    			    while(gm.gX.getEdge(rand_a,rand_b))
				    {
				    rand_b=rand_num.Next(gm.num_vB);
				    }
				    }
				}
				else if (gm.gX.degreeB[Bnode]==1)
				{
				    rand_b=Bnode;
				    while(gm.gX.getEdge(rand_a,rand_b))
				    {
					rand_a=rand_num.Next(gm.num_vA);
				    }
				}
			    }//if interlocked
			// Both the pair to empty and the pair to fill must pass gX's structural-zero check.
			if(s0X)
			{
			    if(!gm.gX.getS0Edge(rand_a,rand_b) || !gm.gX.getS0Edge(Anode,Bnode))
				return false;
			}
			    //removes edge and updates all necessary statistics
			    gm.gX.removeEdge(Anode,Bnode);
			    gxpbefore=0.0;
			    gxpafter=0.0;

			    // This branch evaluates every parameter from num_A_parameters to the end, which
			    // covers the X block and all that follow it, with type 3.
			    for(int ll=num_A_parameters;ll<num_included_parameters;ll++)
			    {
				changestatistics[ll]=Cstatistics[ll](gm,Anode,Bnode,lambda[ll],lambda_table[ll],false,gx_type,included_index[ll]);
				gxpbefore=gxpbefore+parameters[ll]*changestatistics[ll];
			    }

			    //compute statistics having edge Bnode->Anode for removed edge Anode->Bnode
			    gm.gX.update2path(Anode,Bnode,false);
			    gm.gX.update2pathDegree(Anode,Bnode,false);
			    // The removal is pushed into gX's two-path table, gX's degree-based two-path table
			    // and gm's table before the addition statistics are computed.
			    gm.update2path(Anode,Bnode,gx_type,false);
			    for(int ll=num_A_parameters;ll<num_included_parameters;ll++)
			    {
				step2changestatistics[ll]=Cstatistics[ll](gm,rand_a,rand_b,lambda[ll],lambda_table[ll],true,gx_type,included_index[ll]);
				gxpafter=gxpafter+parameters[ll]*step2changestatistics[ll];
			    }

			    // As in proposeX, the ratio is exp(gxpafter−gxpbefore). Accepting adds the net
			    // change and inserts (rand_a, rand_b) into all three tables.
			    if(Math.Exp(gxpafter-gxpbefore)>=rand_num.NextDouble())
			    {
				for(int ll=num_A_parameters;ll<num_included_parameters;ll++)
				    statistics[ll]=statistics[ll]+(step2changestatistics[ll]-changestatistics[ll]);
				gm.gX.insertEdge(rand_a,rand_b);
				gm.gX.update2path(rand_a,rand_b,true);
				gm.gX.update2pathDegree(rand_a,rand_b,true);
				gm.update2path(rand_a,rand_b,gx_type,true);
			    bchange=true;
			    }
			    else
			    {
				// On rejection, the old edge is restored in the adjacency and all three tables.
				gm.gX.insertEdge(Anode,Bnode);
				gm.gX.update2path(Anode,Bnode,true);
				gm.gX.update2pathDegree(Anode,Bnode,true);
				gm.update2path(Anode,Bnode,gx_type,true);
			    bchange=false;
			    }
				
				
			}
			else
			{// density is not fixed
			    // Without fixed density the gX pair is toggled, evaluating the same parameter
			    // range as the move above.
			    bool gxnewpath=!gm.gX.getEdge(Anode,Bnode);
			    if(gxnewpath)
			    {
				gxpbefore=0.0;
				for(int ll=num_A_parameters;ll<num_included_parameters;ll++)
				{
				    changestatistics[ll]=Cstatistics[ll](gm,Anode,Bnode,
					    lambda[ll],lambda_table[ll],
					    gxnewpath,3,included_index[ll]);

				    gxpbefore=gxpbefore+parameters[ll]*changestatistics[ll];
				}

				if(Math.Exp(gxpbefore)>=rand_num.NextDouble())
				{
				    for(int ll=num_A_parameters;ll<num_included_parameters;ll++)
				    {
					statistics[ll]=statistics[ll]+changestatistics[ll];
				    }
				    gm.gX.insertEdge(Anode,Bnode);
				    gm.gX.update2path(Anode,Bnode,gxnewpath);
				    gm.gX.update2pathDegree(Anode,Bnode,gxnewpath);
				    gm.update2path(Anode,Bnode,gx_type,gxnewpath);
				    bchange=true;
				}
				else
				    bchange=false;
			    }
			    else
			    {
				// An interlocked removal is refused if it would leave either endpoint with degree
				// 0 in gX.
				if(interlocked)
				{
				    if(gm.gX.degreeA[Anode]==1||
					    gm.gX.degreeB[Bnode]==1)

					return false;
				}
				gm.gX.removeEdge(Anode,Bnode);
				gxpbefore=0.0;
				for(int ll=num_A_parameters;ll<num_included_parameters;ll++)
				{
				    changestatistics[ll]=Cstatistics[ll](gm,Anode,Bnode,
					    lambda[ll],
					    lambda_table[ll],
					    gxnewpath,gx_type,included_index[ll]);
				    gxpbefore=gxpbefore+parameters[ll]*
					changestatistics[ll];
				}

				// The removal is accepted with exp of the negated weighted sum, after which the
				// three tables are updated.
				if(Math.Exp(-gxpbefore)>=rand_num.NextDouble())
				{
				    for(int ll=num_A_parameters;
					    ll<num_included_parameters;ll++)
				    {
					statistics[ll]=statistics[ll]-
					    changestatistics[ll];
				    }

				    gm.gX.update2path(Anode,Bnode,gxnewpath);
				    gm.gX.update2pathDegree(Anode,Bnode,gxnewpath);
				    gm.update2path(Anode,Bnode,gx_type,gxnewpath);
				    bchange=true;
				}
				else
				{
				    // A rejected removal restores only the adjacency, because no table was
				    // touched.
				    gm.gX.insertEdge(Anode,Bnode);
				    bchange=false;
				}

			    }
			}
			return(bchange);
		    }
		}
	}
}
