/*
 * A Windows Forms window that collects a plantation's clone, location, area, sampling method, tree
 * counts, mortality and a block of per-tree diameter and height lines, then shows the resulting
 * biomass figures in a separate TextForm. Input event handlers keep the fields Area, TotalNbTrees,
 * CloneSelected and mortality in step with the controls, and square-metre areas are converted to
 * hectares as the text arrives. On Compute, a DataStrctPlantation is created if none exists, and
 * the simple or stratified path works out the live tree count. That object then parses, converts
 * and range-checks the tree text, fills per-tree biomass and returns the mean, spread, total and
 * Student t value, which are formatted in tonnes. Any edit to the tree text disposes that object,
 * so the next Compute builds a new one. The ten stratum rows are reached by position in their
 * group boxes' Controls collections, so the code depends on the order in which InitializeComponent
 * adds them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Globalization;
using System.Drawing;

namespace BRIDATIX
{
    public partial class GlobalPlantInfoForm : Form
    {

        /// <summary>
        /// Latest help window opened by HelpButton_Click; each click replaces the reference, and
        /// ReleaseResources disposes whichever window the field holds at the end.
        /// </summary>
        private HelpForm HelpForm;
        /// <summary>
        /// Area calculator opened by CalculAreaButton_Click; areaForm_OnFormClosed reads its Area
        /// back through this field, so the field must still refer to that window when it closes.
        /// </summary>
        private CalculateAreaForm areaForm;

        // Species and sampling method selected by user in the form
        private DataStrctPlantation plantData;
        /// <summary>
        /// Clone key chosen in SpeciescomboBox: the selected index plus one, so 0 means no clone
        /// has been picked and Calculatebutton_Click refuses to compute. The result builders also
        /// use it as the key into BiomassUtilities.CloneDic.
        /// </summary>
        private int CloneSelected;
        /// <summary>
        /// Whatever unit the area box shows, square-metre text is divided by 10000 on entry, so
        /// 25000 becomes 2.5. Zero blocks computation, and any other value is the divisor for the
        /// per-hectare results.
        /// </summary>
        private double Area;        // Area in  ha
        /// <summary>
        /// Set by MortalRateNumUpDown_ValueChanged to the spinner's value as shown, a percentage
        /// from 0 to 40 with two decimals, for example 12.5 rather than 0.125. The simple-sampling
        /// computation reads the spinner itself, not this field.
        /// </summary>
        private double mortality;    // mortality %  -  Value 0-1
        /// <summary>
        /// Parsed from TotTreeNbTxtBox on every text change; it is 0 when the box is empty,
        /// non-numeric or beyond Int32 range. Only the simple-sampling path uses it.
        /// </summary>
        private int TotalNbTrees;    // Total Number of trees in plantation    
        /// <summary>
        /// Live tree count passed to the plantation object's statistics: total times survival rate
        /// for simple sampling, or the sum of surviving trees over the strata for stratified
        /// sampling. It is recomputed at the start of each Compute.
        /// </summary>
        private int LiveNbTrees;    //  Number of Live Trees in plantation  
        /// <summary>
        /// Path of the last data file chosen through SelectFilebutton_Click, or null before any
        /// file is chosen.
        /// </summary>
        private string fileData;
    
        // constructor
        public GlobalPlantInfoForm()
        {
            
            fileData = null;
            // _OK becomes true only after every setup step has run. If any step throws, the
            // finally block disposes the partly built form, and the exception still reaches the
            // caller because there is no catch.
            bool _OK = false;
            try
            {
                InitializeComponent();

                // The clone list can only be filled after InitializeComponent has created the
                // combo box. Failures inside are reported in a message box by the method's own
                // catch and do not stop construction.
                LoadSpecies_in_SpeciescomboBox();
                // Resets the computation fields; plantData is still null at this point, so nothing
                // is disposed.
                InitializeData();
                // binding the  different decimal NumUpDown nad handling KeyPress
                for (int _i = 0; _i < 10; _i++)
                {
                    // tree number:
                    ((TextBox)TreeNbGrBox.Controls[_i]).KeyPress += new KeyPressEventHandler(TreeNbBox_KeyPress);

                    //mortality:

                    ((NumericUpDown)MortStratGrBox.Controls[_i]).KeyPress += new KeyPressEventHandler(doubleNumUpDown_KeyPress);
                }

                // The loop above attaches digit-only filtering to the ten stratum tree boxes and
                // separator mapping to the ten stratum mortality spinners, addressing both by
                // index, so each group box must hold exactly those ten controls in that order. The
                // form then starts in simple mode. nbStratUpDown already equals its minimum of 2,
                // so no ValueChanged event fires here.
                SettingEnableSimpleRSampleObjets();


                // French texts are applied only when the global language is exactly "Francais";
                // for any other value the English designer texts stay.
                if (BiomassUtilities.Lng == "Francais")
                {
                    ApplyFrench("Francais");
                }
                _OK = true;
            }
            finally
            {   
                if (!_OK) base.Dispose(true);            
            }
        }

        #region  Dispose

        /// <summary>
        /// Dispose runs ReleaseResources inside a try so that base.Dispose still runs if disposing a child form
        /// throws.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The true branch releases the child forms, plantData and the designer container
            // through ReleaseResources. The false branch, used during finalization, touches no
            // managed objects and goes straight to the base class.
            if (disposing)
            {
                try
                {
               
                    ReleaseResources();

                }
                finally
                { base.Dispose(true); }
            }
           
            else  base.Dispose(false);
        }

        /// <summary>
        /// Disposes each object this form may own: the designer container, the last help window,
        /// the plantation data and the last area window. Each one is checked for null because it
        /// may never have been created, and plantData is also set to null after every tree-text
        /// edit.
        /// </summary>
        void ReleaseResources()
        {
                if (components != null)
                {
                    components.Dispose();
                }
                if (HelpForm != null)
                {
                    HelpForm.Dispose();
                }
            

            if (plantData != null)
            {
                plantData.Dispose();
            }


            if (areaForm != null)
            {
                areaForm.Dispose();
            }
        }


        #endregion

        #region Designer code


        /// <summary>
        /// Designer-generated layout. The order of the Controls.Add calls inside StratGrBox,
        /// TreeNbGrBox and MortStratGrBox fixes the index of each row, and the stratum loops depend
        /// on that. It also sets the limits the rest of the code relies on: mortality spinners from
        /// 0 to 40 with two decimals, a read-only stratum count from 2 to 10, and Hectare, mm
        /// diameter, cm height and simple sampling checked at start.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalPlantInfoForm));
            this.SpeciesLabel = new System.Windows.Forms.Label();
            this.PlaceLabel = new System.Windows.Forms.Label();
            this.MortalityRateLabel = new System.Windows.Forms.Label();
            this.AreaLabel = new System.Windows.Forms.Label();
            this.PlacetextBox = new System.Windows.Forms.TextBox();
            this.AreaTextBox = new System.Windows.Forms.TextBox();
            this.HectareradioButton = new System.Windows.Forms.RadioButton();
            this.SqMetreradioButton = new System.Windows.Forms.RadioButton();
            this.SpeciescomboBox = new System.Windows.Forms.ComboBox();
            this.VariableDataLabel = new System.Windows.Forms.Label();
            this.DiamHeighLabel = new System.Windows.Forms.Label();
            this.CalculateButton = new System.Windows.Forms.Button();
            this.UnitsGroupBox = new System.Windows.Forms.GroupBox();
            this.MortalRateNumUpDown = new System.Windows.Forms.NumericUpDown();
            this.SelectFilebutton = new System.Windows.Forms.Button();
            this.DiamUnitsGrBox = new System.Windows.Forms.GroupBox();
            this.mmDiamUnitButton = new System.Windows.Forms.RadioButton();
            this.cmDiamUnitButton = new System.Windows.Forms.RadioButton();
            this.HeightUnitsGrBox = new System.Windows.Forms.GroupBox();
            this.mtHeightUnitButton = new System.Windows.Forms.RadioButton();
            this.cmHeightUnitButton = new System.Windows.Forms.RadioButton();
            this.CalculAreaButton = new System.Windows.Forms.Button();
            this.SampMethodGrBox = new System.Windows.Forms.GroupBox();
            this.SimpleRSampRd = new System.Windows.Forms.RadioButton();
            this.StratifRSampRd = new System.Windows.Forms.RadioButton();
            this.nbStratUpDown = new System.Windows.Forms.NumericUpDown();
            this.NbStratLabel = new System.Windows.Forms.Label();
            this.TotTreeNbTxtBox = new System.Windows.Forms.TextBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.HelpLabel = new System.Windows.Forms.Label();
            this.HelpButton = new System.Windows.Forms.Button();
            this.MortStratGrBox = new System.Windows.Forms.GroupBox();
            this.MortalUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.MortalUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.MortalUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.MortalUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.MortalUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.MortalUpDown6 = new System.Windows.Forms.NumericUpDown();
            this.MortalUpDown7 = new System.Windows.Forms.NumericUpDown();
            this.MortalUpDown8 = new System.Windows.Forms.NumericUpDown();
            this.MortalUpDown9 = new System.Windows.Forms.NumericUpDown();
            this.MortalUpDown10 = new System.Windows.Forms.NumericUpDown();
            this.StratGrBox = new System.Windows.Forms.GroupBox();
            this.labelS1 = new System.Windows.Forms.Label();
            this.labelS2 = new System.Windows.Forms.Label();
            this.labelS3 = new System.Windows.Forms.Label();
            this.labelS4 = new System.Windows.Forms.Label();
            this.labelS5 = new System.Windows.Forms.Label();
            this.labelS6 = new System.Windows.Forms.Label();
            this.labelS7 = new System.Windows.Forms.Label();
            this.labelS8 = new System.Windows.Forms.Label();
            this.labelS9 = new System.Windows.Forms.Label();
            this.labelS10 = new System.Windows.Forms.Label();
            this.TreeNbGrBox = new System.Windows.Forms.GroupBox();
            this.TreeNbBox1 = new System.Windows.Forms.TextBox();
            this.TreeNbBox2 = new System.Windows.Forms.TextBox();
            this.TreeNbBox3 = new System.Windows.Forms.TextBox();
            this.TreeNbBox4 = new System.Windows.Forms.TextBox();
            this.TreeNbBox5 = new System.Windows.Forms.TextBox();
            this.TreeNbBox6 = new System.Windows.Forms.TextBox();
            this.TreeNbBox7 = new System.Windows.Forms.TextBox();
            this.TreeNbBox8 = new System.Windows.Forms.TextBox();
            this.TreeNbBox9 = new System.Windows.Forms.TextBox();
            this.TreeNbBox10 = new System.Windows.Forms.TextBox();
            this.DiamHeightRichTextBox = new System.Windows.Forms.RichTextBox();
            this.TotTreeNbLabel1 = new System.Windows.Forms.Label();
            this.BackButton = new System.Windows.Forms.Button();
            this.ResetButton = new System.Windows.Forms.Button();
            this.UnitsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MortalRateNumUpDown)).BeginInit();
            this.DiamUnitsGrBox.SuspendLayout();
            this.HeightUnitsGrBox.SuspendLayout();
            this.SampMethodGrBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbStratUpDown)).BeginInit();
            this.MortStratGrBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MortalUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MortalUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MortalUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MortalUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MortalUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MortalUpDown6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MortalUpDown7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MortalUpDown8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MortalUpDown9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MortalUpDown10)).BeginInit();
            this.StratGrBox.SuspendLayout();
            this.TreeNbGrBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SpeciesLabel
            // 
            this.SpeciesLabel.AutoSize = true;
            this.SpeciesLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SpeciesLabel.Location = new System.Drawing.Point(14, 11);
            this.SpeciesLabel.Name = "SpeciesLabel";
            this.SpeciesLabel.Size = new System.Drawing.Size(45, 16);
            this.SpeciesLabel.TabIndex = 1;
            this.SpeciesLabel.Text = "Clone";
            // 
            // PlaceLabel
            // 
            this.PlaceLabel.AutoSize = true;
            this.PlaceLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PlaceLabel.Location = new System.Drawing.Point(343, 9);
            this.PlaceLabel.Name = "PlaceLabel";
            this.PlaceLabel.Size = new System.Drawing.Size(63, 16);
            this.PlaceLabel.TabIndex = 3;
            this.PlaceLabel.Text = "Location";
            // 
            // MortalityRateLabel
            // 
            this.MortalityRateLabel.AutoSize = true;
            this.MortalityRateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MortalityRateLabel.Location = new System.Drawing.Point(230, 160);
            this.MortalityRateLabel.Name = "MortalityRateLabel";
            this.MortalityRateLabel.Size = new System.Drawing.Size(75, 15);
            this.MortalityRateLabel.TabIndex = 11;
            this.MortalityRateLabel.Text = "Mortality (%)";
            // 
            // AreaLabel
            // 
            this.AreaLabel.AutoSize = true;
            this.AreaLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AreaLabel.Location = new System.Drawing.Point(559, 9);
            this.AreaLabel.Name = "AreaLabel";
            this.AreaLabel.Size = new System.Drawing.Size(142, 16);
            this.AreaLabel.TabIndex = 8;
            this.AreaLabel.Text = "Total Plantation Area";
            // 
            // PlacetextBox
            // 
            this.PlacetextBox.AcceptsReturn = true;
            this.PlacetextBox.AcceptsTab = true;
            this.PlacetextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.PlacetextBox.Location = new System.Drawing.Point(346, 28);
            this.PlacetextBox.Name = "PlacetextBox";
            this.PlacetextBox.Size = new System.Drawing.Size(184, 21);
            this.PlacetextBox.TabIndex = 2;
            this.PlacetextBox.TextChanged += new System.EventHandler(this.PlacetextBox_TextChanged);
            // 
            // AreaTextBox
            // 
            this.AreaTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.AreaTextBox.Location = new System.Drawing.Point(562, 26);
            this.AreaTextBox.Name = "AreaTextBox";
            this.AreaTextBox.Size = new System.Drawing.Size(105, 21);
            this.AreaTextBox.TabIndex = 3;
            this.AreaTextBox.TextChanged += new System.EventHandler(this.AreaTextBox_TextChanged);
            this.AreaTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AreaTextBox_KeyPress);
            this.AreaTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.AreaTextBox_Validating);
            // 
            // HectareradioButton
            // 
            this.HectareradioButton.AutoSize = true;
            this.HectareradioButton.Checked = true;
            this.HectareradioButton.Location = new System.Drawing.Point(6, 19);
            this.HectareradioButton.Name = "HectareradioButton";
            this.HectareradioButton.Size = new System.Drawing.Size(63, 17);
            this.HectareradioButton.TabIndex = 12;
            this.HectareradioButton.TabStop = true;
            this.HectareradioButton.Text = "Hectare";
            this.HectareradioButton.UseVisualStyleBackColor = true;
            this.HectareradioButton.CheckedChanged += new System.EventHandler(this.AreaUnitRadButton_CheckedChanged);
            // 
            // SqMetreradioButton
            // 
            this.SqMetreradioButton.AutoSize = true;
            this.SqMetreradioButton.Location = new System.Drawing.Point(6, 41);
            this.SqMetreradioButton.Name = "SqMetreradioButton";
            this.SqMetreradioButton.Size = new System.Drawing.Size(91, 17);
            this.SqMetreradioButton.TabIndex = 13;
            this.SqMetreradioButton.Text = "Square metre ";
            this.SqMetreradioButton.UseVisualStyleBackColor = true;
            // 
            // SpeciescomboBox
            // 
            this.SpeciescomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SpeciescomboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SpeciescomboBox.FormattingEnabled = true;
            this.SpeciescomboBox.Location = new System.Drawing.Point(15, 26);
            this.SpeciescomboBox.Name = "SpeciescomboBox";
            this.SpeciescomboBox.Size = new System.Drawing.Size(301, 21);
            this.SpeciescomboBox.TabIndex = 1;
            this.SpeciescomboBox.SelectedIndexChanged += new System.EventHandler(this.SpeciescomboBox_SelectedIndexChanged);
            // 
            // VariableDataLabel
            // 
            this.VariableDataLabel.AutoSize = true;
            this.VariableDataLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VariableDataLabel.Location = new System.Drawing.Point(353, 99);
            this.VariableDataLabel.Name = "VariableDataLabel";
            this.VariableDataLabel.Size = new System.Drawing.Size(79, 19);
            this.VariableDataLabel.TabIndex = 13;
            this.VariableDataLabel.Text = "Tree data";
            // 
            // DiamHeighLabel
            // 
            this.DiamHeighLabel.AutoSize = true;
            this.DiamHeighLabel.Font = new System.Drawing.Font("Arial Narrow", 9.75F);
            this.DiamHeighLabel.Location = new System.Drawing.Point(354, 124);
            this.DiamHeighLabel.Name = "DiamHeighLabel";
            this.DiamHeighLabel.Size = new System.Drawing.Size(393, 16);
            this.DiamHeighLabel.TabIndex = 14;
            this.DiamHeighLabel.Text = "Tree number  -  Number of stems  -  Diameter  -  Height  -  Diameter  -  Height " +
    " . . .";
            this.DiamHeighLabel.Click += new System.EventHandler(this.DiamHeighLabel_Click);
            // 
            // CalculateButton
            // 
            this.CalculateButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.CalculateButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalculateButton.Location = new System.Drawing.Point(690, 500);
            this.CalculateButton.Name = "CalculateButton";
            this.CalculateButton.Size = new System.Drawing.Size(87, 33);
            this.CalculateButton.TabIndex = 16;
            this.CalculateButton.Text = "Compute";
            this.CalculateButton.UseVisualStyleBackColor = false;
            this.CalculateButton.Click += new System.EventHandler(this.Calculatebutton_Click);
            // 
            // UnitsGroupBox
            // 
            this.UnitsGroupBox.Controls.Add(this.HectareradioButton);
            this.UnitsGroupBox.Controls.Add(this.SqMetreradioButton);
            this.UnitsGroupBox.Location = new System.Drawing.Point(674, 28);
            this.UnitsGroupBox.Name = "UnitsGroupBox";
            this.UnitsGroupBox.Size = new System.Drawing.Size(111, 66);
            this.UnitsGroupBox.TabIndex = 5;
            this.UnitsGroupBox.TabStop = false;
            this.UnitsGroupBox.Text = "Area Units";
            this.UnitsGroupBox.Enter += new System.EventHandler(this.UnitsGroupBox_Enter);
            // 
            // MortalRateNumUpDown
            // 
            this.MortalRateNumUpDown.DecimalPlaces = 2;
            this.MortalRateNumUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MortalRateNumUpDown.Location = new System.Drawing.Point(228, 178);
            this.MortalRateNumUpDown.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.MortalRateNumUpDown.Name = "MortalRateNumUpDown";
            this.MortalRateNumUpDown.Size = new System.Drawing.Size(68, 21);
            this.MortalRateNumUpDown.TabIndex = 8;
            this.MortalRateNumUpDown.ValueChanged += new System.EventHandler(this.MortalRateNumUpDown_ValueChanged);
            this.MortalRateNumUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.doubleNumUpDown_KeyPress);
            this.MortalRateNumUpDown.Validating += new System.ComponentModel.CancelEventHandler(this.MortalRateNumUpDown_Validating);
            // 
            // SelectFilebutton
            // 
            this.SelectFilebutton.Location = new System.Drawing.Point(685, 457);
            this.SelectFilebutton.Name = "SelectFilebutton";
            this.SelectFilebutton.Size = new System.Drawing.Size(184, 23);
            this.SelectFilebutton.TabIndex = 14;
            this.SelectFilebutton.Text = "Select  Data File";
            this.SelectFilebutton.UseVisualStyleBackColor = true;
            this.SelectFilebutton.Click += new System.EventHandler(this.SelectFilebutton_Click);
            // 
            // DiamUnitsGrBox
            // 
            this.DiamUnitsGrBox.Controls.Add(this.mmDiamUnitButton);
            this.DiamUnitsGrBox.Controls.Add(this.cmDiamUnitButton);
            this.DiamUnitsGrBox.Location = new System.Drawing.Point(346, 467);
            this.DiamUnitsGrBox.Name = "DiamUnitsGrBox";
            this.DiamUnitsGrBox.Size = new System.Drawing.Size(111, 66);
            this.DiamUnitsGrBox.TabIndex = 12;
            this.DiamUnitsGrBox.TabStop = false;
            this.DiamUnitsGrBox.Text = "Diameter units";
            // 
            // mmDiamUnitButton
            // 
            this.mmDiamUnitButton.AutoSize = true;
            this.mmDiamUnitButton.Checked = true;
            this.mmDiamUnitButton.Location = new System.Drawing.Point(6, 19);
            this.mmDiamUnitButton.Name = "mmDiamUnitButton";
            this.mmDiamUnitButton.Size = new System.Drawing.Size(41, 17);
            this.mmDiamUnitButton.TabIndex = 1;
            this.mmDiamUnitButton.TabStop = true;
            this.mmDiamUnitButton.Text = "mm";
            this.mmDiamUnitButton.UseVisualStyleBackColor = true;
            this.mmDiamUnitButton.CheckedChanged += new System.EventHandler(this.mmDiamUnitButton_CheckedChanged);
            // 
            // cmDiamUnitButton
            // 
            this.cmDiamUnitButton.AutoSize = true;
            this.cmDiamUnitButton.Location = new System.Drawing.Point(6, 37);
            this.cmDiamUnitButton.Name = "cmDiamUnitButton";
            this.cmDiamUnitButton.Size = new System.Drawing.Size(39, 17);
            this.cmDiamUnitButton.TabIndex = 0;
            this.cmDiamUnitButton.Text = "cm";
            this.cmDiamUnitButton.UseVisualStyleBackColor = true;
            // 
            // HeightUnitsGrBox
            // 
            this.HeightUnitsGrBox.Controls.Add(this.mtHeightUnitButton);
            this.HeightUnitsGrBox.Controls.Add(this.cmHeightUnitButton);
            this.HeightUnitsGrBox.Location = new System.Drawing.Point(464, 465);
            this.HeightUnitsGrBox.Name = "HeightUnitsGrBox";
            this.HeightUnitsGrBox.Size = new System.Drawing.Size(111, 66);
            this.HeightUnitsGrBox.TabIndex = 13;
            this.HeightUnitsGrBox.TabStop = false;
            this.HeightUnitsGrBox.Text = "Height units";
            // 
            // mtHeightUnitButton
            // 
            this.mtHeightUnitButton.AutoSize = true;
            this.mtHeightUnitButton.Location = new System.Drawing.Point(6, 42);
            this.mtHeightUnitButton.Name = "mtHeightUnitButton";
            this.mtHeightUnitButton.Size = new System.Drawing.Size(33, 17);
            this.mtHeightUnitButton.TabIndex = 1;
            this.mtHeightUnitButton.Text = "m";
            this.mtHeightUnitButton.UseVisualStyleBackColor = true;
            // 
            // cmHeightUnitButton
            // 
            this.cmHeightUnitButton.AutoSize = true;
            this.cmHeightUnitButton.Checked = true;
            this.cmHeightUnitButton.Location = new System.Drawing.Point(6, 19);
            this.cmHeightUnitButton.Name = "cmHeightUnitButton";
            this.cmHeightUnitButton.Size = new System.Drawing.Size(39, 17);
            this.cmHeightUnitButton.TabIndex = 0;
            this.cmHeightUnitButton.TabStop = true;
            this.cmHeightUnitButton.Text = "cm";
            this.cmHeightUnitButton.UseVisualStyleBackColor = true;
            // 
            // CalculAreaButton
            // 
            this.CalculAreaButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.CalculAreaButton.Location = new System.Drawing.Point(564, 54);
            this.CalculAreaButton.Name = "CalculAreaButton";
            this.CalculAreaButton.Size = new System.Drawing.Size(104, 27);
            this.CalculAreaButton.TabIndex = 4;
            this.CalculAreaButton.Text = "Calculate Area";
            this.CalculAreaButton.UseVisualStyleBackColor = true;
            this.CalculAreaButton.Click += new System.EventHandler(this.CalculAreaButton_Click);
            // 
            // SampMethodGrBox
            // 
            this.SampMethodGrBox.Controls.Add(this.SimpleRSampRd);
            this.SampMethodGrBox.Controls.Add(this.StratifRSampRd);
            this.SampMethodGrBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SampMethodGrBox.Location = new System.Drawing.Point(17, 64);
            this.SampMethodGrBox.Name = "SampMethodGrBox";
            this.SampMethodGrBox.Size = new System.Drawing.Size(212, 62);
            this.SampMethodGrBox.TabIndex = 6;
            this.SampMethodGrBox.TabStop = false;
            this.SampMethodGrBox.Text = "Sampling method";
            // 
            // SimpleRSampRd
            // 
            this.SimpleRSampRd.AutoSize = true;
            this.SimpleRSampRd.Checked = true;
            this.SimpleRSampRd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.SimpleRSampRd.Location = new System.Drawing.Point(6, 19);
            this.SimpleRSampRd.Name = "SimpleRSampRd";
            this.SimpleRSampRd.Size = new System.Drawing.Size(164, 19);
            this.SimpleRSampRd.TabIndex = 12;
            this.SimpleRSampRd.TabStop = true;
            this.SimpleRSampRd.Text = "Simple random sampling";
            this.SimpleRSampRd.UseVisualStyleBackColor = true;
            this.SimpleRSampRd.CheckedChanged += new System.EventHandler(this.SampMethodRd_CheckedChanged);
            // 
            // StratifRSampRd
            // 
            this.StratifRSampRd.AutoSize = true;
            this.StratifRSampRd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.StratifRSampRd.Location = new System.Drawing.Point(7, 42);
            this.StratifRSampRd.Name = "StratifRSampRd";
            this.StratifRSampRd.Size = new System.Drawing.Size(173, 19);
            this.StratifRSampRd.TabIndex = 13;
            this.StratifRSampRd.Text = "Stratified random sampling";
            this.StratifRSampRd.UseVisualStyleBackColor = true;
            this.StratifRSampRd.CheckedChanged += new System.EventHandler(this.SampMethodRd_CheckedChanged);
            // 
            // nbStratUpDown
            // 
            this.nbStratUpDown.BackColor = System.Drawing.SystemColors.Window;
            this.nbStratUpDown.Enabled = false;
            this.nbStratUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.nbStratUpDown.Location = new System.Drawing.Point(192, 243);
            this.nbStratUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nbStratUpDown.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nbStratUpDown.Name = "nbStratUpDown";
            this.nbStratUpDown.ReadOnly = true;
            this.nbStratUpDown.Size = new System.Drawing.Size(58, 21);
            this.nbStratUpDown.TabIndex = 9;
            this.nbStratUpDown.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nbStratUpDown.ValueChanged += new System.EventHandler(this.nbStratUpDown_ValueChanged);
            // 
            // NbStratLabel
            // 
            this.NbStratLabel.AutoSize = true;
            this.NbStratLabel.Enabled = false;
            this.NbStratLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.NbStratLabel.Location = new System.Drawing.Point(71, 243);
            this.NbStratLabel.Name = "NbStratLabel";
            this.NbStratLabel.Size = new System.Drawing.Size(98, 15);
            this.NbStratLabel.TabIndex = 26;
            this.NbStratLabel.Text = "Number of strata";
            // 
            // TotTreeNbTxtBox
            // 
            this.TotTreeNbTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.TotTreeNbTxtBox.Location = new System.Drawing.Point(24, 176);
            this.TotTreeNbTxtBox.Name = "TotTreeNbTxtBox";
            this.TotTreeNbTxtBox.Size = new System.Drawing.Size(100, 21);
            this.TotTreeNbTxtBox.TabIndex = 7;
            this.TotTreeNbTxtBox.TextChanged += new System.EventHandler(this.TotTreeNbTxtBox_TextChanged);
            this.TotTreeNbTxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TreeNbBox_KeyPress);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "go_previous_black.png");
            this.imageList1.Images.SetKeyName(1, "Button-Help-icon.png");
            // 
            // HelpLabel
            // 
            this.HelpLabel.AutoSize = true;
            this.HelpLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.HelpLabel.Location = new System.Drawing.Point(812, 64);
            this.HelpLabel.Name = "HelpLabel";
            this.HelpLabel.Size = new System.Drawing.Size(33, 15);
            this.HelpLabel.TabIndex = 140;
            this.HelpLabel.Text = "Help";
            // 
            // HelpButton
            // 
            this.HelpButton.ImageIndex = 1;
            this.HelpButton.ImageList = this.imageList1;
            this.HelpButton.Location = new System.Drawing.Point(805, 20);
            this.HelpButton.Name = "HelpButton";
            this.HelpButton.Size = new System.Drawing.Size(41, 41);
            this.HelpButton.TabIndex = 300;
            this.HelpButton.UseVisualStyleBackColor = true;
            this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // MortStratGrBox
            // 
            this.MortStratGrBox.Controls.Add(this.MortalUpDown1);
            this.MortStratGrBox.Controls.Add(this.MortalUpDown2);
            this.MortStratGrBox.Controls.Add(this.MortalUpDown3);
            this.MortStratGrBox.Controls.Add(this.MortalUpDown4);
            this.MortStratGrBox.Controls.Add(this.MortalUpDown5);
            this.MortStratGrBox.Controls.Add(this.MortalUpDown6);
            this.MortStratGrBox.Controls.Add(this.MortalUpDown7);
            this.MortStratGrBox.Controls.Add(this.MortalUpDown8);
            this.MortStratGrBox.Controls.Add(this.MortalUpDown9);
            this.MortStratGrBox.Controls.Add(this.MortalUpDown10);
            this.MortStratGrBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MortStratGrBox.Location = new System.Drawing.Point(211, 278);
            this.MortStratGrBox.Name = "MortStratGrBox";
            this.MortStratGrBox.Size = new System.Drawing.Size(116, 269);
            this.MortStratGrBox.TabIndex = 11;
            this.MortStratGrBox.TabStop = false;
            this.MortStratGrBox.Text = "Mortality (0-40%)";
            // 
            // MortalUpDown1
            // 
            this.MortalUpDown1.DecimalPlaces = 2;
            this.MortalUpDown1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MortalUpDown1.Location = new System.Drawing.Point(12, 17);
            this.MortalUpDown1.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.MortalUpDown1.Name = "MortalUpDown1";
            this.MortalUpDown1.Size = new System.Drawing.Size(68, 21);
            this.MortalUpDown1.TabIndex = 198;
            // 
            // MortalUpDown2
            // 
            this.MortalUpDown2.DecimalPlaces = 2;
            this.MortalUpDown2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MortalUpDown2.Location = new System.Drawing.Point(12, 41);
            this.MortalUpDown2.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.MortalUpDown2.Name = "MortalUpDown2";
            this.MortalUpDown2.Size = new System.Drawing.Size(68, 21);
            this.MortalUpDown2.TabIndex = 199;
            // 
            // MortalUpDown3
            // 
            this.MortalUpDown3.DecimalPlaces = 2;
            this.MortalUpDown3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MortalUpDown3.Location = new System.Drawing.Point(12, 65);
            this.MortalUpDown3.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.MortalUpDown3.Name = "MortalUpDown3";
            this.MortalUpDown3.Size = new System.Drawing.Size(68, 21);
            this.MortalUpDown3.TabIndex = 200;
            // 
            // MortalUpDown4
            // 
            this.MortalUpDown4.DecimalPlaces = 2;
            this.MortalUpDown4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MortalUpDown4.Location = new System.Drawing.Point(12, 90);
            this.MortalUpDown4.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.MortalUpDown4.Name = "MortalUpDown4";
            this.MortalUpDown4.Size = new System.Drawing.Size(68, 21);
            this.MortalUpDown4.TabIndex = 201;
            // 
            // MortalUpDown5
            // 
            this.MortalUpDown5.DecimalPlaces = 2;
            this.MortalUpDown5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MortalUpDown5.Location = new System.Drawing.Point(12, 116);
            this.MortalUpDown5.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.MortalUpDown5.Name = "MortalUpDown5";
            this.MortalUpDown5.Size = new System.Drawing.Size(68, 21);
            this.MortalUpDown5.TabIndex = 202;
            // 
            // MortalUpDown6
            // 
            this.MortalUpDown6.DecimalPlaces = 2;
            this.MortalUpDown6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MortalUpDown6.Location = new System.Drawing.Point(12, 141);
            this.MortalUpDown6.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.MortalUpDown6.Name = "MortalUpDown6";
            this.MortalUpDown6.Size = new System.Drawing.Size(68, 21);
            this.MortalUpDown6.TabIndex = 203;
            // 
            // MortalUpDown7
            // 
            this.MortalUpDown7.DecimalPlaces = 2;
            this.MortalUpDown7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MortalUpDown7.Location = new System.Drawing.Point(12, 166);
            this.MortalUpDown7.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.MortalUpDown7.Name = "MortalUpDown7";
            this.MortalUpDown7.Size = new System.Drawing.Size(68, 21);
            this.MortalUpDown7.TabIndex = 204;
            // 
            // MortalUpDown8
            // 
            this.MortalUpDown8.DecimalPlaces = 2;
            this.MortalUpDown8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MortalUpDown8.Location = new System.Drawing.Point(12, 191);
            this.MortalUpDown8.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.MortalUpDown8.Name = "MortalUpDown8";
            this.MortalUpDown8.Size = new System.Drawing.Size(68, 21);
            this.MortalUpDown8.TabIndex = 205;
            // 
            // MortalUpDown9
            // 
            this.MortalUpDown9.DecimalPlaces = 2;
            this.MortalUpDown9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MortalUpDown9.Location = new System.Drawing.Point(12, 216);
            this.MortalUpDown9.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.MortalUpDown9.Name = "MortalUpDown9";
            this.MortalUpDown9.Size = new System.Drawing.Size(68, 21);
            this.MortalUpDown9.TabIndex = 206;
            // 
            // MortalUpDown10
            // 
            this.MortalUpDown10.DecimalPlaces = 2;
            this.MortalUpDown10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MortalUpDown10.Location = new System.Drawing.Point(12, 242);
            this.MortalUpDown10.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.MortalUpDown10.Name = "MortalUpDown10";
            this.MortalUpDown10.Size = new System.Drawing.Size(68, 21);
            this.MortalUpDown10.TabIndex = 207;
            // 
            // StratGrBox
            // 
            this.StratGrBox.Controls.Add(this.labelS1);
            this.StratGrBox.Controls.Add(this.labelS2);
            this.StratGrBox.Controls.Add(this.labelS3);
            this.StratGrBox.Controls.Add(this.labelS4);
            this.StratGrBox.Controls.Add(this.labelS5);
            this.StratGrBox.Controls.Add(this.labelS6);
            this.StratGrBox.Controls.Add(this.labelS7);
            this.StratGrBox.Controls.Add(this.labelS8);
            this.StratGrBox.Controls.Add(this.labelS9);
            this.StratGrBox.Controls.Add(this.labelS10);
            this.StratGrBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.StratGrBox.Location = new System.Drawing.Point(6, 278);
            this.StratGrBox.Name = "StratGrBox";
            this.StratGrBox.Size = new System.Drawing.Size(78, 269);
            this.StratGrBox.TabIndex = 202;
            this.StratGrBox.TabStop = false;
            this.StratGrBox.Text = "Stratum";
            // 
            // labelS1
            // 
            this.labelS1.AutoSize = true;
            this.labelS1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelS1.Location = new System.Drawing.Point(28, 20);
            this.labelS1.Name = "labelS1";
            this.labelS1.Size = new System.Drawing.Size(22, 13);
            this.labelS1.TabIndex = 0;
            this.labelS1.Text = "S1";
            // 
            // labelS2
            // 
            this.labelS2.AutoSize = true;
            this.labelS2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelS2.Location = new System.Drawing.Point(28, 45);
            this.labelS2.Name = "labelS2";
            this.labelS2.Size = new System.Drawing.Size(22, 13);
            this.labelS2.TabIndex = 1;
            this.labelS2.Text = "S2";
            // 
            // labelS3
            // 
            this.labelS3.AutoSize = true;
            this.labelS3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelS3.Location = new System.Drawing.Point(28, 70);
            this.labelS3.Name = "labelS3";
            this.labelS3.Size = new System.Drawing.Size(22, 13);
            this.labelS3.TabIndex = 2;
            this.labelS3.Text = "S3";
            // 
            // labelS4
            // 
            this.labelS4.AutoSize = true;
            this.labelS4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelS4.Location = new System.Drawing.Point(28, 95);
            this.labelS4.Name = "labelS4";
            this.labelS4.Size = new System.Drawing.Size(22, 13);
            this.labelS4.TabIndex = 3;
            this.labelS4.Text = "S4";
            // 
            // labelS5
            // 
            this.labelS5.AutoSize = true;
            this.labelS5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelS5.Location = new System.Drawing.Point(28, 120);
            this.labelS5.Name = "labelS5";
            this.labelS5.Size = new System.Drawing.Size(22, 13);
            this.labelS5.TabIndex = 4;
            this.labelS5.Text = "S5";
            // 
            // labelS6
            // 
            this.labelS6.AutoSize = true;
            this.labelS6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelS6.Location = new System.Drawing.Point(28, 145);
            this.labelS6.Name = "labelS6";
            this.labelS6.Size = new System.Drawing.Size(22, 13);
            this.labelS6.TabIndex = 5;
            this.labelS6.Text = "S6";
            // 
            // labelS7
            // 
            this.labelS7.AutoSize = true;
            this.labelS7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelS7.Location = new System.Drawing.Point(28, 170);
            this.labelS7.Name = "labelS7";
            this.labelS7.Size = new System.Drawing.Size(22, 13);
            this.labelS7.TabIndex = 6;
            this.labelS7.Text = "S7";
            // 
            // labelS8
            // 
            this.labelS8.AutoSize = true;
            this.labelS8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelS8.Location = new System.Drawing.Point(28, 195);
            this.labelS8.Name = "labelS8";
            this.labelS8.Size = new System.Drawing.Size(22, 13);
            this.labelS8.TabIndex = 7;
            this.labelS8.Text = "S8";
            // 
            // labelS9
            // 
            this.labelS9.AutoSize = true;
            this.labelS9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelS9.Location = new System.Drawing.Point(28, 220);
            this.labelS9.Name = "labelS9";
            this.labelS9.Size = new System.Drawing.Size(22, 13);
            this.labelS9.TabIndex = 8;
            this.labelS9.Text = "S9";
            // 
            // labelS10
            // 
            this.labelS10.AutoSize = true;
            this.labelS10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelS10.Location = new System.Drawing.Point(28, 245);
            this.labelS10.Name = "labelS10";
            this.labelS10.Size = new System.Drawing.Size(29, 13);
            this.labelS10.TabIndex = 9;
            this.labelS10.Text = "S10";
            // 
            // TreeNbGrBox
            // 
            this.TreeNbGrBox.Controls.Add(this.TreeNbBox1);
            this.TreeNbGrBox.Controls.Add(this.TreeNbBox2);
            this.TreeNbGrBox.Controls.Add(this.TreeNbBox3);
            this.TreeNbGrBox.Controls.Add(this.TreeNbBox4);
            this.TreeNbGrBox.Controls.Add(this.TreeNbBox5);
            this.TreeNbGrBox.Controls.Add(this.TreeNbBox6);
            this.TreeNbGrBox.Controls.Add(this.TreeNbBox7);
            this.TreeNbGrBox.Controls.Add(this.TreeNbBox8);
            this.TreeNbGrBox.Controls.Add(this.TreeNbBox9);
            this.TreeNbGrBox.Controls.Add(this.TreeNbBox10);
            this.TreeNbGrBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.TreeNbGrBox.Location = new System.Drawing.Point(85, 278);
            this.TreeNbGrBox.Name = "TreeNbGrBox";
            this.TreeNbGrBox.Size = new System.Drawing.Size(122, 269);
            this.TreeNbGrBox.TabIndex = 10;
            this.TreeNbGrBox.TabStop = false;
            this.TreeNbGrBox.Text = "Number of Trees";
            // 
            // TreeNbBox1
            // 
            this.TreeNbBox1.Location = new System.Drawing.Point(11, 16);
            this.TreeNbBox1.Name = "TreeNbBox1";
            this.TreeNbBox1.Size = new System.Drawing.Size(100, 21);
            this.TreeNbBox1.TabIndex = 108;
            // 
            // TreeNbBox2
            // 
            this.TreeNbBox2.Location = new System.Drawing.Point(11, 41);
            this.TreeNbBox2.Name = "TreeNbBox2";
            this.TreeNbBox2.Size = new System.Drawing.Size(100, 21);
            this.TreeNbBox2.TabIndex = 109;
            // 
            // TreeNbBox3
            // 
            this.TreeNbBox3.Location = new System.Drawing.Point(11, 65);
            this.TreeNbBox3.Name = "TreeNbBox3";
            this.TreeNbBox3.Size = new System.Drawing.Size(100, 21);
            this.TreeNbBox3.TabIndex = 110;
            // 
            // TreeNbBox4
            // 
            this.TreeNbBox4.Location = new System.Drawing.Point(11, 91);
            this.TreeNbBox4.Name = "TreeNbBox4";
            this.TreeNbBox4.Size = new System.Drawing.Size(100, 21);
            this.TreeNbBox4.TabIndex = 111;
            // 
            // TreeNbBox5
            // 
            this.TreeNbBox5.Location = new System.Drawing.Point(11, 116);
            this.TreeNbBox5.Name = "TreeNbBox5";
            this.TreeNbBox5.Size = new System.Drawing.Size(100, 21);
            this.TreeNbBox5.TabIndex = 112;
            // 
            // TreeNbBox6
            // 
            this.TreeNbBox6.Location = new System.Drawing.Point(11, 140);
            this.TreeNbBox6.Name = "TreeNbBox6";
            this.TreeNbBox6.Size = new System.Drawing.Size(100, 21);
            this.TreeNbBox6.TabIndex = 113;
            // 
            // TreeNbBox7
            // 
            this.TreeNbBox7.Location = new System.Drawing.Point(11, 166);
            this.TreeNbBox7.Name = "TreeNbBox7";
            this.TreeNbBox7.Size = new System.Drawing.Size(100, 21);
            this.TreeNbBox7.TabIndex = 114;
            // 
            // TreeNbBox8
            // 
            this.TreeNbBox8.Location = new System.Drawing.Point(11, 191);
            this.TreeNbBox8.Name = "TreeNbBox8";
            this.TreeNbBox8.Size = new System.Drawing.Size(100, 21);
            this.TreeNbBox8.TabIndex = 115;
            // 
            // TreeNbBox9
            // 
            this.TreeNbBox9.Location = new System.Drawing.Point(11, 215);
            this.TreeNbBox9.Name = "TreeNbBox9";
            this.TreeNbBox9.Size = new System.Drawing.Size(100, 21);
            this.TreeNbBox9.TabIndex = 116;
            // 
            // TreeNbBox10
            // 
            this.TreeNbBox10.Location = new System.Drawing.Point(11, 241);
            this.TreeNbBox10.Name = "TreeNbBox10";
            this.TreeNbBox10.Size = new System.Drawing.Size(100, 21);
            this.TreeNbBox10.TabIndex = 117;
            // 
            // DiamHeightRichTextBox
            // 
            this.DiamHeightRichTextBox.AcceptsTab = true;
            this.DiamHeightRichTextBox.AutoWordSelection = true;
            this.DiamHeightRichTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.DiamHeightRichTextBox.Location = new System.Drawing.Point(357, 146);
            this.DiamHeightRichTextBox.Name = "DiamHeightRichTextBox";
            this.DiamHeightRichTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DiamHeightRichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.DiamHeightRichTextBox.Size = new System.Drawing.Size(512, 305);
            this.DiamHeightRichTextBox.TabIndex = 17;
            this.DiamHeightRichTextBox.Text = "";
            this.DiamHeightRichTextBox.WordWrap = false;
            this.DiamHeightRichTextBox.TextChanged += new System.EventHandler(this.DiamHeightRichTextBox_TextChanged);
            // 
            // TotTreeNbLabel1
            // 
            this.TotTreeNbLabel1.AutoSize = true;
            this.TotTreeNbLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.TotTreeNbLabel1.Location = new System.Drawing.Point(21, 158);
            this.TotTreeNbLabel1.Name = "TotTreeNbLabel1";
            this.TotTreeNbLabel1.Size = new System.Drawing.Size(190, 15);
            this.TotTreeNbLabel1.TabIndex = 301;
            this.TotTreeNbLabel1.Text = "Number of Trees in the Plantation";
            // 
            // BackButton
            // 
            this.BackButton.ForeColor = System.Drawing.Color.White;
            this.BackButton.ImageIndex = 0;
            this.BackButton.ImageList = this.imageList1;
            this.BackButton.Location = new System.Drawing.Point(790, 500);
            this.BackButton.Name = "BackButton";
            this.BackButton.Size = new System.Drawing.Size(87, 33);
            this.BackButton.TabIndex = 302;
            this.BackButton.Text = "Back";
            this.BackButton.UseVisualStyleBackColor = true;
            this.BackButton.Click += new System.EventHandler(this.BackButton_Click);
            // 
            // ResetButton
            // 
            this.ResetButton.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ResetButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResetButton.Location = new System.Drawing.Point(590, 500);
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.Size = new System.Drawing.Size(87, 33);
            this.ResetButton.TabIndex = 303;
            this.ResetButton.Text = "Reset";
            this.ResetButton.UseVisualStyleBackColor = false;
            this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // GlobalPlantInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(884, 562);
            this.Controls.Add(this.ResetButton);
            this.Controls.Add(this.BackButton);
            this.Controls.Add(this.TotTreeNbLabel1);
            this.Controls.Add(this.MortStratGrBox);
            this.Controls.Add(this.StratGrBox);
            this.Controls.Add(this.TreeNbGrBox);
            this.Controls.Add(this.HelpLabel);
            this.Controls.Add(this.HelpButton);
            this.Controls.Add(this.TotTreeNbTxtBox);
            this.Controls.Add(this.NbStratLabel);
            this.Controls.Add(this.nbStratUpDown);
            this.Controls.Add(this.SampMethodGrBox);
            this.Controls.Add(this.CalculAreaButton);
            this.Controls.Add(this.HeightUnitsGrBox);
            this.Controls.Add(this.DiamUnitsGrBox);
            this.Controls.Add(this.SelectFilebutton);
            this.Controls.Add(this.MortalRateNumUpDown);
            this.Controls.Add(this.UnitsGroupBox);
            this.Controls.Add(this.DiamHeightRichTextBox);
            this.Controls.Add(this.CalculateButton);
            this.Controls.Add(this.DiamHeighLabel);
            this.Controls.Add(this.VariableDataLabel);
            this.Controls.Add(this.SpeciescomboBox);
            this.Controls.Add(this.AreaTextBox);
            this.Controls.Add(this.PlacetextBox);
            this.Controls.Add(this.AreaLabel);
            this.Controls.Add(this.MortalityRateLabel);
            this.Controls.Add(this.PlaceLabel);
            this.Controls.Add(this.SpeciesLabel);
            this.MaximumSize = new System.Drawing.Size(900, 600);
            this.Name = "GlobalPlantInfoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ENBIOCAL - Biomass Computation in a Plantation";
            this.Load += new System.EventHandler(this.GlobalPlantInfoForm_Load);
            this.UnitsGroupBox.ResumeLayout(false);
            this.UnitsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MortalRateNumUpDown)).EndInit();
            this.DiamUnitsGrBox.ResumeLayout(false);
            this.DiamUnitsGrBox.PerformLayout();
            this.HeightUnitsGrBox.ResumeLayout(false);
            this.HeightUnitsGrBox.PerformLayout();
            this.SampMethodGrBox.ResumeLayout(false);
            this.SampMethodGrBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbStratUpDown)).EndInit();
            this.MortStratGrBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MortalUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MortalUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MortalUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MortalUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MortalUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MortalUpDown6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MortalUpDown7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MortalUpDown8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MortalUpDown9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MortalUpDown10)).EndInit();
            this.StratGrBox.ResumeLayout(false);
            this.StratGrBox.PerformLayout();
            this.TreeNbGrBox.ResumeLayout(false);
            this.TreeNbGrBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        /// <summary>
        /// Overwrites the visible texts with French ones only when Lng is "Francais", including the
        /// window title; for any other value it does nothing. This method sets only French texts;
        /// the English ones come from InitializeComponent.
        /// </summary>
        public void ApplyFrench(string Lng)
        {
            try
            {
                if (Lng == "Francais")
                {
                    // label and others 
                    HelpLabel.Text = "Aide";
                    PlaceLabel.Text = "Localisation";
                    UnitsGroupBox.Text = "Unités de surface";
                    MortalityRateLabel.Text = "Mortalité (0-40%)";
                    AreaLabel.Text = "Surface totale de la plantation";
                    HectareradioButton.Text = "Hectares";
                    SqMetreradioButton.Text = "Mètres carrés";

                    VariableDataLabel.Text = "Données des arbres";
                    CalculAreaButton.Text = "Calculer surface";
                    CalculateButton.Text = "Calculer";
                    BackButton.Text = "Précédent";
                    SelectFilebutton.Text = "Selectionner fichier de données";
                    DiamUnitsGrBox.Text = "Unités de diamètre";
                    HeightUnitsGrBox.Text = "Unités de hauteur";
                    DiamHeighLabel.Text = "Numéro d'arbre  -  Nombre de tiges  -  Diamètre  -  Hauteur  -  Diamètre  -  Hauteur . . .";
                    ResetButton.Text = "Réinitialiser";
                    // With the French label, the reset button's font drops from the designer's
                    // 12-point bold Arial to 9-point bold Arial.
                    ResetButton.Font = new Font("Arial", 9.0f, FontStyle.Bold);
                    NbStratLabel.Text = "Nombre de strates";
                    TotTreeNbLabel1.Text = "Nombre d'arbres dans la plantation";
                    SampMethodGrBox.Text = "Méthode d'échantillonnage";
                    SimpleRSampRd.Text = "Échantillonnage aléatoire simple";
                    StratifRSampRd.Text = "Échantillonnage aléatoire stratifié";
                    StratGrBox.Text = "Strate";
                    TreeNbGrBox.Text = "Nombre d'arbres";
                    MortStratGrBox.Text = "Mortalité (0-40%)";
                    // Form text 
                    Text = "BRIDATIX - Calcul de biomasse dans une plantation";
                }
                
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show(" Error: GlobalPlantInfoForm::ApplyFrench(String^ Lng):  " + ex.Message);
            }
        }

        /// <summary>
        /// Switches the inputs to stratified mode. The single mortality and total-tree inputs are
        /// zeroed, cleared and disabled, the first nbStratUpDown.Value stratum rows are shown and
        /// the rest are hidden. Every row is cleared on each call, so changing the stratum count
        /// wipes any counts and mortalities already typed.
        /// </summary>
        private void SettingEnableStrataRSampleObjets()
        {
            const int _NullValue = 0;
            int _i;

            try
            {
                // Setting the value raises MortalRateNumUpDown_ValueChanged, which resets
                // mortality to 0. Clearing TotTreeNbTxtBox below likewise sets TotalNbTrees to 0
                // through its TextChanged handler.
                MortalRateNumUpDown.Value = _NullValue;
                MortalRateNumUpDown.Enabled = false;
                MortalityRateLabel.Enabled = false;
                TotTreeNbTxtBox.Clear();
                TotTreeNbTxtBox.Enabled = false;
                TotTreeNbLabel1.Enabled = false;
                // Number of strata, tree numbers and mortality update objets

                NbStratLabel.Enabled = true;
                nbStratUpDown.Enabled = true;

                // Controls[_i] is row _i+1 in each group box. With 3 strata, for example, rows 0,
                // 1 and 2 (labels S1 to S3) are enabled and visible, and rows 3 to 9 are disabled
                // and hidden.
                for (_i = 0; _i < 10; _i++)
                {
                    Label _StrataLabel = ((Label)StratGrBox.Controls[_i]);
                    TextBox _treeNbBox = ((TextBox)TreeNbGrBox.Controls[_i]);
                    NumericUpDown _mortalRateUpDown = ((NumericUpDown)MortStratGrBox.Controls[_i]);
                    if (_treeNbBox != null && _mortalRateUpDown != null)
                    {
                        _treeNbBox.Clear();
                        _mortalRateUpDown.Value = _NullValue;
                        // Read on every pass; the spinner limits keep it between 2 and 10.
                        int _nbStrat = (int)nbStratUpDown.Value;

                        // to enable tree number insertion in each strata
                        if (_i < _nbStrat)
                        {
                            _StrataLabel.Enabled = true; _StrataLabel.Visible = true;
                            _mortalRateUpDown.Enabled = true; _mortalRateUpDown.Visible = true;
                            _treeNbBox.Enabled = true; _treeNbBox.Visible = true;
                        }
                        else
                        {
                            // Disbale and hide items 
                            _StrataLabel.Enabled = false; _StrataLabel.Visible = false;
                            _mortalRateUpDown.Enabled = false; _mortalRateUpDown.Visible = false;
                            _treeNbBox.Enabled = false; _treeNbBox.Visible = false;
                        }
                    }
                }
                // to enable tree number insertion in each strata
                StratGrBox.Enabled = true; StratGrBox.Visible = true;
                // The three group boxes are enabled and shown as a whole here;
                // SettingEnableSimpleRSampleObjets hides them again.
                MortStratGrBox.Enabled = true; MortStratGrBox.Visible = true;
                TreeNbGrBox.Enabled = true; TreeNbGrBox.Visible = true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "Error: GlobalPlantInfoForm::InitializeBoxes:   " + ex.Message);
            }
        }

        // Loading the clone names
        // into the comboBox
        private void LoadSpecies_in_SpeciescomboBox()
        {
            // Fills the clone dictionary on first use, then lists its values in the combo box in
            // the dictionary's enumeration order. That position plus one becomes CloneSelected, so
            // the list order must match the keys used when results are printed.
            try
            {
                // going to initialize specie dictionary if necessary 
                // fill initial values of dic species
                if (BiomassUtilities.CloneDic == null)
                {
                    BiomassUtilities.Filling_CloneDic();
                }

                // now we can just add all english names to the combo box
                // Get english names
                SpeciescomboBox.Items.Clear();
                // Clearing the items first lets ResetButton_Click call this again without
                // duplicate entries. It also drops the selection, so SelectedIndex becomes -1,
                // which the change handler ignores. The Select(0, 0) call afterwards selects a
                // text range, not an item, so no clone is chosen until the user picks one.
                foreach (string _cloneName in BiomassUtilities.CloneDic.Values)
                {
                    SpeciescomboBox.Items.Add(_cloneName);
                }
                // set to default 
                SpeciescomboBox.Select(0, 0);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show(" Error: GlobalPlantInfoForm::LoadSpecies_in_SpeciescomboBox():  " + ex.Message);
            }
        }

        /// <summary>
        /// Parses the tree text box into plantData for the current sampling mode, converts units
        /// when needed and range-checks the values. It returns OK only when every step succeeds. A
        /// first line recognised by BiomassUtilities.IsTitle is dropped before parsing, and any
        /// exception is shown in a message box and gives NOK.
        /// </summary>
        private ResultCase getCloneTreeData_from_DiamHeightRichTextBox()
        {
            string[] _inputLines = null;    // tree's data string array
            ResultCase _resultcase = ResultCase.NOK;

            try
            {
                _inputLines = new string[DiamHeightRichTextBox.Lines.Length]; // lig1 -> data1,  line2 -> data 2 ...
                if (_inputLines != null)  // memory alloc OK
                {
                    _inputLines = DiamHeightRichTextBox.Lines;   // Diameter and height 
                    // An empty box yields zero lines, so no parsing call is made and the result
                    // stays NOK.
                    if (_inputLines.Length >= 1)   // lenght of datas
                    {
                        // Dropping the title shifts every line up by one and shrinks the array by
                        // one. For example, a title followed by two tree lines becomes just the
                        // two tree lines. A file holding only a title ends up with zero lines, and
                        // those are still passed to the parser.
                        if (BiomassUtilities.IsTitle(_inputLines[0]))
                        {
                            for (int _i = 0; _i < _inputLines.Length - 1; _i++)
                            {
                                int _j = _i + 1;
                                _inputLines[_i] = _inputLines[_j];
                            }
                            _inputLines[_inputLines.Length - 1] = null;
                            Array.Resize<string>(ref _inputLines, (_inputLines.Length - 1));
                        }

                        // The mode is read from the radio button each time, so this check and
                        // Calculatebutton_Click always agree with the visible choice.
                        if (SimpleRSampRd.Checked)
                        {
                            _resultcase = plantData.Filling_plantDataDic(_inputLines, CloneSelected);

                            if (_resultcase == ResultCase.OK)
                            {
                                // Conversion runs only when cm diameters or metre heights were
                                // chosen; the default mm and cm input goes straight to the range
                                // check. The same two flags are also passed to the range check.
                                if (cmDiamUnitButton.Checked || mtHeightUnitButton.Checked)
                                {
                                    // Converting to cm and metre
                                    plantData.Converting_DataUnits(cmDiamUnitButton.Checked, mtHeightUnitButton.Checked);
                                }
                                // Verify Diam and Heights
                                _resultcase = plantData.Verifying_values_In_Range(cmDiamUnitButton.Checked, mtHeightUnitButton.Checked);
                            }
                        }
                        else   // Stratified sampling
                        {
                            // Stratified lines carry a leading stratum number before the tree
                            // number, matching the column label set by
                            // SampMethodRd_CheckedChanged.
                            _resultcase = plantData.Filling_StratplantDataDic(_inputLines, CloneSelected);

                            if (_resultcase == ResultCase.OK)
                            {
                                if (cmDiamUnitButton.Checked || mtHeightUnitButton.Checked)
                                {
                                    // Converting to cm and metre
                                    plantData.Converting_StratDataUnits(cmDiamUnitButton.Checked, mtHeightUnitButton.Checked);
                                }
                                // Verify Diam and Height
                                _resultcase = plantData.Verifying_Stratvalues_In_Range(cmDiamUnitButton.Checked, mtHeightUnitButton.Checked);
                            }
                        }
                    }
                }
                else
                {
                    plantData.cleannigplantDataDic();
                    if (BiomassUtilities.Lng == "English")
                    {
                        MessageBox.Show( "Error loading of data");
                    }
                    if (BiomassUtilities.Lng == "Francais")
                    {
                        MessageBox.Show( "Erreur lors du chargement des données ");
                    }
                }
                // A NOK from any parse, conversion or range step is returned as it is, and the
                // callers then clear the matching plantation dictionary.
                return _resultcase;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "Error: GlobalPlantInfoForm::getCloneTreeData_from_DiamHeightRichTextBox():    " + ex.Message);
            }
            return ResultCase.NOK;
        }
        

        /// <summary>
        /// Disposes the current plantation object and zeroes the clone choice, area, mortality and
        /// tree counts. The controls are left unchanged, so ResetButton_Click clears them
        /// separately. It is called by the constructor and on reset.
        /// </summary>
        private void InitializeData()
        {
            try
            {
                if (plantData != null)
                {
                    plantData.Dispose();
                    plantData = null;
                }
                CloneSelected = 0; Area = 0.0;
                mortality = 0.0;
                LiveNbTrees = 0; TotalNbTrees = 0;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show(" Error: GlobalPlantInfoForm::InitializeData():  " + ex.Message);
            }
        }

        /// <summary>
        /// Switches the inputs to simple mode: the total-tree and mortality inputs are enabled, the
        /// stratum count goes back to its minimum and is disabled, and the three stratum group
        /// boxes are hidden. The row contents are not cleared here.
        /// </summary>
        private void SettingEnableSimpleRSampleObjets()
        {

            // Number of strata, tree numbers and mortality update objets
            // become vibled and enable 
            MortalRateNumUpDown.Enabled = true;
            MortalityRateLabel.Enabled = true;
            TotTreeNbTxtBox.Enabled = true;
            TotTreeNbLabel1.Enabled = true;
            NbStratLabel.Enabled = false;
            // Assigning Minimum raises nbStratUpDown_ValueChanged whenever the count was above 2,
            // which runs SettingEnableStrataRSampleObjets before the remaining lines of this
            // method.
            nbStratUpDown.Value = nbStratUpDown.Minimum;
            nbStratUpDown.Enabled = false;

            // disable all strata objetc updown
            StratGrBox.Enabled = false; StratGrBox.Visible = false;
            MortStratGrBox.Enabled = false; MortStratGrBox.Visible = false;
            TreeNbGrBox.Enabled = false; TreeNbGrBox.Visible = false;
        }

        /// <summary>
        /// Reads each visible stratum's tree count and mortality, stores the number of surviving
        /// trees under stratum keys starting at 1, and sets LiveNbTrees to their sum. The stratum
        /// dictionary is emptied first, so entries from an earlier run with more strata do not
        /// remain.
        /// </summary>
        private ResultCase SavingStratumdata()
        {

            const int _NullValue = 0;
            int _i, _j, _nbTreeTotal;

            try
            {
                double _percentmortality;
                Decimal _mortailityValue;

                // Only the first _NbStrat rows are read; hidden rows are never consulted.
                int _NbStrat = (int)nbStratUpDown.Value;
                _nbTreeTotal = 0;   //init

                plantData.cleannigStratdataDic();

                for (_i = 0; _i < _NbStrat; _i++)
                {

                    TextBox _treeNbBox = ((TextBox)TreeNbGrBox.Controls[_i]);
                    NumericUpDown _mortalRateUpDown = ((NumericUpDown)MortStratGrBox.Controls[_i]);


                    // Number of trees control for all line
                    int _nbTree;
                    // An empty or non-numeric box fails TryParse, which clears the dictionary and
                    // returns NOK before LiveNbTrees is set.
                    if (_treeNbBox.Text != null && Int32.TryParse(_treeNbBox.Text, out _nbTree))
                    {

                        _mortailityValue = _mortalRateUpDown.Value;
                        if (_mortailityValue != _NullValue)
                        {
                            _percentmortality = (double)_mortailityValue / 100.0;
                            // Surviving trees are truncated, not rounded. For example, 150 trees
                            // at 20% give 120, while 155 trees at 30% give 108.5 and become 108. A
                            // mortality of exactly zero skips the multiplication and keeps the
                            // count unchanged.
                            _nbTree = (int)(_nbTree * (1.0 - _percentmortality)); // if 30% mortality => remain 70% 
                        }
                        _nbTreeTotal = _nbTree + _nbTreeTotal;
                        _j = _i + 1; // _j= _i + 1 to match the strata  example: strata "1"  line "0"
                        plantData.AddingPairvalueStratdataDic(_j, _nbTree);

                    }
                    else
                    {
                        if (BiomassUtilities.Lng == "English")
                        {
                            MessageBox.Show( "Error on  saving data of strata, format  not correct");
                        }
                        if (BiomassUtilities.Lng == "Francais")
                        {
                            MessageBox.Show( "Erreur sur la sauvegarde des données de strates, format non correct");
                        }
                        plantData.cleannigStratdataDic();
                        return ResultCase.NOK;
                    }
                }
                // LiveNbTrees is assigned only after every row has parsed, so a failing row leaves
                // its previous value in place.
                LiveNbTrees = _nbTreeTotal;
                return ResultCase.OK;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "Error: GlobalPlantInfoForm::SavingStratumdata:   " + ex.Message);
            }
            return ResultCase.NOK;
        }

        // Process biomass calculation
        // Calculation done  each time before being displayed 
        private void ProcessingBiomass_StratRSampling()
        {
            // Stratified computation runs in this order: stratum counts, then tree text, then
            // per-tree biomass, then the aggregate statistics, whose per-stratum table comes back
            // through _diamClassMeanDic. On success it opens a results window; if either input
            // step fails, it clears the stratum dictionary.
            try
            {
                // first savinng data 
                ResultCase _resultcase;
                // The tree data are parsed only when the strata step succeeded; the order matters
                // because LiveNbTrees must be set before the biomass call.
                _resultcase = SavingStratumdata();
                if (_resultcase == ResultCase.OK)
                    _resultcase = getCloneTreeData_from_DiamHeightRichTextBox();
                if (_resultcase == ResultCase.OK)
                {
                    // Filling tree biomas datas
                    // inside plantDataDic
                    plantData.Filling_TreeBiomassPlantStrat(CloneSelected);


                    // Dictionnary of values 
                    Dictionary<int, List<double>> _diamClassMeanDic = new Dictionary<int, List<double>>();

                    // Diamclass Dictionnary is filled by CalculatingBiomassValues_Strat() method
                    double _meanWnn = 0.0, _sdMean = 0.0, _totalBiom = 0.0;
                    // Besides the ref outputs, the call returns the Student t multiplier that
                    // scales both ± intervals below.
                    double _studentT = plantData.CalculatingBiomassValues_Strat(ref _meanWnn, ref _sdMean,
                        ref _totalBiom, LiveNbTrees, _diamClassMeanDic);


                    // The ± of the total is the returned spread times t. For example, a spread of
                    // 2000 kg with t = 2.1 gives ±4200 kg, printed as ±4.200 tonnes.
                    double  _icTotalBiom   = _sdMean * _studentT;

                    double _areaHa = Area;

                    // The per-hectare figures divide by Area, which Calculatebutton_Click has
                    // checked is non-zero. For example, 60000 kg over 2.5 ha gives 24000 kg per
                    // hectare, printed as 24.000.
                    double _biomHa = _totalBiom / _areaHa;
                    double _sdMeanHa  = _sdMean / _areaHa;
                    double _icBiomPerHa = _sdMeanHa * _studentT;

                    string _nameTitle = null;
                    string _nameDiamClassPlant = null;
                    List<string> _nameValues = null;
                    TextForm _textForm = null;

                    // When Lng is neither "English" nor "Francais", both branches are skipped and
                    // TextForm receives a null title and null lines.
                    if (BiomassUtilities.Lng == "English")
                    {
                        // The single and double asterisks here are the footnotes for the two
                        // columns of the stratum table built by
                        // BuildingStringBiomValues_StratRSampling.
                        _nameDiamClassPlant = " * Proportion of the number of trees in each stratum.\n" +
                                          " ** Mean biomass per tree per stratum(kg) ";

                        _nameTitle = "Results";
                        _nameValues = new List<string>(BuildingStringBiomValues_StratRSamplingEN(_meanWnn, _totalBiom, _icTotalBiom,
                            _biomHa, _icBiomPerHa, _diamClassMeanDic));
                    }
                    if (BiomassUtilities.Lng == "Francais")
                    {
                        _nameDiamClassPlant = " * Proportion du nombre de plantes dans chaque strate. \n" +
                                          " ** Biomasse moyenne par arbre par strate(kg)";

                        _nameTitle = "Résultats";
                        _nameValues = new List<string>(BuildingStringBiomValues_StratRSamplingFR(_meanWnn, _totalBiom, _icTotalBiom,
                            _biomHa, _icBiomPerHa, _diamClassMeanDic));
                    }



                    // The results window is shown without being kept in a field, so each Compute
                    // opens another one.
                    _textForm = new TextForm(_nameDiamClassPlant, _nameValues);
                    _textForm.Text = _nameTitle;
                    _textForm.Show();
                }
                else
                {
                    // Only the stratum dictionary is cleared on failure; the simple path clears
                    // the tree dictionary instead.
                    plantData.cleannigStratdataDic();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "error: GlobalPlantInfoForm::Calculatebutton_Click:   " + ex.Message);
            }
        }

        // Process biomass calculation
        // Calculation done  each time before being displayed 
        private void ProcessingBiomass_SimpleRSampling()
        {
            // Simple computation: live trees from the total and the mortality, then parsing of the
            // tree text, per-tree biomass and plantation statistics, ending in a results window. A
            // failed parse clears the tree dictionary instead.
            double _survivalRate = 0.0;
            try
            {
                // First computing number of live trees 
                // supposing equals number of trees for each diameter class

                Decimal _value = MortalRateNumUpDown.Value;
                // _survivalRate is the surviving fraction of trees: 30 % mortality gives 0.70.
                _survivalRate = 1.0 - ((double)_value / 100.0); // if 30% mortality => remain 70% 

                // Example: 1000 trees at 12.5% mortality give 1000 × 0.875 = 875.0. Both the
                // product and its truncation are passed to BiomassUtilities.RoundingToInt to get
                // the integer count.
                double _dblLivenb = TotalNbTrees * _survivalRate;
                int _intLivenb   = (int)_dblLivenb;
                LiveNbTrees = BiomassUtilities.RoundingToInt(_dblLivenb, _intLivenb);

                // Storing data and verification
                ResultCase _resultcase = getCloneTreeData_from_DiamHeightRichTextBox();
                // LiveNbTrees is set before parsing because the statistics call below receives it.
                if (_resultcase == ResultCase.OK)
                {
                    // Filling tree biomas datas
                    // inside plantDataDic
                    plantData.Filling_TreeBiomassPlant(CloneSelected);
                    double _mean = 0.0, _sdMean = 0.0, _var = 0.0, _totalBiom = 0.0;
                    // The variance comes back by reference but is not displayed; only the mean,
                    // spread, total and t reach the result text.
                    double _studentT = plantData.CalculatingBiomassValues_Simple(ref _mean, ref _sdMean, ref _var, ref _totalBiom, LiveNbTrees);


                    // The spread returned by reference is already scaled to the whole plantation;
                    // times t it gives the ± of the total, and per-hectare values divide by Area below.
                    double _icTotalBiom = _sdMean * _studentT;

                    double _areaHa = Area;

                    // As in the stratified path, the total and its spread are divided by the same
                    // Area, so the per-hectare ± scales with the estimate.
                    double _biomHa = _totalBiom / _areaHa;
                    double _sdMeanHa  = _sdMean / _areaHa;
                    double _icBiomPerHa = _sdMeanHa * _studentT;

                    string _nameTitle = null;
                    string _comput = null;

                    if (BiomassUtilities.Lng == "English")
                    {
                        _nameTitle = "Results";
                        _comput = BuildingStringBiomValues_SimpleRSamplingEN(_mean, _totalBiom, _icTotalBiom, _biomHa, _icBiomPerHa);
                    }
                    if (BiomassUtilities.Lng == "Francais")
                    {
                        _nameTitle = "Résultats";
                        _comput = BuildingStringBiomValues_SimpleRSamplingFR(_mean, _totalBiom, _icTotalBiom, _biomHa, _icBiomPerHa);
                    }

                    // An empty heading is passed because simple sampling has no footnoted table.
                    TextForm _textForm = new TextForm("", _comput);
                    _textForm.Text = _nameTitle;
                    _textForm.Show();
                }
                else
                {
                    plantData.cleannigplantDataDic();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "Error: GlobalPlantInfoForm::Calculatebutton_Click:   " + ex.Message);
            }
        }

        /// <summary>
        /// Builds the English result text for simple sampling. Inputs arrive in kilograms: the
        /// total, per-hectare value and both ± values are divided by 1000 and printed with three
        /// decimals, while the mean per plant stays in kilograms with one decimal. For example,
        /// TotalBiom 60000 prints as 60.000. Area is printed with the culture's default number
        /// format.
        /// </summary>
        private string BuildingStringBiomValues_SimpleRSamplingEN(double mean, double TotalBiom, double ICTotalBiom,
                                               double biomHa, double ICBiomPerHa)
        {
            try
            {
                const int _ConvertTon = 1000;
                TotalBiom = TotalBiom / _ConvertTon;
                ICTotalBiom = ICTotalBiom / _ConvertTon;
                biomHa = biomHa / _ConvertTon;
                ICBiomPerHa = ICBiomPerHa / _ConvertTon;

                StringBuilder _stb = new StringBuilder();

                _stb.AppendLine("      *** Results *** ");
                _stb.AppendLine();
                _stb.AppendLine();
                _stb.AppendLine();


                _stb.AppendLine("Sampling Method:   Simple random sampling.");
                _stb.AppendLine("Clone :   " + BiomassUtilities.CloneDic[CloneSelected]);
                _stb.AppendLine("Location :   " + PlacetextBox.Text);
                _stb.AppendLine("Total plantation area :   " + Area.ToString() + "  Ha");
                _stb.AppendLine("Total number of live trees : " + Convert.ToString(LiveNbTrees));

                _stb.AppendLine();
                _stb.AppendLine();
                _stb.AppendLine("---------------------------------------------------------------------------------------------------------------------");

                // The mean per plant is the only figure not divided by 1000 above.
                _stb.AppendLine("Mean Biomass per plant (kg) : " + mean.ToString("F1"));
                _stb.AppendLine("Total Biomass of Plantation(metric ton) : " + TotalBiom.ToString("F3") + "  ±  " +
                    ICTotalBiom.ToString("F3")
                );
                _stb.AppendLine("Biomass per Hectare : " + "(metric ton ha⁻¹) : " + biomHa.ToString("F3") + "  ±  " +
                ICBiomPerHa.ToString("F3")
            );
                return _stb.ToString();
    
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "Error: GlobalPlantInfoForm::BuildingStringBiomValues_SimpleRSamplingEN()   " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// French version of the English builder: same conversion to tonnes, same number formats
        /// and same line order; only the labels differ.
        /// </summary>
        private string BuildingStringBiomValues_SimpleRSamplingFR(double mean, double TotalBiom, double ICTotalBiom,
                                               double biomHa, double ICBiomPerHa)
        {
            try
            {
                const int _ConvertTon = 1000;
                TotalBiom = TotalBiom / _ConvertTon;
                ICTotalBiom = ICTotalBiom / _ConvertTon;
                biomHa = biomHa / _ConvertTon;
                ICBiomPerHa = ICBiomPerHa / _ConvertTon;

                StringBuilder _stb = new StringBuilder();

                _stb.AppendLine("      *** Résultats *** ");
                _stb.AppendLine();
                _stb.AppendLine();
                _stb.AppendLine();

                _stb.AppendLine("Méthode d'échantillonnage:   Échantillonnage aléatoire simple.");
                _stb.AppendLine("Clone :   " + BiomassUtilities.CloneDic[CloneSelected]);
                _stb.AppendLine("Localisation :   " + PlacetextBox.Text);
                _stb.AppendLine("Surface totale de la plantation:   " + Area.ToString() + "  Ha");
                _stb.AppendLine("Nombre total d'arbres vivants : " + Convert.ToString(LiveNbTrees));

                _stb.AppendLine();
                _stb.AppendLine();
                _stb.AppendLine("---------------------------------------------------------------------------------------------------------------------");

                _stb.AppendLine("Biomasse moyenne par plante(kg) : " + mean.ToString("F1"));
                _stb.AppendLine("Biomasse totale de la plantation (tonne métrique) : " + TotalBiom.ToString("F3") + "  ±  " +
                    ICTotalBiom.ToString("F3")
                );
                _stb.AppendLine("Biomasse par Hectare " + "(tonne métrique ha⁻¹) : " + biomHa.ToString("F3") + "  ±  " +
                    ICBiomPerHa.ToString("F3")
                );


                return _stb.ToString();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "Error: GlobalPlantInfoForm::BuildingStringBiomValues_SimpleRSamplingFR()   " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Passes false to the shared stratified builder, which then picks the English label of
        /// each pair.
        /// </summary>
        private List<string> BuildingStringBiomValues_StratRSamplingEN(double mean, double TotalBiom, double ICTotalBiom,
                                               double biomHa, double ICBiomPerHa, Dictionary<int, List<double>> statisValues)
        {
            return BuildingStringBiomValues_StratRSampling(false, mean, TotalBiom, ICTotalBiom, biomHa, ICBiomPerHa, statisValues);
        }

        /// <summary>
        /// Passes true, so the shared builder picks the French label of each pair.
        /// </summary>
        private List<string> BuildingStringBiomValues_StratRSamplingFR(double mean, double TotalBiom, double ICTotalBiom,
                                               double biomHa, double ICBiomPerHa, Dictionary<int, List<double>> statisValues)
        {
            return BuildingStringBiomValues_StratRSampling(true, mean, TotalBiom, ICTotalBiom, biomHa, ICBiomPerHa, statisValues);
        }

        /// <summary>
        /// The same kilogram inputs, tonne outputs and result lines as the simple builders, with
        /// the stratum table before them: statisValues holds the weight and the mean per stratum.
        /// </summary>
        private List<string> BuildingStringBiomValues_StratRSampling(bool french, double mean, double TotalBiom, double ICTotalBiom,
                                               double biomHa, double ICBiomPerHa, Dictionary<int, List<double>> statisValues)
        {
            try
            {
                const int _ConvertTon = 1000;
                List<string> _lines = new List<string>();
                _lines.Add(french ? "      *** Résultats *** " : "      *** Results *** ");
                _lines.Add("");
                _lines.Add("");
                _lines.Add(french ? "Méthode d'échantillonnage:   Échantillonnage aléatoire stratifié." : "Sampling Method:   Stratified random sampling.");
                // The stratum count printed is the number of entries the statistics call put in
                // the dictionary, not the spinner value.
                _lines.Add((french ? "Nombre de strates :   " : "Number of strata :   ") + Convert.ToString(statisValues.Count));
                _lines.Add("Clone :   " + BiomassUtilities.CloneDic[CloneSelected]);
                _lines.Add((french ? "Localisation :   " : "Location :   ") + PlacetextBox.Text);
                _lines.Add((french ? "Surface totale de la plantation:   " : "Total plantation area :   ") + (Area.ToString()) + "  Ha");
                _lines.Add((french ? "Nombre total d'arbres vivants : " : "Total number of live trees : ") + Convert.ToString(LiveNbTrees));
                _lines.Add("");
                // The column header lines up with the footnote markers passed to TextForm: * over
                // the proportion column and ** over mean biomass per tree.
                _lines.Add((french ? "Strate" : "Stratum") + "          *              ** ");
                foreach (KeyValuePair<int, List<double>> _stratum in statisValues)
                {
                    // Each row prints the stratum key, the proportion to three decimals and the
                    // mean in kilograms to one decimal. An entry with fewer than two values
                    // throws, and the catch then returns an empty list.
                    _lines.Add("   " + Convert.ToString(_stratum.Key) + "          " + _stratum.Value[0].ToString("F3") + "          " + _stratum.Value[1].ToString("F1"));
                }
                _lines.Add("");
                _lines.Add("---------------------------------------------------------------------------------------------------------------------");
                // Unlike the simple builders, the parameters stay in kilograms and are divided by
                // 1000 inline as they are formatted.
                _lines.Add((french ? "Biomasse moyenne par plante(kg) : " : "Mean Biomass per plant (kg) : ") + mean.ToString("F1"));
                _lines.Add((french ? "Biomasse totale de la plantation (tonne métrique) : " : "Total Biomass of Plantation(metric ton) : ") +
                    (TotalBiom / _ConvertTon).ToString("F3") + "  ±  " + (ICTotalBiom / _ConvertTon).ToString("F3"));
                _lines.Add((french ? "Biomasse par Hectare (tonne métrique ha⁻¹) : " : "Biomass per Hectare : (metric ton ha⁻¹) : ") +
                    (biomHa / _ConvertTon).ToString("F3") + "  ±  " + (ICBiomPerHa / _ConvertTon).ToString("F3"));
                return _lines;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "Error: GlobalPlantInfoForm::BuildingStringBiomValues_StratRSampling()   " + ex.Message);
            }
            // Failure returns an empty list rather than null, so the caller's new
            // List<string>(...) copy still succeeds.
            return new List<string>();
        }



        #region Events

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void GlobalPlantInfoForm_Load(object sender, EventArgs e)
        {

        }

  

        /// <summary>
        /// Handler for Compute. It creates a plantation object if the last one was disposed, checks
        /// that a clone and a non-zero area are set, and then dispatches on the sampling radio
        /// button. When inputs are missing, each missing one gets its own message, so both can
        /// appear one after the other.
        /// </summary>
        private void Calculatebutton_Click(object sender, EventArgs e)
        {
            try
            {
                // plantData is null at start, after a reset and after every edit of the tree text,
                // so a fresh object is created here in those cases.
                if (plantData == null)
                    plantData = new DataStrctPlantation();


                if (plantData != null)
                {
                    if (CloneSelected != 0 && Area != 0.0)
                    {
                        if (SimpleRSampRd.Checked)
                        {
                            ProcessingBiomass_SimpleRSampling();

                        }
                        else
                        {
                            ProcessingBiomass_StratRSampling();
                        }
                    }
                    else
                    {
                        
                        if (CloneSelected == 0)
                        {
                            if (BiomassUtilities.Lng == "English")
                            {
                                MessageBox.Show("Select a Clone on the list ");
                            }                          
                            if (BiomassUtilities.Lng == "Francais")
                            {
                                MessageBox.Show( "Veuillez choisir un Clone de la liste");
                            }                   
                        }
                        if (Area == 0.0)
                        {
                            if (BiomassUtilities.Lng == "English")
                            {
                                MessageBox.Show( "Enter the area value");
                            }
                            if (BiomassUtilities.Lng == "Francais")
                            {
                                MessageBox.Show( "Veuillez saisir la valeur de la surface");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "Error: GlobalPlantInfoForm::Calculatebutton_Click:   " + ex.Message);
            }
        }

        private void PlacetextBox_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the area calculator in place of this window: this form hides itself, and
        /// areaForm_OnFormClosed shows it again with the computed area.
        /// </summary>
        private void CalculAreaButton_Click(object sender, EventArgs e)
        {
            try
            {
                areaForm = new CalculateAreaForm();
                // The new form is stored in areaForm so that the FormClosed handler can read its
                // Area, and so that ReleaseResources can dispose it; opening it again replaces the reference
                // without disposing the earlier one.
                if (areaForm != null)
                {
                    if (BiomassUtilities.Lng == "Francais")
                    { 
						areaForm.ApplyFrench("Francais");
						}
                    areaForm.Show();
                }

                // Show does not block, so the close handler is attached before the user can close
                // the new window.
                areaForm.FormClosed += areaForm_OnFormClosed;
                this.Hide();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "Error: GlobalPlantInfoForm::CalculAreaButton_Click():   " + ex.Message);
            }
        }

        /// <summary>
        /// Copies the calculator's Area into this form and writes it to the area box in the unit
        /// currently checked; 2.5 is shown as 25000 when square metres are selected. Writing the
        /// text fires AreaTextBox_TextChanged, which parses it back to the same hectare value. The
        /// hidden form is then shown again.
        /// </summary>
        private void areaForm_OnFormClosed(object sender, FormClosedEventArgs e)
        {
            string _valAreaStr = null;

            try
            {
                Area = areaForm.Area;

                if (SqMetreradioButton.Checked)
                {
                    _valAreaStr = Convert.ToString(Area * 10000.0);
                }
                if (HectareradioButton.Checked)
                {
                    _valAreaStr = Convert.ToString(Area);
                }
                AreaTextBox.Text = _valAreaStr;
                this.Show();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "Error: GlobalPlantInfoForm::areaForm_OnFormClosed():   " + ex.Message);
            }
        }

        /// <summary>
        /// Keeps Area in hectares on every change: empty or unparseable text gives 0, and
        /// square-metre text is divided by 10000. For example, "12000" with square metres checked
        /// gives 1.2. Parsing uses the current culture, which is why the KeyPress handler maps both
        /// '.' and ',' to its separator.
        /// </summary>
        private void AreaTextBox_TextChanged(object sender, EventArgs e)
        {
            double _val;
            try
            {
                if (!String.IsNullOrEmpty(AreaTextBox.Text) && Double.TryParse(AreaTextBox.Text, out _val))
                {
                    if (SqMetreradioButton.Checked)
                    {
                        _val = _val / 10000.0;
                    }
                    Area = _val;
                }
                else
                {
                    Area = 0.0;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "Error: Changement de texte de la case de la surface!" + ex.Message);
            }
        }


        /// <summary>
        /// Filters typing in the area box. Any character that is neither a control key nor a digit
        /// is first marked handled, which suppresses it; '.' and ',' are then let through again,
        /// rewritten to the current culture's decimal separator. Minus signs and letters never get
        /// through by typing, though pasted text does not pass through KeyPress.
        /// </summary>
        private void AreaTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                {
                    if (e.KeyChar != '.' || e.KeyChar != ',')
                    {
                        e.Handled = true;
                    }
                }
                // '.' or ',' becomes the current decimal separator
                char _decimalSep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
                if (e.KeyChar == '.' || e.KeyChar == ',')
                {
                    e.KeyChar = _decimalSep;
                    e.Handled = false;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "Error: GlobalPlantInfoForm::AreaTextBox_KeyPress:   " + ex.Message);
            }
        }

        /// <summary>
        /// Re-parses the area when focus leaves the box, with the same unit rule as the TextChanged
        /// handler. TryParse reports bad text by returning false, so invalid input sets Area to 0
        /// and focus moves on.
        /// </summary>
        private void AreaTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Validate that the input is a valid decimal number 
                if (sender.GetType() == typeof(System.Windows.Forms.TextBox)) // to verify TextBox type
                 {
                    TextBox _areaTextBox = (System.Windows.Forms.TextBox)sender;

                    try
                    {
                        double _area;
                        if (Double.TryParse(_areaTextBox.Text, out _area))
                        {
                            if (SqMetreradioButton.Checked)
                            {
                                _area = _area / 10000.0;
                            }
                            Area = _area;

                        }
                        else
                        {
                            Area = 0.0;
                        }
                    }
                    catch (NullReferenceException)
                    {
                        // No data inserted used proposed data (already displayed )
                        _areaTextBox.SelectAll(); e.Cancel = true;
                    }
                    catch (OverflowException)   // if non valid input 
                    {
                        _areaTextBox.SelectAll(); e.Cancel = true;
                    }
                    catch (FormatException)
                    {
                        _areaTextBox.SelectAll(); e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "Error: GlobalPlantInfoForm::AreaTextBox_Validating:   " + ex.Message);
            }
        }


        /// <summary>
        /// Stores the spinner's percentage, 0 to 40, in mortality. It fires on user changes and
        /// also on the programmatic resets to 0 in the mode switch and reset code.
        /// </summary>
        private void MortalRateNumUpDown_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                double _val = (double)MortalRateNumUpDown.Value;
                if (_val != 0)
                    mortality = _val;
                else
                    mortality = 0.0;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "MortalRateNumUpDown_ValueChanged " + ex.Message);
            }
        }

        private void MortalRateNumUpDown_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sender.GetType() == typeof(System.Windows.Forms.TextBox)) // to verify TextBox type
                 {
                  TextBox _mortalTextBox = (System.Windows.Forms.TextBox)sender;
            
                    try
                {
                    double _val;
                    if (!String.IsNullOrEmpty(_mortalTextBox.Text) && (Double.TryParse(_mortalTextBox.Text, out _val)))
                    {
                        mortality = _val;
                    }
                    else
                    {
                        mortality = 0.0;
                    }
                }
                catch (NullReferenceException)
                {
                    { _mortalTextBox.SelectAll(); e.Cancel = true; }
                }
                catch (OverflowException)   // if non valid input 
                {
                    { _mortalTextBox.SelectAll(); e.Cancel = true; }
                }
                catch (FormatException)
                {
                    { _mortalTextBox.SelectAll(); e.Cancel = true; }
                }
            }
        }


        //  Mortality percentage input: '.' or ',' becomes the current decimal separator
        //  (the numericupdown objects fix a maximum of 40)

        private void doubleNumUpDown_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '.' or ',' becomes the current decimal separator
            char _decimalSep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            // Only '.' and ',' are changed; all other keys are left to the NumericUpDown's own
            // handling.
            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                e.KeyChar = _decimalSep;
                e.Handled = false;
            }
        }

        /// <summary>
        /// Shared by the total-tree box and all ten stratum boxes: only digits and control keys
        /// such as Backspace get through, so typed counts are non-negative integers.
        /// </summary>
        private void TreeNbBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "Error: GlobalPlantInfoForm::TreeNbBox_KeyPress:   " + ex.Message);
            }
        }

        private void SpeciescomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A negative index occurs while the list is cleared or empty; CloneSelected then
                // keeps its previous value, which InitializeData has set to 0 on reset.
                if (SpeciescomboBox.SelectedIndex >= 0)
                {
					CloneSelected = SpeciescomboBox.SelectedIndex + 1; 
                }

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "Error: GlobalPlantInfoForm::SpeciescomboBox_SelectedIndexChanged()  " + ex.Message);
            }
        }

        /// <summary>
        /// Any change to the tree text, including LoadFile and Clear, disposes the plantation
        /// object, so the next Compute creates and fills a new one.
        /// </summary>
        private void DiamHeightRichTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Remove  input to refresh diameter and height for trees
                if (plantData != null)
                {

                    plantData.Dispose(); plantData = null;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "error: GlobalPlantInfoForm::DiamHeightRichTextBox_TextChanged:   " + ex.Message);
            }
        }

        /// <summary>
        /// Forgets the previous path, asks BiomassUtilities.OpeningFileDialog for a new one and
        /// loads that file as plain text into the tree box. When the dialog returns null, the box
        /// keeps its current text. Loading replaces the whole text and so fires
        /// DiamHeightRichTextBox_TextChanged.
        /// </summary>
        private void SelectFilebutton_Click(object sender, EventArgs e)
        {
            try
            {
                if (fileData != null)   // Data file already imported
                {
                    fileData = null;  // string data must be allows to be initialized
                }

                if (fileData == null)
                {
                    fileData = BiomassUtilities.OpeningFileDialog();
                }
                if (fileData != null)
                {
                    DiamHeightRichTextBox.LoadFile(fileData, RichTextBoxStreamType.PlainText);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "error: GlobalPlantInfoForm::SelectFilebutton_Click():   " + ex.Message);
            }
        }

        private void UnitsGroupBox_Enter(object sender, EventArgs e)
        {

        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
        /// <summary>
        /// Wired only to the Hectare button, but it runs when that button is checked and when it is
        /// unchecked, so every unit switch passes through here. It rewrites the box from Area in
        /// hectares: 2.5 becomes "25000" for square metres and "2.5" for hectares, and the
        /// TextChanged handler that follows derives the same Area again.
        /// </summary>
        private void AreaUnitRadButton_CheckedChanged(object sender, EventArgs e)
        {
            string _valAreaStr = null;
            try
            {
                if (SqMetreradioButton.Checked == true)
                {
                    _valAreaStr = Convert.ToString(Area * 10000.0);
                }
                if (HectareradioButton.Checked == true)
                {
                    _valAreaStr = Convert.ToString(Area);
                }
                AreaTextBox.Text = _valAreaStr;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "Error: GlobalPlantInfoForm::AreaUnitRadButton_CheckedChanged():   " + ex.Message);
            }
        }

        private void mmDiamUnitButton_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Wired to both sampling radio buttons, so one switch calls it twice, once for the button
        /// losing its check and once for the one gaining it. Both calls see the newly checked
        /// button and repeat the same setup.
        /// </summary>
        private void SampMethodRd_CheckedChanged(object sender, EventArgs e)
        {

            if (SimpleRSampRd.Checked)
            {
                SettingEnableSimpleRSampleObjets();
                if (BiomassUtilities.Lng == "English")
                    DiamHeighLabel.Text = "Tree number - Number of stems - Diameter - Height - Diameter - Height  . . .";
                if (BiomassUtilities.Lng == "Francais")
                    DiamHeighLabel.Text = "Numéro d'arbre  -  Nombre de tiges  -  Diamètre  -  Hauteur  -  Diamètre  -  Hauteur . . .";
            }
            else if (StratifRSampRd.Checked)
            {
                // Entering stratified mode clears the stratum rows and the single inputs, and the
                // label then shows the stratified column order with the stratum number first.
                SettingEnableStrataRSampleObjets();
                if (BiomassUtilities.Lng == "English")
                    DiamHeighLabel.Text = "Stratum number  -    Tree number    -    Number of stems    -    Diameter  -  Hauteur  -  " +
                             "Diameter  -  Hauteur . . .";
                if (BiomassUtilities.Lng == "Francais")
                    DiamHeighLabel.Text = "Numéro de strate  -  Numéro d'arbre  -  Nombre de tiges  -  Diamètre  -  Hauteur  -  Diamètre  -  Hauteur . . .";
            }
        }

        /// <summary>
        /// Shows or hides rows to match the new count through the same routine used when entering
        /// stratified mode.
        /// </summary>
        private void nbStratUpDown_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // To remove or let appparaity of the tree number and mortality in each strata
                SettingEnableStrataRSampleObjets();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "Error: GlobalPlantInfoForm::CloneVarBoxes_Validating:   " + ex.Message);
            }
        }


        private void TreeNbStrtGrBox_Enter(object sender, EventArgs e)
        {

        }

        private void DiamHeighLabel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps TotalNbTrees equal to the integer in the box; empty, non-numeric or out-of-range
        /// text gives 0. For example, "1200" gives 1200 and "" gives 0.
        /// </summary>
        private void TotTreeNbTxtBox_TextChanged(object sender, EventArgs e)
        {
            int _val;
            try
            {

                if (sender.GetType() == typeof(System.Windows.Forms.TextBox)) // to verify TextBox type
                     {
                     TextBox _RefTextBox = (System.Windows.Forms.TextBox)sender;
                           
                    // Updating total number of trees
                    if (!String.IsNullOrEmpty(_RefTextBox.Text) && (Int32.TryParse(_RefTextBox.Text, out _val)))
                    {
                        TotalNbTrees = _val;
                    }
                    else
                    {
                        TotalNbTrees = 0;
                    }

                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "Error: GlobalPlantInfoForm::TotTreeNbTxtBox_TextChanged:   " + ex.Message);
            }
        }

        private void MortalGrBox_Enter(object sender, EventArgs e)
        {

        }

        private void BackButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            this.Show();
        }

        private void HelpButton_Click(object sender, EventArgs e)
        {
            try
            {
                HelpForm = new HelpForm(6);
                if (HelpForm != null)
                {
                    HelpForm.Show();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( "Error: OptionLangageMainForm::HelpButton_Click() : " + ex.Message);
            }

        }




        /// <summary>
        /// Returns the form to its start state: first the computation fields are zeroed and the
        /// plantation object disposed, then the radio buttons, mortality, clone list, mode controls
        /// and text boxes are reset. Several of these assignments raise change handlers, which at
        /// this point only write zero or empty values.
        /// </summary>
        private void ResetButton_Click(object sender, EventArgs e)
        {
            const int _NullValue = 0;
            try
            {
                InitializeData();

                // If stratified sampling was selected, checking simple sampling runs
                // SampMethodRd_CheckedChanged, which already calls
                // SettingEnableSimpleRSampleObjets; the explicit call below also runs it when
                // simple sampling was already checked.
                SimpleRSampRd.Checked = true;       // Simple sampling term first choice 
                // If square metres were checked, switching back raises
                // AreaUnitRadButton_CheckedChanged, which writes "0" from the zeroed Area;
                // AreaTextBox.Clear below then empties the box.
                HectareradioButton.Checked = true;  // Hectare area first choice
                mmDiamUnitButton.Checked = true;
                cmHeightUnitButton.Checked = true;

                MortalRateNumUpDown.Value = _NullValue;

                LoadSpecies_in_SpeciescomboBox();

                SettingEnableSimpleRSampleObjets();

                PlacetextBox.Clear();
                AreaTextBox.Clear();
                // Clearing the tree box fires its TextChanged handler, which finds plantData
                // already null.
                DiamHeightRichTextBox.Clear();
                TotTreeNbTxtBox.Clear();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show( " Error: GlobalPlantInfoForm::ResetButton_Click():  " + ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Designer container for components such as imageList1; ReleaseResources disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox HeightUnitsGrBox;
        private System.Windows.Forms.GroupBox DiamUnitsGrBox;
        private System.Windows.Forms.RadioButton mmDiamUnitButton;
        private System.Windows.Forms.RadioButton cmDiamUnitButton;
        private System.Windows.Forms.RadioButton mtHeightUnitButton;
        private System.Windows.Forms.RadioButton cmHeightUnitButton;
        private System.Windows.Forms.Button SelectFilebutton;
        private System.Windows.Forms.NumericUpDown MortalRateNumUpDown;
        private System.Windows.Forms.ErrorProvider epErrorProvider;
        private System.Windows.Forms.Label SpeciesLabel;
        private System.Windows.Forms.Label PlaceLabel;
        private System.Windows.Forms.Label MortalityRateLabel;
        private System.Windows.Forms.Label AreaLabel;
        private System.Windows.Forms.GroupBox UnitsGroupBox;
        private System.Windows.Forms.TextBox PlacetextBox;
        private System.Windows.Forms.TextBox AreaTextBox;
        private System.Windows.Forms.RadioButton HectareradioButton;
        private System.Windows.Forms.RadioButton SqMetreradioButton;
        private System.Windows.Forms.ComboBox SpeciescomboBox;
        private System.Windows.Forms.Label VariableDataLabel;
        private System.Windows.Forms.Label DiamHeighLabel;
        private System.Windows.Forms.Button CalculateButton;
        private System.Windows.Forms.Button CalculAreaButton;
        private System.Windows.Forms.GroupBox SampMethodGrBox;
        private System.Windows.Forms.RadioButton SimpleRSampRd;
        private System.Windows.Forms.RadioButton StratifRSampRd;
        private System.Windows.Forms.Label NbStratLabel;
        private System.Windows.Forms.NumericUpDown nbStratUpDown;
        private System.Windows.Forms.TextBox TotTreeNbTxtBox;
        public System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label HelpLabel;
        private System.Windows.Forms.Button HelpButton;
        /// <summary>
        /// This group box, StratGrBox and TreeNbGrBox each hold exactly ten rows in order, and the
        /// stratum loops index into them by position.
        /// </summary>
        private System.Windows.Forms.GroupBox MortStratGrBox;
        private System.Windows.Forms.NumericUpDown MortalUpDown1;
        private System.Windows.Forms.NumericUpDown MortalUpDown2;
        private System.Windows.Forms.NumericUpDown MortalUpDown3;
        private System.Windows.Forms.NumericUpDown MortalUpDown4;
        private System.Windows.Forms.NumericUpDown MortalUpDown5;
        private System.Windows.Forms.NumericUpDown MortalUpDown6;
        private System.Windows.Forms.NumericUpDown MortalUpDown7;
        private System.Windows.Forms.NumericUpDown MortalUpDown8;
        private System.Windows.Forms.NumericUpDown MortalUpDown9;
        private System.Windows.Forms.NumericUpDown MortalUpDown10;
        private System.Windows.Forms.GroupBox StratGrBox;
        private System.Windows.Forms.Label labelS1;
        private System.Windows.Forms.Label labelS2;
        private System.Windows.Forms.Label labelS3;
        private System.Windows.Forms.Label labelS4;
        private System.Windows.Forms.Label labelS5;
        private System.Windows.Forms.Label labelS6;
        private System.Windows.Forms.Label labelS7;
        private System.Windows.Forms.Label labelS8;
        private System.Windows.Forms.Label labelS9;
        private System.Windows.Forms.Label labelS10;
        private System.Windows.Forms.GroupBox TreeNbGrBox;
        private System.Windows.Forms.TextBox TreeNbBox1;
        private System.Windows.Forms.TextBox TreeNbBox2;
        private System.Windows.Forms.TextBox TreeNbBox3;
        private System.Windows.Forms.TextBox TreeNbBox4;
        private System.Windows.Forms.TextBox TreeNbBox5;
        private System.Windows.Forms.TextBox TreeNbBox6;
        private System.Windows.Forms.TextBox TreeNbBox7;
        private System.Windows.Forms.TextBox TreeNbBox8;
        private System.Windows.Forms.TextBox TreeNbBox9;
        private System.Windows.Forms.TextBox TreeNbBox10;
        private System.Windows.Forms.RichTextBox DiamHeightRichTextBox;
        private System.Windows.Forms.Button BackButton;
        private System.Windows.Forms.Button ResetButton;
        private System.Windows.Forms.Label TotTreeNbLabel1;
    }
}
