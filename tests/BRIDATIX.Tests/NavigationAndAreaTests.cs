/*
 * Tests moving between windows and computing areas. Opening a window from a menu hides the menu,
 * and Back shows it again. Areas come from coordinate lists, either in metres or in longitude and
 * latitude with a coordinate system chosen from a list, and the area window hands the last
 * computed value back to the window that opened it. Bad coordinates, or a missing coordinate
 * system, give one message and no area.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static BRIDATIX.Tests.Ui;

namespace BRIDATIX.Tests
{
    public class NavigationAndAreaTests
    {
        [Fact]
        public void StandTypeMenu_OpensEachBiomassWindow_BackReturns()
        {
            Run(() =>
            {
                OptionLangageMainForm language = new OptionLangageMainForm();
                language.Show();
                Click(language, "EnglishButton");
                OptionCalculForm options = Window<OptionCalculForm>();
                Click(options, "CalculBiomButton");
                OptionStandTypeForm standType = Window<OptionStandTypeForm>();
                // Opening the next window hides the one that opened it rather than closing it.
                Assert.False(options.Visible);

                Click(standType, "PlantationButton");
                Assert.Equal("Simple random sampling", Find<RadioButton>(Window<GlobalPlantInfoForm>(), "SimpleRSampRd").Text);
                Assert.False(standType.Visible);
                Click(Window<GlobalPlantInfoForm>(), "BackButton");
                // Back makes the menu visible again.
                Assert.True(standType.Visible);

                Click(standType, "UncultivatedButton");
                Click(Window<GlobalUncultiInfoForm>(), "BackButton");
                Assert.True(standType.Visible);

                Click(standType, "BackButton");
                Assert.True(options.Visible);
                // Back on the stand-type menu closes it, not just hides it: it is no longer among
                // the open forms.
                Assert.Empty(Application.OpenForms.OfType<OptionStandTypeForm>());
            });
        }

        [Fact]
        public void StandTypeMenu_InFrench()
        {
            Run(() =>
            {
                // Setting the shared language before the form is built gives it French captions.
                BiomassUtilities.Lng = "Francais";
                OptionStandTypeForm standType = new OptionStandTypeForm();
                standType.Show();
                Assert.Equal("Biomasse sur terrain en friche", Find<Button>(standType, "UncultivatedButton").Text);
                Click(standType, "UncultivatedButton");
                Assert.Equal("BRIDATIX - Calcul de biomasse sur terrain en friche", Window<GlobalUncultiInfoForm>().Text);
            });
        }

        [Fact]
        public void AreaOfSquareInMetres_IsHandedBackInTheChosenUnit()
        {
            Run(() =>
            {
                GlobalPlantInfoForm plantation = new GlobalPlantInfoForm();
                plantation.Show();
                // The unit chosen in the plantation window decides the unit of the value handed
                // back.
                Check(plantation, "SqMetreradioButton");
                Click(plantation, "CalculAreaButton");
                CalculateAreaForm areaForm = Window<CalculateAreaForm>();
                Type(areaForm, "CoordinaRichTextBox", "0,0\n100,0\n100,100\n0,100");
                Click(areaForm, "CalculAreaButton");
                // A 100 m by 100 m square is 10000 m², which the message gives as 1 hectare.
                Assert.Contains("Area calculated:  1Hectares", Messages);
                Click(areaForm, "BackButton");
                Assert.True(plantation.Visible);
                // Because square metres were chosen, the box receives 10000 rather than 1.
                Assert.Equal("10000", Find<TextBox>(plantation, "AreaTextBox").Text);
            });
        }

        [Fact]
        public void AreaOfLongitudeLatitudePolygon_ThroughUtm()
        {
            Run(() =>
            {
                GlobalUncultiInfoForm land = new GlobalUncultiInfoForm();
                land.Show();
                Click(land, "CalculAreaButton");
                CalculateAreaForm areaForm = Window<CalculateAreaForm>();
                Check(areaForm, "long_latUnitButton");
                // A coordinate system must be selected before a longitude and latitude polygon can
                // be computed, as the last test shows.
                Find<ComboBox>(areaForm, "CoordSystemOptionBox").SelectedIndex = 1;
                // West minutes in degrees and minutes, with a space after each comma.
                Type(areaForm, "CoordinaRichTextBox", "-71 18, 46.77\n-71.29, 46.77\n-71.29, 46.78\n-71 18, 46.78");
                Click(areaForm, "CalculAreaButton");
                // -71 18 is read as -71°18′, that is -71.30°, so the polygon spans 0.01° each way.
                // The area is taken from the only message so far.
                Assert.InRange(double.Parse(Messages.Single().Replace("Area calculated:  ", "").Replace("Hectares", "")), 84.0, 86.0);
                // Just west of -79°, in the same zone as the points east of it.
                Type(areaForm, "CoordinaRichTextBox", "-79.005,46.77\n-78.995,46.77\n-78.995,46.78\n-79.005,46.78");
                Click(areaForm, "CalculAreaButton");
                // Each calculation adds one message, so the newest one is the last.
                Assert.InRange(double.Parse(Messages.Last().Replace("Area calculated:  ", "").Replace("Hectares", "")), 84.0, 86.0);
                // Only this last polygon's area is expected in the land window after Back.
                Type(areaForm, "CoordinaRichTextBox", "-71.30,46.77\n-71.29,46.77\n-71.29,46.78\n-71.30,46.78");
                Click(areaForm, "CalculAreaButton");
                Click(areaForm, "BackButton");
                // 0.01° of longitude at 46.775° is about 763 m and 0.01° of latitude about 1112 m.
                double hectares = double.Parse(Find<TextBox>(land, "AreaTextBox").Text);
                Assert.InRange(hectares, 84.0, 86.0);
            });
        }

        [Fact]
        public void CoordinateThatDoesNotParse_OrMissingCoordinateSystem_IsReported_WithNoArea()
        {
            Run(() =>
            {
                CalculateAreaForm areaForm = new CalculateAreaForm();
                areaForm.Show();
                Type(areaForm, "CoordinaRichTextBox", "0,0\n100,0\nabc,100\n0,100");
                Click(areaForm, "CalculAreaButton");
                // The loading error is the only message, so no area is reported for a line that
                // does not parse.
                Assert.StartsWith("Error on method  of loading of coordinates", Messages.Single());

                Check(areaForm, "long_latUnitButton");
                Type(areaForm, "CoordinaRichTextBox", "-71.30,46.77\n-71.29,46.77\n-71.29,46.78");
                Click(areaForm, "CalculAreaButton");
                // Only three points are given, but the missing coordinate system is what gets
                // reported.
                Assert.Equal("You must select a coordinate system", Messages.Last());
                // Two messages in total show that neither refused calculation added an area
                // message.
                Assert.Equal(2, Messages.Count);
            });
        }
    }
}
