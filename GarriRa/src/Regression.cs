/*
 * Fits an ordinary least-squares linear model with an intercept by solving the normal equations.
 * RegressLeastSquares builds X'X and X'y from the stored data, inverts X'X through Matrix, and
 * multiplies to get the coefficients. CalcR2 then scores the fit by running every data row through
 * Predict and stores the sums of squares. CalcStdErrs reads the SSE that CalcR2 leaves behind, so
 * the fit must run in that order.
 */
using System;

namespace GarriRa
{
    public class Regression
    {
        public Regression()
        {
        }

        /// <summary>
        /// Rows of Xvars are observations and columns are predictors, with Yvars holding one value
        /// per row; both arrays are kept by reference, so later changes to them by the caller
        /// affect the next fit.
        /// </summary>
        public Regression(double[] Yvars, double[,] Xvars)
        {
            m_Yvars = Yvars;
            m_Xvars = Xvars;
        }

        public double[] Yvars
        {
            get { return m_Yvars; }
            set { m_Yvars = value; }
        }

        public double[,] Xvars
        {
            get { return m_Xvars; }
            set { m_Xvars = value;}
        }

        double[] m_Yvars;
        double[,] m_Xvars;        

        /// <summary>
        /// Index 0 is the intercept and index i+1 belongs to column i of Xvars; null before any
        /// successful fit.
        /// </summary>
        public double[] Coef
        {
            get { return m_Coef; }
        }
        public double[] StdErrs
        {
            get { return m_StdErrs; }
        }
        public double SSE
        {
            get { return m_SSE;}
        }
        public double SST
        {
            get { return m_SST;}
        }
        public double SSR
        {
            get { return m_SSR; }
        }
        public double StdErr
        {
            get { return m_StdErr; }
        }
        public double R2
        {
            get { return m_R2;}
        }

        double[] m_Coef;
        double[] m_StdErrs;
        double[] m_tStats;
        double m_StdErr;
        double m_SSE;
        double m_SST;
        double m_SSR;
        double m_R2;

        /// <summary>
        /// If either input is null nothing is computed, and the results of any earlier fit stay in
        /// place.
        /// </summary>
        public void RegressLeastSquares()
        {

            // Build the X matrix
            double[,] Xmatrix = BuildXmatrix();
            double[,] Yvector = BuildYvector();

            if (Xmatrix != null && Yvector != null)
            {
                // Any exception in the fit, such as a singular X'X, is caught and leaves no
                // coefficients, R2 or standard errors.
                try
                {
                    // X'X is square with side (predictors + 1), which is what Matrix.Invert needs.
                    Matrix Xmatrix_mat = new Matrix(Xmatrix);
                    Matrix Xmatrix_inv = Xmatrix_mat.Inverse();
                    Matrix Yvector_mat = new Matrix(Yvector);
                    // Worked example with x = {1,2,3}, y = {2,4,6}: X'X = [[3,6],[6,14]], X'y =
                    // [12,28], the inverse is [[14/6,-1],[-1,0.5]], so Beta = [0, 2], meaning y =
                    // 0 + 2x.
                    Matrix Beta = Matrix.Multiply(Xmatrix_inv, Yvector_mat);
                    m_Coef = new double[Beta.Elements.GetLength(0)];
                    for (int i = 0; i < m_Coef.Length; i++)
                    {
                        m_Coef[i] = Beta.Elements[i, 0];
                    }
                    m_R2 = CalcR2();
                    // The inverse's diagonal scales the residual variance into each coefficient's
                    // variance.
                    CalcStdErrs(Xmatrix_inv.Elements);
                }
                catch
                {
                    // SSE, SST, SSR and StdErr are not reset here and keep the values of any
                    // earlier fit.
                    m_Coef = null;
                    m_StdErrs = null;
                    m_tStats = null;
                    m_R2 = double.NaN;
                }
            }
        }


         /// <summary>
         /// Builds X'y as a column vector: entry 0 is the sum of y, and entry j is the sum of y
         /// times column j-1 of Xvars.
         /// </summary>
         private double[,] BuildYvector()
        {

            if (m_Yvars != null && m_Xvars != null)
            {
                double[,] YVector = new double[m_Xvars.GetLength(1) + 1, 1];

                for (int j = 0; j <= m_Xvars.GetLength(1); j++)
                {
                    for (int i = 0; i < m_Yvars.Length; i++)
                    {
                        if (j == 0)
                        {
                            YVector[j, 0] += m_Yvars[i];
                        }
                        else
                        {
                            YVector[j, 0] += m_Yvars[i] * m_Xvars[i, j - 1];
                        }
                    }
                }

                return YVector;
            }
            return null;
        }


        /// <summary>
        /// Builds X'X for a design with a leading column of ones: entry [0,0] is the row count, the
        /// first row and first column hold the column sums, and the rest holds the cross products.
        /// </summary>
        private double[,] BuildXmatrix()
        {
            if (m_Xvars != null)
            {
                double[,] XMatrix = new double[m_Xvars.GetLength(1) + 1, m_Xvars.GetLength(1) + 1];

                double[] Xsums = GetXsums();

                XMatrix[0, 0] = m_Xvars.GetLength(0);


                // Row 1
                for (int i = 0; i < Xsums.Length; i++)
                {
                    XMatrix[0, i + 1] = Xsums[i];

                }


                // Row 2 and onward	
                for (int i = 0; i < Xsums.Length; i++)
                {
                    XMatrix[i + 1, 0] = Xsums[i];

                    for (int j = 0; j < Xsums.Length; j++)
                    {
                        // The lower-right block is symmetric, since SumProduct(i, j) equals
                        // SumProduct(j, i).
                        XMatrix[i + 1, j + 1] = this.SumProduct(i, j);
                    }
                }

                return XMatrix;
            }
            return null;
        }

        double SumProduct(int i, int j)
        {
            double SumProd = 0;

            if (m_Xvars != null)
            {
                for (int k = 0; k < m_Xvars.GetLength(0); k++)
                {
                    SumProd += m_Xvars[k, i] * m_Xvars[k, j];
                }
            }
            return SumProd;
        }

        double GetYsums()
        {
            double YSums = 0;
            if (m_Yvars != null)
            {
                for (int i = 0; i < m_Yvars.Length; i++)
                {
                    YSums += m_Yvars[i];
                }
            }
            return YSums;
        }

        double[] GetXsums()
        {
            if (m_Xvars != null)
            {
                double[] XSums = new double[m_Xvars.GetLength(1)];

                for (int i = 0; i < m_Xvars.GetLength(1); i++)
                {
                    for (int j = 0; j < m_Xvars.GetLength(0); j++)
                    {
                        XSums[i] += m_Xvars[j, i];
                    }
                }
                return XSums;
            }
            return null;
        }

        /// <summary>
        /// Returns SSR/SST and stores SSR, SST and SSE as a side effect; needs m_Coef to be set
        /// already, because Predict reads it.
        /// </summary>
        double CalcR2()
        {
            if (m_Coef.Length > 0 && m_Yvars.GetLength(0) > 0)
            {
                double SummY = 0;
                double YBar = 0;
                int length;
                for (length = 0; length < m_Yvars.GetLength(0); length++)
                {
                    SummY += m_Yvars[length];
                }
                YBar = SummY / m_Yvars.GetLength(0);

                double SSR = 0, SST = 0, YHat = 0;
                double[] Vars = new double[m_Xvars.GetLength(1)];
                // loop through each row
                int row, col;
                for (row = 0; row < m_Xvars.GetLength(0); row++)
                {
                    // fill vars with the current row or data
                    for (col = 0; col < m_Xvars.GetLength(1); col++)
                    {
                        Vars[col] = m_Xvars[row, col];
                    }

                    // Use that data to get Y^. Find the squared difference between Ybar and Y^, and add it to SSR
                    YHat = Predict(Vars);

                    SSR += System.Math.Pow((YHat - YBar), 2);

                    // Find the squared difference between the actual Y and Ybar, and add it to SST
                    SST += System.Math.Pow((m_Yvars[row] - YBar), 2);

                }

                m_SSR = SSR;
                m_SST = SST;
                // SSE is derived by subtraction rather than summed from residuals; in the example
                // above SSR = SST = 8, so SSE = 0 and R2 = 1.
                m_SSE = SST - SSR;

                double R2 = 0;
                // SST is zero when every y is equal; R2 is then reported as 0 instead of dividing.
                if (SST > 0)
                {
                    R2 = SSR / SST;
                }

                return R2;
            }
            return 0;
        }

        void CalcStdErrs(double[,] A)
        {
            if (m_Coef != null && m_Coef.Length > 0)
            {
                m_StdErrs = new double[m_Coef.Length];
                m_tStats = new double[m_Coef.Length];

                // The residual variance divides by n - p - 1 (3 - 1 - 1 = 1 in the example); with
                // n = p + 1 this is a double division by zero, which gives NaN or infinity rather
                // than throwing.
                m_StdErr = System.Math.Sqrt(m_SSE / (Yvars.Length - Xvars.GetLength(1) - 1));
                double StdErr2 = System.Math.Pow(m_StdErr, 2);


                for (int i = 0; i < m_StdErrs.Length; i++)
                {
                    m_StdErrs[i] = System.Math.Sqrt(A[i, i] * StdErr2);
                    m_tStats[i] = m_Coef[i] / m_StdErrs[i];
                }
            }
        }

        /// <summary>
        /// Computes intercept plus the dot product of vars with the remaining coefficients; vars
        /// must list the predictors in column order.
        /// </summary>
        public double Predict(double[] vars)
        {
            // A length mismatch returns 0 instead of throwing, so a 0 result can also mean wrong
            // input.
            if (vars.Length == m_Coef.Length - 1)
            {
                double Yhat = m_Coef[0];
                for (int i = 0; i < vars.Length; i++)
                {
                    Yhat += vars[i] * m_Coef[i + 1];
                }
                return Yhat;
            }
            return 0;
        }

    }
}
