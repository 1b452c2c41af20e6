using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace BRIDATIX {

public class HelpForm : Form
{
	public ImageList imageList1;

	private global::System.Windows.Forms.RichTextBox HelpRichTextBox;

	private global::System.Windows.Forms.Button CloseButton;

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private global::System.ComponentModel.IContainer components;

	public HelpForm(int Form_code)
	{
		bool constructed = false;
		try
		{
			this.InitializeComponent();
			this.ApplyFrench(BiomassUtilities.Lng);
			this.Initialize_RapporRichTextBox_Text(Form_code);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				base.Dispose(true);
			}
		}
	}

	public HelpForm()
	{
		bool constructed = false;
		try
		{
			this.InitializeComponent();
			this.ApplyFrench(BiomassUtilities.Lng);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				base.Dispose(true);
			}
		}
	}
#region Event Handlers

	private void DisposeComponents()
	{
		if(this.components != null)
		{
				this.components.Dispose();
		}
	
	}
  #endregion
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(BRIDATIX.HelpForm));
		this.imageList1 = new System.Windows.Forms.ImageList(this.components);
		this.HelpRichTextBox = new System.Windows.Forms.RichTextBox();
		this.CloseButton = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// imageList1
		// 
		this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
		this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList1.Images.SetKeyName(0, "go_previous_black.png");
		this.imageList1.Images.SetKeyName(1, "Button-Help-icon.png");
		// 
		// HelpRichTextBox
		// 
		this.HelpRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
		| System.Windows.Forms.AnchorStyles.Left) 
		| System.Windows.Forms.AnchorStyles.Right)));
		this.HelpRichTextBox.BackColor = System.Drawing.Color.White;
		this.HelpRichTextBox.Font = new System.Drawing.Font("Lucida Bright", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.HelpRichTextBox.Location = new System.Drawing.Point(0, 0);
		this.HelpRichTextBox.Name = "HelpRichTextBox";
		this.HelpRichTextBox.ReadOnly = true;
		this.HelpRichTextBox.Size = new System.Drawing.Size(509, 387);
		this.HelpRichTextBox.TabIndex = 78;
		this.HelpRichTextBox.Text = resources.GetString("HelpRichTextBox.Text");
		this.HelpRichTextBox.TextChanged += new System.EventHandler(this.HelpRichTextBox_TextChanged);
		// 
		// CloseButton
		// 
		this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.CloseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.CloseButton.Location = new System.Drawing.Point(403, 389);
		this.CloseButton.MaximumSize = new System.Drawing.Size(100, 40);
		this.CloseButton.MinimumSize = new System.Drawing.Size(100, 40);
		this.CloseButton.Name = "CloseButton";
		this.CloseButton.Size = new System.Drawing.Size(100, 40);
		this.CloseButton.TabIndex = 80;
		this.CloseButton.Text = "Close";
		this.CloseButton.UseVisualStyleBackColor = true;
		this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
		// 
		// HelpForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.AutoScroll = true;
		this.ClientSize = new System.Drawing.Size(509, 432);
		this.Controls.Add(this.CloseButton);
		this.Controls.Add(this.HelpRichTextBox);
		this.Name = "HelpForm";
		this.Text = "ENBIOCAL - Help";
		this.Load += new System.EventHandler(this.HelpForm_Load);
		this.ResumeLayout(false);
	}

	private void ApplyFrench(String Lng)
	{
		try
		{
			if(Lng == "Francais")
			{
				this.Text = "BRIDATIX - Aide";
				this.CloseButton.Text = "Fermer";
			}
		}
		catch(System.Exception ex)
		{
			Debug.WriteLine(ex.Message);
			MessageBox.Show("Error: GlobalUncultiInfoForm::ApplyFrench:   " + ex.Message);
		}
	}

	private void Initialize_RapporRichTextBox_Text(int Form_code)
	{
		try
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(BRIDATIX.HelpForm));
			switch(Form_code - 1)
			{
				case 0:
					if(BiomassUtilities.Lng == "English")
					{
						this.HelpRichTextBox.Text = resources.GetString("OptionCalculForm");
					}
					if(BiomassUtilities.Lng == "Francais")
					{
						this.HelpRichTextBox.Text = resources.GetString("OptionCalculFormFR_str");
					}
					break;
				case 1:
					if(BiomassUtilities.Lng == "English")
					{
						this.HelpRichTextBox.Text = resources.GetString("OptionSampleMethodForm");
					}
					if(BiomassUtilities.Lng == "Francais")
					{
						this.HelpRichTextBox.Text = resources.GetString("OptionSampleMethodFormFR_str");
					}
					break;
				case 2:
					if(BiomassUtilities.Lng == "English")
					{
						this.HelpRichTextBox.Text = resources.GetString("OptionStandTypeForm");
					}
					if(BiomassUtilities.Lng == "Francais")
					{
						this.HelpRichTextBox.Text = resources.GetString("OptionStandTypeFormFR_str");
					}
					break;
				case 3:
					if(BiomassUtilities.Lng == "English")
					{
						this.HelpRichTextBox.Text = resources.GetString("SimpleRSampleForm");
					}
					if(BiomassUtilities.Lng == "Francais")
					{
						this.HelpRichTextBox.Text = resources.GetString("SimpleRSampleFormFR_str");
					}
					break;
				case 4:
					if(BiomassUtilities.Lng == "English")
					{
						this.HelpRichTextBox.Text = resources.GetString("StratifiedRSampleForm");
					}
					if(BiomassUtilities.Lng == "Francais")
					{
						this.HelpRichTextBox.Text = resources.GetString("StratifiedRSampleFormFR_str");
					}
					break;
				case 5:
					if(BiomassUtilities.Lng == "English")
					{
						this.HelpRichTextBox.Text = resources.GetString("GlobalPlantInfoForm");
					}
					if(BiomassUtilities.Lng == "Francais")
					{
						this.HelpRichTextBox.Text = resources.GetString("GlobalPlantInfoFormFR_str");
					}
					break;
				case 6:
					if(BiomassUtilities.Lng == "English")
					{
						this.HelpRichTextBox.Text = resources.GetString("GlobalUncultiInfoForm");
					}
					if(BiomassUtilities.Lng == "Francais")
					{
						this.HelpRichTextBox.Text = resources.GetString("GlobalUncultiInfoFormFR_str");
					}
					break;
				case 7:
					if(BiomassUtilities.Lng == "English")
					{
						this.HelpRichTextBox.Text = resources.GetString("CalculateAreaForm");
					}
					if(BiomassUtilities.Lng == "Francais")
					{
						this.HelpRichTextBox.Text = resources.GetString("CalculateAreaFormFR_str");
					}
					break;
				case 8:
					if(BiomassUtilities.Lng == "English")
					{
						this.HelpRichTextBox.Text = resources.GetString("CustomizeEqForm");
					}
					if(BiomassUtilities.Lng == "Francais")
					{
						this.HelpRichTextBox.Text = resources.GetString("CustomizeEqFormFR_str");
					}
					break;
			}
		}
		catch(System.Exception ex)
		{
			Debug.WriteLine(ex.Message);
			MessageBox.Show("Error: HelpForm::Initialize_RapporRichTextBox_Text :  " + ex.Message);
		}
	}

	private void CloseButton_Click(object sender, System.EventArgs e)
	{
		this.Close();
	}

	private void HelpForm_Load(object sender, System.EventArgs e)
	{
	
	}

	private void HelpRichTextBox_TextChanged(object sender, System.EventArgs e)
	{
	
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				this.DisposeComponents();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}

}
}
