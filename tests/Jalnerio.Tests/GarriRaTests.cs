using GarriRa;
using Xunit;

namespace Jalnerio.Tests
{
    public class GarriRaTests
    {
        [Fact]
        public void RegressionFitsALine()
        {
            Regression r = new Regression(new double[] { 2, 4, 6 }, new double[,] { { 1 }, { 2 }, { 3 } });
            r.RegressLeastSquares();
            Assert.Equal(0, r.Coef[0], 9);
            Assert.Equal(2, r.Coef[1], 9);
            Assert.Equal(1, r.R2, 9);
            Assert.Equal(10, r.Predict(new double[] { 5 }), 9);
        }
    }
}
