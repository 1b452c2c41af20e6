/*
 * Tests biomass for a poplar plantation. A helper opens the window with clone index 7, an area and
 * tree lines, and each tree is worked out with the clone's two-stem equation. Simple random
 * sampling is checked against the mean, the total and the per-hectare values with their intervals;
 * stratified sampling is checked against the weighted mean, the stratum table and the intervals,
 * with t looked up by degrees of freedom. Incomplete lines, a missing clone, missing tree numbers
 * and repeated trees must give one message each and open no result window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static BRIDATIX.Tests.Ui;

namespace BRIDATIX.Tests
{
    public class PlantationTests
    {
        // Clone 8 uses equation 5 with two stems: ln(stems + 1) A dbar^B hbar^C, in g, / 1000 for kg.
        static double Clone8Biomass(int stems, double d1, double h1, double d2, double h2)
        {
            // The mean diameter and the mean height of the two stems go into the power terms. For
            // 2 stems the first factor is ln 3, about 1.0986. The division by 1000 turns grams
            // into kg.
            return Math.Log(stems + 1.0) * 0.0648 * Math.Pow((d1 + d2) / 2, 1.2975) * Math.Pow((h1 + h2) / 2, 0.8281) / 1000.0;
        }

        static double SumSquares(double[] values)
        {
            double mean = values.Average();
            // This is the sum of squared deviations from the mean, not yet divided by any degrees
            // of freedom.
            return values.Sum(x => (x - mean) * (x - mean));
        }

        static GlobalPlantInfoForm OpeningPlantation(string area, string trees)
        {
            GlobalPlantInfoForm plantation = new GlobalPlantInfoForm();
            plantation.Show();
            // Index 7 is the eighth clone in the list. Its label is checked in the results below.
            Find<ComboBox>(plantation, "SpeciescomboBox").SelectedIndex = 7;
            Type(plantation, "PlacetextBox", "Lot 4");
            Type(plantation, "AreaTextBox", area);
            Type(plantation, "DiamHeightRichTextBox", trees);
            return plantation;
        }

        [Fact]
        public void SimpleRandomSampling_ComputesMeanTotalAndPerHectareWithTheirIntervals()
        {
            Run(() =>
            {
                // The first line is a header, and no message is expected for it. Each tree line
                // gives the tree number, the stem count and then a diameter and height for each of
                // two stems.
                GlobalPlantInfoForm plantation = OpeningPlantation("2", "Tree Stems D H D H\n1 2 60 500 70 550\n2 3 65 520 75 600\n3 2 80 650 70 580\n4 2 55 450 60 480");
                Type(plantation, "TotTreeNbTxtBox", "1000");
                // 10 % mortality of 1000 trees leaves the 900 live trees used below.
                Find<NumericUpDown>(plantation, "MortalRateNumUpDown").Value = 10;
                Click(plantation, "CalculateButton");

                double[] trees = { Clone8Biomass(2, 60, 500, 70, 550), Clone8Biomass(3, 65, 520, 75, 600),
                    Clone8Biomass(2, 80, 650, 70, 580), Clone8Biomass(2, 55, 450, 60, 480) };
                // 3.182 is the Student t value for 3 degrees of freedom, that is, 4 trees minus 1.
                double mean = trees.Average(), live = 900, t = 3.182;
                // The expected spread is the live count times the square root of the sum of
                // squares, divided by the 4 trees.
                double spread = live * Math.Sqrt(SumSquares(trees)) / 4;
                double interval = spread * t;
                string results = Results();
                Assert.Contains("Clone :   Populus nigra x Populus maximowiczii", results);
                Assert.Contains("Total number of live trees : 900", results);
                Assert.Contains("Mean Biomass per plant (kg) : " + Fixed(mean, 1), results);
                // Multiplying the live count by the mean per tree gives the total in kg, and
                // dividing by 1000 gives metric tons. The interval is scaled the same way.
                Assert.Contains("Total Biomass of Plantation(metric ton) : " + Fixed(live * mean / 1000, 3) + "  ±  " + Fixed(interval / 1000, 3), results);
                // Per hectare divides both values by the area of 2 ha.
                Assert.Contains("(metric ton ha⁻¹) : " + Fixed(live * mean / 2 / 1000, 3) + "  ±  " + Fixed(interval / 2 / 1000, 3), results);
                Assert.Empty(Messages);
            });
        }

        [Fact]
        public void RefusedInputs_ShowAMessageAndNoResult()
        {
            Run(() =>
            {
                // The line lacks the second height, so it is refused with a single message.
                GlobalPlantInfoForm plantation = OpeningPlantation("2", "1 2 60 500 70");
                Type(plantation, "TotTreeNbTxtBox", "1000");
                Click(plantation, "CalculateButton");
                Assert.StartsWith("Data is not complete and / or valid", Messages.Single());

                Find<ComboBox>(plantation, "SpeciescomboBox").SelectedIndex = -1;
                plantation.Close();
                plantation = new GlobalPlantInfoForm();
                plantation.Show();
                Type(plantation, "AreaTextBox", "2");
                Click(plantation, "CalculateButton");
                // A new window with no clone selected is refused before any result is produced.
                Assert.Equal("Select a Clone on the list ", Messages.Last());
                // Neither refusal opened a results window.
                Assert.Empty(Application.OpenForms.OfType<TextForm>());
            });
        }

        [Fact]
        public void StudentT_TableRows_RowsBetween_AndNoneBelowOneDegree()
        {
            // Degrees of freedom that are in the table give their own row.
            Assert.Equal(12.706, BiomassStatistics.GettingStudentT(1));
            Assert.Equal(2.262, BiomassStatistics.GettingStudentT(9));
            // 35 and 59 fall between rows and get the 30 and 40 rows of the standard table, that
            // is, the nearest smaller row.
            Assert.Equal(2.042, BiomassStatistics.GettingStudentT(35));
            Assert.Equal(2.021, BiomassStatistics.GettingStudentT(59));
            Assert.Equal(1.980, BiomassStatistics.GettingStudentT(120));
            // Above the last finite row the value is 1.96.
            Assert.Equal(1.96, BiomassStatistics.GettingStudentT(500));
            // Zero degrees of freedom gives 0 rather than a table value.
            Assert.Equal(0.0, BiomassStatistics.GettingStudentT(0));
        }

        [Fact]
        public void StratifiedRandomSampling_ComputesStrataTableAndTotals_InFrench()
        {
            Run(() =>
            {
                // The shared language is set before the window opens, so both the labels and the
                // results are in French.
                BiomassUtilities.Lng = "Francais";
                // Stratified lines start with the stratum number, followed by the tree number, the
                // stem count and the two diameter and height pairs.
                GlobalPlantInfoForm plantation = OpeningPlantation("3", "1 1 2 60 500 70 550\n1 2 3 65 520 75 600\n1 3 2 80 650 70 580\n" +
                    "2 1 2 55 450 60 480\n2 2 2 50 400 52 420\n2 3 3 58 470 62 500");
                Check(plantation, "StratifRSampRd");
                GroupBox treeNumbers = Find<GroupBox>(plantation, "TreeNbGrBox");
                GroupBox mortality = Find<GroupBox>(plantation, "MortStratGrBox");
                // The boxes in the group follow stratum order: the first is for stratum 1 and the
                // second for stratum 2.
                treeNumbers.Controls[0].Text = "600";
                treeNumbers.Controls[1].Text = "400";
                ((NumericUpDown)mortality.Controls[1]).Value = 25;
                Click(plantation, "CalculateButton");

                double[][] strata = {
                    new[] { Clone8Biomass(2, 60, 500, 70, 550), Clone8Biomass(3, 65, 520, 75, 600), Clone8Biomass(2, 80, 650, 70, 580) },
                    new[] { Clone8Biomass(2, 55, 450, 60, 480), Clone8Biomass(2, 50, 400, 52, 420), Clone8Biomass(3, 58, 470, 62, 500) } };
                double[] live = { 600, 300 };
                double N = 900, mean = 0, total = 0, variance = 0, dfDenominator = 0;
                for (int h = 0; h < 2; h++)
                {
                    // N·w equals the stratum's live count, so each term is (live_h · √SS_h / 3)²,
                    // with 3 trees per stratum.
                    double w = live[h] / N, term = Math.Pow(N * Math.Sqrt(SumSquares(strata[h])) / 3 * w, 2);
                    mean += w * strata[h].Average();
                    total += live[h] * strata[h].Average();
                    variance += term;
                    // Each stratum contributes term² divided by its 2 degrees of freedom, that is,
                    // 3 trees minus 1.
                    dfDenominator += term * term / 2;
                }
                // The strata are combined as variance² divided by that sum, which gives a
                // degrees-of-freedom value that is usually not a whole number.
                double df = variance * variance / dfDenominator;
                // Rounding away from zero turns, for example, 2.5 into 3 before the table is read.
                double t = BiomassStatistics.GettingStudentT((int)Math.Round(df, MidpointRounding.AwayFromZero));
                double interval = Math.Sqrt(variance) * t;
                string results = Results();
                Assert.Contains("Échantillonnage aléatoire stratifié", results);
                Assert.Contains("Nombre de strates :   2", results);
                // Each stratum row shows its weight to 3 decimals (600/900 gives 0.667) and its
                // mean biomass per tree.
                Assert.Contains("   1          " + Fixed(600 / N, 3) + "          " + Fixed(strata[0].Average(), 1), results);
                Assert.Contains("   2          " + Fixed(300 / N, 3) + "          " + Fixed(strata[1].Average(), 1), results);
                Assert.Contains("Biomasse moyenne par plante(kg) : " + Fixed(mean, 1), results);
                Assert.Contains("(tonne métrique) : " + Fixed(total / 1000, 3) + "  ±  " + Fixed(interval / 1000, 3), results);
                Assert.Contains("(tonne métrique ha⁻¹) : " + Fixed(total / 3 / 1000, 3) + "  ±  " + Fixed(interval / 3 / 1000, 3), results);
                // The results window takes a French title when the language is French.
                Assert.Equal("Résultats", Application.OpenForms.OfType<TextForm>().Single().Text);
                Assert.Empty(Messages);
            });
        }

        [Fact]
        public void StratifiedRefusals_StratumWithoutTreeNumber_TreeNumberNotEntered_SameTreeTwice()
        {
            Run(() =>
            {
                // Stratum 3 appears in a tree line, but there are only two tree-number boxes.
                GlobalPlantInfoForm plantation = OpeningPlantation("3", "1 1 2 60 500 70 550\n3 1 2 55 450 60 480");
                Check(plantation, "StratifRSampRd");
                GroupBox treeNumbers = Find<GroupBox>(plantation, "TreeNbGrBox");
                treeNumbers.Controls[0].Text = "600";
                treeNumbers.Controls[1].Text = "400";
                Click(plantation, "CalculateButton");
                // The data is refused for stratum 3's missing tree number.
                Assert.Equal("For stratum: 3, the number of plants were not entered", Messages.Single());

                Type(plantation, "DiamHeightRichTextBox", "1 1 2 60 500 70 550\n2 1 2 55 450 60 480");
                // Clearing stratum 2's box makes its value unreadable.
                treeNumbers.Controls[1].Text = "";
                Click(plantation, "CalculateButton");
                // Skipping the first message shows that this click added exactly one message.
                Assert.Equal(new[] { "Error on  saving data of strata, format  not correct" }, Messages.Skip(1));
                treeNumbers.Controls[1].Text = "400";

                // Both lines name stratum 1, tree 1.
                Type(plantation, "DiamHeightRichTextBox", "1 1 2 60 500 70 550\n1 1 2 55 450 60 480");
                Click(plantation, "CalculateButton");
                Assert.StartsWith("Data in line of stratum1 Tree: 1 were already loaded", Messages.Last());
                // None of the refused calculations opened a results window.
                Assert.Empty(Application.OpenForms.OfType<TextForm>());
            });
        }
    }
}
