namespace BRIDATIX
{
    partial class CustomizeEqForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
                if (HelpForm != null) HelpForm.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizeEqForm));
            this.SaveButton = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.EquationGrBox = new System.Windows.Forms.GroupBox();
            this.Eq2Button = new System.Windows.Forms.RadioButton();
            this.Eq1Button = new System.Windows.Forms.RadioButton();
            this.Eq4Button = new System.Windows.Forms.RadioButton();
            this.Eq3Button = new System.Windows.Forms.RadioButton();
            this.Eq5Button = new System.Windows.Forms.RadioButton();
            this.Eq6Button = new System.Windows.Forms.RadioButton();
            this.Eq7Button = new System.Windows.Forms.RadioButton();
            this.Eq8Button = new System.Windows.Forms.RadioButton();
            this.Eq9Button = new System.Windows.Forms.RadioButton();
            this.Eq10Button = new System.Windows.Forms.RadioButton();
            this.Eq11Button = new System.Windows.Forms.RadioButton();
            this.Eq19Button = new System.Windows.Forms.RadioButton();
            this.Eq18Button = new System.Windows.Forms.RadioButton();
            this.Eq14Button = new System.Windows.Forms.RadioButton();
            this.Eq17Button = new System.Windows.Forms.RadioButton();
            this.Eq16Button = new System.Windows.Forms.RadioButton();
            this.Eq15Button = new System.Windows.Forms.RadioButton();
            this.Eq13Button = new System.Windows.Forms.RadioButton();
            this.SppCodetextBox = new System.Windows.Forms.TextBox();
            this.SppCodelabel = new System.Windows.Forms.Label();
            this.Paramlabel = new System.Windows.Forms.Label();
            this.ParamAbox = new System.Windows.Forms.TextBox();
            this.ParamAlabel = new System.Windows.Forms.Label();
            this.AddSppButton = new System.Windows.Forms.Button();
            this.ParamBlabel = new System.Windows.Forms.Label();
            this.ParamBbox = new System.Windows.Forms.TextBox();
            this.ParamDlabel = new System.Windows.Forms.Label();
            this.ParamDbox = new System.Windows.Forms.TextBox();
            this.ParamClabel = new System.Windows.Forms.Label();
            this.ParamCbox = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.Eq12Button = new System.Windows.Forms.RadioButton();
            this.Diameter_Eq_label = new System.Windows.Forms.Label();
            this.ParamElabel = new System.Windows.Forms.Label();
            this.ParamEbox = new System.Windows.Forms.TextBox();
            this.Diam_Height_Eq_label = new System.Windows.Forms.Label();
            this.DiamUnitsGrBox = new System.Windows.Forms.GroupBox();
            this.mmDiamUnitButton = new System.Windows.Forms.RadioButton();
            this.cmDiamUnitButton = new System.Windows.Forms.RadioButton();
            this.cmHeightUnitButton = new System.Windows.Forms.RadioButton();
            this.mtHeightUnitButton = new System.Windows.Forms.RadioButton();
            this.HeightUnitsGrBox = new System.Windows.Forms.GroupBox();
            this.BiomasUnitsGrBox = new System.Windows.Forms.GroupBox();
            this.KgBiomUnitButton = new System.Windows.Forms.RadioButton();
            this.grBiomUnitButton = new System.Windows.Forms.RadioButton();
            this.DeleteCustom = new System.Windows.Forms.Button();
            this.HelpLabel = new System.Windows.Forms.Label();
            this.HelpButton = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.UnitsLabel = new System.Windows.Forms.Label();
            this.CloseButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.EquationGrBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.DiamUnitsGrBox.SuspendLayout();
            this.HeightUnitsGrBox.SuspendLayout();
            this.BiomasUnitsGrBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SaveButton
            // 
            this.SaveButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.SaveButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaveButton.Location = new System.Drawing.Point(642, 572);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(150, 50);
            this.SaveButton.TabIndex = 72;
            this.SaveButton.Text = "Save and Finish";
            this.SaveButton.UseVisualStyleBackColor = false;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(15, 50);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(357, 448);
            this.pictureBox1.TabIndex = 39;
            this.pictureBox1.TabStop = false;
            // 
            // EquationGrBox
            // 
            this.EquationGrBox.Controls.Add(this.Eq2Button);
            this.EquationGrBox.Controls.Add(this.Eq1Button);
            this.EquationGrBox.Controls.Add(this.Eq4Button);
            this.EquationGrBox.Controls.Add(this.Eq3Button);
            this.EquationGrBox.Controls.Add(this.Eq5Button);
            this.EquationGrBox.Controls.Add(this.Eq6Button);
            this.EquationGrBox.Controls.Add(this.Eq7Button);
            this.EquationGrBox.Controls.Add(this.Eq8Button);
            this.EquationGrBox.Controls.Add(this.Eq9Button);
            this.EquationGrBox.Controls.Add(this.Eq10Button);
            this.EquationGrBox.Controls.Add(this.Eq11Button);
            this.EquationGrBox.Controls.Add(this.Eq19Button);
            this.EquationGrBox.Controls.Add(this.Eq18Button);
            this.EquationGrBox.Controls.Add(this.Eq14Button);
            this.EquationGrBox.Controls.Add(this.Eq17Button);
            this.EquationGrBox.Controls.Add(this.Eq16Button);
            this.EquationGrBox.Controls.Add(this.Eq15Button);
            this.EquationGrBox.Controls.Add(this.Eq13Button);
            this.EquationGrBox.Controls.Add(this.Eq12Button);
            this.EquationGrBox.Location = new System.Drawing.Point(378, 38);
            this.EquationGrBox.Name = "EquationGrBox";
            this.EquationGrBox.Size = new System.Drawing.Size(148, 474);
            this.EquationGrBox.TabIndex = 52;
            this.EquationGrBox.TabStop = false;
            this.EquationGrBox.Enter += new System.EventHandler(this.EquationGrBox_Enter);
            // 
            // Eq2Button
            // 
            this.Eq2Button.AutoSize = true;
            this.Eq2Button.Location = new System.Drawing.Point(6, 58);
            this.Eq2Button.Name = "Eq2Button";
            this.Eq2Button.Size = new System.Drawing.Size(50, 17);
            this.Eq2Button.TabIndex = 2;
            this.Eq2Button.TabStop = true;
            this.Eq2Button.Text = "Eq. 2";
            this.Eq2Button.UseVisualStyleBackColor = true;
            this.Eq2Button.CheckedChanged += new System.EventHandler(this.EqradioButtons_CheckedChanged);
            // 
            // Eq1Button
            // 
            this.Eq1Button.AutoSize = true;
            this.Eq1Button.Checked = true;
            this.Eq1Button.Location = new System.Drawing.Point(6, 20);
            this.Eq1Button.Name = "Eq1Button";
            this.Eq1Button.Size = new System.Drawing.Size(50, 17);
            this.Eq1Button.TabIndex = 1;
            this.Eq1Button.TabStop = true;
            this.Eq1Button.Text = "Eq. 1";
            this.Eq1Button.UseVisualStyleBackColor = true;
            this.Eq1Button.CheckedChanged += new System.EventHandler(this.EqradioButtons_CheckedChanged);
            // 
            // Eq4Button
            // 
            this.Eq4Button.AutoSize = true;
            this.Eq4Button.Location = new System.Drawing.Point(6, 135);
            this.Eq4Button.Name = "Eq4Button";
            this.Eq4Button.Size = new System.Drawing.Size(50, 17);
            this.Eq4Button.TabIndex = 4;
            this.Eq4Button.Text = "Eq. 4";
            this.Eq4Button.UseVisualStyleBackColor = true;
            this.Eq4Button.CheckedChanged += new System.EventHandler(this.EqradioButtons_CheckedChanged);
            // 
            // Eq3Button
            // 
            this.Eq3Button.AutoSize = true;
            this.Eq3Button.Location = new System.Drawing.Point(6, 96);
            this.Eq3Button.Name = "Eq3Button";
            this.Eq3Button.Size = new System.Drawing.Size(50, 17);
            this.Eq3Button.TabIndex = 3;
            this.Eq3Button.Text = "Eq. 3";
            this.Eq3Button.UseVisualStyleBackColor = true;
            this.Eq3Button.CheckedChanged += new System.EventHandler(this.EqradioButtons_CheckedChanged);
            // 
            // Eq5Button
            // 
            this.Eq5Button.AutoSize = true;
            this.Eq5Button.Location = new System.Drawing.Point(6, 172);
            this.Eq5Button.Name = "Eq5Button";
            this.Eq5Button.Size = new System.Drawing.Size(50, 17);
            this.Eq5Button.TabIndex = 5;
            this.Eq5Button.Text = "Eq. 5";
            this.Eq5Button.UseVisualStyleBackColor = true;
            this.Eq5Button.CheckedChanged += new System.EventHandler(this.EqradioButtons_CheckedChanged);
            // 
            // Eq6Button
            // 
            this.Eq6Button.AutoSize = true;
            this.Eq6Button.Location = new System.Drawing.Point(6, 210);
            this.Eq6Button.Name = "Eq6Button";
            this.Eq6Button.Size = new System.Drawing.Size(50, 17);
            this.Eq6Button.TabIndex = 6;
            this.Eq6Button.Text = "Eq. 6";
            this.Eq6Button.UseVisualStyleBackColor = true;
            this.Eq6Button.CheckedChanged += new System.EventHandler(this.EqradioButtons_CheckedChanged);
            // 
            // Eq7Button
            // 
            this.Eq7Button.AutoSize = true;
            this.Eq7Button.Location = new System.Drawing.Point(6, 248);
            this.Eq7Button.Name = "Eq7Button";
            this.Eq7Button.Size = new System.Drawing.Size(50, 17);
            this.Eq7Button.TabIndex = 7;
            this.Eq7Button.Text = "Eq. 7";
            this.Eq7Button.UseVisualStyleBackColor = true;
            this.Eq7Button.CheckedChanged += new System.EventHandler(this.EqradioButtons_CheckedChanged);
            // 
            // Eq8Button
            // 
            this.Eq8Button.AutoSize = true;
            this.Eq8Button.Location = new System.Drawing.Point(6, 286);
            this.Eq8Button.Name = "Eq8Button";
            this.Eq8Button.Size = new System.Drawing.Size(50, 17);
            this.Eq8Button.TabIndex = 8;
            this.Eq8Button.Text = "Eq. 8";
            this.Eq8Button.UseVisualStyleBackColor = true;
            this.Eq8Button.CheckedChanged += new System.EventHandler(this.EqradioButtons_CheckedChanged);
            // 
            // Eq9Button
            // 
            this.Eq9Button.AutoSize = true;
            this.Eq9Button.Location = new System.Drawing.Point(6, 324);
            this.Eq9Button.Name = "Eq9Button";
            this.Eq9Button.Size = new System.Drawing.Size(50, 17);
            this.Eq9Button.TabIndex = 9;
            this.Eq9Button.Text = "Eq. 9";
            this.Eq9Button.UseVisualStyleBackColor = true;
            this.Eq9Button.CheckedChanged += new System.EventHandler(this.EqradioButtons_CheckedChanged);
            // 
            // Eq10Button
            // 
            this.Eq10Button.AutoSize = true;
            this.Eq10Button.Location = new System.Drawing.Point(6, 362);
            this.Eq10Button.Name = "Eq10Button";
            this.Eq10Button.Size = new System.Drawing.Size(56, 17);
            this.Eq10Button.TabIndex = 10;
            this.Eq10Button.Text = "Eq. 10";
            this.Eq10Button.UseVisualStyleBackColor = true;
            this.Eq10Button.CheckedChanged += new System.EventHandler(this.EqradioButtons_CheckedChanged);
            // 
            // Eq11Button
            // 
            this.Eq11Button.AutoSize = true;
            this.Eq11Button.Location = new System.Drawing.Point(6, 400);
            this.Eq11Button.Name = "Eq11Button";
            this.Eq11Button.Size = new System.Drawing.Size(56, 17);
            this.Eq11Button.TabIndex = 11;
            this.Eq11Button.Text = "Eq. 11";
            this.Eq11Button.UseVisualStyleBackColor = true;
            this.Eq11Button.CheckedChanged += new System.EventHandler(this.EqradioButtons_CheckedChanged);
            // 
            // Eq19Button
            // 
            this.Eq19Button.AutoSize = true;
            this.Eq19Button.Location = new System.Drawing.Point(86, 324);
            this.Eq19Button.Name = "Eq19Button";
            this.Eq19Button.Size = new System.Drawing.Size(56, 17);
            this.Eq19Button.TabIndex = 19;
            this.Eq19Button.Text = "Eq. 19";
            this.Eq19Button.UseVisualStyleBackColor = true;
            this.Eq19Button.CheckedChanged += new System.EventHandler(this.EqradioButtons_CheckedChanged);
            // 
            // Eq18Button
            // 
            this.Eq18Button.AutoSize = true;
            this.Eq18Button.Location = new System.Drawing.Point(86, 286);
            this.Eq18Button.Name = "Eq18Button";
            this.Eq18Button.Size = new System.Drawing.Size(56, 17);
            this.Eq18Button.TabIndex = 18;
            this.Eq18Button.Text = "Eq. 18";
            this.Eq18Button.UseVisualStyleBackColor = true;
            this.Eq18Button.CheckedChanged += new System.EventHandler(this.EqradioButtons_CheckedChanged);
            // 
            // Eq14Button
            // 
            this.Eq14Button.AutoSize = true;
            this.Eq14Button.Location = new System.Drawing.Point(86, 134);
            this.Eq14Button.Name = "Eq14Button";
            this.Eq14Button.Size = new System.Drawing.Size(56, 17);
            this.Eq14Button.TabIndex = 14;
            this.Eq14Button.Text = "Eq. 14";
            this.Eq14Button.UseVisualStyleBackColor = true;
            this.Eq14Button.CheckedChanged += new System.EventHandler(this.EqradioButtons_CheckedChanged);
            // 
            // Eq17Button
            // 
            this.Eq17Button.AutoSize = true;
            this.Eq17Button.Location = new System.Drawing.Point(86, 248);
            this.Eq17Button.Name = "Eq17Button";
            this.Eq17Button.Size = new System.Drawing.Size(56, 17);
            this.Eq17Button.TabIndex = 17;
            this.Eq17Button.Text = "Eq. 17";
            this.Eq17Button.UseVisualStyleBackColor = true;
            this.Eq17Button.CheckedChanged += new System.EventHandler(this.EqradioButtons_CheckedChanged);
            // 
            // Eq16Button
            // 
            this.Eq16Button.AutoSize = true;
            this.Eq16Button.Location = new System.Drawing.Point(86, 211);
            this.Eq16Button.Name = "Eq16Button";
            this.Eq16Button.Size = new System.Drawing.Size(56, 17);
            this.Eq16Button.TabIndex = 16;
            this.Eq16Button.Text = "Eq. 16";
            this.Eq16Button.UseVisualStyleBackColor = true;
            this.Eq16Button.CheckedChanged += new System.EventHandler(this.EqradioButtons_CheckedChanged);
            // 
            // Eq15Button
            // 
            this.Eq15Button.AutoSize = true;
            this.Eq15Button.Location = new System.Drawing.Point(86, 172);
            this.Eq15Button.Name = "Eq15Button";
            this.Eq15Button.Size = new System.Drawing.Size(56, 17);
            this.Eq15Button.TabIndex = 15;
            this.Eq15Button.Text = "Eq. 15";
            this.Eq15Button.UseVisualStyleBackColor = true;
            this.Eq15Button.CheckedChanged += new System.EventHandler(this.EqradioButtons_CheckedChanged);
            // 
            // Eq13Button
            // 
            this.Eq13Button.AutoSize = true;
            this.Eq13Button.Location = new System.Drawing.Point(86, 96);
            this.Eq13Button.Name = "Eq13Button";
            this.Eq13Button.Size = new System.Drawing.Size(56, 17);
            this.Eq13Button.TabIndex = 13;
            this.Eq13Button.Text = "Eq. 13";
            this.Eq13Button.UseVisualStyleBackColor = true;
            this.Eq13Button.CheckedChanged += new System.EventHandler(this.EqradioButtons_CheckedChanged);
            // 
            // SppCodetextBox
            // 
            this.SppCodetextBox.Location = new System.Drawing.Point(441, 9);
            this.SppCodetextBox.Name = "SppCodetextBox";
            this.SppCodetextBox.Size = new System.Drawing.Size(100, 20);
            this.SppCodetextBox.TabIndex = 51;
            this.SppCodetextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SppCodetextBox.TextChanged += new System.EventHandler(this.SppCodetextBox_TextChanged);
            this.SppCodetextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SppCodetextBox_KeyPress);
            // 
            // SppCodelabel
            // 
            this.SppCodelabel.AutoSize = true;
            this.SppCodelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SppCodelabel.Location = new System.Drawing.Point(295, 13);
            this.SppCodelabel.Name = "SppCodelabel";
            this.SppCodelabel.Size = new System.Drawing.Size(104, 16);
            this.SppCodelabel.TabIndex = 53;
            this.SppCodelabel.Text = "Species code";
            // 
            // Paramlabel
            // 
            this.Paramlabel.AutoSize = true;
            this.Paramlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.Paramlabel.Location = new System.Drawing.Point(22, 529);
            this.Paramlabel.Name = "Paramlabel";
            this.Paramlabel.Size = new System.Drawing.Size(88, 16);
            this.Paramlabel.TabIndex = 54;
            this.Paramlabel.Text = "Parameters";
            // 
            // ParamAbox
            // 
            this.ParamAbox.Location = new System.Drawing.Point(162, 525);
            this.ParamAbox.Name = "ParamAbox";
            this.ParamAbox.Size = new System.Drawing.Size(71, 20);
            this.ParamAbox.TabIndex = 53;
            this.ParamAbox.TextChanged += new System.EventHandler(this.ParamBoxes_TextChanged);
            this.ParamAbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ParamBoxes_KeyPress);
            // 
            // ParamAlabel
            // 
            this.ParamAlabel.AutoSize = true;
            this.ParamAlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ParamAlabel.Location = new System.Drawing.Point(142, 525);
            this.ParamAlabel.Name = "ParamAlabel";
            this.ParamAlabel.Size = new System.Drawing.Size(19, 16);
            this.ParamAlabel.TabIndex = 56;
            this.ParamAlabel.Text = "a:";
            // 
            // AddSppButton
            // 
            this.AddSppButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.AddSppButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AddSppButton.Location = new System.Drawing.Point(486, 572);
            this.AddSppButton.Name = "AddSppButton";
            this.AddSppButton.Size = new System.Drawing.Size(150, 50);
            this.AddSppButton.TabIndex = 71;
            this.AddSppButton.Text = "Save and Add Another Species";
            this.AddSppButton.UseVisualStyleBackColor = false;
            this.AddSppButton.Click += new System.EventHandler(this.AddSppButton_Click);
            // 
            // ParamBlabel
            // 
            this.ParamBlabel.AutoSize = true;
            this.ParamBlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ParamBlabel.Location = new System.Drawing.Point(252, 525);
            this.ParamBlabel.Name = "ParamBlabel";
            this.ParamBlabel.Size = new System.Drawing.Size(19, 16);
            this.ParamBlabel.TabIndex = 61;
            this.ParamBlabel.Text = "b:";
            // 
            // ParamBbox
            // 
            this.ParamBbox.Location = new System.Drawing.Point(272, 525);
            this.ParamBbox.Name = "ParamBbox";
            this.ParamBbox.Size = new System.Drawing.Size(71, 20);
            this.ParamBbox.TabIndex = 54;
            this.ParamBbox.TextChanged += new System.EventHandler(this.ParamBoxes_TextChanged);
            this.ParamBbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ParamBoxes_KeyPress);
            // 
            // ParamDlabel
            // 
            this.ParamDlabel.AutoSize = true;
            this.ParamDlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ParamDlabel.Location = new System.Drawing.Point(472, 525);
            this.ParamDlabel.Name = "ParamDlabel";
            this.ParamDlabel.Size = new System.Drawing.Size(19, 16);
            this.ParamDlabel.TabIndex = 65;
            this.ParamDlabel.Text = "d:";
            // 
            // ParamDbox
            // 
            this.ParamDbox.Location = new System.Drawing.Point(492, 525);
            this.ParamDbox.Name = "ParamDbox";
            this.ParamDbox.Size = new System.Drawing.Size(71, 20);
            this.ParamDbox.TabIndex = 56;
            this.ParamDbox.TextChanged += new System.EventHandler(this.ParamBoxes_TextChanged);
            this.ParamDbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ParamBoxes_KeyPress);
            // 
            // ParamClabel
            // 
            this.ParamClabel.AutoSize = true;
            this.ParamClabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ParamClabel.Location = new System.Drawing.Point(362, 525);
            this.ParamClabel.Name = "ParamClabel";
            this.ParamClabel.Size = new System.Drawing.Size(18, 16);
            this.ParamClabel.TabIndex = 63;
            this.ParamClabel.Text = "c:";
            // 
            // ParamCbox
            // 
            this.ParamCbox.Location = new System.Drawing.Point(382, 525);
            this.ParamCbox.Name = "ParamCbox";
            this.ParamCbox.Size = new System.Drawing.Size(71, 20);
            this.ParamCbox.TabIndex = 55;
            this.ParamCbox.TextChanged += new System.EventHandler(this.ParamBoxes_TextChanged);
            this.ParamCbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ParamBoxes_KeyPress);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.BackgroundImage")));
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Location = new System.Drawing.Point(532, 127);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(349, 253);
            this.pictureBox2.TabIndex = 66;
            this.pictureBox2.TabStop = false;
            // 
            // Eq12Button
            // 
            this.Eq12Button.AutoSize = true;
            this.Eq12Button.Location = new System.Drawing.Point(6, 438);
            this.Eq12Button.Name = "Eq12Button";
            this.Eq12Button.Size = new System.Drawing.Size(56, 17);
            this.Eq12Button.TabIndex = 12;
            this.Eq12Button.Text = "Eq. 12";
            this.Eq12Button.UseVisualStyleBackColor = true;
            this.Eq12Button.CheckedChanged += new System.EventHandler(this.EqradioButtons_CheckedChanged);
            // 
            // Diameter_Eq_label
            // 
            this.Diameter_Eq_label.AutoSize = true;
            this.Diameter_Eq_label.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Diameter_Eq_label.Location = new System.Drawing.Point(12, 29);
            this.Diameter_Eq_label.Name = "Diameter_Eq_label";
            this.Diameter_Eq_label.Size = new System.Drawing.Size(217, 16);
            this.Diameter_Eq_label.TabIndex = 67;
            this.Diameter_Eq_label.Text = "Equations based on the diameter";
            // 
            // ParamElabel
            // 
            this.ParamElabel.AutoSize = true;
            this.ParamElabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ParamElabel.Location = new System.Drawing.Point(582, 525);
            this.ParamElabel.Name = "ParamElabel";
            this.ParamElabel.Size = new System.Drawing.Size(19, 16);
            this.ParamElabel.TabIndex = 69;
            this.ParamElabel.Text = "e:";
            // 
            // ParamEbox
            // 
            this.ParamEbox.Location = new System.Drawing.Point(602, 525);
            this.ParamEbox.Name = "ParamEbox";
            this.ParamEbox.Size = new System.Drawing.Size(71, 20);
            this.ParamEbox.TabIndex = 57;
            this.ParamEbox.TextChanged += new System.EventHandler(this.ParamBoxes_TextChanged);
            this.ParamEbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ParamBoxes_KeyPress);
            // 
            // Diam_Height_Eq_label
            // 
            this.Diam_Height_Eq_label.AutoSize = true;
            this.Diam_Height_Eq_label.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.Diam_Height_Eq_label.Location = new System.Drawing.Point(532, 106);
            this.Diam_Height_Eq_label.Name = "Diam_Height_Eq_label";
            this.Diam_Height_Eq_label.Size = new System.Drawing.Size(289, 16);
            this.Diam_Height_Eq_label.TabIndex = 70;
            this.Diam_Height_Eq_label.Text = "Equations based on the diameter and height";
            // 
            // DiamUnitsGrBox
            // 
            this.DiamUnitsGrBox.Controls.Add(this.mmDiamUnitButton);
            this.DiamUnitsGrBox.Controls.Add(this.cmDiamUnitButton);
            this.DiamUnitsGrBox.Location = new System.Drawing.Point(549, 426);
            this.DiamUnitsGrBox.Name = "DiamUnitsGrBox";
            this.DiamUnitsGrBox.Size = new System.Drawing.Size(90, 86);
            this.DiamUnitsGrBox.TabIndex = 58;
            this.DiamUnitsGrBox.TabStop = false;
            this.DiamUnitsGrBox.Text = "Diameter units";
            this.DiamUnitsGrBox.Enter += new System.EventHandler(this.DiamUnitsGrBox_Enter);
            // 
            // mmDiamUnitButton
            // 
            this.mmDiamUnitButton.AutoSize = true;
            this.mmDiamUnitButton.Location = new System.Drawing.Point(6, 33);
            this.mmDiamUnitButton.Name = "mmDiamUnitButton";
            this.mmDiamUnitButton.Size = new System.Drawing.Size(41, 17);
            this.mmDiamUnitButton.TabIndex = 1;
            this.mmDiamUnitButton.Text = "mm";
            this.mmDiamUnitButton.UseVisualStyleBackColor = true;
            this.mmDiamUnitButton.CheckedChanged += new System.EventHandler(this.DiamUnitButton_CheckedChanged);
            // 
            // cmDiamUnitButton
            // 
            this.cmDiamUnitButton.AutoSize = true;
            this.cmDiamUnitButton.Checked = true;
            this.cmDiamUnitButton.Location = new System.Drawing.Point(6, 56);
            this.cmDiamUnitButton.Name = "cmDiamUnitButton";
            this.cmDiamUnitButton.Size = new System.Drawing.Size(39, 17);
            this.cmDiamUnitButton.TabIndex = 0;
            this.cmDiamUnitButton.TabStop = true;
            this.cmDiamUnitButton.Text = "cm";
            this.cmDiamUnitButton.UseVisualStyleBackColor = true;
            // 
            // cmHeightUnitButton
            // 
            this.cmHeightUnitButton.AutoSize = true;
            this.cmHeightUnitButton.Location = new System.Drawing.Point(3, 33);
            this.cmHeightUnitButton.Name = "cmHeightUnitButton";
            this.cmHeightUnitButton.Size = new System.Drawing.Size(39, 17);
            this.cmHeightUnitButton.TabIndex = 0;
            this.cmHeightUnitButton.Text = "cm";
            this.cmHeightUnitButton.UseVisualStyleBackColor = true;
            this.cmHeightUnitButton.CheckedChanged += new System.EventHandler(this.HeightUnitButton_CheckedChanged);
            // 
            // mtHeightUnitButton
            // 
            this.mtHeightUnitButton.AutoSize = true;
            this.mtHeightUnitButton.Checked = true;
            this.mtHeightUnitButton.Location = new System.Drawing.Point(6, 56);
            this.mtHeightUnitButton.Name = "mtHeightUnitButton";
            this.mtHeightUnitButton.Size = new System.Drawing.Size(33, 17);
            this.mtHeightUnitButton.TabIndex = 1;
            this.mtHeightUnitButton.TabStop = true;
            this.mtHeightUnitButton.Text = "m";
            this.mtHeightUnitButton.UseVisualStyleBackColor = true;
            this.mtHeightUnitButton.CheckedChanged += new System.EventHandler(this.HeightUnitButton_CheckedChanged);
            // 
            // HeightUnitsGrBox
            // 
            this.HeightUnitsGrBox.Controls.Add(this.mtHeightUnitButton);
            this.HeightUnitsGrBox.Controls.Add(this.cmHeightUnitButton);
            this.HeightUnitsGrBox.Location = new System.Drawing.Point(669, 426);
            this.HeightUnitsGrBox.Name = "HeightUnitsGrBox";
            this.HeightUnitsGrBox.Size = new System.Drawing.Size(90, 86);
            this.HeightUnitsGrBox.TabIndex = 59;
            this.HeightUnitsGrBox.TabStop = false;
            this.HeightUnitsGrBox.Text = "Height units";
            this.HeightUnitsGrBox.Enter += new System.EventHandler(this.HeightUnitsGrBox_Enter);
            // 
            // BiomasUnitsGrBox
            // 
            this.BiomasUnitsGrBox.Controls.Add(this.KgBiomUnitButton);
            this.BiomasUnitsGrBox.Controls.Add(this.grBiomUnitButton);
            this.BiomasUnitsGrBox.Location = new System.Drawing.Point(789, 426);
            this.BiomasUnitsGrBox.Name = "BiomasUnitsGrBox";
            this.BiomasUnitsGrBox.Size = new System.Drawing.Size(90, 86);
            this.BiomasUnitsGrBox.TabIndex = 60;
            this.BiomasUnitsGrBox.TabStop = false;
            this.BiomasUnitsGrBox.Text = "Biomass units";
            // 
            // KgBiomUnitButton
            // 
            this.KgBiomUnitButton.AutoSize = true;
            this.KgBiomUnitButton.Checked = true;
            this.KgBiomUnitButton.Location = new System.Drawing.Point(6, 56);
            this.KgBiomUnitButton.Name = "KgBiomUnitButton";
            this.KgBiomUnitButton.Size = new System.Drawing.Size(37, 17);
            this.KgBiomUnitButton.TabIndex = 1;
            this.KgBiomUnitButton.TabStop = true;
            this.KgBiomUnitButton.Text = "kg";
            this.KgBiomUnitButton.UseVisualStyleBackColor = true;
            this.KgBiomUnitButton.CheckedChanged += new System.EventHandler(this.BiomUnitButton_CheckedChanged);
            // 
            // grBiomUnitButton
            // 
            this.grBiomUnitButton.AutoSize = true;
            this.grBiomUnitButton.Location = new System.Drawing.Point(6, 33);
            this.grBiomUnitButton.Name = "grBiomUnitButton";
            this.grBiomUnitButton.Size = new System.Drawing.Size(31, 17);
            this.grBiomUnitButton.TabIndex = 0;
            this.grBiomUnitButton.Text = "g";
            this.grBiomUnitButton.UseVisualStyleBackColor = true;
            this.grBiomUnitButton.CheckedChanged += new System.EventHandler(this.BiomUnitButton_CheckedChanged);
            // 
            // DeleteCustom
            // 
            this.DeleteCustom.BackColor = System.Drawing.Color.Red;
            this.DeleteCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeleteCustom.Location = new System.Drawing.Point(25, 572);
            this.DeleteCustom.Name = "DeleteCustom";
            this.DeleteCustom.Size = new System.Drawing.Size(190, 50);
            this.DeleteCustom.TabIndex = 61;
            this.DeleteCustom.Text = "Delete Previous Customizations";
            this.DeleteCustom.UseVisualStyleBackColor = false;
            this.DeleteCustom.Click += new System.EventHandler(this.DeleteCustom_Click);
            // 
            // HelpLabel
            // 
            this.HelpLabel.AutoSize = true;
            this.HelpLabel.Location = new System.Drawing.Point(815, 48);
            this.HelpLabel.Name = "HelpLabel";
            this.HelpLabel.Size = new System.Drawing.Size(29, 13);
            this.HelpLabel.TabIndex = 75;
            this.HelpLabel.Text = "Help";
            // 
            // HelpButton
            // 
            this.HelpButton.ImageIndex = 1;
            this.HelpButton.ImageList = this.imageList1;
            this.HelpButton.Location = new System.Drawing.Point(808, 4);
            this.HelpButton.Name = "HelpButton";
            this.HelpButton.Size = new System.Drawing.Size(41, 41);
            this.HelpButton.TabIndex = 74;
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
            // UnitsLabel
            // 
            this.UnitsLabel.AutoSize = true;
            this.UnitsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.UnitsLabel.Location = new System.Drawing.Point(691, 400);
            this.UnitsLabel.Name = "UnitsLabel";
            this.UnitsLabel.Size = new System.Drawing.Size(43, 16);
            this.UnitsLabel.TabIndex = 76;
            this.UnitsLabel.Text = "Units";
            // 
            // CloseButton
            // 
            this.CloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CloseButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.CloseButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CloseButton.ImageIndex = 0;
            this.CloseButton.Location = new System.Drawing.Point(798, 572);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(78, 50);
            this.CloseButton.TabIndex = 304;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = false;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // CustomizeEqForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(915, 636);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.UnitsLabel);
            this.Controls.Add(this.HelpLabel);
            this.Controls.Add(this.HelpButton);
            this.Controls.Add(this.DeleteCustom);
            this.Controls.Add(this.BiomasUnitsGrBox);
            this.Controls.Add(this.HeightUnitsGrBox);
            this.Controls.Add(this.DiamUnitsGrBox);
            this.Controls.Add(this.Diam_Height_Eq_label);
            this.Controls.Add(this.ParamElabel);
            this.Controls.Add(this.ParamEbox);
            this.Controls.Add(this.Diameter_Eq_label);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.ParamDlabel);
            this.Controls.Add(this.ParamDbox);
            this.Controls.Add(this.ParamClabel);
            this.Controls.Add(this.ParamCbox);
            this.Controls.Add(this.ParamBlabel);
            this.Controls.Add(this.ParamBbox);
            this.Controls.Add(this.AddSppButton);
            this.Controls.Add(this.ParamAlabel);
            this.Controls.Add(this.ParamAbox);
            this.Controls.Add(this.Paramlabel);
            this.Controls.Add(this.SppCodelabel);
            this.Controls.Add(this.SppCodetextBox);
            this.Controls.Add(this.EquationGrBox);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.SaveButton);
            this.MaximumSize = new System.Drawing.Size(931, 674);
            this.Name = "CustomizeEqForm";
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ENBIOCAL - Input of New Equations";
            this.Load += new System.EventHandler(this.CustomizeEqForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.EquationGrBox.ResumeLayout(false);
            this.EquationGrBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.DiamUnitsGrBox.ResumeLayout(false);
            this.DiamUnitsGrBox.PerformLayout();
            this.HeightUnitsGrBox.ResumeLayout(false);
            this.HeightUnitsGrBox.PerformLayout();
            this.BiomasUnitsGrBox.ResumeLayout(false);
            this.BiomasUnitsGrBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox EquationGrBox;
        private System.Windows.Forms.TextBox SppCodetextBox;
        private System.Windows.Forms.Label SppCodelabel;
        private System.Windows.Forms.Label Paramlabel;
        private System.Windows.Forms.TextBox ParamAbox;
        private System.Windows.Forms.Label ParamAlabel;
        private System.Windows.Forms.Button AddSppButton;
        private System.Windows.Forms.Label ParamBlabel;
        private System.Windows.Forms.TextBox ParamBbox;
        private System.Windows.Forms.Label ParamDlabel;
        private System.Windows.Forms.TextBox ParamDbox;
        private System.Windows.Forms.Label ParamClabel;
        private System.Windows.Forms.TextBox ParamCbox;
        private System.Windows.Forms.Label Diameter_Eq_label;
        private System.Windows.Forms.Label ParamElabel;
        private System.Windows.Forms.TextBox ParamEbox;
        private System.Windows.Forms.Label Diam_Height_Eq_label;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.RadioButton Eq1Button;
        private System.Windows.Forms.RadioButton Eq4Button;
        private System.Windows.Forms.RadioButton Eq3Button;
        private System.Windows.Forms.RadioButton Eq5Button;
        private System.Windows.Forms.RadioButton Eq6Button;
        private System.Windows.Forms.RadioButton Eq12Button;
        private System.Windows.Forms.RadioButton Eq11Button;
        private System.Windows.Forms.RadioButton Eq7Button;
        private System.Windows.Forms.RadioButton Eq10Button;
        private System.Windows.Forms.RadioButton Eq9Button;
        private System.Windows.Forms.RadioButton Eq8Button;
        private System.Windows.Forms.RadioButton Eq19Button;
        private System.Windows.Forms.RadioButton Eq18Button;
        private System.Windows.Forms.RadioButton Eq14Button;
        private System.Windows.Forms.RadioButton Eq17Button;
        private System.Windows.Forms.RadioButton Eq16Button;
        private System.Windows.Forms.RadioButton Eq15Button;
        private System.Windows.Forms.RadioButton Eq13Button;
        private System.Windows.Forms.RadioButton Eq2Button;
        private System.Windows.Forms.GroupBox DiamUnitsGrBox;
        private System.Windows.Forms.RadioButton mmDiamUnitButton;
        private System.Windows.Forms.RadioButton cmDiamUnitButton;
        private System.Windows.Forms.RadioButton cmHeightUnitButton;
        private System.Windows.Forms.RadioButton mtHeightUnitButton;
        private System.Windows.Forms.GroupBox HeightUnitsGrBox;
        private System.Windows.Forms.GroupBox BiomasUnitsGrBox;
        private System.Windows.Forms.RadioButton KgBiomUnitButton;
        private System.Windows.Forms.RadioButton grBiomUnitButton;
        private System.Windows.Forms.Button DeleteCustom;        
        private System.Windows.Forms.Label HelpLabel;
        private System.Windows.Forms.Button HelpButton;
        public System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label UnitsLabel;
        private System.Windows.Forms.Button CloseButton;
    }
}
