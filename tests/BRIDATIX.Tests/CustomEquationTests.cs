/*
 * Tests custom biomass equations through the uncultivated-land window: one is saved to a file, the
 * customizations are deleted and the file is imported again; another is entered when a tree line
 * names an unknown species code; others are imported from a file. Each test then checks the
 * per-hectare result against the same equation worked out here. The Answer delegate picks the
 * reply to each message box from its text, and OnModal drives the window that opens during the
 * calculation.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static BRIDATIX.Tests.Ui;

namespace BRIDATIX.Tests
{
    public class CustomEquationTests
    {
        /// <summary>
        /// Equation 8 takes two parameters, A and B. The checks below evaluate it as A·d^B.
        /// </summary>
        static void EnteringEquation8(Form custom, string a, string b)
        {
            Check(custom, "Eq8Button");
            Keying(custom, "ParamAbox", a);
            Keying(custom, "ParamBbox", b);
        }

        // Three plots of 400 m², one tree each, of diameter 10, 12 and 8 cm, biomass in kg.
        static string ExpectedPerHectare(Func<double, double> biomass)
        {
            // Each plot's biomass in kg is divided by 0.04 ha (400 m²) to give kg per hectare. For
            // A = 0.1 and B = 2.5, d = 10 gives 31.62 kg and so 790.6 kg/ha. The three plots are
            // then averaged.
            double mean = new[] { 10.0, 12, 8 }.Average(d => biomass(d) / 0.04);
            // The mean is converted from kg to metric tons and formatted to 3 decimals. The text
            // ends at the "±" so that the interval is not checked.
            return "(metric ton ha⁻¹) : " + Fixed(mean / 1000, 3) + "  ±  ";
        }

        [Fact]
        public void SavedEquation_ExportedDeletedImported_IsUsedForItsCode()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            Run(() =>
            {
                // Questions, which are texts ending in "?", get Yes. Every other message gets OK.
                Answer = text => text.EndsWith("?") ? DialogResult.Yes : DialogResult.OK;
                // Plot 3 writes the code in lowercase. The expected value applies the XYZ equation
                // to all three trees, so that line must reach the same custom equation.
                GlobalUncultiInfoForm land = UncultivatedLandTests.OpeningLand("1 XYZ 1 DBH 10 0\n2 XYZ 1 DBH 12 0\n3 xyz 1 DBH 8 0");
                Click(land, "Custombutton");
                CustomizeEqForm custom = Window<CustomizeEqForm>();
                Type(custom, "SppCodetextBox", "XYZ");
                EnteringEquation8(custom, "1e-1", "2.5");
                ChoosingFile(path);
                Click(custom, "SaveButton");
                // A saved line holds the code, the equation number, three unit fields and then the
                // parameters. "1e-1" is written back as 0.1, so the value is stored after parsing,
                // not as it was typed.
                Assert.Equal("XYZ 8 cm m kg 0.1 2.5", File.ReadAllText(path).Trim());

                Click(land, "Custombutton");
                Click(Window<CustomizeEqForm>(), "DeleteCustom");
                Assert.Contains("All customizations have been deleted", Messages);
                // After deletion the dictionary is null, not empty.
                Assert.Null(BiomassUtilities.CustomParamsDic);
                Click(Window<CustomizeEqForm>(), "CloseButton");

                ChoosingFile(path);
                Click(land, "CustoFileButoon");
                Click(land, "CalculateButton");
                // The equation comes only from the imported file, because the dictionary was
                // cleared before the import.
                Assert.Contains(ExpectedPerHectare(d => 0.1 * Math.Pow(d, 2.5)), Results());
            });
            File.Delete(path);
        }

        [Fact]
        public void UnknownCodeInTreeLines_OpensTheWindowForIt_AndTheComputationGoesOn()
        {
            Run(() =>
            {
                // The prompt starting "New equations" gets No. Other questions get Yes.
                Answer = text => text.StartsWith("New equations") ? DialogResult.No : text.EndsWith("?") ? DialogResult.Yes : DialogResult.OK;
                OnModal = form =>
                {
                    // The window that opens for the unknown code already holds that code.
                    Assert.Equal("ABC", Find<TextBox>(form, "SppCodetextBox").Text);
                    EnteringEquation8(form, "0.2", "2");
                    Click(form, "SaveButton");
                };
                GlobalUncultiInfoForm land = UncultivatedLandTests.OpeningLand("1 ABC 1 DBH 10 0\n2 ABC 1 DBH 12 0\n3 ABC 1 DBH 8 0");
                Click(land, "CalculateButton");
                Assert.StartsWith("Species code: ABC is not in the database.", Messages[0]);
                // The calculation goes on after the modal window closes and uses the equation just
                // saved: 0.2·d².
                Assert.Contains(ExpectedPerHectare(d => 0.2 * d * d), Results());
            });
        }

        [Fact]
        public void LogEquations_Base10Entered_WithANegativeParameter_AndQuadraticImported()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            File.WriteAllText(path, "QUA 6 cm m kg -2 1.5 0.3\n");
            Run(() =>
            {
                Answer = text => text.StartsWith("New equations") ? DialogResult.No : text.EndsWith("?") ? DialogResult.Yes : DialogResult.OK;
                OnModal = form =>
                {
                    // Equation 3 is checked as 10^(A + B·log10 d). With A = -1 and B = 2, d = 10
                    // gives 10^1 = 10 kg.
                    Check(form, "Eq3Button");
                    Keying(form, "ParamAbox", "-1");
                    Keying(form, "ParamBbox", "2");
                    Click(form, "SaveButton");
                };
                GlobalUncultiInfoForm land = UncultivatedLandTests.OpeningLand("1 LOG 1 DBH 10 0\n2 LOG 1 DBH 12 0\n3 LOG 1 DBH 8 0");
                Click(land, "CalculateButton");
                Assert.Contains(ExpectedPerHectare(d => Math.Pow(10, -1 + 2 * Math.Log10(d))), Results());

                ChoosingFile(path);
                Click(land, "CustoFileButoon");
                // The new tree lines replace the LOG lines, so this calculation uses only the
                // imported QUA equation.
                Type(land, "DiamHeightRichTextBox", "1 QUA 1 DBH 10 0\n2 QUA 1 DBH 12 0\n3 QUA 1 DBH 8 0");
                Click(land, "CalculateButton");
                // Equation 6 is checked as exp(A + B·ln d + C·(ln d)²) with the file's -2, 1.5 and
                // 0.3.
                Assert.Contains(ExpectedPerHectare(d => Math.Exp(-2 + 1.5 * Math.Log(d) + 0.3 * Math.Pow(Math.Log(d), 2))), Results());
            });
            File.Delete(path);
        }

        [Fact]
        public void ImportedLineWithTooFewParameters_IsRefused()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            // The XYZ line gives equation 8 only one parameter. The QRS line is complete.
            File.WriteAllText(path, "XYZ 8 cm m kg 0.1\nQRS 16 mm cm gr 0.5\n");
            Run(() =>
            {
                BiomassUtilities.ImportingTxtFile_CustomParams(path);
                Assert.Equal("The code Species : XYZ. The Equation number 8 and parameters list are  not valid ", Messages.Single());
                // Refusing one line does not stop the import: the next valid line is still added.
                Assert.Equal(new[] { "QRS" }, BiomassUtilities.CustomParamsDic.Keys.ToArray());
            });
            File.Delete(path);
        }
    }
}
