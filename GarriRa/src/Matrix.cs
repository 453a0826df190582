using System;

namespace GarriRa
{
    /// <summary>
    /// The array given to the constructor is stored as is, not copied, so in-place operations
    /// change the caller's array.
    /// </summary>
    public class Matrix
    {
        public Matrix()
        {
        }

        public Matrix(double[,] elements)
        {
            m_Elements = elements;
        }

        double[,] m_Elements;
        public double[,] Elements
        {
            get { return m_Elements; }
            set { m_Elements = value; }
        }

        // ------------------------- STATIC METHODS --------------------------------

        public static Matrix Multiply(Matrix M1, Matrix M2)
        {
            // An m x k matrix times a k x n matrix gives m x n; for example, 3x3 times 3x1 gives a
            // 3x1 column. Mismatched inner sizes throw before any work is done.
            int m1rows = M1.Elements.GetLength(0);
            int m2rows = M2.Elements.GetLength(0);

            int m1cols = M1.Elements.GetLength(1);
            int m2cols = M2.Elements.GetLength(1);

            // Make sure matrix dimenstions agree for matrix multiplication
            if (m1cols != m2rows)
                throw new System.Exception("Matrix dimensions do not agree");


            double[,] Result = new double[m1rows, m2cols];
            for (int i = 0; i < m1rows; i++)
            {
                for (int j = 0; j < m2cols; j++)
                {
                    for (int k = 0; k < m2rows; k++)
                    {
                        Result[i, j] = Result[i, j] + M1.Elements[i, k] * M2.Elements[k, j];
                    }
                }
            }

            return new Matrix(Result);
        }

        /// <summary>
        /// Builds a new array and swaps it in, so any other holder of the old array keeps the
        /// untransposed values.
        /// </summary>
        public void Transpose()
        {
            int rows = m_Elements.GetLength(0);
            int cols = m_Elements.GetLength(1);

            double[,] NewElements = new double[cols, rows];

            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < cols; j++)
                {
                    NewElements[j, i] = m_Elements[i, j];
                }
            }

            m_Elements = NewElements;
        }

        /// <summary>
        /// Works on a clone, so the argument matrix is left as it was.
        /// </summary>
        public static double[,] GetTranspose(Matrix matrix)
        {
            Matrix MatrixT = matrix.Clone();
            MatrixT.Transpose();
            return MatrixT.Elements;
        }

        /// <summary>
        /// Inverts in place through LU. The matrix must be square, since only the row count is used
        /// as the size. A singular matrix throws.
        /// </summary>
        public void Invert()
        {
            if (!inv.rmatrixinverse(ref m_Elements, m_Elements.GetLength(0)))
            {
                throw new InvalidOperationException("The matrix is singular.");
            }
        }

        /// <summary>
        /// Clones first so the source matrix keeps its elements.
        /// </summary>
        public Matrix Inverse()
        {
            Matrix InvMatrix = Clone();
            InvMatrix.Invert();
            return InvMatrix;
        }

        /// <summary>
        /// Makes a deep copy of the elements. A matrix with null elements yields a new matrix whose
        /// Elements is also null.
        /// </summary>
        public Matrix Clone()
        {
            Matrix Mat;
            if (m_Elements != null)
            {
                double[,] NewElements = new double[m_Elements.GetLength(0), m_Elements.GetLength(1)];
                for (int i = 0; i < m_Elements.GetLength(0); i++)
                {
                    for (int j = 0; j < m_Elements.GetLength(1); j++)
                    {
                        NewElements[i, j] = m_Elements[i, j];
                    }
                }

                Mat = new Matrix(NewElements);
            }
            else
            {
                Mat = new Matrix();
            }
            return Mat;
        }

    /*************************************************************************
Inversion of a matrix given by its LU decomposition. 

INPUT PARAMETERS:
    A       -   matrix in the LU form (N*N matrix)
                LU decomposition  with help  of the function RMatrixLU.
    Pivots  -   pivots from the LU decomposition
    N       -   size of matrix A.

OUTPUT PARAMETERS:
    A       -   inverse matrix

RESULT:
   True, if the matrix is not singular.
   False, if the matrix is singular.
*************************************************************************/
    internal class inv
    {
        /// <summary>
        /// Uses inv(A) = inv(U) * inv(L) * P. The input holds the unit lower L strictly below the
        /// diagonal and U on and above it, as rmatrixlu leaves them. n == 0 counts as success with
        /// nothing to do.
        /// </summary>
        public static bool rmatrixluinverse(ref double[,] a, ref int[] pivots, int n)
        {
            bool result = new bool();
            double[] work = new double[0];
            int i = 0;
            int j = 0;
            int jj = 0;
            double v = 0;
            int k = 0;

            result = true;
            if (n == 0)
            {
                return result;
            }

            //
            // U=inverse(U)
            //
            work = new double[n - 1 + 1];
            // Only the upper triangle is read and written here, so the L multipliers below the
            // diagonal survive for the next step. A zero on U's diagonal returns false with a left
            // partly overwritten.
            if (!trinverse.rmatrixtrinverse(ref a, n, true, false))
            {
                result = false;
                return result;
            }

            //
            // Calculation of A=U*inverse(L)
            //
            for (j = n - 1; j >= 0; j--)
            {

                //
                // Move the (j+1)-th column of L to WORK
                //
                for (i = j + 1; i <= n - 1; i++)
                {
                    // Columns run right to left because column j of the result needs columns
                    // j+1..n-1 to be final already. L's multipliers are moved out and zeroed so
                    // the column can be rebuilt in place.
                    work[i] = a[i, j];
                    a[i, j] = 0;
                }

                //
                // Calculate the (j+1)-th column of inv(A)
                // using already calculated columns of inv(A)
                //
                if (j < n - 1)
                {
                    for (i = 0; i <= n - 1; i++)
                    {
                        v = 0.0;
                        for (k = j + 1; k <= n - 1; k++)
                        {
                            v = v + a[i, k] * work[k];
                        }
                        a[i, j] = a[i, j] - v;
                    }
                }
            }

            //
            // Permutation of columns
            //
            for (j = n - 2; j >= 0; j--)
            {
                // Row swaps from the factorization become column swaps, applied in reverse order
                // to undo them. For a square matrix pivots[n-1] is always n-1, so that step is
                // skipped.
                jj = pivots[j];
                if (jj != j)
                {
                    for (i = 0; i <= n - 1; i++)
                    {
                        work[i] = a[i, j];
                    }
                    for (i = 0; i <= n - 1; i++)
                    {
                        a[i, j] = a[i, jj];
                    }
                    for (i = 0; i <= n - 1; i++)
                    {
                        a[i, jj] = work[i];
                    }
                }
            }
            return result;
        }


        /*************************************************************************
    Inversion of a general matrix.

    Input parameters:
    A   -   matrix. Array whose indexes range within [0..N-1, 0..N-1].
    N   -   size of matrix A.

    Output parameters:
    A       -   inversed matrix.  Array   whose  indexes  range  within
                [0..N-1, 0..N-1].

    Result:
    True, if the matrix is not singular.
    False, if the matrix is singular.
    *************************************************************************/
        public static bool rmatrixinverse(ref double[,] a, int n)
        {
            // Returns false only when U has a zero on its diagonal; the factorization itself
            // raises no error.
            int[] pivots = new int[0];

            //
            // permutation LU
            //
            lu.rmatrixlu(ref a, n, n, ref pivots);

            //
            // LU inverse
            //
            return rmatrixluinverse(ref a, ref pivots, n);
        }
    }


    /*************************************************************************
LU decomposition of a general real matrix with row pivoting


Input parameters:
    A   -   array[0..M-1, 0..N-1].
    M   -   number of rows in matrix A.
    N   -   number of columns in matrix A.


Output parameters:
    A   -   matrices L and U in compact form:
            * L is stored under main diagonal
            * U is stored on and above main diagonal
    Pivots- permutation matrix in compact form.
*************************************************************************/
    internal class lu
    {
        /// <summary>
        /// Panel width for the blocked path. Matrices with min(m,n) of 8 or less go straight to the
        /// unblocked routine.
        /// </summary>
        public const int lunb = 8;

        /// <summary>
        /// Factors A = P*L*U in place. pivots[j] is the row swapped with row j at step j, applied
        /// in order; for example, {2,2,2} means swap rows 0 and 2, then rows 1 and 2, then nothing.
        /// </summary>
        public static void rmatrixlu(ref double[,] a, int m, int n, ref int[] pivots)
        {
            double[,] luare = new double[0, 0];
            double[] temp = new double[0];
            int[] pivb = new int[0];
            int jmax = 0;
            int i = 0;
            int j = 0;
            int jjj = 0;
            int k = 0;
            int j1 = 0;
            int j2 = 0;
            int jb = 0;
            int jp = 0;
            double v = 0;
            int j3 = 0;

            
            // Decide: can we use fast row-by-row code (i),
            // or we want to use blocked algorithm (ii).
            
            if (n > 1 & Math.Min(m, n) > lunb & lunb != 1)
            {
                jb = lunb;
            }
            else
            {
                rmatrixlu2(ref a, m, n, ref pivots);
                return;
            }
            
            // ii. Cache-oblivous blocked LU code
            
            luare = new double[m - 1 + 1, jb - 1 + 1];
            temp = new double[n - 1 + 1];
            pivots = new int[Math.Min(m, n) - 1 + 1];
            jmax = Math.Min(m, n);
            j1 = 0;
            // Every panel is jb columns wide except possibly the last. With m = n = 20 and jb = 8,
            // the panels span columns 0-7, 8-15 and 16-19.
            j2 = Math.Min(jmax, jb) - 1;
            while (j1 < jmax)
            {
                j3 = j2 - j1 + 1;
                
                // create "left" temporary matrix,
                // perform "left" LU factorization,
                // transfer factorization back to "a".
                
                k = j1;
                while (k <= m - 1)
                {
                    jjj = 0;
                    j = j1;
                    while (j <= j2)
                    {
                        // The panel holds only rows j1 and below, so luare row 0 is row j1 of a.
                        luare[k - j1, jjj] = a[k, j];
                        jjj = jjj + 1;
                        j = j + 1;
                    }
                    k = k + 1;
                }
                // pivb is relative to the panel and is rebased by j1 below.
                rmatrixlu2(ref luare, m - j1, j3, ref pivb);
                k = j1;
                while (k <= m - 1)
                {
                    jjj = -j1;
                    j = j1;
                    while (j <= j2)
                    {
                        a[k, j] = luare[k - j1, j + jjj];
                        j = j + 1;
                    }
                    k = k + 1;
                }
                
                // swap rows of the "right" part of "a" according to the pivots of LU factorization
                
                k = 0;
                // Swaps are applied in the order they were chosen, since they do not commute.
                // Columns inside the panel were already swapped by rmatrixlu2, so only the columns
                // left and right of the panel are swapped here.
                while (k <= j3 - 1)
                {
                    jp = pivb[k];
                    pivots[j1 + k] = j1 + jp;
                    if (pivb[k] != k)
                    {
                        if (j1 != 0)
                        {
                            j = 0;
                            while (j <= j1 - 1)
                            {
                                temp[j] = a[j1 + k, j];
                                j = j + 1;
                            }
                            j = 0;
                            while (j <= j1 - 1)
                            {
                                a[j1 + k, j] = a[j1 + jp, j];
                                j = j + 1;
                            }
                            j = 0;
                            while (j <= j1 - 1)
                            {
                                a[j1 + jp, j] = temp[j];
                                j = j + 1;
                            }
                        }
                        if (j2 < n - 1)
                        {
                            j = j2 + 1;
                            while (j <= n - 1)
                            {
                                temp[j] = a[j1 + k, j];
                                j = j + 1;
                            }
                            j = j2 + 1;
                            while (j <= n - 1)
                            {
                                a[j1 + k, j] = a[j1 + jp, j];
                                j = j + 1;
                            }
                            j = j2 + 1;
                            while (j <= n - 1)
                            {
                                a[j1 + jp, j] = temp[j];
                                j = j + 1;
                            }
                        }
                    }
                    k = k + 1;
                }
                
                // matrix A2 (right part of A) is updated :
                // * permutation of rows
                // * A2 = inv(L1)*A2 where L1 is unit lower triangular matrix (left part of A)
                // * A2 = A2 - A3*A4 where A3 is rectangular matrix below A2, A4 is upper triangular matrix from QR
                
                if (j2 < n - 1)
                {
                    // This is forward substitution with the unit lower panel. Row k uses rows
                    // j1..k-1, which must already be updated, so rows go top to bottom.
                    k = j1 + 1;
                    while (k <= j2)
                    {
                        j = j1;
                        while (j <= k - 1)
                        {
                            v = a[k, j];
                            jjj = j2 + 1;
                            while (jjj <= n - 1)
                            {
                                a[k, jjj] = a[k, jjj] - v * a[j, jjj];
                                jjj = jjj + 1;
                            }
                            j = j + 1;
                        }
                        k = k + 1;
                    }
                }
                if (j2 < n - 1)
                {
                    // Rows below the panel have their L part times the solved rows subtracted,
                    // leaving the block that the next panel factors.
                    k = j2 + 1;
                    while (k <= m - 1)
                    {
                        j = j1;
                        while (j <= j2)
                        {
                            v = a[k, j];
                            jjj = j2 + 1;
                            while (jjj <= n - 1)
                            {
                                a[k, jjj] = a[k, jjj] - v * a[j, jjj];
                                jjj = jjj + 1;
                            }
                            j = j + 1;
                        }
                        k = k + 1;
                    }
                }
                
                // update j1 and j2 for the next cycle
                
                j1 = j2 + 1;
                j2 = Math.Min(jmax, j1 + jb) - 1;
            }
        }


        /// <summary>
        /// Unblocked LU with partial pivoting, one column at a time. pivots is allocated before the
        /// empty check so it is never null; with m or n zero it has length 0.
        /// </summary>
        private static void rmatrixlu2(ref double[,] a,
            int m,
            int n,
            ref int[] pivots)
        {
            int i = 0;
            int j = 0;
            int jp = 0;
            double[] t1 = new double[0];
            double s = 0;
            int k = 0;

            pivots = new int[Math.Min(m - 1, n - 1) + 1];
            t1 = new double[Math.Max(m - 1, n - 1) + 1];
            if (m == 0 | n == 0)
            {
                return;
            }
            for (j = 0; j <= Math.Min(m - 1, n - 1); j++)
            {

                //
                // Find pivot and test for singularity.
                //
                jp = j;
                // The strict > keeps the earliest row when absolute values tie.
                for (i = j + 1; i <= m - 1; i++)
                {
                    if (Math.Abs(a[i, j]) > Math.Abs(a[jp, j]))
                    {
                        jp = i;
                    }
                }
                pivots[j] = jp;
                // A zero pivot leaves the column unscaled and raises no error. Every entry below
                // it is then zero, so the trailing update changes nothing, and the zero on U's
                // diagonal makes rmatrixtrinverse return false.
                if (a[jp, j] != 0)
                {

                    //
                    // Apply the interchange to rows
                    //
                    if (jp != j)
                    {
                        // The whole row is swapped, including the L multipliers already stored to
                        // its left, so L stays consistent with the permutation.
                        for (k = 0; k <= n - 1; k++)
                        {
                            t1[k] = a[j, k];
                        }
                        for (k = 0; k <= n - 1; k++)
                        {
                            a[j, k] = a[jp, k];
                        }
                        for (k = 0; k <= n - 1; k++)
                        {
                            a[jp, k] = t1[k];
                        }
                    }

                    //
                    // Compute elements J+1:M of J-th column.
                    //
                    if (j < m)
                    {
                        jp = j + 1;
                        s = 1 / a[j, j];
                        for (k = jp; k <= m - 1; k++)
                        {
                            a[k, j] = s * a[k, j];
                        }
                    }
                }
                // At the last step there are either no rows below or no columns to the right left
                // to update.
                if (j < Math.Min(m, n) - 1)
                {

                    //
                    // Update trailing submatrix.
                    //
                    jp = j + 1;
                    for (k = j + 1; k <= m - 1; k++)
                    {
                        s = a[k, j];
                        for (i = jp; i <= n - 1; i++)
                        {
                            a[k, i] = a[k, i] - s * a[j, i];
                        }
                    }
                }
            }
        }
    }


    internal class trinverse
    {
        /*************************************************************************
    Triangular matrix inversion

    The subroutine inverts the following types of matrices:
        * upper triangular
        * upper triangular with unit diagonal
        * lower triangular
        * lower triangular with unit diagonal

    In case of an upper (lower) triangular matrix,  the  inverse  matrix will
    also be upper (lower) triangular, and after the algorithm is  finished in
    the upper (lower) part of A there will be the inverse matrix, and in  the
    strictly lower (upper) part there will be zeros.

    Inputs:
        A       -   matrix, array[0..N-1, 0..N-1]
        N       -   size of matrix A
        IsUpper -   True, if the matrix is upper triangular.
        IsUnit  -   diagonal type:
                    * if True, matrix has unit diagonal (a[i,i] are NOT used)
                    * if False, matrix diagonal is arbitrary

    Outputs:
        A       -   inverse of matrix A, array[0..N-1, 0..N-1]
        
    Result:
        True, if the matrix is not singular.
        False, if the matrix is singular.
    *************************************************************************/
        public static bool rmatrixtrinverse(ref double[,] a,
            int n,
            bool isupper,
            bool isunittriangular)
        {
            bool result = new bool();
            bool nounit = new bool();
            int i = 0;
            int j = 0;
            double v = 0;
            double ajj = 0;
            double[] t = new double[0];
            int k = 0;

            result = true;
            t = new double[n - 1 + 1];
            nounit = !isunittriangular;
            if (isupper)
            {

                //
                // Compute inverse of upper triangular matrix.
                //
                for (j = 0; j <= n - 1; j++)
                {
                    // Columns go left to right, and column j uses inverse columns 0..j-1 already
                    // stored in place. A zero diagonal returns false with the earlier columns
                    // already inverted.
                    if (nounit)
                    {
                        if (a[j, j] == 0)
                        {
                            result = false;
                            return result;
                        }
                        a[j, j] = 1 / a[j, j];
                        ajj = -a[j, j];
                    }
                    else
                    {
                        // With a unit diagonal the stored diagonal is never read or written, so it
                        // may hold other data.
                        ajj = -1;
                    }

                    //
                    // Compute elements 1:j-1 of j-th column.
                    //
                    if (j > 0)
                    {
                        for (i = 0; i <= j - 1; i++)
                        {
                            // t keeps the original column j, because its entries are overwritten
                            // as they are computed. For example, U = [[2,1],[0,4]] becomes
                            // [[0.5,-0.125],[0,0.25]]: a01 first becomes 0.5*1 and is then scaled
                            // by -0.25.
                            t[i] = a[i, j];
                        }
                        for (i = 0; i <= j - 1; i++)
                        {
                            if (i < j - 1)
                            {
                                v = 0.0;
                                for (k = i + 1; k <= j - 1; k++)
                                {
                                    v = v + a[i, k] * t[k];
                                }
                            }
                            else
                            {
                                v = 0;
                            }
                            if (nounit)
                            {
                                // a[i,i] already holds the reciprocal here.
                                a[i, j] = v + a[i, i] * t[i];
                            }
                            else
                            {
                                a[i, j] = v + t[i];
                            }
                        }
                        for (i = 0; i <= j - 1; i++)
                        {
                            // Scaling by -1/U[j,j] comes last, giving inv(U)[0..j-1, j] =
                            // -inv(U)[0..j-1, 0..j-1] * U[0..j-1, j] / U[j,j].
                            a[i, j] = ajj * a[i, j];
                        }
                    }
                }
            }
            else
            {

                //
                // Compute inverse of lower triangular matrix.
                //
                for (j = n - 1; j >= 0; j--)
                {
                    // This mirrors the upper case but runs right to left, so column j uses inverse
                    // columns j+1..n-1 already stored in place.
                    if (nounit)
                    {
                        if (a[j, j] == 0)
                        {
                            result = false;
                            return result;
                        }
                        a[j, j] = 1 / a[j, j];
                        ajj = -a[j, j];
                    }
                    else
                    {
                        ajj = -1;
                    }
                    if (j < n - 1)
                    {

                        //
                        // Compute elements j+1:n of j-th column.
                        //
                        for (i = j + 1; i <= n - 1; i++)
                        {
                            t[i] = a[i, j];
                        }
                        for (i = j + 1; i <= n - 1; i++)
                        {
                            if (i > j + 1)
                            {
                                v = 0.0;
                                for (k = j + 1; k <= i - 1; k++)
                                {
                                    v = v + a[i, k] * t[k];
                                }
                            }
                            else
                            {
                                v = 0;
                            }
                            if (nounit)
                            {
                                a[i, j] = v + a[i, i] * t[i];
                            }
                            else
                            {
                                a[i, j] = v + t[i];
                            }
                        }
                        for (i = j + 1; i <= n - 1; i++)
                        {
                            a[i, j] = ajj * a[i, j];
                        }
                    }
                }
            }
            return result;
        }
    }
    }
}
