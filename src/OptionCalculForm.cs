/*
 * Shows a start menu with two choices, each opening its own form while this one hides, plus a help
 * button that opens a help window. Both choice handlers attach OnFormClosed to the child's
 * FormClosed event, so closing the child brings this menu back. The constructor builds the
 * controls and then switches the captions to French when the shared language setting is
 * "Francais". ApplyFrench writes to controls that InitializeComponent creates, so it must run
 * after it. Dispose also releases the help window opened last.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;


namespace BRIDATIX
{
    public class OptionCalculForm : Form
    {

        /// <summary>
        /// Keeps the most recent help window so Dispose can release it; each Help click replaces
        /// it, so only the last one is disposed here.
        /// </summary>
        HelpForm HelpForm = null;
        private Button CalculBiomButton;
        private Button SampleMethodButton;
        public ImageList imageList1;
        private Label HelpLabel;
        private Button HelpButton;
        private Label ExplainPlantLabel;
        private System.ComponentModel.IContainer components;

        public OptionCalculForm()
        {
            InitializeComponent();
            // ApplyFrench checks the same value again, so any other argument leaves the English
            // captions unchanged.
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
                    if (this.HelpForm != null)
                    {
                        this.HelpForm.Dispose();
                    }
                }
            }
            finally
            {
                // Placed in finally so the base form is still disposed if releasing the components
                // or the help window throws.
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionCalculForm));
            this.CalculBiomButton = new System.Windows.Forms.Button();
            this.SampleMethodButton = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.HelpLabel = new System.Windows.Forms.Label();
            this.HelpButton = new System.Windows.Forms.Button();
            this.ExplainPlantLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // CalculBiomButton
            // 
            this.CalculBiomButton.Font = new System.Drawing.Font("Arial Narrow", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalculBiomButton.Location = new System.Drawing.Point(285, 125);
            this.CalculBiomButton.Name = "CalculBiomButton";
            this.CalculBiomButton.Size = new System.Drawing.Size(210, 94);
            this.CalculBiomButton.TabIndex = 2;
            this.CalculBiomButton.Text = "Computation of Biomass";
            this.CalculBiomButton.UseVisualStyleBackColor = true;
            this.CalculBiomButton.Click += new System.EventHandler(this.CalculBiomButton_Click);
            // 
            // SampleMethodButton
            // 
            this.SampleMethodButton.Font = new System.Drawing.Font("Arial Narrow", 13.25F, System.Drawing.FontStyle.Bold);
            this.SampleMethodButton.Location = new System.Drawing.Point(12, 125);
            this.SampleMethodButton.Name = "SampleMethodButton";
            this.SampleMethodButton.Size = new System.Drawing.Size(234, 93);
            this.SampleMethodButton.TabIndex = 1;
            this.SampleMethodButton.Text = "Selection of sampling method and computation of sample size(n)";
            this.SampleMethodButton.UseVisualStyleBackColor = true;
            this.SampleMethodButton.Click += new System.EventHandler(this.SampleMethodButton_Click);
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
            // ExplainPlantLabel
            // 
            this.ExplainPlantLabel.AutoSize = true;
            this.ExplainPlantLabel.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExplainPlantLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.ExplainPlantLabel.Location = new System.Drawing.Point(12, 106);
            this.ExplainPlantLabel.Name = "ExplainPlantLabel";
            this.ExplainPlantLabel.Size = new System.Drawing.Size(178, 16);
            this.ExplainPlantLabel.TabIndex = 142;
            this.ExplainPlantLabel.Text = "Fast-growing species plantation";
            // 
            // OptionCalculForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(509, 362);
            this.Controls.Add(this.ExplainPlantLabel);
            this.Controls.Add(this.HelpLabel);
            this.Controls.Add(this.HelpButton);
            this.Controls.Add(this.SampleMethodButton);
            this.Controls.Add(this.CalculBiomButton);
            this.MaximumSize = new System.Drawing.Size(525, 400);
            this.Name = "OptionCalculForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ENBIOCAL";
            this.Load += new System.EventHandler(this.OptionCalculForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public void ApplyFrench(String Lng)
        {
            if (Lng == "Francais")
            {
                CalculBiomButton.Text = "Calcul de la biomasse";
                ExplainPlantLabel.Text = "Plantation d'espèces à croissance rapide";
                SampleMethodButton.Text = "Sélection de la méthode d'échantillonnage et calcul de la taille de l'échantillon (n)";
                HelpLabel.Text = "Aide";
                // The window title is replaced as well, not just the control captions.
                this.Text = "BRIDATIX";
            }
        }

        private void CalculBiomButton_Click(object sender, EventArgs e)
        {
            OptionStandTypeForm standTypeForm = new OptionStandTypeForm();
            if (standTypeForm != null)
            {
                standTypeForm.Show();
                // Without this handler nothing shows the hidden menu again once the child closes.
                standTypeForm.FormClosed += OnFormClosed;
                // Hiding rather than closing keeps this form alive, so OnFormClosed can show it
                // again.
                this.Hide();
            }
        }

        private void OptionCalculForm_Load(object sender, EventArgs e)
        {

        }

        private void SampleMethodButton_Click(object sender, EventArgs e)
        {
            OptionSampleMethodForm sampleMethodForm = new OptionSampleMethodForm();
            if (sampleMethodForm != null)
            {
                sampleMethodForm.Show();
                sampleMethodForm.FormClosed += OnFormClosed;
                this.Hide();
            }
        }
        /// <summary>
        /// Both child forms share this handler, so the menu reappears whichever child closed and
        /// however it was closed.
        /// </summary>
        void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            this.Show();

        }
        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
        /// <summary>
        /// This method generates the "Back" button. 
        /// This method closes the first form and returns to the previous one
        /// Keyword arguments:
        /// sender -- button backButtonClicked
        /// e -------- event that define the clicking on the button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void HelpButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click builds a new help window and overwrites the reference, so an earlier
                // window stays open but is no longer tracked.
                this.HelpForm = new HelpForm(1);
                if (HelpForm != null)
                    HelpForm.Show();

            }

            catch (Exception ex)
            {
                // Failures while building or showing the help window go to debug output and a
                // message box instead of escaping the click handler.
                System.Diagnostics.Debug.WriteLine(ex.Message);
                System.Windows.Forms.MessageBox.Show("Error: OptionCalculForm::HelpButton_Click() : " + ex.Message);
            }
        }
    }

}
