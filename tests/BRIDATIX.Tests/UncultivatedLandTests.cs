/*
 * Checks the uncultivated-land biomass screen end to end. Each test opens the form for a 10 ha
 * area with 400 m² plots, enters tree lines, clicks Calculate and compares the result text with
 * values the test computes itself. Other tests cover lines that are refused and the statistics
 * helper.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static BRIDATIX.Tests.Ui;

namespace BRIDATIX.Tests
{
    public class UncultivatedLandTests
    {
        // Balsam fir (SAB), DBH in cm and height in m: d² h (0.018308 - 0.002258) kg.
        static double Fir(double d, double h)
        {
            // For example, Fir(10, 8) = 100 · 8 · 0.01605 = 12.84 kg.
            return d * d * h * (0.018308 - 0.002258);
        }

        /// <summary>
        /// The form stays open, so callers can enter new tree lines and calculate again. A 400 m²
        /// plot is 0.04 ha, which is why the tests divide by 0.04.
        /// </summary>
        internal static GlobalUncultiInfoForm OpeningLand(string trees)
        {
            GlobalUncultiInfoForm land = new GlobalUncultiInfoForm();
            land.Show();
            Type(land, "PlacetextBox", "Bush 2");
            Type(land, "AreaTextBox", "10");
            Check(land, "SqMtPlotRdButton");
            Type(land, "PlotAreaBox", "400");
            Type(land, "DiamHeightRichTextBox", trees);
            return land;
        }

        [Fact]
        public void ThreePlots_GiveBiomassPerHectareAndTotalWithTheirIntervals()
        {
            Run(() =>
            {
                GlobalUncultiInfoForm land = OpeningLand("Plot Species Tree Type D H\n1 SAB 1 DBH 10 8\n1 SAB 2 DBH 12 9\n2 SAB 1 DBH 15 10\n3 SAB 1 DBH 8 6\n3 SAB 2 DBH 20 12");
                Click(land, "CalculateButton");

                // Gives kg per hectare for each plot; for example, plot 2 is 225 · 10 · 0.01605 /
                // 0.04 = 902.8125.
                double[] plots = { (Fir(10, 8) + Fir(12, 9)) / 0.04, Fir(15, 10) / 0.04, (Fir(8, 6) + Fir(20, 12)) / 0.04 };
                double mean = plots.Average();
                double sumSquares = plots.Sum(x => (x - mean) * (x - mean));
                // Sample variance over n − 1 = 2, divided by n = 3, times the finite-population
                // correction 1 − 3/250 (10 ha of 0.04 ha plots is 250), then scaled by 4.303, the
                // two-sided 95% Student t for 2 degrees of freedom.
                double interval = Math.Sqrt(sumSquares / 2 / 3 * (1 - 3.0 / 250)) * 4.303;
                string results = Results();
                Assert.Contains("Number of plots:   3", results);
                Assert.Contains("(metric ton ha⁻¹) : " + Fixed(mean / 1000, 3) + "  ±  " + Fixed(interval / 1000, 3), results);
                // The total is the per-hectare value times the 10 ha area.
                Assert.Contains("(metric Ton) : " + Fixed(mean * 10 / 1000, 3) + "  ±  " + Fixed(interval * 10 / 1000, 3), results);
                Assert.Empty(Messages);

                // Ash by root-collar diameter: the height enters the logarithm with d².
                Type(land, "DiamHeightRichTextBox", "1 FRA 1 DRC 5 4\n2 FRA 1 DRC 6 5\n3 FRA 1 DRC 4 3");
                Click(land, "CalculateButton");
                // Only the mean is recomputed here, so the assertion checks the text up to the ±
                // sign.
                double ash = new[] { 5 * 5 * 4.0, 6 * 6 * 5, 4 * 4 * 3 }.Average(d2h => Math.Pow(10, Math.Log10(d2h) * 0.9923 + 1.3518) / 1000 / 0.04);
                Assert.Contains("(metric ton ha⁻¹) : " + Fixed(ash / 1000, 3) + "  ±  ", Results());
            });
        }

        [Fact]
        public void RefusedLines_UnknownCodeAnsweredNo_MissingField()
        {
            Run(() =>
            {
                // Questions end with "?" and get No; every other message gets OK.
                Answer = text => text.EndsWith("?") ? DialogResult.No : DialogResult.OK;
                GlobalUncultiInfoForm land = OpeningLand("1 XYZ 1 DBH 10 8");
                Click(land, "CalculateButton");
                Assert.StartsWith("Species code: XYZ is not in the database.", Messages[0]);
                // This second message only appears after the question is answered No.
                Assert.StartsWith("Species code: XYZ  does not exist.", Messages[1]);

                Type(land, "DiamHeightRichTextBox", "1 SAB 1 DBH 10");
                Click(land, "CalculateButton");
                Assert.StartsWith("Data is not complete and / or valid", Messages.Last());
                // Neither refused run opened a result window.
                Assert.Empty(Application.OpenForms.OfType<TextForm>());
            });
        }

        [Fact]
        public void StandardErrorOfTheMean_UsesTheFinitePopulationCorrection()
        {
            // With 3 plots out of 10 and a sum of squares of 8, the correction is 1 − 3/10 = 0.7,
            // checked to 12 decimals.
            Assert.Equal(Math.Sqrt(8.0 / 2 / 3 * 0.7), BiomassStatistics.CalculatingSDMean(3, 10, 8.0), 12);
            // When every plot is sampled, the correction is zero and so is the error.
            Assert.Equal(0.0, BiomassStatistics.CalculatingSDMean(4, 4, 8.0));
        }
    }
}
