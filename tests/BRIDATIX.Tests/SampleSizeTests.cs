/*
 * Tests the sample-size window, which is reached from the language window through the options
 * window. A pilot sample is turned into a sample size for simple random sampling through its
 * coefficient of variation, or for stratified sampling with optimum allocation. Each refused input
 * gives one message and no results window.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static BRIDATIX.Tests.Ui;

namespace BRIDATIX.Tests
{
    public class SampleSizeTests
    {
        /// <summary>
        /// The allowed error is a percentage. For stratified sampling the tree box takes one count
        /// per stratum, and each pilot line starts with its stratum number.
        /// </summary>
        static OptionSampleMethodForm OpeningSampleSize(decimal error, string trees, string pilot)
        {
            OptionLangageMainForm language = new OptionLangageMainForm();
            language.Show();
            Click(language, "EnglishButton");
            Click(Window<OptionCalculForm>(), "SampleMethodButton");
            OptionSampleMethodForm sampleSize = Window<OptionSampleMethodForm>();
            Find<NumericUpDown>(sampleSize, "ErrorNumUpDown").Value = error;
            Type(sampleSize, "TreeNbTextBox", trees);
            Type(sampleSize, "PilotTextBox", pilot);
            return sampleSize;
        }

        [Fact]
        public void SimpleRandomSampling_SampleSizeFromPilotCoefficientOfVariation()
        {
            Run(() =>
            {
                OptionSampleMethodForm sampleSize = OpeningSampleSize(12, "1000", "10\n12\n9\n14\n11\n13\n8\n12");
                Click(sampleSize, "CalculateButton");
                // mean 11.125, s² = 28.875 / 7, CV = 18.256 %; n = t² CV² N / (N E² + t² CV²) is 11.09 with
                // t(11) = 2.201, so n = 12, whose t is the same.
                double cv = 100 * Math.Sqrt(28.875 / 7) / 11.125, t = 2.201;
                // The test first confirms that its own formula gives 12, so that the result check
                // below does not rest on the bare number alone.
                Assert.Equal(12, (int)Math.Ceiling(t * t * cv * cv * 1000 / (1000 * 144 + t * t * cv * cv)));
                string results = Results();
                Assert.Contains("Pilot mean : 11.125", results);
                Assert.Contains("CV (%) : " + Fixed(cv, 2), results);
                Assert.Contains("t : 2.201", results);
                Assert.Contains("Sample size (n) : 12", results);
            });
        }

        [Fact]
        public void StratifiedRandomSampling_OptimumAllocation()
        {
            Run(() =>
            {
                // Stratum 1 has 600 trees and 4 pilot values; stratum 2 has 400 trees and 5 pilot
                // values.
                OptionSampleMethodForm sampleSize = OpeningSampleSize(8, "600 400", "1 10\n1 12\n1 9\n1 14\n2 20\n2 25\n2 22\n2 27\n2 18");
                Check(sampleSize, "StratifRSampRd");
                Click(sampleSize, "CalculateButton");
                // These are sample standard deviations: the divisor is n - 1, so 3 and 4, and
                // 11.25 and 22.4 are the stratum means.
                double s1 = Math.Sqrt(new[] { 10.0, 12, 9, 14 }.Sum(y => (y - 11.25) * (y - 11.25)) / 3);
                double s2 = Math.Sqrt(new[] { 20.0, 25, 22, 27, 18 }.Sum(y => (y - 22.4) * (y - 22.4)) / 4);
                // The weights 0.6 and 0.4 are 600 and 400 out of 1000 trees.
                double sumWs = 0.6 * s1 + 0.4 * s2, sumWs2 = 0.6 * s1 * s1 + 0.4 * s2 * s2;
                // B is 8 % of the weighted mean, 0.6·11.25 + 0.4·22.4 = 15.71, which gives 1.2568.
                // 2.086 is the t value for 20 degrees of freedom, that is, n = 21 minus 1.
                double B = 8 * (0.6 * 11.25 + 0.4 * 22.4) / 100, t = 2.086;
                // The divisor 1000 is the total number of trees.
                Assert.Equal(21, (int)Math.Ceiling(t * t * sumWs * sumWs / (B * B + t * t * sumWs2 / 1000)));
                string results = Results();
                Assert.Contains("t : 2.086", results);
                Assert.Contains("Sample size (n) : 21", results);
                // Each stratum gets n · W_h · s_h / ΣW·s trees, rounded up. Its row gives the
                // stratum, the tree count, the mean, s and that allocation.
                Assert.Contains("1    600    11.250    " + Fixed(s1, 3) + "    " + Math.Ceiling(21 * 0.6 * s1 / sumWs), results);
                Assert.Contains("2    400    22.400    " + Fixed(s2, 3) + "    " + Math.Ceiling(21 * 0.4 * s2 / sumWs), results);
            });
        }

        [Fact]
        public void RefusedInputs_ComputeNothing()
        {
            Run(() =>
            {
                OptionSampleMethodForm sampleSize = OpeningSampleSize(10, "1000", "12");
                Click(sampleSize, "CalculateButton");
                // Each step keeps the earlier inputs, so the boxes carry their values into the
                // next click.
                Type(sampleSize, "PilotTextBox", "12\nabc");
                Click(sampleSize, "CalculateButton");
                // The pilot still contains "abc", but the message expected here is about the tree
                // count, so the tree count is checked before the pilot lines.
                Type(sampleSize, "TreeNbTextBox", "100.5");
                Click(sampleSize, "CalculateButton");
                Check(sampleSize, "StratifRSampRd");
                Type(sampleSize, "TreeNbTextBox", "600 400 200");
                Type(sampleSize, "PilotTextBox", "1 10\n1 12\n2 20\n2 25");
                Click(sampleSize, "CalculateButton");
                // Every click added exactly one message, in this order.
                Assert.Equal(new[] { "The pilot sample needs at least two values (in each stratum)", "Pilot sample line is not valid: abc",
                    "The number of trees must be a whole number: 100.5", "The numbers of trees do not match the strata of the pilot sample" }, Messages);
                Assert.Empty(Application.OpenForms.OfType<TextForm>());
            });
        }
    }
}
