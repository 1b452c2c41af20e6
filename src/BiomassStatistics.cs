using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATIX
{
    /// <summary>
    /// Sample statistics shared by the biomass computations and the sample-size window.
    /// </summary>
    public static class BiomassStatistics
    {
        // Two-sided 95 % Student t values for 1 to 30 degrees of freedom.
        private static readonly double[] StudentT95 =
        {
            12.706, 4.303, 3.182, 2.776, 2.571, 2.447, 2.365, 2.306, 2.262, 2.228,
            2.201, 2.179, 2.160, 2.145, 2.131, 2.120, 2.110, 2.101, 2.093, 2.086,
            2.080, 2.074, 2.069, 2.064, 2.060, 2.056, 2.052, 2.048, 2.045, 2.042
        };

        /// <summary>
        /// Two-sided 95 % Student t for df degrees of freedom: the table from 1 to 30, then the rows
        /// 40, 60 and 120, the nearest lower row between two, and 1.96 beyond 120. Below one degree
        /// of freedom there is no t value, and 0 is returned.
        /// </summary>
        public static double GettingStudentT(int df)
        {
            if (df < 1) return 0.0;
            if (df <= 30) return StudentT95[df - 1];
            if (df < 40) return StudentT95[29];
            if (df < 60) return 2.021;
            if (df < 120) return 2.000;
            if (df == 120) return 1.980;
            return 1.96;
        }

        public static double CalculatingMean(Dictionary<int, double> values)
        {
            return values.Average(x => x.Value);
        }

        /// <summary>
        /// Sum of the squared deviations of the values from mean.
        /// </summary>
        public static double CalculatingSumSquares(Dictionary<int, double> values, double mean)
        {
            return CalculatingSumSquares(values.Values, mean);
        }

        public static double CalculatingSumSquares(IEnumerable<double> values, double mean)
        {
            return values.Sum(x => (x - mean) * (x - mean));
        }

        /// <summary>
        /// Standard error of the mean of count plots drawn from the NbPlotInLand plots that fit in
        /// the land, with the finite population correction.
        /// </summary>
        public static double CalculatingSDMean(int count, int NbPlotInLand, double sumSquares)
        {
            return Math.Sqrt(sumSquares / (count - 1) / count * (1.0 - (double)count / NbPlotInLand));
        }
    }
}
