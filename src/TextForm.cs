/*
 * Shows a note and a block of result text in a window where the read-only text box grows with the
 * form and the note and close button stay on its bottom edge. The list constructor joins the lines
 * with the platform newline and passes them to the string constructor, which builds the controls
 * before it fills them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIDATIX
{
    /// <summary>
    /// Shows the results of a computation in a read-only text box, with a note under them.
    /// </summary>
    public class TextForm : Form
    {
        private TextBox ResultTextBox;
        private Label NoteLabel;
        private Button CloseButton;
        private System.ComponentModel.IContainer components = null;

        public TextForm(string note, string results)
        {
            InitializeComponent();
            NoteLabel.Text = note;
            ResultTextBox.Text = results;
            // Only the exact value "Francais" changes the caption. Any other language keeps the
            // "Close" set in InitializeComponent.
            if (BiomassUtilities.Lng == "Francais")
                CloseButton.Text = "Fermer";
        }

        public TextForm(string note, List<string> resultLines)
            : this(note, string.Join(Environment.NewLine, resultLines))
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ResultTextBox = new System.Windows.Forms.TextBox();
            this.NoteLabel = new System.Windows.Forms.Label();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ResultTextBox
            // 
            this.ResultTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ResultTextBox.BackColor = System.Drawing.Color.White;
            this.ResultTextBox.Font = new System.Drawing.Font("Lucida Bright", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResultTextBox.Location = new System.Drawing.Point(0, 0);
            this.ResultTextBox.Multiline = true;
            this.ResultTextBox.Name = "ResultTextBox";
            this.ResultTextBox.ReadOnly = true;
            this.ResultTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ResultTextBox.Size = new System.Drawing.Size(700, 380);
            this.ResultTextBox.TabIndex = 2;
            // 
            // NoteLabel
            // 
            this.NoteLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NoteLabel.Location = new System.Drawing.Point(6, 386);
            this.NoteLabel.Name = "NoteLabel";
            this.NoteLabel.Size = new System.Drawing.Size(580, 40);
            this.NoteLabel.TabIndex = 1;
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CloseButton.Location = new System.Drawing.Point(594, 386);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(100, 40);
            this.CloseButton.TabIndex = 0;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // TextForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 432);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.NoteLabel);
            this.Controls.Add(this.ResultTextBox);
            this.Name = "TextForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
