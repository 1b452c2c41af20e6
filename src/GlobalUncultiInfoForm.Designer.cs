namespace BRIDATIX
{
    partial class GlobalUncultiInfoForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
                if (this.HelpForm != null) this.HelpForm.Dispose();
                if (uncultData != null) uncultData.Dispose();
                if (areaForm != null) areaForm.Dispose();
                if (custoEqForm != null) custoEqForm.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalUncultiInfoForm));
            this.cmHeightUnitButton = new System.Windows.Forms.RadioButton();
            this.HeightUnitsGrBox = new System.Windows.Forms.GroupBox();
            this.mtHeightUnitButton = new System.Windows.Forms.RadioButton();
            this.mmDiamUnitButton = new System.Windows.Forms.RadioButton();
            this.cmDiamUnitButton = new System.Windows.Forms.RadioButton();
            this.DiamUnitsGrBox = new System.Windows.Forms.GroupBox();
            this.SelectFilebutton = new System.Windows.Forms.Button();
            this.UnitsGroupBox = new System.Windows.Forms.GroupBox();
            this.HectareradioButton = new System.Windows.Forms.RadioButton();
            this.SqMetreradioButton = new System.Windows.Forms.RadioButton();
            this.DiamHeightRichTextBox = new System.Windows.Forms.RichTextBox();
            this.CalculateButton = new System.Windows.Forms.Button();
            this.DiamHeighLabel = new System.Windows.Forms.Label();
            this.VariableDataLabel = new System.Windows.Forms.Label();
            this.AreaTextBox = new System.Windows.Forms.TextBox();
            this.AreaLabel = new System.Windows.Forms.Label();
            this.PlaceLabel = new System.Windows.Forms.Label();
            this.Custombutton = new System.Windows.Forms.Button();
            this.CustoFileButoon = new System.Windows.Forms.Button();
            this.CalculAreaButton = new System.Windows.Forms.Button();
            this.PlacetextBox = new System.Windows.Forms.TextBox();
            this.HelpLabel = new System.Windows.Forms.Label();
            this.HelpButton = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.PlotAreaBox = new System.Windows.Forms.TextBox();
            this.AreaPlotLabel = new System.Windows.Forms.Label();
            this.UnAreaPlotGrBox = new System.Windows.Forms.GroupBox();
            this.HaPlotRdButton = new System.Windows.Forms.RadioButton();
            this.SqMtPlotRdButton = new System.Windows.Forms.RadioButton();
            this.BackButton = new System.Windows.Forms.Button();
            this.ResetButton = new System.Windows.Forms.Button();
            this.HeightUnitsGrBox.SuspendLayout();
            this.DiamUnitsGrBox.SuspendLayout();
            this.UnitsGroupBox.SuspendLayout();
            this.UnAreaPlotGrBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmHeightUnitButton
            // 
            this.cmHeightUnitButton.AutoSize = true;
            this.cmHeightUnitButton.Location = new System.Drawing.Point(6, 19);
            this.cmHeightUnitButton.Name = "cmHeightUnitButton";
            this.cmHeightUnitButton.Size = new System.Drawing.Size(39, 17);
            this.cmHeightUnitButton.TabIndex = 0;
            this.cmHeightUnitButton.Text = "cm";
            this.cmHeightUnitButton.UseVisualStyleBackColor = true;
            // 
            // HeightUnitsGrBox
            // 
            this.HeightUnitsGrBox.Controls.Add(this.mtHeightUnitButton);
            this.HeightUnitsGrBox.Controls.Add(this.cmHeightUnitButton);
            this.HeightUnitsGrBox.Location = new System.Drawing.Point(132, 487);
            this.HeightUnitsGrBox.Name = "HeightUnitsGrBox";
            this.HeightUnitsGrBox.Size = new System.Drawing.Size(114, 66);
            this.HeightUnitsGrBox.TabIndex = 8;
            this.HeightUnitsGrBox.TabStop = false;
            this.HeightUnitsGrBox.Text = "Height units";
            // 
            // mtHeightUnitButton
            // 
            this.mtHeightUnitButton.AutoSize = true;
            this.mtHeightUnitButton.Checked = true;
            this.mtHeightUnitButton.Location = new System.Drawing.Point(6, 42);
            this.mtHeightUnitButton.Name = "mtHeightUnitButton";
            this.mtHeightUnitButton.Size = new System.Drawing.Size(33, 17);
            this.mtHeightUnitButton.TabIndex = 1;
            this.mtHeightUnitButton.TabStop = true;
            this.mtHeightUnitButton.Text = "m";
            this.mtHeightUnitButton.UseVisualStyleBackColor = true;
            // 
            // mmDiamUnitButton
            // 
            this.mmDiamUnitButton.AutoSize = true;
            this.mmDiamUnitButton.Location = new System.Drawing.Point(6, 19);
            this.mmDiamUnitButton.Name = "mmDiamUnitButton";
            this.mmDiamUnitButton.Size = new System.Drawing.Size(41, 17);
            this.mmDiamUnitButton.TabIndex = 1;
            this.mmDiamUnitButton.Text = "mm";
            this.mmDiamUnitButton.UseVisualStyleBackColor = true;
            // 
            // cmDiamUnitButton
            // 
            this.cmDiamUnitButton.AutoSize = true;
            this.cmDiamUnitButton.Checked = true;
            this.cmDiamUnitButton.Location = new System.Drawing.Point(6, 37);
            this.cmDiamUnitButton.Name = "cmDiamUnitButton";
            this.cmDiamUnitButton.Size = new System.Drawing.Size(39, 17);
            this.cmDiamUnitButton.TabIndex = 0;
            this.cmDiamUnitButton.TabStop = true;
            this.cmDiamUnitButton.Text = "cm";
            this.cmDiamUnitButton.UseVisualStyleBackColor = true;
            // 
            // DiamUnitsGrBox
            // 
            this.DiamUnitsGrBox.Controls.Add(this.mmDiamUnitButton);
            this.DiamUnitsGrBox.Controls.Add(this.cmDiamUnitButton);
            this.DiamUnitsGrBox.Location = new System.Drawing.Point(12, 487);
            this.DiamUnitsGrBox.Name = "DiamUnitsGrBox";
            this.DiamUnitsGrBox.Size = new System.Drawing.Size(114, 66);
            this.DiamUnitsGrBox.TabIndex = 7;
            this.DiamUnitsGrBox.TabStop = false;
            this.DiamUnitsGrBox.Text = "Diameter units";
            // 
            // SelectFilebutton
            // 
            this.SelectFilebutton.Location = new System.Drawing.Point(18, 457);
            this.SelectFilebutton.Name = "SelectFilebutton";
            this.SelectFilebutton.Size = new System.Drawing.Size(184, 23);
            this.SelectFilebutton.TabIndex = 6;
            this.SelectFilebutton.Text = "Select Data File";
            this.SelectFilebutton.UseVisualStyleBackColor = true;
            this.SelectFilebutton.Click += new System.EventHandler(this.SelectFilebutton_Click);
            // 
            // UnitsGroupBox
            // 
            this.UnitsGroupBox.Controls.Add(this.HectareradioButton);
            this.UnitsGroupBox.Controls.Add(this.SqMetreradioButton);
            this.UnitsGroupBox.Location = new System.Drawing.Point(389, 22);
            this.UnitsGroupBox.Name = "UnitsGroupBox";
            this.UnitsGroupBox.Size = new System.Drawing.Size(120, 54);
            this.UnitsGroupBox.TabIndex = 5;
            this.UnitsGroupBox.TabStop = false;
            this.UnitsGroupBox.Text = "Area Units";
            // 
            // HectareradioButton
            // 
            this.HectareradioButton.AutoSize = true;
            this.HectareradioButton.Checked = true;
            this.HectareradioButton.Location = new System.Drawing.Point(6, 16);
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
            this.SqMetreradioButton.Location = new System.Drawing.Point(6, 36);
            this.SqMetreradioButton.Name = "SqMetreradioButton";
            this.SqMetreradioButton.Size = new System.Drawing.Size(89, 17);
            this.SqMetreradioButton.TabIndex = 13;
            this.SqMetreradioButton.Text = "Square Meter";
            this.SqMetreradioButton.UseVisualStyleBackColor = true;
            this.SqMetreradioButton.CheckedChanged += new System.EventHandler(this.AreaUnitRadButton_CheckedChanged);
            // 
            // DiamHeightRichTextBox
            // 
            this.DiamHeightRichTextBox.AcceptsTab = true;
            this.DiamHeightRichTextBox.AutoWordSelection = true;
            this.DiamHeightRichTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.DiamHeightRichTextBox.Location = new System.Drawing.Point(18, 180);
            this.DiamHeightRichTextBox.Name = "DiamHeightRichTextBox";
            this.DiamHeightRichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.DiamHeightRichTextBox.Size = new System.Drawing.Size(542, 256);
            this.DiamHeightRichTextBox.TabIndex = 13;
            this.DiamHeightRichTextBox.Text = "";
            this.DiamHeightRichTextBox.WordWrap = false;
            this.DiamHeightRichTextBox.TextChanged += new System.EventHandler(this.DiamHeightRichTextBox_TextChanged);
            // 
            // CalculateButton
            // 
            this.CalculateButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.CalculateButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalculateButton.Location = new System.Drawing.Point(363, 516);
            this.CalculateButton.Name = "CalculateButton";
            this.CalculateButton.Size = new System.Drawing.Size(91, 33);
            this.CalculateButton.TabIndex = 11;
            this.CalculateButton.Text = "Compute";
            this.CalculateButton.UseVisualStyleBackColor = false;
            this.CalculateButton.Click += new System.EventHandler(this.Calculatebutton_Click);
            // 
            // DiamHeighLabel
            // 
            this.DiamHeighLabel.AutoSize = true;
            this.DiamHeighLabel.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DiamHeighLabel.Location = new System.Drawing.Point(20, 160);
            this.DiamHeighLabel.Name = "DiamHeighLabel";
            this.DiamHeighLabel.Size = new System.Drawing.Size(386, 16);
            this.DiamHeighLabel.TabIndex = 9;
            this.DiamHeighLabel.Text = "Plot IDs -  Species code  -  Tree number  -  Diameter code  -  Diameter  -  Height";
            // 
            // VariableDataLabel
            // 
            this.VariableDataLabel.AutoSize = true;
            this.VariableDataLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VariableDataLabel.Location = new System.Drawing.Point(28, 141);
            this.VariableDataLabel.Name = "VariableDataLabel";
            this.VariableDataLabel.Size = new System.Drawing.Size(79, 19);
            this.VariableDataLabel.TabIndex = 8;
            this.VariableDataLabel.Text = "Tree data";
            // 
            // AreaTextBox
            // 
            this.AreaTextBox.Location = new System.Drawing.Point(273, 21);
            this.AreaTextBox.Name = "AreaTextBox";
            this.AreaTextBox.Size = new System.Drawing.Size(105, 20);
            this.AreaTextBox.TabIndex = 2;
            this.AreaTextBox.TextChanged += new System.EventHandler(this.AreaTextBox_TextChanged);
            this.AreaTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AreaTextBox_KeyPress);
            this.AreaTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.AreaTextBox_Validating);
            // 
            // AreaLabel
            // 
            this.AreaLabel.AutoSize = true;
            this.AreaLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.AreaLabel.Location = new System.Drawing.Point(271, 6);
            this.AreaLabel.Name = "AreaLabel";
            this.AreaLabel.Size = new System.Drawing.Size(109, 16);
            this.AreaLabel.TabIndex = 5;
            this.AreaLabel.Text = "Total Land Area";
            // 
            // PlaceLabel
            // 
            this.PlaceLabel.AutoSize = true;
            this.PlaceLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.PlaceLabel.Location = new System.Drawing.Point(26, 6);
            this.PlaceLabel.Name = "PlaceLabel";
            this.PlaceLabel.Size = new System.Drawing.Size(63, 16);
            this.PlaceLabel.TabIndex = 1;
            this.PlaceLabel.Text = "Location";
            // 
            // Custombutton
            // 
            this.Custombutton.Location = new System.Drawing.Point(329, 453);
            this.Custombutton.Name = "Custombutton";
            this.Custombutton.Size = new System.Drawing.Size(225, 23);
            this.Custombutton.TabIndex = 9;
            this.Custombutton.Text = "Input of New Equations";
            this.Custombutton.UseVisualStyleBackColor = true;
            this.Custombutton.Click += new System.EventHandler(this.Custombutton_Click);
            // 
            // CustoFileButoon
            // 
            this.CustoFileButoon.Location = new System.Drawing.Point(329, 483);
            this.CustoFileButoon.Name = "CustoFileButoon";
            this.CustoFileButoon.Size = new System.Drawing.Size(225, 23);
            this.CustoFileButoon.TabIndex = 10;
            this.CustoFileButoon.Text = "Import Equations (File)";
            this.CustoFileButoon.UseVisualStyleBackColor = true;
            this.CustoFileButoon.Click += new System.EventHandler(this.CustoFileButoon_Click);
            // 
            // CalculAreaButton
            // 
            this.CalculAreaButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalculAreaButton.Location = new System.Drawing.Point(273, 46);
            this.CalculAreaButton.Name = "CalculAreaButton";
            this.CalculAreaButton.Size = new System.Drawing.Size(104, 27);
            this.CalculAreaButton.TabIndex = 4;
            this.CalculAreaButton.Text = "Calculate Area";
            this.CalculAreaButton.UseVisualStyleBackColor = true;
            this.CalculAreaButton.Click += new System.EventHandler(this.CalculAreaButton_Click);
            // 
            // PlacetextBox
            // 
            this.PlacetextBox.Location = new System.Drawing.Point(23, 24);
            this.PlacetextBox.Name = "PlacetextBox";
            this.PlacetextBox.Size = new System.Drawing.Size(230, 20);
            this.PlacetextBox.TabIndex = 1;
            // 
            // HelpLabel
            // 
            this.HelpLabel.AutoSize = true;
            this.HelpLabel.Location = new System.Drawing.Point(526, 63);
            this.HelpLabel.Name = "HelpLabel";
            this.HelpLabel.Size = new System.Drawing.Size(29, 13);
            this.HelpLabel.TabIndex = 51;
            this.HelpLabel.Text = "Help";
            // 
            // HelpButton
            // 
            this.HelpButton.ImageIndex = 1;
            this.HelpButton.ImageList = this.imageList1;
            this.HelpButton.Location = new System.Drawing.Point(519, 19);
            this.HelpButton.Name = "HelpButton";
            this.HelpButton.Size = new System.Drawing.Size(41, 41);
            this.HelpButton.TabIndex = 20;
            this.HelpButton.UseVisualStyleBackColor = true;
            this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "go_previous_black.png");
            this.imageList1.Images.SetKeyName(1, "Button-Help-icon.png");
            // 
            // PlotAreaBox
            // 
            this.PlotAreaBox.Location = new System.Drawing.Point(23, 72);
            this.PlotAreaBox.Name = "PlotAreaBox";
            this.PlotAreaBox.Size = new System.Drawing.Size(105, 20);
            this.PlotAreaBox.TabIndex = 3;
            this.PlotAreaBox.TextChanged += new System.EventHandler(this.PlotAreaBox_TextChanged);
            this.PlotAreaBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AreaTextBox_KeyPress);
            this.PlotAreaBox.Validating += new System.ComponentModel.CancelEventHandler(this.PlotAreaTextBox_Validating);
            // 
            // AreaPlotLabel
            // 
            this.AreaPlotLabel.AutoSize = true;
            this.AreaPlotLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.AreaPlotLabel.Location = new System.Drawing.Point(22, 53);
            this.AreaPlotLabel.Name = "AreaPlotLabel";
            this.AreaPlotLabel.Size = new System.Drawing.Size(67, 16);
            this.AreaPlotLabel.TabIndex = 53;
            this.AreaPlotLabel.Text = "Plot Area";
            // 
            // UnAreaPlotGrBox
            // 
            this.UnAreaPlotGrBox.Controls.Add(this.HaPlotRdButton);
            this.UnAreaPlotGrBox.Controls.Add(this.SqMtPlotRdButton);
            this.UnAreaPlotGrBox.Location = new System.Drawing.Point(134, 72);
            this.UnAreaPlotGrBox.Name = "UnAreaPlotGrBox";
            this.UnAreaPlotGrBox.Size = new System.Drawing.Size(120, 57);
            this.UnAreaPlotGrBox.TabIndex = 14;
            this.UnAreaPlotGrBox.TabStop = false;
            this.UnAreaPlotGrBox.Text = "Area Units";
            // 
            // HaPlotRdButton
            // 
            this.HaPlotRdButton.AutoSize = true;
            this.HaPlotRdButton.Checked = true;
            this.HaPlotRdButton.Location = new System.Drawing.Point(6, 16);
            this.HaPlotRdButton.Name = "HaPlotRdButton";
            this.HaPlotRdButton.Size = new System.Drawing.Size(63, 17);
            this.HaPlotRdButton.TabIndex = 12;
            this.HaPlotRdButton.TabStop = true;
            this.HaPlotRdButton.Text = "Hectare";
            this.HaPlotRdButton.UseVisualStyleBackColor = true;
            this.HaPlotRdButton.CheckedChanged += new System.EventHandler(this.AreaPlotUnitRadButton_CheckedChanged);
            // 
            // SqMtPlotRdButton
            // 
            this.SqMtPlotRdButton.AutoSize = true;
            this.SqMtPlotRdButton.Location = new System.Drawing.Point(6, 36);
            this.SqMtPlotRdButton.Name = "SqMtPlotRdButton";
            this.SqMtPlotRdButton.Size = new System.Drawing.Size(89, 17);
            this.SqMtPlotRdButton.TabIndex = 13;
            this.SqMtPlotRdButton.Text = "Square Meter";
            this.SqMtPlotRdButton.UseVisualStyleBackColor = true;
            this.SqMtPlotRdButton.CheckedChanged += new System.EventHandler(this.AreaPlotUnitRadButton_CheckedChanged);
            // 
            // BackButton
            // 
            this.BackButton.ForeColor = System.Drawing.Color.White;
            this.BackButton.ImageIndex = 0;
            this.BackButton.ImageList = this.imageList1;
            this.BackButton.Location = new System.Drawing.Point(463, 516);
            this.BackButton.Name = "BackButton";
            this.BackButton.Size = new System.Drawing.Size(91, 33);
            this.BackButton.TabIndex = 303;
            this.BackButton.Text = "Back";
            this.BackButton.UseVisualStyleBackColor = true;
            this.BackButton.Click += new System.EventHandler(this.BackButton_Click);
            // 
            // ResetButton
            // 
            this.ResetButton.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ResetButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResetButton.Location = new System.Drawing.Point(263, 516);
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.Size = new System.Drawing.Size(87, 33);
            this.ResetButton.TabIndex = 304;
            this.ResetButton.Text = "Reset";
            this.ResetButton.UseVisualStyleBackColor = false;
            this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // GlobalUncultiInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(584, 562);
            this.Controls.Add(this.ResetButton);
            this.Controls.Add(this.BackButton);
            this.Controls.Add(this.UnAreaPlotGrBox);
            this.Controls.Add(this.PlotAreaBox);
            this.Controls.Add(this.AreaPlotLabel);
            this.Controls.Add(this.HelpLabel);
            this.Controls.Add(this.HelpButton);
            this.Controls.Add(this.PlacetextBox);
            this.Controls.Add(this.CalculAreaButton);
            this.Controls.Add(this.CustoFileButoon);
            this.Controls.Add(this.Custombutton);
            this.Controls.Add(this.HeightUnitsGrBox);
            this.Controls.Add(this.DiamUnitsGrBox);
            this.Controls.Add(this.SelectFilebutton);
            this.Controls.Add(this.UnitsGroupBox);
            this.Controls.Add(this.DiamHeightRichTextBox);
            this.Controls.Add(this.CalculateButton);
            this.Controls.Add(this.DiamHeighLabel);
            this.Controls.Add(this.VariableDataLabel);
            this.Controls.Add(this.AreaTextBox);
            this.Controls.Add(this.AreaLabel);
            this.Controls.Add(this.PlaceLabel);
            this.MaximumSize = new System.Drawing.Size(600, 600);
            this.Name = "GlobalUncultiInfoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ENBIOCAL -Biomass computation on Bushland";
            this.Load += new System.EventHandler(this.GlobalUncultiInfoForm_Load);
            this.HeightUnitsGrBox.ResumeLayout(false);
            this.HeightUnitsGrBox.PerformLayout();
            this.DiamUnitsGrBox.ResumeLayout(false);
            this.DiamUnitsGrBox.PerformLayout();
            this.UnitsGroupBox.ResumeLayout(false);
            this.UnitsGroupBox.PerformLayout();
            this.UnAreaPlotGrBox.ResumeLayout(false);
            this.UnAreaPlotGrBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.RadioButton cmHeightUnitButton;
        private System.Windows.Forms.GroupBox HeightUnitsGrBox;
        private System.Windows.Forms.RadioButton mtHeightUnitButton;
        private System.Windows.Forms.RadioButton mmDiamUnitButton;
        private System.Windows.Forms.RadioButton cmDiamUnitButton;
        private System.Windows.Forms.GroupBox DiamUnitsGrBox;
        private System.Windows.Forms.Button SelectFilebutton;
        private System.Windows.Forms.GroupBox UnitsGroupBox;
        private System.Windows.Forms.RadioButton HectareradioButton;
        private System.Windows.Forms.RadioButton SqMetreradioButton;
        private System.Windows.Forms.RichTextBox DiamHeightRichTextBox;
        private System.Windows.Forms.Button CalculateButton;
        private System.Windows.Forms.Label DiamHeighLabel;
        private System.Windows.Forms.Label VariableDataLabel;
        private System.Windows.Forms.TextBox AreaTextBox;
        private System.Windows.Forms.Label AreaLabel;
        private System.Windows.Forms.Label PlaceLabel;
        private System.Windows.Forms.Button Custombutton;
        private System.Windows.Forms.Button CustoFileButoon;
        private System.Windows.Forms.Button CalculAreaButton;
        private System.Windows.Forms.TextBox PlacetextBox;
        private System.Windows.Forms.Label HelpLabel;
        private System.Windows.Forms.Button HelpButton;
        public System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox PlotAreaBox;
        private System.Windows.Forms.Label AreaPlotLabel;
        private System.Windows.Forms.GroupBox UnAreaPlotGrBox;
        private System.Windows.Forms.RadioButton HaPlotRdButton;
        private System.Windows.Forms.RadioButton SqMtPlotRdButton;
        private System.Windows.Forms.Button BackButton;
        private System.Windows.Forms.Button ResetButton;
    }
}
