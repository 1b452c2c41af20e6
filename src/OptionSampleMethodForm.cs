/*
 * Computes the sample size n of a plantation from a pilot sample, for simple or stratified random
 * sampling, and shows the result text in a TextForm. A Compute click runs
 * CalculatingSampleSizeText, which reads the tree counts and ReadingPilotSample's values, then
 * hands a formula for n as a function of t to CalculatingSampleSize. Every refusal goes through
 * ShowingRefusal, which shows a message and returns null; a null ends the chain, so no result
 * window opens. Toggling the radio buttons relabels the two input boxes through
 * SettingMethodLabels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace BRIDATIX
{
    /// <summary>
    /// Sampling method chooser: computes the sample size n of a plantation from a pilot sample, for
    /// simple or stratified (optimum allocation) random sampling.
    /// </summary>
    public class OptionSampleMethodForm : Form
    {

        /// <summary>
        /// Holds only the help window opened most recently, so Dispose can release it.
        /// </summary>
        HelpForm HelpForm = null;
        private GroupBox SampMethodGrBox;
        private RadioButton SimpleRSampRd;
        private RadioButton StratifRSampRd;
        private Label ErrorLabel;
        private NumericUpDown ErrorNumUpDown;
        private Label TreeNbLabel;
        private TextBox TreeNbTextBox;
        private Label PilotLabel;
        private TextBox PilotTextBox;
        private Button CalculateButton;
        public ImageList imageList1;
        private Label HelpLabel;
        private Button HelpButton;
        private Button BackButton;
        private System.ComponentModel.IContainer components;

        public OptionSampleMethodForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent because that method writes the English captions that
            // this call overwrites.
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
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionSampleMethodForm));
            this.SampMethodGrBox = new System.Windows.Forms.GroupBox();
            this.SimpleRSampRd = new System.Windows.Forms.RadioButton();
            this.StratifRSampRd = new System.Windows.Forms.RadioButton();
            this.ErrorLabel = new System.Windows.Forms.Label();
            this.ErrorNumUpDown = new System.Windows.Forms.NumericUpDown();
            this.TreeNbLabel = new System.Windows.Forms.Label();
            this.TreeNbTextBox = new System.Windows.Forms.TextBox();
            this.PilotLabel = new System.Windows.Forms.Label();
            this.PilotTextBox = new System.Windows.Forms.TextBox();
            this.CalculateButton = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.HelpLabel = new System.Windows.Forms.Label();
            this.HelpButton = new System.Windows.Forms.Button();
            this.BackButton = new System.Windows.Forms.Button();
            this.SampMethodGrBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorNumUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // SampMethodGrBox
            // 
            this.SampMethodGrBox.Controls.Add(this.SimpleRSampRd);
            this.SampMethodGrBox.Controls.Add(this.StratifRSampRd);
            this.SampMethodGrBox.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold);
            this.SampMethodGrBox.Location = new System.Drawing.Point(12, 12);
            this.SampMethodGrBox.Name = "SampMethodGrBox";
            this.SampMethodGrBox.Size = new System.Drawing.Size(300, 70);
            this.SampMethodGrBox.TabIndex = 0;
            this.SampMethodGrBox.TabStop = false;
            this.SampMethodGrBox.Text = "Sampling method";
            // 
            // SimpleRSampRd
            // 
            this.SimpleRSampRd.AutoSize = true;
            this.SimpleRSampRd.Checked = true;
            this.SimpleRSampRd.Location = new System.Drawing.Point(10, 20);
            this.SimpleRSampRd.Name = "SimpleRSampRd";
            this.SimpleRSampRd.TabIndex = 0;
            this.SimpleRSampRd.TabStop = true;
            this.SimpleRSampRd.Text = "Simple random sampling";
            this.SimpleRSampRd.UseVisualStyleBackColor = true;
            this.SimpleRSampRd.CheckedChanged += new System.EventHandler(this.SampMethodRd_CheckedChanged);
            // 
            // StratifRSampRd
            // 
            this.StratifRSampRd.AutoSize = true;
            this.StratifRSampRd.Location = new System.Drawing.Point(10, 43);
            this.StratifRSampRd.Name = "StratifRSampRd";
            this.StratifRSampRd.TabIndex = 1;
            this.StratifRSampRd.Text = "Stratified random sampling";
            this.StratifRSampRd.UseVisualStyleBackColor = true;
            // 
            // ErrorLabel
            // 
            this.ErrorLabel.AutoSize = true;
            this.ErrorLabel.Location = new System.Drawing.Point(12, 96);
            this.ErrorLabel.Name = "ErrorLabel";
            this.ErrorLabel.TabIndex = 1;
            this.ErrorLabel.Text = "Allowable error (% of the mean)";
            // 
            // ErrorNumUpDown
            // 
            this.ErrorNumUpDown.Location = new System.Drawing.Point(230, 94);
            this.ErrorNumUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.ErrorNumUpDown.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.ErrorNumUpDown.Name = "ErrorNumUpDown";
            this.ErrorNumUpDown.Size = new System.Drawing.Size(60, 20);
            this.ErrorNumUpDown.TabIndex = 2;
            this.ErrorNumUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // TreeNbLabel
            // 
            this.TreeNbLabel.AutoSize = true;
            this.TreeNbLabel.Location = new System.Drawing.Point(12, 126);
            this.TreeNbLabel.Name = "TreeNbLabel";
            this.TreeNbLabel.TabIndex = 3;
            this.TreeNbLabel.Text = "Number of trees in the plantation (N)";
            // 
            // TreeNbTextBox
            // 
            this.TreeNbTextBox.Location = new System.Drawing.Point(15, 144);
            this.TreeNbTextBox.Name = "TreeNbTextBox";
            this.TreeNbTextBox.Size = new System.Drawing.Size(300, 20);
            this.TreeNbTextBox.TabIndex = 4;
            // 
            // PilotLabel
            // 
            this.PilotLabel.AutoSize = true;
            this.PilotLabel.Location = new System.Drawing.Point(12, 176);
            this.PilotLabel.Name = "PilotLabel";
            this.PilotLabel.TabIndex = 5;
            this.PilotLabel.Text = "Pilot sample: biomass per tree, one tree a line";
            // 
            // PilotTextBox
            // 
            this.PilotTextBox.Location = new System.Drawing.Point(15, 194);
            this.PilotTextBox.AcceptsReturn = true;
            this.PilotTextBox.Multiline = true;
            this.PilotTextBox.Name = "PilotTextBox";
            this.PilotTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.PilotTextBox.Size = new System.Drawing.Size(300, 150);
            this.PilotTextBox.TabIndex = 6;
            // 
            // CalculateButton
            // 
            this.CalculateButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.CalculateButton.Location = new System.Drawing.Point(360, 194);
            this.CalculateButton.Name = "CalculateButton";
            this.CalculateButton.Size = new System.Drawing.Size(120, 40);
            this.CalculateButton.TabIndex = 7;
            this.CalculateButton.Text = "Compute";
            this.CalculateButton.UseVisualStyleBackColor = true;
            this.CalculateButton.Click += new System.EventHandler(this.Calculatebutton_Click);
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
            // BackButton
            // 
            this.BackButton.ImageIndex = 0;
            this.BackButton.ImageList = this.imageList1;
            this.BackButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BackButton.Location = new System.Drawing.Point(389, 310);
            this.BackButton.Name = "BackButton";
            this.BackButton.Size = new System.Drawing.Size(91, 33);
            this.BackButton.TabIndex = 8;
            this.BackButton.Text = "Back";
            this.BackButton.UseVisualStyleBackColor = true;
            this.BackButton.Click += new System.EventHandler(this.BackButton_Click);
            // 
            // OptionSampleMethodForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(509, 362);
            this.Controls.Add(this.BackButton);
            this.Controls.Add(this.HelpLabel);
            this.Controls.Add(this.HelpButton);
            this.Controls.Add(this.CalculateButton);
            this.Controls.Add(this.PilotTextBox);
            this.Controls.Add(this.PilotLabel);
            this.Controls.Add(this.TreeNbTextBox);
            this.Controls.Add(this.TreeNbLabel);
            this.Controls.Add(this.ErrorNumUpDown);
            this.Controls.Add(this.ErrorLabel);
            this.Controls.Add(this.SampMethodGrBox);
            this.MaximumSize = new System.Drawing.Size(525, 400);
            this.Name = "OptionSampleMethodForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ENBIOCAL - Sample size";
            this.SampMethodGrBox.ResumeLayout(false);
            this.SampMethodGrBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorNumUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// TreeNbLabel and PilotLabel are left to SettingMethodLabels, because their text depends
        /// on the checked method as well as the language.
        /// </summary>
        public void ApplyFrench(String Lng)
        {
            if (Lng == "Francais")
            {
                SampMethodGrBox.Text = "Méthode d'échantillonnage";
                SimpleRSampRd.Text = "Échantillonnage aléatoire simple";
                StratifRSampRd.Text = "Échantillonnage aléatoire stratifié";
                ErrorLabel.Text = "Erreur admissible (% de la moyenne)";
                CalculateButton.Text = "Calculer";
                HelpLabel.Text = "Aide";
                BackButton.Text = "Précédent";
                this.Text = "BRIDATIX - Taille de l'échantillon";
                SettingMethodLabels();
            }
        }

        /// <summary>
        /// The labels of the tree numbers and of the pilot lines follow the sampling method.
        /// </summary>
        private void SettingMethodLabels()
        {
            bool french = BiomassUtilities.Lng == "Francais";
            // The two radio buttons share a group box, so exactly one of them is checked and the
            // else branch means stratified.
            if (SimpleRSampRd.Checked)
            {
                TreeNbLabel.Text = french ? "Nombre d'arbres dans la plantation (N)" : "Number of trees in the plantation (N)";
                PilotLabel.Text = french ? "Échantillon pilote : biomasse par arbre, un arbre par ligne" : "Pilot sample: biomass per tree, one tree a line";
            }
            else
            {
                TreeNbLabel.Text = french ? "Nombre d'arbres de chaque strate (N1 N2 ...)" : "Number of trees of each stratum (N1 N2 ...)";
                PilotLabel.Text = french ? "Échantillon pilote : strate  biomasse par arbre" : "Pilot sample: stratum  biomass per tree";
            }
        }

        /// <summary>
        /// Wired only to SimpleRSampRd. Its CheckedChanged event also fires when picking the
        /// stratified button unchecks it, so both directions relabel the inputs.
        /// </summary>
        private void SampMethodRd_CheckedChanged(object sender, EventArgs e)
        {
            SettingMethodLabels();
        }

        /// <summary>
        /// n = t² CV² N / (N E² + t² CV²) for simple sampling, or the optimum allocation's
        /// n = t² (ΣWh sh)² / (B² + t² ΣWh sh² / N); t starts at n0 - 1 degrees of freedom and is
        /// taken again at n - 1 until n stops changing, at most 10 rounds. n is rounded up.
        /// </summary>
        private static int CalculatingSampleSize(int pilotCount, ref double t, Func<double, double> sampleSize)
        {
            // The first t uses the pilot's own degrees of freedom. For example, with t = 2, CV =
            // 20, E = 10 and N = 1000: 4·400·1000 / (1000·100 + 4·400) = 15.75, rounded up to 16.
            // The next round uses t at 15 degrees of freedom.
            t = BiomassStatistics.GettingStudentT(pilotCount - 1);
            int n = (int)Math.Ceiling(sampleSize(t));
            for (int round = 0; round < 10; round++)
            {
                double nextT = BiomassStatistics.GettingStudentT(n - 1);
                int next = (int)Math.Ceiling(sampleSize(nextT));
                // t is updated before the check, so on return it is always the t that produced the
                // returned n, even when the ten rounds run out.
                t = nextT;
                if (next == n) break;
                n = next;
            }
            return n;
        }

        /// <summary>
        /// Returns null so that a string-returning caller can write return ShowingRefusal(...) in
        /// one step.
        /// </summary>
        private string ShowingRefusal(string english, string french)
        {
            MessageBox.Show(BiomassUtilities.Lng == "Francais" ? french : english);
            return null;
        }

        /// <summary>
        /// Reads the pilot lines: one value a line, or "stratum value" when stratified. Empty lines
        /// are skipped. Returns null, after a message, when a line is not a number.
        /// </summary>
        private SortedDictionary<int, List<double>> ReadingPilotSample(bool stratified)
        {
            SortedDictionary<int, List<double>> pilot = new SortedDictionary<int, List<double>>();
            // The comma is a separator, so it cannot act as a decimal mark: "3,5" reads as the two
            // fields 3 and 5.
            char[] delimiterChars = { '\t', ',', ' ' };
            foreach (string line in PilotTextBox.Lines)
            {
                string[] fields = line.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length == 0) continue;
                // Simple sampling keeps the default stratum 1, so all of its values land under a
                // single key.
                int stratum = 1;
                double value;
                // A line is refused on the wrong field count, on a non-integer stratum, or when
                // its last field is not a double in the current culture. For example, "2 14.7" is
                // accepted when stratified but refused for simple sampling.
                if (fields.Length != (stratified ? 2 : 1) || (stratified && !int.TryParse(fields[0], out stratum))
                    || !double.TryParse(fields[fields.Length - 1], out value))
                {
                    ShowingRefusal("Pilot sample line is not valid: " + line, "La ligne de l'échantillon pilote n'est pas valide : " + line);
                    return null;
                }
                // SortedDictionary orders strata by number, and the stratified calculation pairs
                // them in that order with the tree counts as typed.
                if (!pilot.ContainsKey(stratum)) pilot.Add(stratum, new List<double>());
                pilot[stratum].Add(value);
            }
            return pilot;
        }

        /// <summary>
        /// Divides CalculatingSumSquares by Count - 1. Callers have already refused any group with
        /// fewer than two values, so the divisor is never zero.
        /// </summary>
        private static double StandardDeviation(List<double> values, double mean)
        {
            return Math.Sqrt(BiomassStatistics.CalculatingSumSquares(values, mean) / (values.Count - 1));
        }

        /// <summary>
        /// Builds the result text, or returns null after a message when the input is refused.
        /// </summary>
        private string CalculatingSampleSizeText()
        {
            bool stratified = StratifRSampRd.Checked;
            bool french = BiomassUtilities.Lng == "Francais";
            double E = (double)ErrorNumUpDown.Value;

            List<int> treeNumbers = new List<int>();
            // Uses the same separators as the pilot lines. Zero, negative and non-integer counts
            // are refused one field at a time.
            foreach (string field in TreeNbTextBox.Text.Split(new char[] { '\t', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int value;
                if (!int.TryParse(field, out value) || value <= 0)
                    return ShowingRefusal("The number of trees must be a whole number: " + field, "Le nombre d'arbres doit être un nombre entier : " + field);
                treeNumbers.Add(value);
            }
            if (treeNumbers.Count == 0)
                return ShowingRefusal("Enter the number of trees", "Veuillez saisir le nombre d'arbres");

            SortedDictionary<int, List<double>> pilot = ReadingPilotSample(stratified);
            if (pilot == null) return null;
            // Two values per group is the least that StandardDeviation's Count - 1 divisor allows.
            if (pilot.Count == 0 || pilot.Values.Any(values => values.Count < 2))
                return ShowingRefusal("The pilot sample needs at least two values (in each stratum)", "L'échantillon pilote doit avoir au moins deux valeurs (dans chaque strate)");
            // Stratified sampling needs one N per stratum, matched by position to the strata in
            // ascending number. Simple sampling needs exactly one N.
            if (treeNumbers.Count != (stratified ? pilot.Count : 1))
                return ShowingRefusal("The numbers of trees do not match the strata of the pilot sample", "Les nombres d'arbres ne correspondent pas aux strates de l'échantillon pilote");

            // The total pilot size over all strata gives the starting degrees of freedom for t.
            int pilotCount = pilot.Values.Sum(values => values.Count);
            int N = treeNumbers.Sum();
            double t = 0.0;
            int n;
            StringBuilder _stb = new StringBuilder();
            _stb.AppendLine(french ? "      *** Résultats *** " : "      *** Results *** ");
            _stb.AppendLine();
            _stb.AppendLine((french ? "Méthode d'échantillonnage:   " : "Sampling Method:   ") + (stratified ? StratifRSampRd.Text : SimpleRSampRd.Text));
            _stb.AppendLine((french ? "Nombre d'arbres (N) : " : "Number of trees (N) : ") + N);
            _stb.AppendLine((french ? "Erreur admissible (%) : " : "Allowable error (%) : ") + E);

            if (!stratified)
            {
                List<double> values = pilot.Values.First();
                double mean = values.Average();
                double sd = StandardDeviation(values, mean);
                // CV is a percentage, like E, so the two units cancel in the formula.
                double CV = 100.0 * sd / mean;
                // Capped at N, because a sample cannot hold more trees than the plantation.
                n = Math.Min(N, CalculatingSampleSize(pilotCount, ref t,
                    tValue => tValue * tValue * CV * CV * N / (N * E * E + tValue * tValue * CV * CV)));
                _stb.AppendLine((french ? "Moyenne pilote : " : "Pilot mean : ") + mean.ToString("F3"));
                _stb.AppendLine((french ? "Écart type pilote : " : "Pilot standard deviation : ") + sd.ToString("F3"));
                _stb.AppendLine("CV (%) : " + CV.ToString("F2"));
                _stb.AppendLine("t : " + t.ToString("F3"));
                _stb.AppendLine((french ? "Taille de l'échantillon (n) : " : "Sample size (n) : ") + n);
            }
            else
            {
                double sumWs = 0.0, sumWs2 = 0.0, mean = 0.0;
                List<double[]> strata = new List<double[]>();
                int h = 0;
                foreach (KeyValuePair<int, List<double>> stratum in pilot)
                {
                    // h walks treeNumbers in the same order as the ascending stratum keys. For
                    // example, N1 = 600 and N2 = 400 give W = 0.6 and 0.4.
                    double W = (double)treeNumbers[h++] / N;
                    double yh = stratum.Value.Average();
                    double sh = StandardDeviation(stratum.Value, yh);
                    // Layout is stratum, Nh, W, mean, sd, read by index in the table loop below.
                    strata.Add(new double[] { stratum.Key, treeNumbers[h - 1], W, yh, sh });
                    mean += W * yh;
                    sumWs += W * sh;
                    sumWs2 += W * sh * sh;
                }
                // Turns the percentage error into an absolute bound on the weighted mean. For
                // example, a mean of 50 with E = 10 gives B = 5.
                double B = E * mean / 100.0;
                // Unlike the simple case, this n is not capped at N.
                n = CalculatingSampleSize(pilotCount, ref t,
                    tValue => tValue * tValue * sumWs * sumWs / (B * B + tValue * tValue * sumWs2 / N));
                _stb.AppendLine((french ? "Moyenne pilote pondérée : " : "Weighted pilot mean : ") + mean.ToString("F3"));
                _stb.AppendLine("t : " + t.ToString("F3"));
                _stb.AppendLine((french ? "Taille de l'échantillon (n) : " : "Sample size (n) : ") + n);
                _stb.AppendLine();
                _stb.AppendLine(french ? "Strate    Nh    Moyenne    Écart type    nh" : "Stratum    Nh    Mean    Standard deviation    nh");
                foreach (double[] s in strata)
                {
                    // Neyman share nh = n·Wh·sh / ΣWh·sh, rounded up, so the strata can add up to
                    // slightly more than n. For example, n = 20 with Wh·sh of 6 and 2 (sum 8)
                    // gives 15 and 5.
                    int nh = (int)Math.Ceiling(n * s[2] * s[4] / sumWs);
                    _stb.AppendLine(s[0] + "    " + s[1] + "    " + s[3].ToString("F3") + "    " + s[4].ToString("F3") + "    " + nh);
                }
            }
            return _stb.ToString();
        }

        private void Calculatebutton_Click(object sender, EventArgs e)
        {
            try
            {
                // null means the input was refused and its message was already shown.
                string results = CalculatingSampleSizeText();
                if (results != null)
                {
                    TextForm _textForm = new TextForm("", results);
                    _textForm.Text = BiomassUtilities.Lng == "Francais" ? "Résultats" : "Results";
                    _textForm.Show();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: OptionSampleMethodForm::Calculatebutton_Click() : " + ex.Message);
            }
        }

        private void BackButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void HelpButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click opens a new window and replaces the reference kept for Dispose.
                this.HelpForm = new HelpForm(2);
                if (HelpForm != null)
                    HelpForm.Show();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                MessageBox.Show("Error: OptionSampleMethodForm::HelpButton_Click() : " + ex.Message);
            }
        }
    }

}
