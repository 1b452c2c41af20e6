using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Resources;

namespace BRIDATIX
{
    public class CalculateAreaForm : Form
    {
        private HelpForm HelpForm;

        private PolygonArea polygonArea;

        public float Area;

        private string fileCoord;

        private GroupBox CoordinaUnitsGrBox;

        private RadioButton long_latUnitButton;

        private RadioButton mtCoordUnitButton;

        private Button SelectFilebutton;

        private RichTextBox CoordinaRichTextBox;

        private Label CoordinaLabel;

        private Label VerticeDataLabel;

        private Button CalculAreaButton;

        private ComboBox CoordSystemOptionBox;

        private Label CoordSystDatumlabel;

        private RichTextBox FormExpLon_lat_richTextBox;

        private RadioButton UTMUnitButton;

        private Button ClearButton;

        private Label BackLabel;

        private Button BackButton;

        private Label HelpLabel;

        private Button HelpButton;

        public ImageList imageList1;

        private System.ComponentModel.IContainer components;

        public CalculateAreaForm()
        {	
            
            this.polygonArea = null;
            this.Area = 0f;
            this.fileCoord = null;

            bool constructed = false;
            try
            {
                this.InitializeComponent();
                constructed = true;
                return;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

       
        private void LoadingCoordinateData()
        {
            double flattening;
            double semiMajorAxis;
            try
            {
                if (this.polygonArea.coordArray == null)
                {
                    this.LoadingCoordData_from_CoordinaRichTextBox();
                    if (this.long_latUnitButton.Checked)
                    {
                        semiMajorAxis = 0.0;
                        flattening = 0.0;
                        bool systemSelected = true;
                        int selectedIndex = this.CoordSystemOptionBox.SelectedIndex;
                        switch (selectedIndex)
                        {
                            case 0:
                                semiMajorAxis = 6378137.0;
                                flattening = 0.003352810681182319;
                                break;
                            case 1:
                                semiMajorAxis = 6378137.0;
                                flattening = 0.0033528106647474805;
                                break;
                            case 2:
                                semiMajorAxis = 6378206.4;
                                flattening = 0.0033900753039276207;
                                break;
                            default:
                                if (BiomassUtilities.Lng == "English")
                                {
                                    MessageBox.Show("You must select a coordinate system");
                                }
                                if (BiomassUtilities.Lng == "Francais")
                                {
                                    MessageBox.Show("Vous devez choisir un Système de Coordinnées");
                                }
                                systemSelected = false;
                                break;
                        }
                        if (systemSelected)
                        {
                            this.polygonArea.Converting_Long_Lat_to_UTM(semiMajorAxis, flattening);
                        }
                    }
                }
            }
            catch (IndexOutOfRangeException ex)
            {
                Debug.WriteLine(ex.Message);
                if (BiomassUtilities.Lng == "English")
                {
                    MessageBox.Show("Error on method  of loading of plantation Data. Make sure the correct data format entries. Error:" + ex.Message);
                }
                if (BiomassUtilities.Lng == "Francais")
                {
                    MessageBox.Show("Erreur sur la méthode de chargement des données de plantation. Assurez vous de correct format des données entrées.  Erreur:" + ex.Message);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: CalculateAreaForm::LoadingCoordinateData() :   " + ex.Message);
            }
        }

        private void LoadingCoordData_from_CoordinaRichTextBox()
        {
            try
            {
                string[] array = new string[CoordinaRichTextBox.Lines.Length];
                if (array != null)
                {
                    array = this.CoordinaRichTextBox.Lines;

                    if (array.Length >= 1)
                    {
                        this.polygonArea.Filling_coordArray(array);
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: CalculateAreaForm::LoadingCoordData_from_CoordinaRichTextBox(): " + ex.Message);
            }
        }

        private void LoadingCoordData_from_CoordinaFile()
        {
            StreamReader streamR = null;
            List<string> list = null;
            string[] array = null;
            string value = null;
            try
            {
                streamR = new StreamReader(this.fileCoord);
                if (streamR != null && this.polygonArea != null)
                {
                    list = new List<string>();
                    if (list != null)
                    {
                        try
                        {
                            while (streamR.Peek() >= 0)
                            {
                                value = streamR.ReadLine();
                                list.Add(value);
                            }
                            streamR.Close();
                        }
                        finally
                        {
                            if (streamR != null)
                            {
                                streamR.Dispose();
                            }
                            streamR = null;
                        }
                    }
                    array = list.ToArray();
                    if (array.Length >= 1)
                    {
                        this.polygonArea.Filling_coordArray(array);
                    }
                }
            }
            catch (IndexOutOfRangeException ex)
            {
                Debug.WriteLine(ex.Message);
                if (BiomassUtilities.Lng == "English")
                {
                    MessageBox.Show("Error on method  of loading of coordinates from Rich text. Assurez vous de correct format des données entrées. Erreur:   " + ex.Message);
                }
                if (BiomassUtilities.Lng == "Francais")
                {
                    MessageBox.Show("Erreur sur la méthode de chargement des coordonnées depuis le text rich. Make sure the correct data format entries. Erreur:   " + ex.Message);
                }
            }
            catch (Exception ex2)
            {
                Debug.WriteLine(ex2.Message);
                if (BiomassUtilities.Lng == "English")
                {
                    MessageBox.Show("Error on method  of loading of coordinates from Rich text. Erreur:      " + ex2.Message);
                }
                if (BiomassUtilities.Lng == "Francais")
                {
                    MessageBox.Show("Erreur sur la méthode de chargement des coordonnées depuis le text rich. Erreur:        " + ex2.Message);
                }
            }
        }

        public void ApplyFrench(string Lng)
        {
            try
            {
                if (Lng == "Francais")
                {
                    this.CoordinaUnitsGrBox.Text = "Unités des coordonnées";
                    this.mtCoordUnitButton.Text = "mètres";
                    this.UTMUnitButton.Text = "UTM (mètres)";
                    this.SelectFilebutton.Text = "Selectionner fichier";
                    this.CoordinaLabel.Text = "Les données doivent être entrées en ordre séquentiel";
                    this.VerticeDataLabel.Text = "Données des sommets";
                    this.CalculAreaButton.Text = "Calculer";
                    this.HelpLabel.Text = "Aide";
                    this.ClearButton.Text = "Effacer données";
                    this.CoordSystDatumlabel.Text = "Système de coordonnées";
                    this.BackLabel.Text = "Précédent";
                    this.Text = "BRIDATIX - Calcul de la surface";
                    string formExpLon_latrichTextBoxString = "Les coordonnes de longitude et latitude" + '\n' + "doivent être séparées par une tabulation ou une virgule." + '\n' + "Les formats possibles sont : " + '\n' + "1 : Degrés, minutes, secondes : 69 34 26.2,47 46 25.0" + '\n' + "2: Degrés, minutes: -71 17.100,46 46,740" + '\n' + "3: Forme décimale: -71.284996" + '\t' + "46.779001";
                    this.FormExpLon_lat_richTextBox.Text = formExpLon_latrichTextBoxString;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show("eRROR: CalculateAreaForm::ApplyFrench:   " + ex.Message);
            }
        }

        private void ReleaseResources()
        {
            IContainer container = this.components;
            if (container != null)
            {
                container.Dispose();
            }
            if (this.HelpForm != null)
            {
                this.HelpForm.Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalculateAreaForm));
            this.CoordinaUnitsGrBox = new GroupBox();
            this.UTMUnitButton = new RadioButton();
            this.long_latUnitButton = new RadioButton();
            this.mtCoordUnitButton = new RadioButton();
            this.SelectFilebutton = new Button();
            this.CoordinaRichTextBox = new RichTextBox();
            this.CoordinaLabel = new Label();
            this.VerticeDataLabel = new Label();
            this.CalculAreaButton = new Button();
            this.CoordSystemOptionBox = new ComboBox();
            this.CoordSystDatumlabel = new Label();
            this.FormExpLon_lat_richTextBox = new RichTextBox();
            this.ClearButton = new Button();
            this.BackLabel = new Label();
            this.BackButton = new Button();
            this.imageList1 = new ImageList(this.components);
            this.HelpLabel = new Label();
            this.HelpButton = new Button();
            this.CoordinaUnitsGrBox.SuspendLayout();
            base.SuspendLayout();
            this.CoordinaUnitsGrBox.Controls.Add(this.UTMUnitButton);
            this.CoordinaUnitsGrBox.Controls.Add(this.long_latUnitButton);
            this.CoordinaUnitsGrBox.Controls.Add(this.mtCoordUnitButton);
            this.CoordinaUnitsGrBox.FlatStyle = FlatStyle.Flat;
            this.CoordinaUnitsGrBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.CoordinaUnitsGrBox.Location = new System.Drawing.Point(319, 109);
            this.CoordinaUnitsGrBox.Name = "CoordinaUnitsGrBox";
            this.CoordinaUnitsGrBox.Size = new System.Drawing.Size(147, 95);
            this.CoordinaUnitsGrBox.TabIndex = 2;
            this.CoordinaUnitsGrBox.TabStop = false;
            this.CoordinaUnitsGrBox.Text = "Coordinate Units";
            this.CoordinaUnitsGrBox.Enter += new EventHandler(this.CoordinaUnitsGrBox_Enter);
            this.UTMUnitButton.AutoSize = true;
            this.UTMUnitButton.Location = new System.Drawing.Point(6, 42);
            this.UTMUnitButton.Name = "UTMUnitButton";
            this.UTMUnitButton.Size = new System.Drawing.Size(90, 17);
            this.UTMUnitButton.TabIndex = 2;
            this.UTMUnitButton.TabStop = true;
            this.UTMUnitButton.Text = "UTM (Meters)";
            this.UTMUnitButton.UseVisualStyleBackColor = true;
            this.UTMUnitButton.CheckedChanged += new EventHandler(this.UnitRdButton_CheckedChanged);
            this.long_latUnitButton.AutoSize = true;
            this.long_latUnitButton.Location = new System.Drawing.Point(6, 69);
            this.long_latUnitButton.Name = "long_latUnitButton";
            this.long_latUnitButton.Size = new System.Drawing.Size(119, 17);
            this.long_latUnitButton.TabIndex = 1;
            this.long_latUnitButton.Text = "Longitude - Latitude";
            this.long_latUnitButton.UseVisualStyleBackColor = true;
            this.long_latUnitButton.CheckedChanged += new EventHandler(this.UnitRdButton_CheckedChanged);
            this.mtCoordUnitButton.AutoSize = true;
            this.mtCoordUnitButton.Checked = true;
            this.mtCoordUnitButton.Location = new System.Drawing.Point(6, 19);
            this.mtCoordUnitButton.Name = "mtCoordUnitButton";
            this.mtCoordUnitButton.Size = new System.Drawing.Size(60, 17);
            this.mtCoordUnitButton.TabIndex = 0;
            this.mtCoordUnitButton.TabStop = true;
            this.mtCoordUnitButton.Text = "Meters ";
            this.mtCoordUnitButton.UseVisualStyleBackColor = true;
            this.mtCoordUnitButton.CheckedChanged += new EventHandler(this.UnitRdButton_CheckedChanged);
            this.SelectFilebutton.Location = new System.Drawing.Point(178, 325);
            this.SelectFilebutton.Name = "SelectFilebutton";
            this.SelectFilebutton.Size = new System.Drawing.Size(125, 23);
            this.SelectFilebutton.TabIndex = 6;
            this.SelectFilebutton.Text = "Select File";
            this.SelectFilebutton.UseVisualStyleBackColor = true;
            this.SelectFilebutton.Click += new EventHandler(this.SelectFilebutton_Click);
            this.CoordinaRichTextBox.AcceptsTab = true;
            this.CoordinaRichTextBox.AutoWordSelection = true;
            this.CoordinaRichTextBox.BackColor = Color.Gainsboro;
            this.CoordinaRichTextBox.Location = new System.Drawing.Point(12, 52);
            this.CoordinaRichTextBox.Name = "CoordinaRichTextBox";
            this.CoordinaRichTextBox.Size = new System.Drawing.Size(298, 267);
            this.CoordinaRichTextBox.TabIndex = 32;
            this.CoordinaRichTextBox.Text = "";
            this.CoordinaRichTextBox.WordWrap = false;
            this.CoordinaRichTextBox.TextChanged += new EventHandler(this.CoordinaRichTextBox_TextChanged);
            this.CoordinaLabel.AutoSize = true;
            this.CoordinaLabel.Font = new System.Drawing.Font("Arial Narrow", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.CoordinaLabel.Location = new System.Drawing.Point(13, 27);
            this.CoordinaLabel.Name = "CoordinaLabel";
            this.CoordinaLabel.Size = new System.Drawing.Size(273, 20);
            this.CoordinaLabel.TabIndex = 31;
            this.CoordinaLabel.Text = "Coordinates must be entered in sequential order";
            this.VerticeDataLabel.AutoSize = true;
            this.VerticeDataLabel.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.VerticeDataLabel.Location = new System.Drawing.Point(12, 9);
            this.VerticeDataLabel.Name = "VerticeDataLabel";
            this.VerticeDataLabel.Size = new System.Drawing.Size(98, 19);
            this.VerticeDataLabel.TabIndex = 30;
            this.VerticeDataLabel.Text = "Vertice data";
            this.VerticeDataLabel.Click += new EventHandler(this.VariableDataLabel_Click);
            this.CalculAreaButton.BackColor = Color.FromArgb(0, 192, 0);
            this.CalculAreaButton.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
            this.CalculAreaButton.Location = new System.Drawing.Point(355, 314);
            this.CalculAreaButton.Name = "CalculAreaButton";
            this.CalculAreaButton.Size = new System.Drawing.Size(101, 39);
            this.CalculAreaButton.TabIndex = 1;
            this.CalculAreaButton.Text = "Compute";
            this.CalculAreaButton.UseVisualStyleBackColor = false;
            this.CalculAreaButton.Click += new EventHandler(this.CalculAreaButton_Click);
            this.CoordSystemOptionBox.BackColor = Color.Gainsboro;
            this.CoordSystemOptionBox.Enabled = false;
            this.CoordSystemOptionBox.FormattingEnabled = true;
            this.CoordSystemOptionBox.Items.AddRange(new object[]
			{
				"No GPS",
				"WGS 84",
				"NAD 27"
			});
            this.CoordSystemOptionBox.Location = new System.Drawing.Point(319, 214);
            this.CoordSystemOptionBox.Name = "CoordSystemOptionBox";
            this.CoordSystemOptionBox.Size = new System.Drawing.Size(90, 21);
            this.CoordSystemOptionBox.TabIndex = 3;
            this.CoordSystemOptionBox.Visible = false;
            this.CoordSystemOptionBox.SelectedIndexChanged += new EventHandler(this.CoordSystemOptionBox_SelectedIndexChanged);
            this.CoordSystDatumlabel.AutoSize = true;
            this.CoordSystDatumlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.CoordSystDatumlabel.Location = new System.Drawing.Point(316, 198);
            this.CoordSystDatumlabel.Name = "CoordSystDatumlabel";
            this.CoordSystDatumlabel.Size = new System.Drawing.Size(110, 13);
            this.CoordSystDatumlabel.TabIndex = 40;
            this.CoordSystDatumlabel.Text = "Coordinate system";
            this.CoordSystDatumlabel.Visible = false;
            this.CoordSystDatumlabel.Click += new EventHandler(this.CoordSystDatumlabel_Click);
            this.FormExpLon_lat_richTextBox.BorderStyle = BorderStyle.None;
            this.FormExpLon_lat_richTextBox.ForeColor = SystemColors.InfoText;
            this.FormExpLon_lat_richTextBox.Location = new System.Drawing.Point(16, 368);
            this.FormExpLon_lat_richTextBox.Name = "FormExpLon_lat_richTextBox";
            this.FormExpLon_lat_richTextBox.ReadOnly = true;
            this.FormExpLon_lat_richTextBox.Size = new System.Drawing.Size(287, 99);
            this.FormExpLon_lat_richTextBox.TabIndex = 3;
            this.FormExpLon_lat_richTextBox.Text = resources.GetString("FormExpLon_lat_richTextBox.Text");
            this.FormExpLon_lat_richTextBox.TextChanged += new EventHandler(this.FormExpLon_lat_richTextBox_TextChanged);
            this.ClearButton.Location = new System.Drawing.Point(16, 325);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(125, 23);
            this.ClearButton.TabIndex = 5;
            this.ClearButton.Text = "Clear Data";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new EventHandler(this.ClearButton_Click);
            this.BackLabel.AutoSize = true;
            this.BackLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.BackLabel.Location = new System.Drawing.Point(413, 436);
            this.BackLabel.Name = "BackLabel";
            this.BackLabel.Size = new System.Drawing.Size(34, 15);
            this.BackLabel.TabIndex = 42;
            this.BackLabel.Text = "Back";
            this.BackButton.ImageIndex = 0;
            this.BackButton.ImageList = this.imageList1;
            this.BackButton.Location = new System.Drawing.Point(399, 399);
            this.BackButton.Name = "BackButton";
            this.BackButton.Size = new System.Drawing.Size(57, 34);
            this.BackButton.TabIndex = 41;
            this.BackButton.UseVisualStyleBackColor = true;
            this.BackButton.Click += new EventHandler(this.BackButton_Click);
            this.imageList1.ImageStream = ((ImageListStreamer)resources.GetObject("imageList1.ImageStream"));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "go_previous_black.png");
            this.imageList1.Images.SetKeyName(1, "Button-Help-icon.png");
            this.HelpLabel.AutoSize = true;
            this.HelpLabel.Location = new System.Drawing.Point(423, 71);
            this.HelpLabel.Name = "HelpLabel";
            this.HelpLabel.Size = new System.Drawing.Size(29, 13);
            this.HelpLabel.TabIndex = 79;
            this.HelpLabel.Text = "Help";
            this.HelpButton.ImageIndex = 1;
            this.HelpButton.ImageList = this.imageList1;
            this.HelpButton.Location = new System.Drawing.Point(416, 27);
            this.HelpButton.Name = "HelpButton";
            this.HelpButton.Size = new System.Drawing.Size(41, 41);
            this.HelpButton.TabIndex = 78;
            this.HelpButton.UseVisualStyleBackColor = true;
            this.HelpButton.Click += new EventHandler(this.HelpButton_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(479, 477);
            base.Controls.Add(this.HelpLabel);
            base.Controls.Add(this.HelpButton);
            base.Controls.Add(this.BackLabel);
            base.Controls.Add(this.BackButton);
            base.Controls.Add(this.ClearButton);
            base.Controls.Add(this.FormExpLon_lat_richTextBox);
            base.Controls.Add(this.CoordSystDatumlabel);
            base.Controls.Add(this.CoordSystemOptionBox);
            base.Controls.Add(this.CalculAreaButton);
            base.Controls.Add(this.CoordinaUnitsGrBox);
            base.Controls.Add(this.SelectFilebutton);
            base.Controls.Add(this.CoordinaRichTextBox);
            base.Controls.Add(this.CoordinaLabel);
            base.Controls.Add(this.VerticeDataLabel);
            base.MaximumSize = new System.Drawing.Size(495, 515);
            base.Name = "CalculateAreaForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ENBIOCAL - Compute Area";
            base.Load += new EventHandler(this.CalculateAreaForm_Load);
            this.CoordinaUnitsGrBox.ResumeLayout(false);
            this.CoordinaUnitsGrBox.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void VariableDataLabel_Click(object sender, EventArgs e)
        {
        }

       
        private void CoordinaUnitsGrBox_Enter(object sender, EventArgs e)
        {
        }

        private void FileSelectedLabel_Click(object sender, EventArgs e)
        {
        }

        private void SelectFilebutton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openCoordDataFileDialog = new OpenFileDialog();
            openCoordDataFileDialog.Filter = "txt files(*.txt)| *.txt|CSV files (*.csv)|*.csv|All Files (*.*)|*.*";
            if (BiomassUtilities.Lng == "English")
            {
                openCoordDataFileDialog.Title = "File Browser";
            }
            if (BiomassUtilities.Lng == "Francais")
            {
                openCoordDataFileDialog.Title = "Choisez le fichier d'entrée";
            }
            if (openCoordDataFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (this.fileCoord != null)
                {
                    this.fileCoord = null;
                }
                if (this.fileCoord == null)
                {
                    //initializes coords-file with openfile dlg and show it with rich text box
                    fileCoord = openCoordDataFileDialog.FileName;
                    CoordinaRichTextBox.LoadFile(fileCoord, RichTextBoxStreamType.PlainText);
                }
            }
        }

        private void OptionDataGrBox_Enter(object sender, EventArgs e)
        {
        }

        private void CoordinaRichTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.polygonArea != null)
            {
                this.polygonArea.Dispose();
                this.polygonArea = null;
                this.Area = 0f;
            }
        }

       
        private void HeightUnitsGrBox_Enter(object sender, EventArgs e)
        {

        }

        private void CoordinaRichTextBox_Click(object sender, EventArgs e)
        {
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        private void CalculateAreaForm_Load(object sender, EventArgs e)
        {
        }

        private void CalculAreaButton_Click(object sender, EventArgs e)
        {
            
            try
            {
                if (this.polygonArea != null)
                {
                    this.polygonArea.Dispose();
                    this.polygonArea = null;
                    this.Area = 0f;
                }
                if (this.polygonArea == null)
                {
                    this.polygonArea = new PolygonArea();
                    if (this.polygonArea != null)
                    {
                        this.LoadingCoordinateData();
                        // No area is announced when no coordinates were read or, for longitudes and
                        // latitudes, none were converted to UTM (no coordinate system chosen).
                        if (this.polygonArea.coordArray == null || (this.long_latUnitButton.Checked && this.polygonArea.coordUTM == null))
                        {
                            return;
                        }
                        if (this.long_latUnitButton.Checked)
                        {
                            float areaUTM = (float)this.polygonArea.CalculatingPolygoAreaUTM();
                            Area = areaUTM / 10000f;
                        }
                        else
                        {
                            float areaMeters = (float)this.polygonArea.CalculatingPolygoArea();
                            Area = areaMeters / 10000f;
                        }
                        if (BiomassUtilities.Lng == "English")
                        {
                            MessageBox.Show("Area calculated:  " + Convert.ToString(this.Area) + "Hectares");
                        }
                        if (BiomassUtilities.Lng == "Francais")
                        {
                            MessageBox.Show("La suface calculée est:  " + Convert.ToString(this.Area) + "Hectares");
                        }
                    }
                    else
                    {
                        this.polygonArea = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: CalculateAreaForm::CalculAreaButton_Click():   " + ex.Message);
            }
        }

        private void CoordSystDatumlabel_Click(object sender, EventArgs e)
        {

        }

        private void CoordSystemOptionBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void DataFileOptionButton_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void FilePlantInfotoolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void UnitRdButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.long_latUnitButton.Checked)
            {
                this.CoordSystDatumlabel.Visible = true;
                this.CoordSystemOptionBox.Enabled = true;
                this.CoordSystemOptionBox.Visible = true;
                return;
            }
            this.CoordSystDatumlabel.Visible = false;
            this.CoordSystemOptionBox.Enabled = false;
            this.CoordSystemOptionBox.Visible = false;
        }

        private void FormExpLon_lat_richTextBox_TextChanged(object sender, EventArgs e)
        {
        }

        private void FormExplaisLon_lat_Label_Click(object sender, EventArgs e)
        {
        }


        private void ClearButton_Click(object sender, EventArgs e)
        {
            this.CoordinaRichTextBox.Clear();
        }

        private void BackButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void HelpButton_Click(object sender, EventArgs e)
        {
           try
            {
                this.HelpForm = new HelpForm(8);
                if (this.HelpForm != null)
                {
                    this.HelpForm.Show();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: OptionLangageMainForm::HelpButton_Click() : " + ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            base.Dispose(false);
        }

      
    }
}
