/*
 * Collects a bushland inventory (location, total land area, plot area and one row per tree, typed
 * or loaded into the rich text box) and turns it into a biomass estimate. On Compute, the rows are
 * parsed into a DataStrctUnCultived. That object then derives per-tree and per-plot biomass, a
 * mean per hectare with a Student-t margin, and totals scaled by the land area. The result is
 * shown as English or French text in a TextForm. The Area and PlotArea fields always hold
 * hectares: the text-box handlers convert into them, and the unit radio buttons re-render from
 * them. Helper windows are kept in fields so the form's Dispose can release them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Globalization;

namespace BRIDATIX
{
    public partial class GlobalUncultiInfoForm : Form
    {
        /// <summary>
        /// Holds the most recently opened help window; the designer's Dispose releases it together
        /// with this form.
        /// </summary>
        HelpForm HelpForm = null;
        /// <summary>
        /// Parsed tree rows and the dictionaries derived from them. It is created lazily by the
        /// custom-equation and Compute paths, and disposed and nulled by InitializeData on Reset.
        /// </summary>
        DataStrctUnCultived uncultData = null;
        /// <summary>
        /// Replaced on every Calculate Area click; its Area property is read back when that window
        /// closes.
        /// </summary>
        CalculateAreaForm areaForm = null;
        /// <summary>
        /// The custom-equation window opened from here. A previous one is disposed before a new one
        /// is made, and the field is cleared when it closes.
        /// </summary>
        CustomizeEqForm  custoEqForm = null;

        /// <summary>
        /// Total land area, kept in hectares whatever unit the radio buttons show. 0 means no
        /// usable value and blocks Compute.
        /// </summary>
        double Area;
        /// <summary>
        /// Plot area, in hectares like Area. It must be non-zero for Compute, since the land area
        /// is divided by it to get the number of plots.
        /// </summary>
        double PlotArea;
        /// <summary>
        /// Path of the last file chosen with Select Data File, used to load the text box and read
        /// by getUncultTreeData_from_DiamHeightFile.
        /// </summary>
        string fileData = null;

        /// <summary>
        /// Builds the designer controls first, because ApplyFrench rewrites their Text properties.
        /// Any language value other than "Francais" keeps the designer's English labels.
        /// </summary>
        public GlobalUncultiInfoForm()
        {
            InitializeComponent();
            if (BiomassUtilities.Lng == "Francais")
            {
                ApplyFrench("Francais");
            }
        }


        /// <summary>
        /// Acts only when the argument is exactly "Francais": it sets French text on every labelled
        /// control and on the title bar. The Reset button also drops from the designer's 12pt font
        /// to 9pt bold.
        /// </summary>
        public void ApplyFrench(string Lng)
        {

            try
            {
                if (Lng == "Francais")
                {
                    PlaceLabel.Text = "Localisation";

                    UnitsGroupBox.Text = "Unités de surface";
                    AreaLabel.Text = "Surface totale du terrain";
                    HectareradioButton.Text = "Hectares";
                    SqMetreradioButton.Text = "Mètres carrés";

                    AreaPlotLabel.Text = "Surface des parcelles";
                    UnAreaPlotGrBox.Text = "Unités de surface";
                    HaPlotRdButton.Text = "Hectares";
                    SqMtPlotRdButton.Text = "Mètres carrés";

                    VariableDataLabel.Text = "Données des arbres";

                    CalculAreaButton.Text = "Calculer surface";
                    ResetButton.Text = "Réinitialiser";
                    ResetButton.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    CalculateButton.Text = "Calculer";
                    BackButton.Text = "Précédent";
                    this.Text = "BRIDATIX - Calcul de biomasse sur terrain en friche";

                    SelectFilebutton.Text = "Selectionner fichier de données";

                    DiamUnitsGrBox.Text = "Unités de diamètre";
                    HeightUnitsGrBox.Text = "Unités de hauteur";

                    DiamHeighLabel.Text = "Numéros des parcelles - Code de l'espèce - Numéro de l'arbre - Code du diamètre - Diamètre - Hauteur";

                    Custombutton.Text ="Entrée de nouvelles équations";
                    CustoFileButoon.Text = "Importation d'équations (fichier)";
                    HelpLabel.Text = "Aide";
                }//End of "if" Lng == "Francais

            }//End of try
            catch (Exception e)
            {
                // Errors go to the debug output and a message box instead of being rethrown; the
                // same pattern is used in every handler of this form.
                Debug.WriteLine(e.Message);
                MessageBox.Show("Error: GlobalUncultiInfoForm::ApplyFrench:   " + e.Message);
            }
        }        

        /*********************************************************************************
        *  Filling the data structure: uncultData from the content of the richTextBoxDiamHeight
        *  uncultData is an instance of the class DataStrctUnCultived
        * ********************************************************************************/
        TreatCase getUncultTreeData_from_DiamHeightRichTextBox()
        {
            string[] lines =null;
            TreatCase Res;            
            try
            {
                // Res starts at the enum value -1, so an empty text box returns that rather than
                // SUCCESS, and Calculatebutton_Click then clears the dictionaries.
                Res = (TreatCase)(-1);
                lines = new string[DiamHeightRichTextBox.Lines.Length];
                if (lines != null)
                {
                    // Lines gives the box's text split into one string per line, including blank
                    // ones.
                    lines = DiamHeightRichTextBox.Lines;
                    if (lines.Length >= 1)
                    {
                        // When the first line is a header as judged by IsTitle, each later line is
                        // shifted up one slot. The now-duplicated last slot is dropped, so only
                        // data rows reach the parser. Example: a header plus two tree rows becomes
                        // a two-element array.
                        if (BiomassUtilities.IsTitle(lines[0]))
                        {
                            for (int i = 0; i < (lines.Length - 1); i += 1)
                            {
                                int j = i + 1;
                                lines[i] = lines[j];
                            }//End of "for" loop
                            lines[lines.Length - 1] = null;
                            // With text that is only a header line, this leaves an empty array,
                            // which is still passed to Filling_UnicultDataDic.
                            Array.Resize(ref lines, lines.Length - 1);
                        }//End of "if" the 0th line is a title line

                        // Units are recorded on uncultData after parsing, whatever result the
                        // parse returned.
                        Res = uncultData.Filling_UnicultDataDic(lines);
                        // Diameter is millimetres only when the mm button is checked, otherwise
                        // centimetres; height is centimetres only when cm is checked, otherwise
                        // metres. These match the designer defaults of cm and m.
                        if (mmDiamUnitButton.Checked)
                        {
                            uncultData.DiameterUnits = Units.mm;
                        }
                        else
                        {
                            uncultData.DiameterUnits = Units.cm;
                        }

                        if (cmHeightUnitButton.Checked)
                        {
                            uncultData.HeightUnits = Units.cm;
                        }
                        else
                        {
                            uncultData.HeightUnits = Units.m;
                        }
                    }//End of "if" lines.Length >= 1
                }//End of "if" lines != null
                // Returns the parse result; callers go on only when it is TreatCase.SUCCESS.
                return Res;

            }//End of try
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                MessageBox.Show("Error: GlobalUncultiInfoForm::getUncultTreeData_from_DiamHeightRichTextBox():    " + e.Message);
            }
            // Reached only after an exception, for example when uncultData is null at the parse
            // call.
            return TreatCase.ERROR;
        }//end of getUncultTreeData_from_DiamHeightRichTextBox() method


        /*********************************************************************************
        *  Filling the data structure: uncultData from the content of the data file
        *  uncultData is an instance of the class DataStrctUnCultived
        * ********************************************************************************/
        TreatCase getUncultTreeData_from_DiamHeightFile() 
        {
            StreamReader sr;
            string line;            
            List<string> fileLines;
            string[] fileLinesArr;

            TreatCase Res;            
            try
            {
                // As in the text-box reader, -1 is returned when nothing gets parsed.
                Res = (TreatCase)(-1);
                // A null fileData makes this constructor throw, which ends in the catch and
                // returns ERROR.
                sr = new StreamReader(fileData);

                // Without an existing uncultData nothing is read and -1 is returned.
                if ((sr != null) && (uncultData!= null))
                {
                    fileLines = new List<string>();
                    if (fileLines != null)
                    {
                        using (sr)
                        {
                            // The first line is read on its own so a header can be skipped; it is
                            // kept only when IsTitle rejects it.
                            line = sr.ReadLine();
                            if (!BiomassUtilities.IsTitle(line))
                            {
                                fileLines.Add(line);
                            }
                            // Peek is non-negative while characters remain, so every further line,
                            // blank ones included, is appended unchanged.
                            while (sr.Peek() >= 0)
                            {
                                line = sr.ReadLine();
                                fileLines.Add(line);
                            }//End of while loop
                            sr.Close();
                        }//End of using
                    }
                        
                    fileLinesArr = fileLines.ToArray();
                    // Parsing runs only when at least one line was gathered; a file holding just a
                    // header leaves Res at -1.
                    if (fileLinesArr.Length >= 1)
                    {
                        Res = uncultData.Filling_UnicultDataDic(fileLinesArr);
                    }//End of "if" fileLinesArr.Length >= 1
                }
                return Res;
            }//End of try
            catch (Exception e)
            {

                Debug.WriteLine(e.Message);
                MessageBox.Show("Error: GlobalUncultiInfoForm::getUncultTreeData_from_DiamHeightFile():    " + e.Message);
            }

            return TreatCase.ERROR;
        }//end of getUncultTreeData_from_DiamHeightFile() method

        /// <summary>
        /// Runs the per-tree biomass step and discards its TreatCase result; Calculatebutton_Click
        /// calls Filling_TreeBiomassUncult directly so it can test that result.
        /// </summary>
        void Calculating_TreeBiomasse() {            
            try
            {
                uncultData.Filling_TreeBiomassUncult();
            }//End of try
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                MessageBox.Show("error: GlobalUncultiInfoForm::Calculating_TreeBiomasse:   " + e.Message);
            }
        }//End of Calculating_TreeBiomasse()

        /*******************************************************************************************
        * Bring up the new equations form 
        * If Lng = Francais, the form is in French
        * ******************************************************************************************/
        void Showing_CustomEqForm()
        {

            try
            {
                // Makes sure a data structure exists before the equation window opens, as
                // Custombutton_Click also does.
                if (uncultData == null)  uncultData = new DataStrctUnCultived();                
                if (uncultData != null)
                {
                    // Any earlier equation window is disposed first, so this form references at
                    // most one at a time.
                    if (custoEqForm != null) { custoEqForm.Dispose(); custoEqForm = null; }
                    if (custoEqForm == null) custoEqForm = new CustomizeEqForm();

                    if (custoEqForm != null)
                    {
                        if (BiomassUtilities.Lng == "Francais")
                        { 
                            // The window's labels are translated before it is shown, using the
                            // same language switch as this form.
                            custoEqForm.ApplyFrench("Francais"); 
                        }
                        custoEqForm.Show();
                        // The handler is attached after Show; on close it disposes the window and
                        // clears the field.
                        custoEqForm.FormClosed += new FormClosedEventHandler(custoEqForm_OnFormClosed);
                    }
                }
            }//End of try
            catch (Exception error) 
            {
                Debug.WriteLine(error.Message);
                MessageBox.Show("Error: GlobalUncultiInfoForm::Showing_CustomEqForm():   " + error.Message);
            }
        }//end of Showing_CustomEqForm method

        /// <summary>
        /// Builds the English result text. All four inputs are divided by 1000 and labelled metric
        /// tons: a mean of 12500 prints as 12.500.
        /// </summary>
        string BuildingStringBiomValues_SimpleRSamplingEN(double mean, double ICBiomPerHa, 
            double TotalBiom, double ICTotalBiom)
        {
            StringBuilder builder;
            string bioString;
                        
            try
            {
                mean = mean / 1000;
                ICBiomPerHa = ICBiomPerHa / 1000;
                TotalBiom = TotalBiom / 1000;
                ICTotalBiom = ICTotalBiom / 1000;

                builder = new StringBuilder();
                builder.AppendLine("      *** Results *** ");
                builder.AppendLine("");
                builder.AppendLine("");
                builder.AppendLine("");
                builder.AppendLine("Location :   " + PlacetextBox.Text);
                // Area and PlotArea are printed in hectares as stored, with default double
                // formatting, whatever unit the radio buttons show.
                builder.AppendLine("Total land area:   " + Area.ToString() + "  Ha");
                builder.AppendLine("Plot area:   " + PlotArea.ToString() + "  Ha");
                // The plot count comes from the parsed data. It is not the Area/PlotArea quotient
                // that Calculatebutton_Click passes to the statistics.
                int nb = uncultData.GetNbPlots();
                builder.AppendLine("Number of plots:   " + nb.ToString());
                builder.AppendLine("");
                builder.AppendLine("---------------------------------------------------------------------------------------------------------------------");
                builder.AppendLine("");
                // F3 gives three decimals, formatted with the current culture's separator.
                builder.AppendLine(("Biomass per hectare " + "(metric ton ha⁻¹) : ") + mean.ToString("F3") + "  ±  " + ICBiomPerHa.ToString("F3"));
                builder.AppendLine(("Total biomass of the bushland (metric Ton) : ") + TotalBiom.ToString("F3") + "  ±  "+ ICTotalBiom.ToString("F3"));

                bioString = builder.ToString();
                return bioString;

            }//End of try
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                MessageBox.Show("Error: GlobalUncultiInfoForm::BuildingStringBiomValues_SimpleRSampling()   " + e.Message);
            }
            // Returned only after an exception, in which case the result window receives null
            // text.
            return null;
        }//End of BuildingStringBiomValues_SimpleRSamplingEN() method

        /// <summary>
        /// French twin of the English builder, with the same /1000 scaling and field order; a
        /// change to one needs the same change in the other.
        /// </summary>
        string BuildingStringBiomValues_SimpleRSamplingFR(double mean, double ICBiomPerHa,
            double TotalBiom, double ICTotalBiom)
        {
            StringBuilder builder;
            string bioString;

            try
            {
                mean = mean / 1000;
                ICBiomPerHa = ICBiomPerHa / 1000;
                TotalBiom = TotalBiom / 1000;
                ICTotalBiom = ICTotalBiom / 1000;

                builder = new StringBuilder();
                builder.AppendLine("     *** Résultats *** ");
                builder.AppendLine("");
                builder.AppendLine("");
                builder.AppendLine("");
                builder.AppendLine("Localisation :   " + PlacetextBox.Text);
                builder.AppendLine("Surface totale du terrain:   " + Area.ToString() + "  Ha");
                builder.AppendLine("Surface des parcelles:   " + PlotArea.ToString() + "  Ha");
                int nb = uncultData.GetNbPlots();
                builder.AppendLine("Nombre de parcelles:   " + nb.ToString());
                builder.AppendLine("");
                builder.AppendLine("---------------------------------------------------------------------------------------------------------------------");
                builder.AppendLine("");
                builder.AppendLine(("Biomasse par hectare " + "(tonne métrique ha⁻¹) : ") + mean.ToString("F3") + "  ±  " + ICBiomPerHa.ToString("F3"));
                builder.AppendLine(("Biomasse Totale de la terre en friche (tonne métrique) : ") + TotalBiom.ToString("F3") + "  ±  " + ICTotalBiom.ToString("F3"));

                bioString = builder.ToString();
                return bioString;
            }//End of try
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                MessageBox.Show("Error: GlobalUncultiInfoForm::BuildingStringBiomValues_SimpleRSamplingFR()   " + e.Message);
            }
            return null;
        }//End of BuildingStringBiomValues_SimpleRSamplingFR()


        /***************************************************************************************
        * Initializing the values of the variables used for the computation
        * ************************************************************************************/
        void InitializeData()
        {            
            try
            {
                // Disposing and nulling uncultData makes the next Compute or equation click build
                // a fresh structure.
                if (uncultData != null) { uncultData.Dispose(); uncultData = null;}
                // Zero areas make Compute refuse to run until both values are entered again.
                PlotArea = 0;
                Area = 0;
            }//End of Try
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                MessageBox.Show(" Error: GlobalUncultiInfoForm::InitializeData():  " + e.Message);
            }
        }//End of InitializeData()

        /// <summary>
        /// Closes this form; the designer's Dispose then releases the child windows it still
        /// references.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void GlobalUncultiInfoForm_Load(object sender, EventArgs e)
        {

        }

        private void Custombutton_Click(object sender, EventArgs e)
        {
            try
            {
                // Same lazy creation as in Showing_CustomEqForm, which repeats the check itself.
                if (uncultData == null) uncultData = new DataStrctUnCultived();
                if (uncultData != null)
                {
                    Showing_CustomEqForm();
                }
            }//End of try
            catch (Exception error)
            {
                Debug.WriteLine(error.Message);
                MessageBox.Show("Error: GlobalUncultiInfoForm::Custombutton_Click:    " + error.Message);
            }
        }//end of Custombutton_Click

        /***************************************************************************************
         * Area
        * ***************************************************************************************/
        private void CalculAreaButton_Click(object sender, EventArgs e)
        {
            // A new area calculator is created on every click, replacing the field.
            areaForm = new CalculateAreaForm();
            if (areaForm != null)
            {
                // The calculator is translated before it is shown, as the other child windows are.
                if (BiomassUtilities.Lng == "Francais") areaForm.ApplyFrench("Francais");
                areaForm.Show();

            }
            // The close handler reads the calculator's result and shows this form again, which was
            // hidden on the next line.
            areaForm.FormClosed += new FormClosedEventHandler(areaForm_OnFormClosed);
            this.Hide();
        }

        private void areaForm_OnFormClosed(object sender, FormClosedEventArgs e)
        {
            String valueStr = null;
            try
            {
                // The calculator reports hectares, and the text is written in the checked unit.
                // Example: 2.5 ha with Square Meter checked shows 25000. AreaTextBox_TextChanged
                // then divides by 10000, so Area stays 2.5.
                Area = areaForm.Area;  //in Ha
                if (this.SqMetreradioButton.Checked) { valueStr = Convert.ToString(Area * 10000); } //in Ha -> m2
                if (this.HectareradioButton.Checked) { valueStr = Convert.ToString(Area); }
                this.AreaTextBox.Text = valueStr;
                // Undoes the Hide done when the calculator was opened.
                this.Show();
            }//End of Try
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: GlobalUncultiInfoForm::areaForm_OnFormClosed():   " + ex.Message);
            }
        }//End of  areaForm_OnFormClosed()

        /*******************************************************************************************
        * In Ha
        * *****************************************************************************************/
        private void AreaTextBox_TextChanged(object sender, EventArgs e)
        {
            double areaVal;
            try
            {
                // Empty or unparseable text sets Area to 0, which blocks Compute.
                if (!string.IsNullOrEmpty(AreaTextBox.Text))
                {
                    // Parsing uses the current culture, whose decimal separator
                    // AreaTextBox_KeyPress inserts.
                    if (double.TryParse(AreaTextBox.Text, out areaVal))
                    {
                        // Converts square metres to hectares: 25000 becomes 2.5.
                        if (SqMetreradioButton.Checked) areaVal = areaVal / 10000; // in m2 -> Ha
                        Area = areaVal;
                    }
                    else { Area = 0; }
                }
                else { Area = 0; }//End if the TextBox is not empty                
            }//End of try
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show("error: GlobalUncultiInfoForm::AreaTextBox_TextChanged:   " + ex.Message);
            }
        }// End of AreaTextBox_TextChanged


        /// <summary>
        /// Shared by AreaTextBox and PlotAreaBox, so both fields follow the same keystroke rules.
        /// </summary>
        private void AreaTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Digits and control keys such as Backspace pass unchanged; other characters are
                // marked handled and not inserted.
                if (!Char.IsControl(e.KeyChar)
               && !Char.IsDigit(e.KeyChar))
                {
                    if (e.KeyChar != '.' || e.KeyChar != ',')
                    {
                        e.Handled = true;
                    }
                }

                // Only the first character of the culture's decimal separator is used.
                char decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
                // Either '.' or ',' is rewritten to the culture's separator and allowed through.
                // Under a comma culture, typing "2.5" yields "2,5", which double.TryParse with
                // that culture accepts.
                if (e.KeyChar == '.' || e.KeyChar == ',')
                {
                    e.KeyChar = decimalSeparator;
                    e.Handled = false;
                }

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show("error: GlobalUncultiInfoForm::AreaTextBox_KeyPress:   " + ex.Message);
            }
        }

        /// <summary>
        /// Raised when focus leaves the box; it recomputes Area by the same rule as
        /// AreaTextBox_TextChanged.
        /// </summary>
        private void AreaTextBox_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Matches only a plain TextBox; a subclass would skip the update.
                if (sender.GetType() == typeof(TextBox))
                {
                    TextBox textBox = (TextBox)sender;
                    try
                    {
                        double areaVal;
                        // Text that fails to parse sets Area to 0 without cancelling the focus
                        // change.
                        if (double.TryParse(textBox.Text, out areaVal))
                        {
                            if (SqMetreradioButton.Checked) areaVal = areaVal / 10000; // in m2 -> Ha
                            Area = areaVal;
                        }
                        else { Area = 0; }

                    }
                    catch (NullReferenceException)
                    {
                        textBox.SelectAll();
                        e.Cancel = true;
                    }
                    catch (OverflowException)
                    {
                        textBox.SelectAll();
                        e.Cancel = true;
                    }
                    catch (FormatException)
                    {
                        textBox.SelectAll();
                        e.Cancel = true;
                    }
                }//End of "if" sender.GetType() == typeof(System.Windows.Forms.TextBox)
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show("error: GlobalUncultiInfoForm::AreaTextBox_Validating:   " + ex.Message);
            }
        }//end of "AreaTextBox_Validating()
            
        /*******************************************************************************************
        * Active when PlotArea value is entered in text box
        * *****************************************************************************************/
        private void PlotAreaBox_TextChanged(object sender, EventArgs e)
        {
            // Keeps PlotArea in hectares like Area; empty or unparseable text gives 0.
            double areaVal;
            try
            {
                if (!string.IsNullOrEmpty(PlotAreaBox.Text))
                {
                    if (double.TryParse(PlotAreaBox.Text, out areaVal))
                    {
                        // Example: 400 entered with Square Meter checked gives a PlotArea of 0.04.
                        if (SqMtPlotRdButton.Checked) areaVal = areaVal / 10000; // in m2 -> Ha
                        PlotArea = areaVal;
                    }
                    else { PlotArea = 0; }
                }
                else { PlotArea = 0; }//End if the PlotAreaBox.Text
            }//End of try
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show("error: GlobalUncultiInfoForm::PlotAreaBox_TextChanged:   " + ex.Message);
            }
        }


        /// <summary>
        /// Plot-area counterpart of AreaTextBox_Validating, using the plot unit buttons.
        /// </summary>
        private void PlotAreaTextBox_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (sender.GetType() == typeof(TextBox))
                {
                    TextBox textBox = (TextBox)sender;
                    try
                    {
                        double areaVal;
                        if (double.TryParse(textBox.Text, out areaVal))
                        {
                            if (SqMtPlotRdButton.Checked) areaVal = areaVal / 10000; // in m2 -> Ha
                            PlotArea = areaVal;
                        }
                        else { PlotArea = 0; }

                    }
                    catch (NullReferenceException)
                    {
                        textBox.SelectAll();
                        e.Cancel = true;
                    }
                    catch (OverflowException)
                    {
                        textBox.SelectAll();
                        e.Cancel = true;
                    }
                    catch (FormatException)
                    {
                        textBox.SelectAll();
                        e.Cancel = true;
                    }
                }//End of "if" sender.GetType() == typeof(System.Windows.Forms.TextBox)
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show("error: GlobalUncultiInfoForm::AreaTextBox_Validating:   " + ex.Message);
            }
        }//end of "PlotAreaTextBox_Validating()

        private void Calculatebutton_Click(object sender, EventArgs e)
        {
            double totalBiom = 0.0;
            double icTotalBiom = 0.0;
            double meanBiomPerHa = 0.0;
            TextForm resForm;
            string reponseStr;
            string labelStr;
            resForm = null;
            double icBiomPerHa, sdMean = 0.0, studentT;
            Dictionary<int, double> uncultBiomDic = null;
            
            labelStr = null;
            reponseStr = null;

            try
            {
                // The species dictionary is loaded on the first Compute only, when it is still
                // null.
                if (BiomassUtilities.sppDic == null) 
                { 
                    BiomassUtilities.Filling_SppDic(); 
                }
                // Creates the data structure if Reset or a fresh form left none.
                if (uncultData == null) uncultData = new DataStrctUnCultived();
                if (uncultData != null)
                {                    
                    // Both areas must be non-zero; a negative value is not rejected here.
                    if ((Area != 0) && (PlotArea != 0))
                    {
 /*********************************************************************/
 /*         RICHTEXTBOX PROCESSING BRANCH                       */                        
                        if (this.getUncultTreeData_from_DiamHeightRichTextBox() == TreatCase.SUCCESS)
                        {
                            // Per-tree biomass is computed only after the rows parsed
                            // successfully. Failure at either stage clears the dictionaries before
                            // the user edits and retries.
                            if (uncultData.Filling_TreeBiomassUncult() == TreatCase.SUCCESS)
                            {
                                /*************************************************************
                                 * Dictionary of plot biomass values -> biomass of all trees
                                 * in the plot
                                 * Unicity of the key
                                 * ***********************************************************/
                                uncultBiomDic = new Dictionary<int, double>(uncultData.Calculating_TreeBiomassPerPlot(PlotArea));
                                // The plot dictionary is a copy of what
                                // Calculating_TreeBiomassPerPlot returns for the given plot area;
                                // one entry per plot key.
                                if (uncultBiomDic != null)
                                {
                                    // Number of plots the land holds, truncated toward zero: 12.3
                                    // ha with 0.5 ha plots gives 24.
                                    int nbPlots = (int)(Area /PlotArea);
                                    // The mean per hectare and its standard error come back
                                    // through the ref parameters; the returned value is the
                                    // Student t.
                                    studentT = uncultData.CalculatingBiomassValues_Simple(ref meanBiomPerHa,
                                        ref sdMean, nbPlots, uncultBiomDic);

                                    // The margin per hectare is the standard error times the
                                    // Student t that CalculatingBiomassValues_Simple returns.
                                    icBiomPerHa = sdMean * studentT;

                                    // Both the total and its margin scale linearly with the land
                                    // area. A mean of 8000 per ha over 12 ha gives 96000, printed
                                    // as 96.000 metric tons.
                                    totalBiom = Area * meanBiomPerHa;
                                    icTotalBiom = icBiomPerHa * Area;

                                    // Only "English" and "Francais" produce a label and text.
                                    if (BiomassUtilities.Lng == "English")
                                    {
                                        labelStr = "Results";
                                        reponseStr = BuildingStringBiomValues_SimpleRSamplingEN(meanBiomPerHa, icBiomPerHa,
                                            totalBiom, icTotalBiom);
                                    }//End "if" Lng == "English"

                                    if (BiomassUtilities.Lng == "Francais")
                                    {
                                        labelStr = "Résulats";
                                        reponseStr = BuildingStringBiomValues_SimpleRSamplingFR(meanBiomPerHa, icBiomPerHa,
                                            totalBiom, icTotalBiom);
                                    }//End "if" Lng == "Francais"

                                    // A new result window is shown modelessly for each Compute, so
                                    // earlier results stay open.
                                    resForm = new TextForm("", reponseStr);
                                    resForm.Text = labelStr;
                                    resForm.Show();
                                }//End of "if" uncultBiomDic != null
                                else MessageBox.Show("Le dictionary of plot biomass is null");
                            }//End of "if" Filling_TreeBiomassUncult() == TreatCase.SUCCESS
                            else
                            {
                                // The method name is used as it stands.
                                uncultData.cleannigDictonaries();
                            }
                            
                        }//end of "if" getUncultTreeData_from_DiamHeightRichTextBox() == TreatCase.SUCCESS
                        else
                        {
                            // Parse failure also clears the dictionaries.
                            uncultData.cleannigDictonaries();
                        }
 /*********************************************************************/                       
                    }//Region corresponding to "if" ((Area != 0) && (PlotArea != 0))
                    else
                    {
                      // Same language switch as the result text; the message covers both the land
                      // and the plot area.
                      if(BiomassUtilities.Lng == "English") MessageBox.Show("Enter area value");
                      if(BiomassUtilities.Lng == "Francais")  MessageBox.Show("Veuillez saisir la valeur de la surface ");
                    }
                } //End of "if" uncultData != null
            }//End of try
            catch (Exception error)
            {
                Debug.WriteLine(error.Message);
                MessageBox.Show("error: GlobalUncultiInfoForm::Calculatebutton_Click:   " + error.Message);
            }
        }//End of Calculatebutton_Click() method



        private void DiamHeightRichTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Any edit, including LoadFile and Reset's Clear, clears the stored dictionaries,
                // so the next Compute parses the current text. Nothing happens while uncultData is
                // null.
                if (uncultData != null) uncultData.cleannigDictonaries();
            }
            catch (Exception error)
            {
                Debug.WriteLine(error.Message);
                MessageBox.Show("error: GlobalUncultiInfoForm::DiamHeightRichTextBox_TextChanged:   " + error.Message);
            }
        }//End of DiamHeightRichTextBox_TextChanged

        private void SelectFilebutton_Click(object sender, EventArgs e)
        {
            try
            {
                // The previous path is dropped before the dialog opens.
                if (fileData != null) fileData = null;

                if (fileData == null) fileData = BiomassUtilities.OpeningFileDialog();
                // When the dialog yields a path, the file is loaded as plain text into the box;
                // Compute reads the box, not the file.
                if (fileData != null) DiamHeightRichTextBox.LoadFile(fileData,
                  RichTextBoxStreamType.PlainText);
            }//End of try
            catch (Exception error)
            {
                Debug.WriteLine(error.Message);
                MessageBox.Show("error: GlobalUncultiInfoForm::SelectFilebutton_Click():   " + error.Message);
            }
        }//End of SelectFilebutton_Click()

        /************************************************************************************************
        *  Release the CustomizeEqForm resources()
        * ***********************************************************************************************/
        private void custoEqForm_OnFormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Disposal here plus the reset field let Showing_CustomEqForm open a fresh window
                // next time.
                if (custoEqForm != null) custoEqForm.Dispose();
                custoEqForm = null;
            }//End of Try
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: GlobalUncultiInfoForm::custoEqForm_OnFormClosed:   " + ex.Message);
            }
        }//End of custoEqForm_OnFormClosed

        private void CustoFileButoon_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog;
            string fileName;
            try
            {
                openFileDialog = new OpenFileDialog();
                // Text, CSV or any file may be chosen.
                openFileDialog.Filter = "txt files(*.txt)| *.txt|CSV files (*.csv)|*.csv|All Files (*.*)|*.*";
                fileName = null;
                if (BiomassUtilities.Lng == "English") openFileDialog.Title = "File Browser";
                if (BiomassUtilities.Lng == "Francais") openFileDialog.Title = "Choisez le fichier d'entrée";
                // fileName is null at this point, so only an OK result from the dialog matters.
                if (openFileDialog.ShowDialog() == DialogResult.OK && fileName == null)
                {
                    fileName = openFileDialog.FileName;
                    if (fileName != null)
                    {
                        // The chosen path goes to BiomassUtilities.ImportingTxtFile_CustomParams;
                        // nothing is kept on this form.
                        BiomassUtilities.ImportingTxtFile_CustomParams(fileName);
                    }
                }
            }//End of Try
            catch (Exception error)
            {
                Debug.WriteLine(error.Message);
                MessageBox.Show("Error: GlobalUncultiInfoForm::CustoFileButoon_Click():   " + error.Message);
            }
        }//End of CustoFileButoon_Click


        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }


        /*********************************************************************
         * Area unit, i.e. ha or m2 
         * ******************************************************************/
        void AreaUnitRadButton_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to both area-unit buttons, so one switch raises it for each. Each run writes
            // the text from the unchanged Area, and AreaTextBox_TextChanged converts it back.
            // Example: 2.5 ha switched to Square Meter shows 25000, and Area stays 2.5.
            String valueStr = null;
            try
            {
                if (SqMetreradioButton.Checked) { valueStr = Convert.ToString(Area * 10000); } //in Ha -> m2
                if (HectareradioButton.Checked) { valueStr = Convert.ToString(Area); }
                AreaTextBox.Text = valueStr;
            }
            catch (Exception error)
            {
                Debug.WriteLine(error.Message);
                MessageBox.Show("Error: SimpleRSampleForm::AreaUnitRadButton_CheckedChanged():   " + error.Message);
            }

        }//End of AreaUnitRadButton_CheckedChanged()

        /// <summary>
        /// Same round trip for the plot area: 0.04 ha shows as 400 in square metres.
        /// </summary>
        void AreaPlotUnitRadButton_CheckedChanged(object sender, EventArgs e)
        {
            String valueStr = null;
            try
            {
                if (SqMtPlotRdButton.Checked) { valueStr = Convert.ToString(PlotArea * 10000); } //in Ha -> m2
                if (HaPlotRdButton.Checked) { valueStr = Convert.ToString(PlotArea); }
                PlotAreaBox.Text = valueStr;
            }
            catch (Exception error)
            {
                Debug.WriteLine(error.Message);
                MessageBox.Show("Error: SimpleRSampleForm::AreaPlotUnitRadButton_CheckedChanged():   " + error.Message);
            }
        }//End of  AreaPlotUnitRadButton_CheckedChanged()

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes this form, as Cancel_Click does.
        /// </summary>
        private void BackButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Shows this form again when used as a FormClosed handler.
        /// </summary>
        void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            this.Show();
        }

        /************************************************************************
        *  Open HelpForm for guiding
        *  HelpForm is a form that contains a rich text box.
        *  So the content of the rich text box is based on a rich text file
        * ***********************************************************************/
        private void HelpButton_Click(object sender, EventArgs e)
        {
            try 
            {
                // A new help window, built with the argument 7, is created and shown modelessly on
                // every click; the field keeps only the latest.
                HelpForm = new HelpForm(7);
                if (this.HelpForm != null)
                {
                    this.HelpForm.Show();
                }
            }//End of Try
            catch (Exception error)
            {
                Debug.WriteLine(error.Message);
                MessageBox.Show("Error: OptionLangageMainForm::HelpButton_Click() : " + error.Message);
            }
        }//End of  HelpButton_Click() method

        /********************************************************************************************
        *  Way to cancel the previously computed statistics for convenient new research
        * *******************************************************************************************/
        private void ResetButton_Click(object sender, EventArgs e)
        {
            try 
            {
                // Disposing the data first means the text box's TextChanged, raised by the Clear
                // below, finds uncultData null and does nothing.
                InitializeData();
                // Resetting the radio buttons raises the unit handlers, which rewrite the boxes
                // from the zeroed areas; the Clear calls that follow then empty them.
                this.HaPlotRdButton.Checked = true;
                this.HectareradioButton.Checked = true;
                this.cmDiamUnitButton.Checked = true;
                this.mtHeightUnitButton.Checked = true;            
                this.PlacetextBox.Clear();
                // Clearing fires the TextChanged handlers, which keep Area and PlotArea at 0 for
                // empty text.
                this.AreaTextBox.Clear();
                this.PlotAreaBox.Clear();
                this.DiamHeightRichTextBox.Clear();
            }//End of try
            catch (Exception error)
            {
                Debug.WriteLine(error.Message);
                MessageBox.Show(" Error: GlobalUncultiInfoForm::ResetButton_Click():  " + error.Message);
            }
        }//End of ResetButton_Click()

    }//End of class "GlobalUncultiInfoForm" 
}//End of namespace BRIDATIX
