/*
 * Lets the user attach a custom equation to a species code. One of nineteen equation radio buttons
 * sets EqForm_code and NbParams, and NbParams decides how many of the parameter boxes a to e are
 * usable. The unit radio buttons set unitDiam, unitHeight and unitBiomass. Saving checks the code
 * and the parameters, then writes them into two static dictionaries on BiomassUtilities, both
 * keyed by the uppercased code: CustomParamsDic maps to an equation code and its parameter list,
 * and CustomUnitParmDic maps to the units. The parameterless constructor lets the user enter
 * several species in a row, while the code constructor pre-fills one code and runs the form as an
 * OK/Cancel dialog; both Save and Close can offer to export to a file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Diagnostics;

namespace BRIDATIX
{
    public partial class CustomizeEqForm : Form
    {
        /// <summary>
        /// The last help window opened from this form; Dispose releases it with the form's other
        /// components.
        /// </summary>
        HelpForm HelpForm = null;
        /// <summary>
        /// Equation code stored with the parameters; 1 and 2 match Eq1Button, which the designer
        /// checks by default.
        /// </summary>
        private int EqForm_code = 1;
        /// <summary>
        /// Number of parameters the selected equation takes, from 1 to 5. It drives both which
        /// boxes ShowingParamBoxes enables and which boxes Validating_ParamBoxes parses, so the two
        /// always read the same boxes.
        /// </summary>
        private int  NbParams = 2;
        /// <summary>
        /// Unit defaults cm, m and kg match the radio buttons the designer checks, so saving
        /// without touching the unit boxes stores what is shown.
        /// </summary>
        public Units unitDiam = Units.cm;
        public Units unitHeight = Units.m;
        public Units unitBiomass = Units.kg;



        /// <summary>
        /// Dialog mode: the species code is pre-filled and the add-another button is removed, so
        /// only one species is saved per opening.
        /// </summary>
        public CustomizeEqForm(string code_Spp)
        {
            InitializeComponent();
            // Lays out the boxes for the default NbParams of 2, so only a and b are active at
            // first.
            ShowingParamBoxes();
            Hiding_AddSppButton(code_Spp);
        }

        public CustomizeEqForm()
        {
           InitializeComponent();
           ShowingParamBoxes();
         
            
        }
        #region Methods

        /// <summary>
        /// Only the exact value "Francais" changes anything; any other value leaves the English
        /// designer texts. The equation radio labels and the a to e labels are not translated. Call
        /// it after construction, because InitializeComponent sets the English texts.
        /// </summary>
        public void ApplyFrench(string Lng) 
        { 
        
            try
            {
                if (Lng == "Francais")
                {

                   
                    SaveButton.Text = "Sauvegarder et terminer";
                   
                    Diameter_Eq_label.Text = "Équations bassées sur le diamètre";
                    Diam_Height_Eq_label.Text = "Équations bassées sur le diamètre et la hauteur";
                    SppCodelabel.Text ="Code de l'espèce";
                    Paramlabel.Text = "Paramètres";
                    AddSppButton.Text = "Sauvegarder et ajouter autre espèce";
                    CloseButton.Text = "Fermer";
                    UnitsLabel.Text = "Unités";
                    DiamUnitsGrBox.Text = "Unités de diamètre";
                    HeightUnitsGrBox.Text = "Unités de hauteur";
                    BiomasUnitsGrBox.Text = "Unités de biomasse";
                    DeleteCustom.Text = "Supprimer personnalisations précédentes";
                    HelpLabel.Text = "Aide";
                    this.Text = "BRIDATIX - Entrée de nouvelles équations";
                }
            
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: CustomizeEqForm::ApplyFrench() :" + ex.Message);
            }  
        
        
        }
          

        /// <summary>
        /// Maps NbParams to the usable boxes through NbParams - 1: for example Eq9 sets NbParams to
        /// 4, so case 3 enables a, b, c and d and hides e. Box a is never disabled. Each case
        /// clears every box, so switching equations drops typed values. An NbParams outside 1 to 5
        /// matches no case and leaves the boxes as they were.
        /// </summary>
        private void ShowingParamBoxes()
        {
            try
            {
                // Boxes that are not in use get no border and are disabled as well as emptied, so
                // their text is never parsed for the current equation.
                switch (NbParams - 1)
                {
                    case 0: ParamAbox.Clear();
                        ParamBbox.Clear(); ParamBlabel.Visible = false; ParamBbox.Enabled = false; 
                        ParamBbox.BorderStyle = BorderStyle.None; ParamCbox.Clear(); ParamClabel.Visible = false;
                        ParamCbox.Enabled = false; ParamCbox.BorderStyle = BorderStyle.None; ParamDbox.Clear();
                        ParamDlabel.Visible = false; ParamDbox.Enabled = false; ParamDbox.BorderStyle = BorderStyle.None;
                        ParamEbox.Clear(); ParamElabel.Visible = false; ParamEbox.Enabled = false;
                        ParamEbox.BorderStyle = BorderStyle.None; 
                        break;

                    case 1: ParamAbox.Text = "";
                        ParamBbox.Clear(); ParamBlabel.Visible = true; ParamBbox.Enabled = true;
                        ParamBbox.BorderStyle = BorderStyle.Fixed3D; ParamCbox.Clear(); ParamClabel.Visible = false;
                        ParamCbox.Enabled = false; ParamCbox.BorderStyle = BorderStyle.None; ParamDbox.Clear();
                        ParamDlabel.Visible = false; ParamDbox.Enabled = false; ParamDbox.BorderStyle = BorderStyle.None;
                        ParamEbox.Clear(); ParamElabel.Visible = false; ParamEbox.Enabled = false;
                        ParamEbox.BorderStyle = BorderStyle.None;                       
                        break;

                    case 2: ParamAbox.Clear();
                        ParamBbox.Clear(); ParamBlabel.Visible = true; ParamBbox.Enabled = true;
                        ParamBbox.BorderStyle = BorderStyle.Fixed3D; ParamCbox.Clear(); ParamClabel.Visible = true;
                        ParamCbox.Enabled = true; ParamCbox.BorderStyle = BorderStyle.Fixed3D; ParamDbox.Clear();
                        ParamDlabel.Visible = false; ParamDbox.Enabled = false; ParamDbox.BorderStyle = BorderStyle.None;
                        ParamEbox.Clear(); ParamElabel.Visible = false; ParamEbox.Enabled = false;
                        ParamEbox.BorderStyle = BorderStyle.None;
                        break;

                    case 3: ParamAbox.Clear();
                        ParamBbox.Clear(); ParamBlabel.Visible = true; ParamBbox.Enabled = true;
                        ParamBbox.BorderStyle = BorderStyle.Fixed3D; ParamCbox.Clear(); ParamClabel.Visible = true;
                        ParamCbox.Enabled = true; ParamCbox.BorderStyle = BorderStyle.Fixed3D; ParamDbox.Clear();
                        ParamDlabel.Visible = true; ParamDbox.Enabled = true; ParamDbox.BorderStyle = BorderStyle.Fixed3D;
                        ParamEbox.Clear(); ParamElabel.Visible = false; ParamEbox.Enabled = false;
                        ParamEbox.BorderStyle = BorderStyle.None;
                        break;

                    case 4: ParamAbox.Clear();
                        ParamBbox.Clear(); ParamBlabel.Visible = true; ParamBbox.Enabled = true;
                        ParamBbox.BorderStyle = BorderStyle.Fixed3D; ParamCbox.Clear(); ParamClabel.Visible = true;
                        ParamCbox.Enabled = true; ParamCbox.BorderStyle = BorderStyle.Fixed3D; ParamDbox.Clear();
                        ParamDlabel.Visible = true; ParamDbox.Enabled = true; ParamDbox.BorderStyle = BorderStyle.Fixed3D;
                        ParamEbox.Clear(); ParamElabel.Visible = true; ParamEbox.Enabled = true;
                        ParamEbox.BorderStyle = BorderStyle.Fixed3D;                            
                        break;                        
                
                }
            }
            catch (Exception ex)
            {

                Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: CustomizeEqForm::ShowingParamBoxes()   :" + ex.Message);
            }

        }

        /// <summary>
        /// Parses the first NbParams boxes, in the order a, b, c, d, e, and returns a list of
        /// exactly that many values. For example, Eq2 (NbParams 3) with a "1,5", b "2" and c "0"
        /// gives {1.5, 2, 0} under a culture whose decimal separator is a comma. It returns null
        /// after showing a message in the current language when any box fails to parse, and returns
        /// null without a message when NbParams is outside 1 to 5.
        /// </summary>
        private List<double> Validating_ParamBoxes()
        {
            List<double> listParamsValues = null;

            try
            {

                listParamsValues = null;            
               
                if (listParamsValues == null )
                { 
                              
                    switch (NbParams)
                    {
                        case 1:
                            // double.Parse uses the current culture, which is why
                            // ParamBoxes_KeyPress turns '.' and ',' into that culture's separator
                            // as the user types.
                            double double_a = double.Parse(ParamAbox.Text);                           
                            listParamsValues = new List<double>(1);

                            listParamsValues.Add(double_a);
                            
                            break;

                        case 2:
                            
                            // An empty box makes double.Parse throw FormatException, so an empty
                            // field is reported with the format message.
                            double double_A = double.Parse(ParamAbox.Text);
                            double double_B = double.Parse(ParamBbox.Text);
                            listParamsValues = new List<double>(2);

                            listParamsValues.Add(double_A);
                            listParamsValues.Add(double_B);
                            break;

                        case 3:
                            double double_a1 = double.Parse(ParamAbox.Text);
                            double double_b1 = double.Parse(ParamBbox.Text);
                            double double_c1 = double.Parse(ParamCbox.Text);
                            listParamsValues = new List<double>(3);

                            listParamsValues.Add(double_a1);
                            listParamsValues.Add(double_b1);
                            listParamsValues.Add(double_c1);
                            break;

                        case 4:
                            double double_a2 = double.Parse(ParamAbox.Text);
                            double double_b2 = double.Parse(ParamBbox.Text);
                            double double_c2 = double.Parse(ParamCbox.Text);
                            double double_d2 = double.Parse(ParamDbox.Text);
                            listParamsValues = new List<double>(4);

                            listParamsValues.Add(double_a2);                            
                            listParamsValues.Add(double_b2);
                            listParamsValues.Add(double_c2);
                            listParamsValues.Add(double_d2);
                            break;

                        case 5:
                            double double_a3 = double.Parse(ParamAbox.Text);
                            double double_b3 = double.Parse(ParamBbox.Text);
                            double double_c3 = double.Parse(ParamCbox.Text);
                            double double_d3 = double.Parse(ParamDbox.Text);
                            double double_e3 = double.Parse(ParamEbox.Text);
                            listParamsValues = new List<double>(5);

                            listParamsValues.Add(double_a3);
                            listParamsValues.Add(double_b3);
                            listParamsValues.Add(double_c3);
                            listParamsValues.Add(double_d3);
                            listParamsValues.Add(double_e3);

                            break;

                    }

                }
     
                return listParamsValues;
            }
            catch (NullReferenceException)
            {
                // Messages are shown only for the languages "English" and "Francais"; any other
                // Lng value fails silently and still returns null.
                if (BiomassUtilities.Lng == "English")
                    MessageBox.Show("The parameter fields can not be empty !");

                if (BiomassUtilities.Lng == "Francais")
                    MessageBox.Show("Les cases des paramètres ne peuvent être vides  !");


            }
            catch (OverflowException)
            {
                 if (BiomassUtilities.Lng == "English")
                     MessageBox.Show("A parameter value is too large !");

                 if (BiomassUtilities.Lng == "Francais")
                     MessageBox.Show("La valeur d'un paramètre est trop grand !");
                
            }
            catch (FormatException)
            {
                if (BiomassUtilities.Lng == "English")
                    MessageBox.Show("Parameter Format not correct !");

                if (BiomassUtilities.Lng == "Francais")
                    MessageBox.Show("Le format d'un paramètre n'est pas correct !");

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: CustomizeEqForm::Validating_ParamBoxes() :  " + ex.Message);
            }

            return null;
        }


        /// <summary>
        /// Returns the code in upper case, so "abc" and "ABC" are the same key in both
        /// dictionaries. Returns null after a message when the box is empty or fails
        /// BiomassUtilities.IsOnlyLetterorDigit. The check here is still needed even though
        /// SppCodetextBox_KeyPress filters keys, because pasted text does not raise KeyPress.
        /// </summary>
        private string Validating_SppCodetextBox()
        {
            string sppCode = null;

            try
            {
                sppCode = null;
                if (!string.IsNullOrEmpty(SppCodetextBox.Text) && BiomassUtilities.IsOnlyLetterorDigit(SppCodetextBox.Text))
                {
                    sppCode = SppCodetextBox.Text;
                    sppCode = sppCode.ToUpper();

                }
                else
                {
                    if (BiomassUtilities.Lng == "English")
                        MessageBox.Show("species code format is not correct. Must be written in letters");

                    if (BiomassUtilities.Lng == "Francais")
                        MessageBox.Show("Le format du code de l'espèce n'est pas correct. Il doit être composé de lettres.");

                }
                
                return sppCode;             

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show(" Error: CustomizeEqForm::Validating_SppCodetextBox():  " + ex.Message);
            }

            return null;
        }


        /// <summary>
        /// Stores the current code, equation and units in both static dictionaries. The code is
        /// checked before the parameters, so a bad code stops the save before any parameter message
        /// appears. The dictionaries are created on first use, so other forms can find them null
        /// until a first save.
        /// </summary>
        private void Saving_SppEqParamsData()
        {

            try
            {
                //check that exist Global dictionaries  
                if (BiomassUtilities.CustomParamsDic == null)
                    BiomassUtilities.CustomParamsDic = new Dictionary<String, Dictionary<int, List<double>>>();

                if (BiomassUtilities.CustomUnitParmDic == null)
                    BiomassUtilities.CustomUnitParmDic = new Dictionary<string, BiomassUtilities.NouedUnits>();

             
                if (BiomassUtilities.CustomParamsDic != null && BiomassUtilities.CustomUnitParmDic != null) 
                {
                    
                    string sppCode = null;
                     
                    sppCode = Validating_SppCodetextBox();

                    if (sppCode != null)
                    {  
                        //check that species code is already in dictionaries
                        if (BiomassUtilities.CustomParamsDic.ContainsKey(sppCode)) 
                        {
                            // For a code that is already stored, nothing changes unless the user
                            // answers Yes.
                            string winText = null, winCaption = null;

                            if (BiomassUtilities.Lng == "English")
                            {
                                winText = "Data of species code: " + sppCode + "  already were saved. Do you want modify this data?";
                                winCaption = "species code in database";
                            }
                            if (BiomassUtilities.Lng == "Francais")
                            {
                                winText = "Le code de l'espèce: " + sppCode + " est dans la base de données. Voulez-vous modifier les paramètres de l'équation pour ce code d'espèce?";
                                winCaption = "Code de l'espèce dans la base de données";
                            }
                          
                            if (MessageBox.Show(winText, winCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {

                                List<double> listParamValues = null;

                                listParamValues = Validating_ParamBoxes();

                                if (listParamValues != null)
                                {
                                    // Replaces the species' whole inner dictionary with one
                                    // holding only the current equation, so any other equation
                                    // codes saved earlier for this code are dropped rather than
                                    // merged.
                                    Dictionary<int, List<double>> dicWithCode_Parm = null; 
                                    dicWithCode_Parm = new Dictionary<int, List<double>>();

                                    dicWithCode_Parm.Add(this.EqForm_code, listParamValues);   
                                    BiomassUtilities.CustomParamsDic[sppCode] = dicWithCode_Parm;

                                    // Save unit selections 
                                    BiomassUtilities.NouedUnits unitsPair = new BiomassUtilities.NouedUnits(unitDiam, unitHeight, unitBiomass);

                                    // The indexer overwrites the units, or adds them if the code
                                    // was missing from the units dictionary, so the two
                                    // dictionaries keep the same keys after an update.
                                    BiomassUtilities.CustomUnitParmDic[sppCode] = unitsPair;


                                    if (BiomassUtilities.Lng == "English")
                                        MessageBox.Show(" Modication of species code:  " + sppCode + "  success");

                                    if (BiomassUtilities.Lng == "Francais")
                                        MessageBox.Show("Modification du code de la espèce: " + sppCode + "  réussite");
                                }
                            }
                        }
                        else
                        {
                            // New code: Dictionary.Add throws ArgumentException if the key is
                            // already present. That cannot happen for CustomParamsDic here, but it
                            // can for CustomUnitParmDic if it holds the code alone; the general
                            // catch then reports it, after the parameters have already been added.
                            List<double> listParamValues = Validating_ParamBoxes();

                            if (listParamValues != null)
                            {

                                Dictionary<int, List<double>> eq_listParams = new Dictionary<int, List<double>>();
                                eq_listParams.Add(EqForm_code, listParamValues);
                                BiomassUtilities.CustomParamsDic.Add(sppCode, eq_listParams);
                              
                                //Save unit selections 
                                BiomassUtilities.NouedUnits unitsPair = new BiomassUtilities.NouedUnits(unitDiam, unitHeight, unitBiomass);
                                
                                BiomassUtilities.CustomUnitParmDic.Add(sppCode, unitsPair); 
                            }
                            else
                            {
                                // Validating_ParamBoxes has already shown its own message for a
                                // bad value, so this message follows it.
                                if (BiomassUtilities.Lng == "English")
                                    MessageBox.Show("Parameters entered are invalid");

                                if (BiomassUtilities.Lng == "Francais")
                                    MessageBox.Show("Les paramètres entrés sont invalides");
                            }

                        }
                    }
                   
                   
                }
                

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: CustomizeEqForm::Saving_SppParamsData()   " + ex.Message);
            }
        }


        /// <summary>
        /// Asks whether to export, then writes through BiomassUtilities.WrittingInFile_CustomParams
        /// only when BiomassUtilities.SavingFileDialog returns a non-null path. A null path, for
        /// example a cancelled dialog, writes nothing.
        /// </summary>
        private void AskingToWriteFile_CustomParams()
        {
            String localPath = null, winText = null, winCaption = null;

            try
            {

                if (BiomassUtilities.Lng == "English")
                {
                    winText = "New equations has been customized. Do you want export it in the file ?";
                    winCaption = "Export of Equations customized";
                }

                if (BiomassUtilities.Lng == "Francais")
                {
                    winText = "Des nouvelles équations ont été personnalisées. Voulez-vous les exporter dans le fichier?";
                    winCaption = "Exporter des équations personnalisées";

                }


                if (MessageBox.Show(winText, winCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    localPath = null;

                    localPath = BiomassUtilities.SavingFileDialog();
                    if (localPath != null)
                        BiomassUtilities.WrittingInFile_CustomParams(localPath);

                }

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: SaveButton_Click()   :" + ex.Message);
            }
        }

        /// <summary>
        /// Resets the form for the next species. Units are kept from the previous entry.
        /// </summary>
        private void RefreshBoxes()
        {
            try
            {
                this.Refresh();
                SppCodetextBox.Text = "";
                // If Eq1 was not already checked, this raises EqradioButtons_CheckedChanged, which
                // resets EqForm_code to 1 and NbParams to 2. If it was already checked, no event
                // fires.
                Eq1Button.Checked = true;
                // Called explicitly because, when Eq1 was already checked, no event clears the
                // previous species' parameters.
                ShowingParamBoxes();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: CustomizeEqForm::RefreshBoxes()   " + ex.Message);
            }
        }

        /// <summary>
        /// Sets up dialog mode. Save returns OK and Close returns Cancel to a ShowDialog caller
        /// once they close the form, and Enter presses Save through AcceptButton. The Add button is
        /// both hidden and disabled.
        /// </summary>
        private void Hiding_AddSppButton(string code_Spp)
        {
            SppCodetextBox.Text = code_Spp;
            AddSppButton.Visible = false;
            AddSppButton.Enabled = false;
            SaveButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            AcceptButton = SaveButton;
            StartPosition = FormStartPosition.CenterScreen;

            Controls.Add(SaveButton);
            Controls.Add(CloseButton);
        }
        #endregion

        /// <summary>
        /// Closes the form even if the save failed validation, because those failures are reported
        /// and caught inside Saving_SppEqParamsData. The export question is always asked.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Save runs before the export prompt so the file can include the species just
                // entered.
                Saving_SppEqParamsData();
                AskingToWriteFile_CustomParams();
                this.Close(); 
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: SaveButton_Click()   :" + ex.Message);
            }

        }

        private void CustomizeButton_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only mmDiamUnitButton is wired to this handler. It fires both when mm is checked and
        /// when it is unchecked because cm was chosen, and reading both buttons covers both cases.
        /// </summary>
        private void DiamUnitButton_CheckedChanged(object sender, EventArgs e)
        {
            if (mmDiamUnitButton.Checked)
                unitDiam = Units.mm;
            else if (cmDiamUnitButton.Checked)
                unitDiam = Units.cm;
            
        }

        /// <summary>
        /// Fires twice per change, once for the button losing its check and once for the one
        /// gaining it. Both calls read the checked state rather than the sender, so the result is
        /// the same either way.
        /// </summary>
        private void HeightUnitButton_CheckedChanged(object sender, EventArgs e)
        {
            if (cmHeightUnitButton.Checked)
                unitHeight = Units.cm;
            else if (mtHeightUnitButton.Checked)
                unitHeight = Units.m;

        }

        /// <summary>
        /// Same pattern as the height handler: g maps to Units.gr and kg to Units.kg.
        /// </summary>
        private void BiomUnitButton_CheckedChanged(object sender, EventArgs e)
        {
            if (grBiomUnitButton.Checked)
                unitBiomass = Units.gr;
            else if (KgBiomUnitButton.Checked)
                unitBiomass = Units.kg;
        }

        /// <summary>
        /// Saves and then clears the form for another species without asking about export; that is
        /// asked later by Save or Close.
        /// </summary>
        private void AddSppButton_Click(object sender, EventArgs e)
        {
            try
            {
                Saving_SppEqParamsData();

                RefreshBoxes();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: CustomizeEqForm::AddSppButton_Click()   " + ex.Message);
            }
        }

        /// <summary>
        /// Wired to Load by the designer; removing it means removing that subscription in
        /// InitializeComponent too.
        /// </summary>
        private void CustomizeEqForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Every equation radio button shares this handler. It looks up the one checked button, not
        /// the sender, so the double firing per change settles on the same EqForm_code and
        /// NbParams. Counts run from 1 (Eq16) to 5 (Eq7). ShowingParamBoxes runs on each firing, so
        /// the boxes are cleared whenever the equation changes.
        /// </summary>
        private void EqradioButtons_CheckedChanged(object sender, EventArgs e)
        {
            if (Eq1Button.Checked)
            {
                EqForm_code = 1;
                NbParams = 2;
            }
            else if (Eq2Button.Checked)
            {
                EqForm_code = 2;
                NbParams = 3;

            }
            else if (Eq3Button.Checked)
            {
                EqForm_code = 3;
                NbParams = 2;
            }
            else if (Eq4Button.Checked)
            {
                EqForm_code = 4;
                NbParams = 2;
            }
            else if (Eq5Button.Checked)
            {
                EqForm_code = 5;
                NbParams = 2;
            }
            else if (Eq6Button.Checked)
            {
                EqForm_code = 6;
                NbParams = 3;
            }
            else if (Eq7Button.Checked)
            {
                EqForm_code = 7;
                NbParams = 5;
            }
            else if (Eq8Button.Checked)
            {
                EqForm_code = 8;
                NbParams = 2;
            }
            else if (Eq9Button.Checked)
            {
                EqForm_code = 9;
                NbParams = 4;
            }
            else if (Eq10Button.Checked)
            {
                EqForm_code = 10;
                NbParams = 4;
            }
            else if (Eq11Button.Checked)
            {
                EqForm_code = 11;
                NbParams = 4;
            }
            else if (Eq12Button.Checked)
            {
                EqForm_code = 12;
                NbParams = 4;
            }
            else if (Eq13Button.Checked)
            {
                EqForm_code = 13;
                NbParams = 2;
            }
            else if (Eq14Button.Checked)
            {
                EqForm_code = 14;
                NbParams = 2;
            }
            else if (Eq15Button.Checked)
            {
                EqForm_code = 15;
                NbParams = 3;
            }
            else if (Eq16Button.Checked)
            {
                EqForm_code = 16;
                NbParams = 1;
            }
            else if (Eq17Button.Checked)
            {
                EqForm_code = 17;
                NbParams = 3;
            }
            else if (Eq18Button.Checked)
            {
                EqForm_code = 18;
                NbParams = 4;
            }
            else if (Eq19Button.Checked)
            {
                EqForm_code = 19;
                NbParams = 4;
            }
            
            // Must follow the NbParams assignment so the boxes shown match the parameters that
            // will be parsed.
            ShowingParamBoxes();

        }


        #region Parameters events
        private void maskedTextBox1_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
           
        }

        /// <summary>
        /// Shared TextChanged handler of the five parameter boxes; empty, but the designer
        /// subscription must go with it.
        /// </summary>
        private void ParamBoxes_TextChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Filters the keys typed into the parameter boxes. Digits, control keys such as Backspace,
        /// '-', 'e' and 'E' pass through; all other characters are blocked, except '.' and ','.
        /// Typing does not stop a second separator or a misplaced '-', which double.Parse later
        /// rejects.
        /// </summary>
        private void ParamBoxes_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != 'e' && e.KeyChar != 'E')
            {
                // Any key that is not a control key, a digit, a minus sign or an exponent 'e' is
                // marked handled here, including '.' and ','. Those two are handed back further
                // down, so the decimal-separator step must stay after this test.
                if (e.KeyChar != '.' || e.KeyChar != ',')
                    e.Handled = true;
            }
          
            // Takes the first character of the current culture's decimal separator; for example,
            // under a culture that uses ',' a typed '.' becomes ','. This keeps the typed text in
            // the form double.Parse expects.
            char systemDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                e.KeyChar = systemDecimalSeparator;
                // Clears the Handled flag set by the test above, so the replaced separator reaches
                // the box.
                e.Handled = false;
            }
 
        }
        #endregion

        private void ParamBoxes_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
           
        }

        /// <summary>
        /// Enter handlers of the three group boxes are subscribed by the designer and do nothing.
        /// </summary>
        private void EquationGrBox_Enter(object sender, EventArgs e)
        {
            
        }

        private void HeightUnitsGrBox_Enter(object sender, EventArgs e)
        {
            
        }

        private void DiamUnitsGrBox_Enter(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Subscribed to SppCodetextBox.TextChanged by the designer; the code is read only when
        /// saving.
        /// </summary>
        private void SppCodetextBox_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After a Yes, calls BiomassUtilities.cleannigCustomDictonaries. The success message
        /// appears only if both dictionaries are null afterwards; otherwise no message is shown.
        /// </summary>
        private void DeleteCustom_Click(object sender, EventArgs e)
        {
            string winText = null, winCaption = null;
          
            try
            {

                if (BiomassUtilities.Lng == "English")
                {
                    winText = "Do you want to delete all customizations?";
                    winCaption = "Deleting previuos customizations";
                }

                if (BiomassUtilities.Lng == "Francais")
                {
                    winText = "Voulez-vous supprimer toutes les personnalisations ? ";
                    winCaption = "Suppression de personnalisations précedentes";
                }

                if (MessageBox.Show(winText, winCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    BiomassUtilities.cleannigCustomDictonaries();

                 
                    if (BiomassUtilities.CustomParamsDic == null && BiomassUtilities.CustomUnitParmDic == null)
                    {
                        if (BiomassUtilities.Lng == "English")
                            MessageBox.Show("All customizations have been deleted");

                        if (BiomassUtilities.Lng == "Francais")
                            MessageBox.Show("Tous les personnalisations ont été bien suprimées");
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: CustomizeEqForm::DeleteCustom_Click()   :" + ex.Message);
            }
        }

        /// <summary>
        /// Offers export only when both dictionaries exist, that is, after something was saved in
        /// this session or earlier. In dialog mode the Cancel DialogResult reaches a ShowDialog
        /// caller when the form closes.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            try
            {

                if (BiomassUtilities.CustomParamsDic != null && BiomassUtilities.CustomUnitParmDic != null)
                {     
                        AskingToWriteFile_CustomParams();
                }

                this.Close();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: CloseButton_Click   :" + ex.Message);
            }
             
        }

        /// <summary>
        /// Lets through only letters, digits and control keys such as Backspace, matching the
        /// letters-or-digits rule in Validating_SppCodetextBox.
        /// </summary>
        private void SppCodetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsLetterOrDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens a new non-modal help window on every click. The field keeps only the latest one,
        /// so Dispose releases only that window.
        /// </summary>
        private void HelpButton_Click(object sender, EventArgs e)
        {

            try
            {
                // The argument 9 is passed as given to HelpForm's constructor.
                HelpForm = new HelpForm(9);
                
                if (HelpForm != null) 
                    HelpForm.Show();


            }
            catch (Exception ex)
            {

                Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: OptionLangageMainForm::HelpButton_Click() : " + ex.Message);
            }


        }
        

    }
}
