/*
 * Top menu that opens the plantation or uncultivated-land biomass window. It hides while that
 * window is open and shows itself again through OnFormClosed. Back closes the menu, Help opens a
 * HelpForm, and the French captions replace the designer's English ones at construction when
 * BiomassUtilities.Lng is "Francais".
 */
using System;
using System.Windows.Forms;


namespace BRIDATIX
{
    /// <summary>
    /// Stand type menu: opens the biomass window of a plantation or of uncultivated land, hides
    /// itself while that window is open and shows again when it closes.
    /// </summary>
    public class OptionStandTypeForm : Form
    {

        HelpForm HelpForm = null;
        private Button PlantationButton;
        private Button UncultivatedButton;
        public ImageList imageList1;
        private Label HelpLabel;
        private Button HelpButton;
        private Label BackLabel;
        private Button BackButton;
        private System.ComponentModel.IContainer components;

        public OptionStandTypeForm()
        {
            InitializeComponent();
            if (BiomassUtilities.Lng == "Francais")
                ApplyFrench("Francais");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                    // Only the last help window opened is held, so only that one is released here.
                    if (this.HelpForm != null)
                    {
                        this.HelpForm.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionStandTypeForm));
            this.PlantationButton = new System.Windows.Forms.Button();
            this.UncultivatedButton = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.HelpLabel = new System.Windows.Forms.Label();
            this.HelpButton = new System.Windows.Forms.Button();
            this.BackLabel = new System.Windows.Forms.Label();
            this.BackButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PlantationButton
            // 
            this.PlantationButton.Font = new System.Drawing.Font("Arial Narrow", 13.25F, System.Drawing.FontStyle.Bold);
            this.PlantationButton.Location = new System.Drawing.Point(12, 125);
            this.PlantationButton.Name = "PlantationButton";
            this.PlantationButton.Size = new System.Drawing.Size(234, 93);
            this.PlantationButton.TabIndex = 1;
            this.PlantationButton.Text = "Biomass in a plantation of fast-growing species";
            this.PlantationButton.UseVisualStyleBackColor = true;
            this.PlantationButton.Click += new System.EventHandler(this.PlantationButton_Click);
            // 
            // UncultivatedButton
            // 
            this.UncultivatedButton.Font = new System.Drawing.Font("Arial Narrow", 13.25F, System.Drawing.FontStyle.Bold);
            this.UncultivatedButton.Location = new System.Drawing.Point(263, 125);
            this.UncultivatedButton.Name = "UncultivatedButton";
            this.UncultivatedButton.Size = new System.Drawing.Size(234, 93);
            this.UncultivatedButton.TabIndex = 2;
            this.UncultivatedButton.Text = "Biomass on uncultivated land (bushland)";
            this.UncultivatedButton.UseVisualStyleBackColor = true;
            this.UncultivatedButton.Click += new System.EventHandler(this.UncultivatedButton_Click);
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
            this.HelpLabel.Location = new System.Drawing.Point(445, 85);
            this.HelpLabel.Name = "HelpLabel";
            this.HelpLabel.Size = new System.Drawing.Size(29, 13);
            this.HelpLabel.TabIndex = 141;
            this.HelpLabel.Text = "Help";
            // 
            // HelpButton
            // 
            this.HelpButton.ImageIndex = 1;
            this.HelpButton.ImageList = this.imageList1;
            this.HelpButton.Location = new System.Drawing.Point(438, 41);
            this.HelpButton.Name = "HelpButton";
            this.HelpButton.Size = new System.Drawing.Size(41, 41);
            this.HelpButton.TabIndex = 140;
            this.HelpButton.Text = "  ";
            this.HelpButton.UseVisualStyleBackColor = true;
            this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // BackLabel
            // 
            this.BackLabel.AutoSize = true;
            this.BackLabel.Location = new System.Drawing.Point(428, 317);
            this.BackLabel.Name = "BackLabel";
            this.BackLabel.Size = new System.Drawing.Size(32, 13);
            this.BackLabel.TabIndex = 143;
            this.BackLabel.Text = "Back";
            // 
            // BackButton
            // 
            this.BackButton.ImageIndex = 0;
            this.BackButton.ImageList = this.imageList1;
            this.BackButton.Location = new System.Drawing.Point(415, 280);
            this.BackButton.Name = "BackButton";
            this.BackButton.Size = new System.Drawing.Size(57, 34);
            this.BackButton.TabIndex = 142;
            this.BackButton.UseVisualStyleBackColor = true;
            this.BackButton.Click += new System.EventHandler(this.BackButton_Click);
            // 
            // OptionStandTypeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(509, 362);
            this.Controls.Add(this.BackLabel);
            this.Controls.Add(this.BackButton);
            this.Controls.Add(this.HelpLabel);
            this.Controls.Add(this.HelpButton);
            this.Controls.Add(this.UncultivatedButton);
            this.Controls.Add(this.PlantationButton);
            this.MaximumSize = new System.Drawing.Size(525, 400);
            this.Name = "OptionStandTypeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ENBIOCAL";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public void ApplyFrench(String Lng)
        {
            if (Lng == "Francais")
            {
                PlantationButton.Text = "Biomasse dans une plantation d'espèces à croissance rapide";
                UncultivatedButton.Text = "Biomasse sur terrain en friche";
                HelpLabel.Text = "Aide";
                BackLabel.Text = "Précédent";
                this.Text = "BRIDATIX";
            }
        }

        /// <summary>
        /// Shows the chosen biomass window and hides this menu until that window closes.
        /// </summary>
        private void ShowingStandForm(Form standForm)
        {
            // On the UI thread the window cannot close before the next line runs, so subscribing
            // right after Show still catches its closing.
            standForm.Show();
            standForm.FormClosed += OnFormClosed;
            // Hides rather than closes, so this form stays alive and OnFormClosed can show it
            // again.
            this.Hide();
        }

        private void PlantationButton_Click(object sender, EventArgs e)
        {
            try
            {
                ShowingStandForm(new GlobalPlantInfoForm());
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: OptionStandTypeForm::PlantationButton_Click() : " + ex.Message);
            }
        }

        private void UncultivatedButton_Click(object sender, EventArgs e)
        {
            try
            {
                ShowingStandForm(new GlobalUncultiInfoForm());
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: OptionStandTypeForm::UncultivatedButton_Click() : " + ex.Message);
            }
        }

        /// <summary>
        /// Shared by both stand windows; whichever one closes brings this menu back.
        /// </summary>
        void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            this.Show();
        }

        private void BackButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void HelpButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click opens a new help window; the field keeps only the latest so that
                // Dispose can release it.
                this.HelpForm = new HelpForm(3);
                if (HelpForm != null)
                    HelpForm.Show();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: OptionStandTypeForm::HelpButton_Click() : " + ex.Message);
            }
        }
    }

}
