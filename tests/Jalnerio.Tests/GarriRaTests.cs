/*
 * Checks least-squares regression and matrix inversion and transposition, including the singular
 * case where a fit must clear its old results.
 */
using System;
using GarriRa;
using Xunit;

namespace Jalnerio.Tests
{
    public class GarriRaTests
    {
        [Fact]
        public void RegressionFitsALine()
        {
            // y = 2x exactly, so the intercept Coef[0] is 0, the slope is 2, R2 is 1 and x = 5
            // predicts 10.
            Regression r = new Regression(new double[] { 2, 4, 6 }, new double[,] { { 1 }, { 2 }, { 3 } });
            r.RegressLeastSquares();
            Assert.Equal(0, r.Coef[0], 9);
            Assert.Equal(2, r.Coef[1], 9);
            Assert.Equal(1, r.R2, 9);
            Assert.Equal(10, r.Predict(new double[] { 5 }), 9);
        }
        [Fact]
        public void MatrixInverseTimesTheMatrixIsTheIdentity()
        {
            Matrix m = new Matrix(new double[,] { { 4, 7, 2 }, { 3, 6, 1 }, { 2, 5, 3 } });
            double[,] product = Matrix.Multiply(m.Inverse(), m).Elements;
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    Assert.Equal(i == j ? 1 : 0, product[i, j], 9);
            Assert.Equal(new double[,] { { 4, 3, 2 }, { 7, 6, 5 }, { 2, 1, 3 } }, Matrix.GetTranspose(m));
        }

        [Fact]
        public void ASingularFitLeavesNoCoefficients()
        {
            // The second row is twice the first, so the determinant is 0 and inversion throws.
            Assert.Throws<InvalidOperationException>(() => new Matrix(new double[,] { { 1, 2 }, { 2, 4 } }).Inverse());
            Regression r = new Regression(new double[] { 2, 4, 6 }, new double[,] { { 1 }, { 2 }, { 3 } });
            r.RegressLeastSquares();
            // After a good fit, collinear columns must clear Coef and set R2 to NaN rather than
            // keep the earlier results.
            r.Xvars = new double[,] { { 1, 2 }, { 2, 4 }, { 3, 6 } };
            r.RegressLeastSquares();
            Assert.Null(r.Coef);
            Assert.Equal(double.NaN, r.R2);
            // A regression with Y values and no X matrix must return without throwing.
            new Regression { Yvars = new double[] { 1, 2 } }.RegressLeastSquares();
        }
    }
}
