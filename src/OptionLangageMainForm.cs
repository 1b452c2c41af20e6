/*
 * Shows a startup window where the user picks English or French, opens the calculation options
 * form and hides itself until that form closes. The constructor builds the controls and then
 * records the application's startup folder in BiomassUtilities. Each language button writes its
 * choice to BiomassUtilities.Lng before creating OptionCalculForm. OnFormClosed is hooked to that
 * form's FormClosed event, so closing it also closes this one. The help button opens a HelpForm,
 * which is kept in a field so Dispose can release it.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace BRIDATIX
{
    public class OptionLangageMainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the help window opened most recently, so Dispose can release it along with this
        /// form.
        /// </summary>
        private HelpForm HelpForm ;
        private System.Windows.Forms.Button FrancaisButton;
        private System.Windows.Forms.Button EnglishButton;
        public System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label HelpLabel;
        /// <summary>
        /// The new modifier hides the inherited Form.HelpButton property so that this field name
        /// can refer to the help button control.
        /// </summary>
        private new System.Windows.Forms.Button HelpButton;
        private System.ComponentModel.IContainer components;
     
        /// <summary>
        /// Constructor
        /// --------------------------------
        /// </summary>
        public OptionLangageMainForm()
        {

            InitializeComponent();
            
            // Runs after InitializeComponent, so the startup path is stored before any button can
            // open another form.
            LoadParameters();

          
        }
        #region InitializeComponent
        //************************************************************************
        //                       Initialize component
        //************************************************************************

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionLangageMainForm));
 
            FrancaisButton = new System.Windows.Forms.Button();
            EnglishButton = new System.Windows.Forms.Button();
            imageList1 = new System.Windows.Forms.ImageList(this.components);
         
           
            this.HelpLabel = new System.Windows.Forms.Label();
            this.HelpButton = new System.Windows.Forms.Button();
          
            this.SuspendLayout();
            // 
            // FrancaisButton
            // 

            FrancaisButton.Font = new System.Drawing.Font("Arial Narrow", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FrancaisButton.Location = new System.Drawing.Point(290, 145);
            FrancaisButton.Name = "FrancaisButton";
            FrancaisButton.Size = new System.Drawing.Size(155, 65);
            FrancaisButton.TabIndex = 6;
            FrancaisButton.Text = "Français";
            FrancaisButton.UseVisualStyleBackColor = true;
            FrancaisButton.Click += new System.EventHandler(this.FrancaisButton_Click);
            // 
            // EnglishButton
            // 
       
            EnglishButton.Font = new System.Drawing.Font("Arial Narrow", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            EnglishButton.Location = new System.Drawing.Point(60, 145);
            EnglishButton.Name = "EnglishButton";
            EnglishButton.Size = new System.Drawing.Size(155, 65);
            EnglishButton.TabIndex = 5;
            EnglishButton.Text = "English";
            EnglishButton.UseVisualStyleBackColor = true;
            EnglishButton.Click += new System.EventHandler(this.EnglishButton_Click);
            // 
            // imageList1
            // 
            imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "go_previous_black.png");
            imageList1.Images.SetKeyName(1, "Button-Help-icon.png");

 
            // 
            // HelpLabel
            // 
            this.HelpLabel.AutoSize = true;
            this.HelpLabel.Location = new System.Drawing.Point(401, 83);
            this.HelpLabel.Name = "HelpLabel";
            this.HelpLabel.Size = new System.Drawing.Size(53, 13);
            this.HelpLabel.TabIndex = 23;
            this.HelpLabel.Text = "Help-Aide";
            // 
            // HelpButton
            // 
            this.HelpButton.ImageIndex = 1;
            this.HelpButton.ImageList = imageList1;
            this.HelpButton.Location = new System.Drawing.Point(404, 39);
            this.HelpButton.Name = "HelpButton";
            this.HelpButton.Size = new System.Drawing.Size(41, 41);
            this.HelpButton.TabIndex = 22;
            this.HelpButton.UseVisualStyleBackColor = true;
            this.HelpButton.Click += new System.EventHandler(this.HelpButton_Click);
        
            
           
            // 
            // OptionLangageMainForm
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(509, 362);
            this.Controls.Add(this.HelpLabel);
            this.Controls.Add(this.HelpButton);
            this.Controls.Add(FrancaisButton);
            this.Controls.Add(EnglishButton);
         
            this.MaximumSize = new System.Drawing.Size(529, 404);
            this.Name = "OptionLangageMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ENBIOCAL / BRIDATIX";
            this.Load += new System.EventHandler(this.OptionLangageMainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion 
        #region Dispose Data
        //*********************************************************************
        //                        Dispose Data
        //*********************************************************************
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Child objects are released only on an explicit Dispose; when called from the
            // finalizer, only the base class cleans up.
            if (disposing)
            {
                try
                {

                    if (disposing && (components != null))
                    {
                        components.Dispose();
                    }
                    if (disposing && (HelpForm!= null)) HelpForm.Dispose();
                }
                finally
                {
                    // Sits in finally so the base form is still disposed if releasing the
                    // container or help window throws.
                    base.Dispose(true);
                }
            }
            else base.Dispose(false);
        }       



        #endregion
        #region Load Parameters
        //********************************************************************
        //              Load System Parameters
        //********************************************************************
        public void LoadParameters()
        {
            try
            {
                // Stores the program's folder in a shared static, where other code can read it.
                BiomassUtilities.startPath = System.Windows.Forms.Application.StartupPath;
            }
            catch (Exception exception)
            {
                Debug.WriteLine(exception.Message);
                MessageBox.Show("Error: GlobalUncultiInfoForm::LoadParameters() : " + exception.Message);
            }
        }


        #endregion
        #region CallToFormName
        private void OptionLangageMainForm_Load(object sender, EventArgs e)
        {
          
        }

     

        #endregion
        #region Actions

        private void EnglishButton_Click(object sender, EventArgs e)
        {

            // Set before the calculation form is created, so anything that form reads while it is
            // being built already sees the chosen language.
            BiomassUtilities.Lng = "English";
            OptionCalculForm calcform = new OptionCalculForm();
            if (calcform != null) calcform.Show();
            // Chains the lifetimes: when the calculation form closes, OnFormClosed closes this
            // hidden form too.
            calcform.FormClosed += new FormClosedEventHandler(OnFormClosed);

            calcform.Show();

            // Hide rather than Close keeps this form and its FormClosed handler alive while the
            // calculation form is open.
            this.Hide();
            
        }

        private void FrancaisButton_Click(object sender, EventArgs e)
        {
            // Same flow as the English button, with the language stored as "Francais" without the
            // cedilla.
            BiomassUtilities.Lng = "Francais";
            OptionCalculForm calcform = new OptionCalculForm();
            if (calcform != null)
            {
                calcform.Show();
                calcform.FormClosed += new FormClosedEventHandler(OnFormClosed);

                calcform.Show();

                this.Hide();
            }
            
            }

        private void FileLangStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void exitLangToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
      
 

        #endregion
        #region conduite  Calcul
       private void OnFormClosed(Object sender, FormClosedEventArgs e)
       {
           // Closes this hidden selector once the calculation form it opened has been closed.
           Close();
       }


      private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
       {
           ;
       }

        #endregion
        #region HelpAction
        //********************************************************************
        //                    HelpAction
        //********************************************************************

        private void HelpButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click creates a new help window and stores it here in place of the one
                // opened before.
                this.HelpForm = new HelpForm();
                if (this.HelpForm != null)
                {
                    this.HelpForm.Show();
                }
            }
            catch (Exception exception)
            {
                Debug.WriteLine(exception.Message);
                // Errors are shown to the user and are not rethrown, so a failed help window
                // leaves this form usable.
                MessageBox.Show("Error: OptionLangageMainForm::HelpButton_Click() : " + exception.Message);
            }
        }

        #endregion




    }
}
