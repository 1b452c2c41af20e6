/*
 * Tests the program's start, the language choice and the help windows. The first test runs the
 * program's real entry point and drives it from a timer, keeping what it sees in locals that are
 * checked after the program ends. The other tests build the windows themselves and compare each
 * help text with a string from HelpForm's resources, keyed by the window name.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static BRIDATIX.Tests.Ui;

namespace BRIDATIX.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsLanguageWindow_EnglishOpensOptions_ClosingOptionsEndsProgram()
        {
            string languageTitle = null, optionsTitle = null;
            bool languageHidden = false;
            Run(() =>
            {
                // The timer fires inside the message loop that the entry point starts, so the
                // steps run while the program is running.
                Timer steps = new Timer { Interval = 100 };
                steps.Tick += (sender, e) =>
                {
                    // Stopping the timer first makes the steps run only once.
                    steps.Stop();
                    Form language = Window<OptionLangageMainForm>();
                    languageTitle = language.Text;
                    Click(language, "EnglishButton");
                    Form options = Window<OptionCalculForm>();
                    optionsTitle = options.Text;
                    // Choosing English hides the language window rather than closing it.
                    languageHidden = !language.Visible;
                    options.Close();
                };
                steps.Start();
                // Main takes no arguments, so it is invoked with null arguments. The call returns
                // only after the options window is closed, which ends the program.
                typeof(OptionLangageMainForm).Assembly.EntryPoint.Invoke(null, null);
            });
            Assert.Equal(" ENBIOCAL / BRIDATIX", languageTitle);
            Assert.Equal("ENBIOCAL", optionsTitle);
            Assert.True(languageHidden);
        }

        [Fact]
        public void FrenchButton_OpensOptionsInFrench()
        {
            Run(() =>
            {
                OptionLangageMainForm language = new OptionLangageMainForm();
                language.Show();
                Click(language, "FrancaisButton");
                Form options = Window<OptionCalculForm>();
                Assert.Equal("BRIDATIX", options.Text);
                Assert.Equal("Calcul de la biomasse", Find<Button>(options, "CalculBiomButton").Text);
                // The French button sets the shared language that later windows read.
                Assert.Equal("Francais", BiomassUtilities.Lng);
            });
        }

        [Fact]
        public void HelpOfEachWindow_ShowsThatWindowsText()
        {
            Run(() =>
            {
                // Each help text is stored under the name of its window. French texts use the key
                // ending in FR_str.
                ComponentResourceManager resources = new ComponentResourceManager(typeof(HelpForm));
                OptionLangageMainForm language = new OptionLangageMainForm();
                language.Show();
                Click(language, "HelpButton");
                string general = Find<RichTextBox>(Window<HelpForm>(), "HelpRichTextBox").Text;
                Assert.Contains("English", general);
                Assert.Contains("Français", general);
                Window<HelpForm>().Close();

                Click(language, "FrancaisButton");
                Click(Window<OptionCalculForm>(), "HelpButton");
                Assert.Equal(resources.GetString("OptionCalculFormFR_str"), Find<RichTextBox>(Window<HelpForm>(), "HelpRichTextBox").Text);
                Assert.Equal("BRIDATIX - Aide", Window<HelpForm>().Text);
                Window<HelpForm>().Close();

                // Going back to English makes each window below show the help text stored under
                // its plain name.
                BiomassUtilities.Lng = "English";
                Form[] windows = { new OptionCalculForm(), new OptionSampleMethodForm(), new OptionStandTypeForm(), new GlobalPlantInfoForm(),
                    new GlobalUncultiInfoForm(), new CalculateAreaForm(), new CustomizeEqForm() };
                string[] keys = { "OptionCalculForm", "OptionSampleMethodForm", "OptionStandTypeForm", "GlobalPlantInfoForm",
                    "GlobalUncultiInfoForm", "CalculateAreaForm", "CustomizeEqForm" };
                for (int i = 0; i < windows.Length; i++)
                {
                    windows[i].Show();
                    Click(windows[i], "HelpButton");
                    string text = Find<RichTextBox>(Window<HelpForm>(), "HelpRichTextBox").Text;
                    // The key names the window whose help text failed.
                    Assert.False(string.IsNullOrWhiteSpace(text), keys[i]);
                    Assert.Equal(resources.GetString(keys[i]), text);
                    Window<HelpForm>().Close();
                    windows[i].Close();
                }
            });
        }
    }
}
