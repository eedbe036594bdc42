/*
 * Static numeric helpers: a factorial, a clamped lookup into a precomputed table, in-place
 * Gauss-Jordan inversion, a Newton-Raphson style update, sample statistics up to effective sample
 * size, and normal random draws. The one chain of calls is the multivariate draw. randMultiNormal
 * gets a square-root factor of the covariance from eigens, which diagonalizes it by Jacobi
 * rotations and inverts the rotation matrix with gaussj. That factor then scales independent draws
 * from randNormal. All draws share one static Random, and power relies on the static upperbound
 * cap.
 */
using System;

namespace MPNetv1._04
{
    class Utility
    {
        /// <summary>
        /// Largest table index that power reads; tables passed to power need upperbound+1 entries
        /// once exponents reach it.
        /// </summary>
        static int upperbound = 500;

        /// <summary>
        /// Opens a result file with the program the system associates with it. Where there is
        /// none (Mono on Linux throws then), the file just stays on disk.
        /// </summary>
        public static void openFile(string file)
        {
            // Only Win32Exception is caught; other exceptions from Process.Start reach the caller.
            try
            {
                System.Diagnostics.Process.Start(file);
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }
        }

        /// <summary>
        /// Counts num down to 1 in a double, so num of zero or below gives 1. A num of 171 or more
        /// gives positive infinity, since 171! exceeds the double range.
        /// </summary>
        public static double factorial(int num)
        {
            double result = 1;
            while (num > 0)
            {
                result *= num;
                num--;
            }
            return result;
        }//public static double factorial(int num)
        
        /// <summary>
        /// Negative p gives 0, and zero gives 1 without reading the table. Larger p is clamped,
        /// e.g. power(3, t) returns t[3] while power(700, t) returns t[500].
        /// </summary>
        public static double power(int p, double[] table)
        {
            if (p < 0) return 0.0;
            else if (p == 0) return 1.0;
            else if (p > upperbound) return table[upperbound];
            else return table[p];
        }

        
        //Gauss-Jordan法による逆行列の計算
        public static bool gaussj(double[,] a, int n)
        {
        // Inverts a in place by Gauss-Jordan elimination with full pivoting. ipiv marks columns
        // already used as pivots, and indxr/indxc record each pass's row swap so the final loop
        // can undo them.
        int[] ipiv=new int[n], indxr=new int[n], indxc=new int[n];
        int icol, irow, i, j, k, l, ll;
        double big, dum, pivinv, swap;
        double[,] tmp = new double[n, n];


        irow = icol = 0;
        for(i=0;i<n;i++)
            for(j=0;j<n;j++)
                tmp[i,j] = a[i,j];
        
        for(j=0; j<n ; j++) ipiv[j]=0;
        
        for(i=0;i<n;i++){
            // Each pass takes the largest absolute entry among rows and columns not yet pivoted,
            // keeping the divisions as well conditioned as the matrix allows.
            big=0.0;
            for(j=0;j<n;j++){
                if(ipiv[j]!=1){
                    for(k=0;k<n;k++){
                        if(ipiv[k]==0){
                            if(Math.Abs(a[j,k])>=big){
                                big=Math.Abs(a[j,k]);
                                irow=j;
                                icol=k;
                            }
                        }
                    }
                }
            }
            ++(ipiv[icol]);
            
            if(irow!=icol){
                for(l=0;l<n;l++){
                    swap=a[irow,l];
                    a[irow,l]=a[icol,l];
                    a[icol,l]=swap;
                }
            }
            indxr[i]=irow;
            indxc[i]=icol;
            // A zero pivot means a singular matrix; false is returned with a left partly
            // eliminated, not restored.
            if( (a[icol,icol]==0) || (a[icol,icol] == 0.0) ) {
                return false;
            }
            pivinv=1.0/a[icol,icol];
            // Setting the pivot slot to 1 before scaling makes it end up holding 1/pivot, so the
            // inverse builds up in the input's own storage.
            a[icol,icol]=1.0;
            for(l=0;l<n;l++) a[icol,l]*=pivinv;
            for(ll=0;ll<n;ll++){
                if(ll!=icol){
                    dum=a[ll,icol];
                    a[ll,icol]=0.0;
                    for(l=0;l<n;l++)a[ll,l]-=a[icol,l]*dum;
                }
            }
        }
        
        // Row swaps of the input become column swaps of the inverse, applied in reverse pivot
        // order.
        for(l=(n-1); l >= 0 ;l--){
            if(indxr[l]!=indxc[l]){
                for(k=0;k<n;k++){
                    swap=a[k,indxr[l]];
                    a[k,indxr[l]]=a[k,indxc[l]];
                    a[k,indxc[l]]=swap;
                }
            }
        }
        return true;
        }//public static bool gaussj(double[,] a, int n)


        //すべての要素が負かチェック
        public static bool isNegativeVector(int size, double[] vec)
        {
            // Zero counts as non-negative, so a 0 entry gives false; size 0 skips the loop and
            // gives true.
            for (int i = 0; i < size; ++i)
            {
                if (vec[i] >= 0) return false;
            }
            return true;
        }//public static bool isNegativeVector(int size, double[] vec)

        //Newton-Raphson更新
        public static void NewtonRD(double[] parameter, int num_parameter, double[] current, double[] initial, double[,] d, double step)
        {
            // Applies parameter -= step * d^T (current - initial). For example, one parameter with
            // current 5, initial 3, d[0,0] 0.5 and step 1 drops by 1.
            for (int i = 0; i < num_parameter; ++i)
            {
                for (int j = 0; j < num_parameter; ++j)
                {
                    parameter[i] -= step * (current[j] - initial[j]) * d[j, i];//correction terms
                }
            }
        }//public static void NewtonRD(double[] parameter, int num_parameter, double[] current, double[] initial, double[,] d, double step)

        //(pre[i]-org[i])*(next[i]-org[i])を加えるだけ
        public static void sumMultVector(int size, double[] pre, double[] next, double[] org, double[] result)
        {
            // Adds into result, so the caller must zero it first; repeated calls accumulate
            // cross-products over samples.
            for (int i = 0; i < size; i++) result[i] += (pre[i] - org[i]) * (next[i] - org[i]);
        }//public static void sumMultVector(int size, double[] pre, double[] next, double[] org, double[] result)
        #region 統計関数
        //平均
        public static double mean(double[] x, int size)//xの要素の数が-len -> len-1の場合,sizeは2*len
        {
            int i;
            double sum = 0;
            for (i = 0; i < size; i++)
            {
                sum += (double)x[i];
            }
            // Size 0 makes this 0/0, i.e. NaN.
            return sum / size;
        }//public static double mean(double[] x, int size)
        //分散
        public static double variance(double[] x, int size)//xの要素の数が-len -> len-1の場合,sizeは2*len
        {
            int i;
            double mu, tmp;
            mu = mean(x, size);
            double var = 0;
            for (i = 0; i < size; i++)
            {
                tmp = (double)x[i] - mu;
                var += tmp * tmp;
            }
            // Size 1 makes this 0/0, i.e. NaN.
            return var / (size - 1); //不偏推定量
        }//public static double variance(double[] x, int size)
        //標準偏差
        public static double stddev(double[] x, int size)
        {
            return Math.Sqrt(variance(x, size));
        }//public static double stddev(double[] x, int size)
        //歪度
        public static double skew(double[] x, int size)//xの要素の数が-len -> len-1の場合,sizeは2*len
        {
            int i;
            double mu, sig, tmp;
            mu = mean(x, size);
            sig = stddev(x, size);
            // Constant data would divide by zero below, so it reports 0 skew.
            if (sig == 0) return 0;
            else
            {
                double skw = 0;
                for (i = 0; i < size; i++)
                {
                    tmp = (double)x[i] - mu;
                    skw += tmp * tmp * tmp;
                }
                // The third central moment is averaged over size but scaled by the size-1 standard
                // deviation. For example, x = {0, 0, 3} gives mu 1, moment 6/3 = 2 and sig
                // sqrt(3), so skew is about 0.385.
                return skw / size / sig / sig / sig;
            }
        }//public static double skew(double[] x, int size)
        //sample autocorrelation function
        //ただしlag=0は除く
        public static double sacfGen(double mean, double var, double[,] sample, int index, int size, int lag)
        {
            double sacf = 0;
            // Rows of sample are successive draws and index selects the column. Each draw pairs
            // with the one lag rows later, giving size-lag pairs, and the covariance over them is
            // divided by var.
            for (int i = 0; i < size - lag; i++)
            {
                sacf += (sample[i, index] - mean) * (sample[i + lag, index] - mean);
            }
            return sacf / var / (size - lag);
        }//public static double sacfGen(double mean, double var, double[,] sample, int index, int size, int lag)
        //effective sample size
        //inverse of mc error estimator
        public static double ess(double mean, double var, double[,] sample, int index, int size, int maxlag)
        {
            double sum = 0;
            for (int lag = 1; lag <= maxlag; lag++)
            {
                sum += sacfGen(mean,var,sample,index,size,lag);
            }
            // Effective size is size/(1+2*sum). For example, 1000 draws with summed
            // autocorrelation 4.5 give 100, and uncorrelated draws give size itself.
            return size / (1 + 2 * sum);
        }//public static double ess(double mean, double var, double[,] sample, int index, int size, int maxlag)
        #endregion

        #region 乱数生成
        //標準正規乱数
        private static Random random_num = new Random();
        public static double randNormal() 
        {
            double x, y;
            double u, v, s;
            bool tooOut;
            // Marsaglia polar method: points uniform in [-1,1)^2 are redrawn until they fall
            // inside the unit circle. s == 0 is rejected too, because Log(0) is infinite.
            do
            {
                x = random_num.NextDouble();
                y = random_num.NextDouble();
                u = 2 * x - 1;
                v = 2 * y - 1;
                s = u * u + v * v;
                tooOut = s > 1 || s == 0;
            } while (tooOut);
            // Only the normal from u is returned; the independent one available from v is dropped.
            double z = Math.Sqrt(-2 * Math.Log(s) / s) * u;
            return z;
        }//public static double randNormal()

        //多次元正規乱数
        //stored in mean
        public static void randMultiNormal(double[] mean, double[,] varcov, int N)
        {
            // eigens returns a square root of varcov, so multiplying it with independent standard
            // normals gives covariance varcov.
            double[,] eigenvalue = eigens(varcov, N);
            double[] randV = new double[N];
            for (int i = 0; i < N; i++)
            {
                randV[i] = randNormal();
            }
            //result
            for (int i = 0; i < N; ++i)
            {
                // The draw is added into mean in place, so the caller's array becomes the sample
                // and must be reset before reuse.
                for (int j = 0; j < N; ++j)
                {
                    mean[i] += eigenvalue[i, j] * randV[j];
                }
            }
        }//randMultiNormal
        #endregion

        //対角化エンジン（対称行列）
        public static double[,] eigens(double[,] matrix, int N)
        {
            int q, p, qp, i, iq, il, ip, pp, qq, pq, qi, li, j, l, ll, changed;
            double thr, theta, t, tn, capa, c, cc, c2, s, s2, sc, gspp, gsqq, g1i, g2i;
            // e scales the starting off-diagonal size down to the stopping threshold t of the
            // Jacobi rotation loop.
            double e = 1.0e-10;
            double[] EIG = new double[N];
            double[] aa = new double[N * N];
            // Packs the symmetric matrix as a lower triangle, with row i starting at i(i+1)/2;
            // each row's entries past the diagonal are overwritten by the next row. For N=3 the
            // rows write indices 0-2, 1-3 and 3-5, leaving m00, m10, m11, m20, m21, m22.
            for (i = 0; i < N; i++)
            {
                for (p = 0; p < N; p++)
                {
                    aa[(i * i + i) / 2 + p] = matrix[i, p];
                }
            }
            //単位行列
            double[] AA = new double[N * N];
            // AA starts as the identity; rotations applied to its rows accumulate the overall
            // transform.
            qp = 0;
            for (q = 0; q < N; q++)
            {
                AA[qp + q] = 1;
                qp += N;
            }
            //非対角要素の自乗和を求める
            thr = 0;
            for (p = 0; p < N; p++)
            {
                for (q = 0; q < N; q++)
                {
                    if (p != q)
                    {
                        pq = p + (q * q + q) / 2;
                        c2 = aa[pq];
                        thr += c2 * c2;
                    }
                }
            }
            if (thr <= 0)
            {
                //非対角要素が全て0なら固有値はそのまま対角要素
            }
            else
            {
                //非対角要素のノルム
                thr = Math.Sqrt(thr + thr);
                t = thr * e / (double)N;
                // Each round divides capa by N and repeats sweeps until no pair exceeds it; rounds
                // stop once capa reaches t.
                capa = thr;
                while (capa > t)
                {
                    capa = capa / N;
                    do
                    {
                        changed = 0;
                        for (q = 0; q < (N - 1); q++)
                        {
                            l = q + 1;
                            while (l < N)
                            {
                                ll = (l * l + l) / 2;
                                p = q + ll;
                                theta = aa[p];
                                // Pairs below the threshold are skipped; rotating any other pair
                                // sets changed, so the sweep repeats.
                                if (Math.Abs(theta) < capa) { l++; continue; }
                                changed = 1;
                                pp = (q * q + q) / 2;
                                pq = q + pp;
                                qq = l + ll;
                                gspp = aa[pq];
                                gsqq = aa[qq];
                                c2 = (gspp - gsqq) / 2.0;
                                // The rotation's sine s and cosine c that zero the (q,l) element
                                // come from theta and half the diagonal difference c2, using
                                // square roots only.
                                tn = -theta / Math.Sqrt(theta * theta + c2 * c2);
                                if (c2 < 0) tn = -tn;
                                s = tn / Math.Sqrt(2 * (1 + Math.Sqrt(1 - tn * tn)));
                                s2 = s * s;
                                c = Math.Sqrt(1 - s2);
                                cc = c * c;
                                sc = s * c;
                                for (i = 0; i < N; i++)
                                {
                                    ip = (i * i + i) / 2;
                                    if (i != l && i != q)
                                    {
                                        // Packed storage keeps each pair under the larger index,
                                        // hence the two-way choice for li and qi.
                                        if (i > l) li = l + ip; else li = i + ll;
                                        if (i >= q) qi = q + ip; else qi = i + pp;
                                        g1i = aa[qi];
                                        g2i = aa[li];
                                        c2 = g1i * c - g2i * s;
                                        aa[li] = g1i * s + g2i * c;
                                        aa[qi] = c2;
                                    }
                                    iq = N * q + i;
                                    il = N * l + i;
                                    g1i = AA[iq];
                                    g2i = AA[il];
                                    AA[iq] = g1i * c - g2i * s;
                                    AA[il] = g1i * s + g2i * c;

                                }
                                c2 = 2 * theta * sc;
                                // The 2x2 block of q and l is set from the saved gspp, gsqq and
                                // theta, whose slots the loop over i leaves alone.
                                aa[pq] = gspp * cc + gsqq * s2 - c2;
                                aa[qq] = gspp * s2 + gsqq * cc + c2;
                                aa[p] = (gspp - gsqq) * sc + theta * (cc - s2);
                                l++;
                            }//while (l < N)
                        }//for(q=0;q<N-1;q++)
                    } while (changed != 0);
                }//while (capa > t)
            }//if threshold > 0
            
            // Diagonal i sits at index 1+2+...+(i+1) minus 1: 0, 2 and 5 for N=3.
            int ll_tmp = 0;
            for(i=0;i<N; ++i)
            {
                ll_tmp += i+1;
                EIG[i] = aa[ll_tmp - 1];
            }
            //回転行列AAをEigenValueに
            double[,] EigenValue = new double[N, N];
            for(i=0;i<N;++i)
            {
                for(j=0;j<N;++j)
                {
                    EigenValue[i,j]=AA[N * i + j];
                }
            }
            //固有値の平方根を対角に持つ行列ch_matrix
            double[,] ch_matrix = new double[N, N];
             for(i=0;i<N;i++){
                // A negative eigenvalue, possible when the input is not positive semidefinite,
                // gives NaN.
                ch_matrix[i,i]= Math.Sqrt(EIG[i]);   
            }
            // The rotation matrix is inverted in place, then combined as inverse(AA) * sqrt(D) *
            // AA, with a fresh copy of AA for the last factor.
            gaussj(EigenValue, N);
            double[,] ch_matrix2 = new double[N, N];
            //np.dot(EigenValue,ch_matrix)の動作．
            for(i=0;i<N;++i){
                for(j=0;j<N;++j){
                    for(l=0;l<N;++l){
                        ch_matrix2[i,j]+=EigenValue[i,l]*ch_matrix[l,j];
                    }
                }
            }
            // ch_matrix takes the first product, and ch_matrix2 is zeroed to accumulate the
            // second.
            for(i=0;i<N;i++){
                for(j=0;j<N;j++){
                    ch_matrix[i,j]=ch_matrix2[i,j];
                    ch_matrix2[i,j]=0;
                }
            }
            //AAをEigenValueに入れ直す．
            for(i=0;i<N;++i){
                for(j=0;j<N;++j){
                    EigenValue[i,j]=AA[N * i + j];  
                }
            }
            //Resultを出す．
            for(i=0;i<N;++i){
                for(j=0;j<N;++j){
                    for(l=0;l<N;++l){
                        ch_matrix2[i,j]+=ch_matrix[i,l]*EigenValue[l,j];
                    }
                }
            }
            return ch_matrix2;
        }//public static double[,] eigens(double[,] matrix, int N)

    }//class
}//namespc MPNetv1._04
