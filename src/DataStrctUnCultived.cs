/*
 * Loads tree measurements for uncultivated plots from text lines, turns each tree into a biomass
 * value with built-in per-species equations or user-customized ones, and derives per-plot biomass
 * and summary statistics from the result. Filling_UnicultDataDic fills a plot → species → tree map
 * of measurements. Filling_TreeBiomassUncult walks that map into a parallel plot → species → tree
 * map of biomass. Calculating_TreeBiomassPerPlot and CalculatingBiomassValues_Simple read that
 * result, so the calls must come in this order. DiameterUnits and HeightUnits describe the loaded
 * data and are read during the biomass step, so they must be set before it. Species lookups,
 * custom equation parameters and the message language come from static members of
 * BiomassUtilities; the loading and calculation methods catch their own exceptions and report
 * problems with message boxes plus a TreatCase or zero result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BRIDATIX
{
    /// <summary>
    /// Holds one data set for uncultivated plots: the measurement map, the biomass map derived from
    /// it, and, while a customization dialog is open, that dialog. It implements IDisposable so
    /// that a caller can release that dialog through Dispose.
    /// </summary>
    public class DataStrctUnCultived : IDisposable
    {

        /// <summary>
        /// Dialog for customizing an equation. Showing_CustomEqForm creates it, shows it modally,
        /// then disposes it and sets this field back to null, so the field is non-null only while
        /// that dialog is running.
        /// </summary>
        private CustomizeEqForm custoEqForm = null;
        //--------------------------------------

        private Dictionary<int, Dictionary<string, Dictionary<int, NoeudTreeData>>> UnicultDataDic = null;
        //--------------------------------------
        private Dictionary<int, Dictionary<string, Dictionary<int, double>>> TreeBiomass = null;
        //--------------------------------------
        private Units _DiameterUnits = Units.cm;
        //--------------------------------------
        private Units _HeightUnits = Units.m;

        /// <summary>
        /// Called from Dispose(true) and nowhere else in the class. If a customization form is
        /// still referenced, it is disposed. Unlike cleannigDictonaries, this method does not set
        /// the two maps to null, so GetNbPlots still reads the biomass map after disposal.
        /// </summary>
        private void ReleaseResources()
        {
            if (this.UnicultDataDic != null)
            {
                if (this.UnicultDataDic is IDisposable)
                    ((IDisposable)this.UnicultDataDic).Dispose();
            }
            if (this.TreeBiomass != null)
            {
                if (this.TreeBiomass is IDisposable)
                    ((IDisposable)this.TreeBiomass).Dispose();
            }
            // Showing_CustomEqForm normally disposes and nulls the form in its finally block. This
            // branch therefore acts only when the object is disposed while that dialog is still
            // referenced.
            if (this.custoEqForm != null)
            {
                this.custoEqForm.Dispose();
            }
        }

        /// <summary>
        /// Unit of the diameters in the loaded data. ConvertingDiamterUnits compares each
        /// equation's required unit with this value when biomass is computed, not when lines are
        /// loaded. A change made after Filling_UnicultDataDic but before Filling_TreeBiomassUncult
        /// still takes effect. Defaults to cm.
        /// </summary>
        public Units DiameterUnits { get { return this._DiameterUnits; } set { this._DiameterUnits = value; } }
        /// <summary>
        /// Unit of the loaded heights, read the same way by ConvertingHeightUnits at calculation
        /// time; defaults to m.
        /// </summary>
        public Units HeightUnits { get { return this._HeightUnits; } set { this._HeightUnits = value; } }

        /// <summary>
        /// Drops both the measurement map and the biomass map so that a new data set starts from
        /// nothing. Afterwards GetNbPlots returns 0, and Filling_TreeBiomassUncult returns
        /// treatedWithErrors without a message until Filling_UnicultDataDic has run again.
        /// </summary>
        public void cleannigDictonaries()
        {
            if (this.UnicultDataDic != null)
            {
                if (this.UnicultDataDic is IDisposable)
                    ((IDisposable)this.UnicultDataDic).Dispose();
                this.UnicultDataDic = null;
            }
            if (this.TreeBiomass != null)
            {
                if (this.TreeBiomass is IDisposable)
                    ((IDisposable)this.TreeBiomass).Dispose();
                this.TreeBiomass = null;
            }
        }

        /// <summary>
        /// Counts plots in the biomass map, not in the measurement map, so the count stays 0 until
        /// Filling_TreeBiomassUncult has run. A biomass run that stopped on an error still counts
        /// the plots it had already added.
        /// </summary>
        public int GetNbPlots()
        {
            if (TreeBiomass != null)
                return TreeBiomass.Count;
            else return 0;
        }

        /// <summary>
        /// Parses the given lines into the plot → species → tree measurement map, replacing any
        /// previous data. Each line is split into fields. The plot and tree numbers must be
        /// integers, the species code non-empty and known (or customized on request), and the tree
        /// values valid. The first line that fails any check shows a message and ends the load with
        /// treatedWithErrors. Lines stored before that failure stay in the map. An empty line ends
        /// the input early and the call still counts as successful.
        /// </summary>
        public TreatCase Filling_UnicultDataDic(string[] tempArray)
        {
            // ok carries first the species lookup and then the customization answer in the
            // branches below; its starting value is always overwritten before it is tested.
            Boolean ok = true;
            string[] dataOfLine = null;
            string sppCode = null;
            int plot;
            int ithTree;
            NoeudTreeData nodeTreeData = null;
            // innerDic is used only in the branch where both plot and species already exist; it
            // then holds that plot's species map.
            Dictionary<string, Dictionary<int, NoeudTreeData>> innerDic = null;
            StringBuilder sb;
            string text_err2 = null;
            string title_err2 = null;
            try
            {
                // Any earlier data set is discarded first, so a call never merges new lines into a
                // previous load.
                if (this.UnicultDataDic != null)
                {
                    if (this.UnicultDataDic is IDisposable)
                        ((IDisposable)this.UnicultDataDic).Dispose();
                    this.UnicultDataDic = null;
                }

                if (UnicultDataDic == null)
                {
                    UnicultDataDic = new Dictionary<int, Dictionary<string, Dictionary<int, NoeudTreeData>>>();
                    if (UnicultDataDic != null)
                    {
                        // dataOfLine is reused. It first holds the whole input, then each line's
                        // fields after the Split below. The foreach keeps walking the original
                        // array because it evaluated the collection once, when the loop started.
                        dataOfLine = tempArray;
                        foreach (string str in dataOfLine)
                        {
                            // An empty line ends the input: lines after it are ignored, and the
                            // method still returns processedSucessfully for those before it. A
                            // null entry is not stopped here; its Split throws and lands in the
                            // general catch.
                            if (str == "")
                                break;
                            // Tab, comma and space each split separately, and empty fields are
                            // kept. "1,SAB,3" gives three fields, but "1, SAB, 3" gives five, with
                            // an empty string after each comma, which shifts every later field.
                            dataOfLine = str.Split(new char[3] { '\t', ',', ' ' });
                            // Six fields pass, as do eight or ten, but seven fails. Only the first
                            // six are read, in the order plot, species, tree number, diameter
                            // type, diameter and height. Any fields after the sixth are accepted
                            // and ignored.
                            if (dataOfLine.Length > 5 && dataOfLine.Length % 2 == 0) //Verify if the number of data element on line is ok.
                            {
                                sppCode = dataOfLine[1];
                                // The species code is checked only for being non-empty here;
                                // whether it is known is decided further down. int.TryParse
                                // rejects values such as "3.0" or "", and the failure branch
                                // quotes the three key fields so the user can find the line.
                                if (int.TryParse(dataOfLine[0], out plot) && !string.IsNullOrEmpty(sppCode) && int.TryParse(dataOfLine[2], out ithTree)) //Verify if data entered in ok state
                                {
                                    // Codes are stored upper-case, so "sab" and "SAB" name the
                                    // same species. CalculatingTreeBiomass can then compare
                                    // against upper-case literals only.
                                    sppCode = sppCode.ToUpper();
                                    // Three cases follow: plot and species both present (only the
                                    // tree is new), plot present but species new, or plot new.
                                    // Only the last two look the species up, because a species
                                    // already in a plot was checked when its first tree was
                                    // stored.
                                    if (UnicultDataDic.ContainsKey(plot))
                                    {
                                        /* This plot already exist */
                                        if (UnicultDataDic[plot].ContainsKey(sppCode))
                                        {
                                            innerDic = null;
                                            innerDic = UnicultDataDic[plot];
                                            /* This specie already exist */
                                            if (innerDic[sppCode].ContainsKey(ithTree))
                                            {
                                                // Reached when the same plot, species and tree
                                                // number appear twice; the load stops instead of
                                                // overwriting the first tree. Messages throughout
                                                // the class are chosen by two independent tests of
                                                // BiomassUtilities.Lng against "English" and
                                                // "Francais". This message quotes the fields as
                                                // typed, before upper-casing.
                                                if (BiomassUtilities.Lng == "English")
                                                {
                                                    MessageBox.Show("Data of tree on plot: " + dataOfLine[0] + " Specie:  " + dataOfLine[1] + " Tree:  " + dataOfLine[2] + " already were loaded ");
                                                }
                                                if (BiomassUtilities.Lng == "Francais")
                                                {
                                                    MessageBox.Show("Les données de l'arbre de la parcelle: " + dataOfLine[0] + " Espèce:  " + dataOfLine[1] +
                            " Arbre: " + dataOfLine[2] + " ont déjà été chargées");
                                                }
                                                return TreatCase.treatedWithErrors;
                                            }
                                            else /* Spec not exit adding just tree specification */
                                            {
                                                // When ValidatingAndCreatingNoued returns null it
                                                // has already shown its own message. Each caller
                                                // branch therefore just returns treatedWithErrors
                                                // without a second dialog.
                                                nodeTreeData = this.ValidatingAndCreatingNoued(dataOfLine);
                                                if (nodeTreeData != null)
                                                {
                                                    innerDic[sppCode].Add(ithTree, nodeTreeData);
                                                }
                                                else
                                                {
                                                    return TreatCase.treatedWithErrors;
                                                }
                                            }
                                        }
                                        else /*plot exist and but species not valid creating a new innerDic cause species doesn't exist*/
                                        {
                                            ok = false;
                                            // A code counts as known if it has custom parameters
                                            // or is in the built-in species list. Either way the
                                            // tree is then validated and stored under a new
                                            // species entry of the existing plot.
                                            ok = this.Verifying_CodeSpp_inDB(sppCode);
                                            if (ok == true)
                                            {
                                                nodeTreeData = this.ValidatingAndCreatingNoued(dataOfLine);
                                                if (nodeTreeData != null)
                                                {
                                                    // Each new species gets its own tree map, holding
                                                    // this first tree.
                                                    var inDic = new Dictionary<int, NoeudTreeData>();
                                                    inDic.Add(ithTree, nodeTreeData);
                                                    UnicultDataDic[plot].Add(sppCode, inDic);
                                                }
                                                else
                                                {
                                                    return TreatCase.treatedWithErrors;
                                                }
                                            }
                                            else /* if you can't find valid spec asking to customize*/
                                            {
                                                ok = false;
                                                // Unknown species inside an existing plot. The user
                                                // may customize an equation, and true comes back
                                                // only once custom parameters exist for the code.
                                                // Answering No stops the whole load.
                                                ok = this._Asking_ToCustomizeCodeSPP(sppCode);
                                                if (ok == true)
                                                {
                                                    var inDic = new Dictionary<int, NoeudTreeData>();
                                                    // The tree's values are validated only after the
                                                    // customization dialog. A bad diameter on this line
                                                    // is therefore reported after the user has already
                                                    // gone through that dialog.
                                                    NoeudTreeData nodeTreeData2 = this.ValidatingAndCreatingNoued(dataOfLine);
                                                    if (nodeTreeData2 != null)
                                                    {
                                                        inDic.Add(ithTree, nodeTreeData2);
                                                        UnicultDataDic[plot].Add(sppCode, inDic);
                                                    }
                                                    else
                                                    {
                                                        return TreatCase.treatedWithErrors;
                                                    }
                                                }
                                                else
                                                {
                                                    return TreatCase.treatedWithErrors;
                                                }
                                            }
                                        }
                                    }
                                    else/* This plot doesn't exist */
                                    {
                                        // New plot. The plot entry is added only after the tree
                                        // has passed validation, so a rejected line never leaves
                                        // an empty plot behind.
                                        ok = false;
                                        ok = this.Verifying_CodeSpp_inDB(sppCode);
                                        if (ok == true)
                                        {
                                            nodeTreeData = this.ValidatingAndCreatingNoued(dataOfLine);
                                            if (nodeTreeData != null)
                                            {
                                                var inDic = new Dictionary<int, NoeudTreeData>();
                                                inDic.Add(ithTree, nodeTreeData);
                                                UnicultDataDic.Add(plot, new Dictionary<string, Dictionary<int, NoeudTreeData>>());
                                                UnicultDataDic[plot].Add(sppCode, inDic);
                                            }
                                            else
                                            {
                                                return TreatCase.treatedWithErrors;
                                            }
                                        }
                                        else /* Species invalid asking to customize new species*/
                                        {
                                            // Unknown species on a new plot is handled as in the
                                            // existing-plot case: customize or stop, then validate
                                            // and create both the plot and the species entries.
                                            ok = false;
                                            ok = this._Asking_ToCustomizeCodeSPP(sppCode);
                                            if (ok == true)
                                            {
                                                nodeTreeData = this.ValidatingAndCreatingNoued(dataOfLine);
                                                if (nodeTreeData != null)
                                                {
                                                    var inDic = new Dictionary<int, NoeudTreeData>();
                                                    inDic.Add(ithTree, nodeTreeData);
                                                    UnicultDataDic.Add(plot, new Dictionary<string, Dictionary<int, NoeudTreeData>>());
                                                    UnicultDataDic[plot].Add(sppCode, inDic);
                                                }
                                                else
                                                {
                                                    return TreatCase.treatedWithErrors;
                                                }
                                            }
                                            else
                                            {
                                                return TreatCase.treatedWithErrors;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Plot or tree number is not an integer, or the species field
                                    // is empty. The message repeats the first three fields exactly
                                    // as split.
                                    text_err2 = null;
                                    title_err2 = null;
                                    if (BiomassUtilities.Lng == "English")
                                    {
                                        text_err2 = "Error in data entered " + '\n' +
                                        "Plot: " + dataOfLine[0] + "  , Species code: " + dataOfLine[1] + " , Tree number:  " + dataOfLine[2] + '\n' + "Loading of data has stopped";
                                        title_err2 = "Error in data entered";
                                    }
                                    if (BiomassUtilities.Lng == "Francais")
                                    {
                                        text_err2 = "Erreur dans les données entrées " + '\n' +
                                          "Parcelle: " + dataOfLine[0] + ", espèce : " + dataOfLine[1] + ", arbre numéro : " + dataOfLine[2] + '\n' +
                                        "Le téléchargement des données est arreté";
                                        title_err2 = "Erreur dans les données entrées";
                                    }

                                    MessageBox.Show(text_err2, title_err2, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    return TreatCase.treatedWithErrors;
                                }
                            }
                            else
                            {
                                // Wrong field count. The message lists the expected column order
                                // and echoes the split fields joined with " - ", which also
                                // exposes empty fields produced by doubled separators.
                                sb = new StringBuilder();
                                if (BiomassUtilities.Lng == "English")
                                {
                                    sb.AppendLine("Data is not complete and / or valid : ");
                                    sb.AppendLine("Plot # - Species code - Tree # - Diameter code - Diameter - Height");
                                    title_err2 = "Data not complete";
                                }
                                if (BiomassUtilities.Lng == "Francais")
                                {
                                    sb.AppendLine("Les données suivants sont incomplètes et/ou invalides : ");
                                    sb.AppendLine("Parcelle - Code de l'espèce - Arbre - Code du diamètre - Diamètre - Hauteur");
                                    title_err2 = "Données incomplètes";
                                }
                                sb.AppendLine(string.Join(" - ", dataOfLine));
                                MessageBox.Show(sb.ToString(), title_err2, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                return TreatCase.treatedWithErrors;
                            }

                        }//foreach line
                    }
                }
                // Reached after every line, up to the end of the input or to the first empty line,
                // has been stored.
                return TreatCase.processedSucessfully;
            }
            catch (IndexOutOfRangeException iore)
            {
                // Both handlers only inform the user and fall through to the final
                // treatedWithErrors. Lines stored before the exception stay in UnicultDataDic, and
                // a following Filling_TreeBiomassUncult would compute them.
                Debug.WriteLine(iore.Message);
                if (BiomassUtilities.Lng == "English")
                {
                    MessageBox.Show("Error on method: Loading of Uncultivated Data.  Make sure that data format  are correct.");
                }
                if (BiomassUtilities.Lng == "Francais")
                {
                    MessageBox.Show("Erreur sur la méthode de chargement des données de terrain en friche. Assurez vous de correct format des données entrées.");
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                if (BiomassUtilities.Lng == "English")
                {
                    MessageBox.Show("Error on method  of loading of Uncultivated Data. Erreur:" + e.Message);
                }
                if (BiomassUtilities.Lng == "Francais")
                {
                    MessageBox.Show("Erreur sur la méthode de chargement des données de terrain en friche.  Erreur:" + e.Message);
                }
            }
            return TreatCase.treatedWithErrors;
        }

        /// <summary>
        /// Turns one line's fields into a NoeudTreeData after checking them. Field 4 (diameter) and
        /// field 5 (height) must parse as doubles, field 3 must be DBH, DRC or D15 in any letter
        /// case, and the diameter must be above zero. Height is only parsed, so 0 or a negative
        /// value gets through and is left for the biomass equations to handle. On any failure a
        /// message is shown and null is returned.
        /// </summary>
        private NoeudTreeData ValidatingAndCreatingNoued(string[] dataOfLine)
        {
            string diamType = null, text_err = null, title_err = null;
            try
            {

                NoeudTreeData nodeTreeData = null;
                double diametre;
                double height;
                // double.TryParse without a culture uses the machine's current culture, so whether
                // "12.5" or "12,5" is read as a number depends on its settings. The comma is also
                // a field separator for the caller, so "12,5" would already have been split in
                // two.
                if (
                    double.TryParse(dataOfLine[4], out diametre) &&
                    double.TryParse(dataOfLine[5], out height)
                    )
                {
                    diamType = dataOfLine[3];
                    diamType = diamType.ToUpper();
                    // typeDiam stays "invalid" for anything except the three accepted codes. For
                    // example, "dbh" becomes "DBH" after upper-casing, while "DIA" falls through
                    // to rejection.
                    string typeDiam = "invalid";
                    switch (diamType)
                    {
                        case "DBH":
                            typeDiam = "DBH";
                            break;
                        case "DRC":
                            typeDiam = "DRC";
                            break;
                        case "D15":
                            typeDiam = "D15";
                            break;
                    }
                    // A diameter of 0 or below is refused here, even when the diameter type is
                    // valid.
                    if (typeDiam != "invalid" && diametre > 0)
                    {
                        nodeTreeData = new NoeudTreeData(typeDiam, diametre, height);
                    }
                    else
                    {
                        // This message is the same as the one in the parse-failure branch, so the
                        // user sees one wording whether a number failed to parse or a value was
                        // out of bounds.
                        text_err = null;
                        title_err = null;
                        if (BiomassUtilities.Lng == "English")
                        {
                            text_err = " Error in data entered " + '\n' + "Plot: " + dataOfLine[0] + "  , Species code: " + dataOfLine[1] + " , Tree number:  " + dataOfLine[2] +
                                '\n' + "Loading of data has stopped";
                            title_err = "Error in data entered";
                        }
                        if (BiomassUtilities.Lng == "Francais")
                        {
                            text_err = "Erreur dans les données entrées " + '\n' + "Parcelle: " + dataOfLine[0] + "  , espèce: " + dataOfLine[1] + ", arbre numéro:  " + dataOfLine[2] +
                                '\n' + "Le téléchargement des données est arreté";
                            title_err = "Erreur dans les données entrées";
                        }

                        MessageBox.Show(text_err, title_err,
    MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
    MessageBoxDefaultButton.Button1);

                    }
                }
                else
                {
                    text_err = null;
                    title_err = null;
                    if (BiomassUtilities.Lng == "English")
                    {
                        text_err = " Error in data entered " + '\n' + "Plot: " + dataOfLine[0] + "  , Species code: " + dataOfLine[1] + " , Tree number:  " + dataOfLine[2] +
                            '\n' + "Loading of data has stopped";
                        title_err = "Error in data entered";
                    }
                    if (BiomassUtilities.Lng == "Francais")
                    {
                        text_err = "Erreur dans les données entrées " + '\n' + "Parcelle: " + dataOfLine[0] + "  , espèce: " + dataOfLine[1] + ", arbre numéro:  " + dataOfLine[2] +
                            '\n' + "Le téléchargement des données est arreté";
                        title_err = "Erreur dans les données entrées";
                    }
                    MessageBox.Show(text_err, title_err,
MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
MessageBoxDefaultButton.Button1);

                }
                // nodeTreeData is still null after either failure branch, so returning it also
                // signals the failure.
                return nodeTreeData;
            }
            catch (Exception e)
            {
                // An exception is reported and also yields null, which the caller treats like any
                // other invalid line.
                Debug.WriteLine(e.Message);
                MessageBox.Show("Error on Validing of data  method" + e.Message);
            }
            return null;
        }
        /// <summary>
        /// Opens the customization form for a species code as a modal dialog, switched to French
        /// when the language is Francais, and blocks until it closes. Nothing is returned.
        /// _Asking_ToCustomizeCodeSPP learns the outcome by looking for the code in
        /// BiomassUtilities.CustomParamsDic afterwards.
        /// </summary>
        void Showing_CustomEqForm(string code_Spp)
        {
            try
            {
                try
                {
                    this.custoEqForm = new CustomizeEqForm(code_Spp);
                    if (this.custoEqForm != null)
                    {
                        if (BiomassUtilities.Lng == "Francais")
                        {
                            custoEqForm.ApplyFrench("Francais");
                        }
                        custoEqForm.ShowDialog();
                    }
                }
                finally
                {
                    // The finally block disposes the form even if ShowDialog throws. Setting the
                    // field to null means ReleaseResources will not dispose it again.
                    if (this.custoEqForm != null)
                    {
                        this.custoEqForm.Dispose();
                        this.custoEqForm = null;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from building or showing the form are reported and swallowed, so the
                // caller simply finds no custom parameters for the code.
                Debug.WriteLine(e.Message);
                MessageBox.Show("Error on Showing Customizing Equation Form" + e.Message);
            }
        }
        /// <summary>
        /// Returns true when the code has custom parameters or appears in the built-in sppDic. The
        /// custom dictionary may be null and is tested first. The code passed in is already
        /// upper-cased by Filling_UnicultDataDic.
        /// </summary>
        Boolean Verifying_CodeSpp_inDB(string code_Spp)
        {
            if (BiomassUtilities.CustomParamsDic != null &&
                BiomassUtilities.CustomParamsDic.ContainsKey(code_Spp)
                )
                return true;
            if (BiomassUtilities.sppDic.ContainsKey(code_Spp))
                return true;
            else return false;
        }
        /// <summary>
        /// Asks whether to customize an equation for an unknown code. On Yes it opens the form and
        /// returns true if custom parameters now exist for the code. If the form closed without
        /// creating them, it calls itself and asks again, so the exchange ends only with parameters
        /// present or a No. On No it explains that the calculation cannot run and returns false.
        /// </summary>
        Boolean _Asking_ToCustomizeCodeSPP(string code_Spp)
        {

            string text_err = null, title_err = null;
            try
            {
                if (BiomassUtilities.Lng == "English")
                {
                    text_err = "Species code: " + code_Spp + " is not in the database. Do you want to customize an equation for this species code?";
                    title_err = "Invalid species code";
                }

                if (BiomassUtilities.Lng == "Francais")
                {
                    text_err = "Le code de l'espèce: " + code_Spp + " n'est pas dans la base de données. Voulez-vous personnaliser une équation pour ce code d'espèce?";
                    title_err = "Code de l'espèce invalide";
                }

                // With YesNo buttons the answer is Yes or No; the final return false also covers
                // exceptions.
                DialogResult yesOrNotResult = MessageBox.Show(text_err, title_err,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1);

                if (yesOrNotResult == DialogResult.Yes)
                {
                    this.Showing_CustomEqForm(code_Spp);
                    if (
                        BiomassUtilities.CustomParamsDic != null &&
                        BiomassUtilities.CustomParamsDic.ContainsKey(code_Spp)
                        )
                    {
                        return true;
                    }
                    else
                    {
                        // The retry is a recursive call, so every time the form closes without
                        // parameters the same question is shown again.
                        return this._Asking_ToCustomizeCodeSPP(code_Spp);
                    }
                }
                else if (yesOrNotResult == DialogResult.No)
                {
                    text_err = null;
                    title_err = null;
                    if (BiomassUtilities.Lng == "English")
                    {
                        text_err = "Species code: " + code_Spp + "  does not exist." + '\n' +
                         "The calculation can not be executed. It is possible to change the code or eliminate these data";
                        title_err = "Species code does not exist";
                    }
                    if (BiomassUtilities.Lng == "Francais")
                    {
                        text_err = "Le code de l'espèce: " + code_Spp + "  n'existe pas." + '\n' +
                        "Les calculs ne peuvent pas être effectués.Il est possible de changer le code ou d'éliminer ces données.";
                        title_err = "Code de l'espèce n'existe pas.";
                    }

                    // After this explanation the caller stops the whole load, because false
                    // propagates as treatedWithErrors.
                    MessageBox.Show(text_err, title_err,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);
                    return false;
                }

            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                MessageBox.Show("Error on asking about Customizing Equation Form" + e.Message);
            }
            return false;
        }

        /// <summary>
        /// Searching on UnicultDataDic values and if species code are in database calculating
        /// biomass values for each tree
        /// </summary>
        /// <returns></returns>
        public TreatCase Filling_TreeBiomassUncult()
        {
            // Custom parameters take precedence: a code present in both CustomParamsDic and sppDic
            // is computed with the customized equation. Plots and species are visited in
            // dictionary order, and the first species whose trees cannot be computed stops the
            // whole run.
            int plotUncult;
            int ithTree;
            string spp;
            string text_err = null, title_err = null;
            double diameter;
            double height;
            Dictionary<int, double> innerDic;
            Dictionary<int, double> innerDic2 = null;
            string strDiameter = null;
            NoeudTreeData node;
            try
            {
                //Cleaning previous TreeBiomass Dictionary
                if (TreeBiomass != null)
                {
                    // The previous biomass map is discarded first, so the result reflects only the
                    // current measurement map.
                    if (TreeBiomass is IDisposable)
                        ((IDisposable)TreeBiomass).Dispose();
                    TreeBiomass = null;
                }
                //------------------------
                if (TreeBiomass == null && UnicultDataDic != null)
                {
                    // This branch runs only when data has been loaded. Without it, the final else
                    // returns treatedWithErrors and shows no message.
                    TreeBiomass = new Dictionary<int, Dictionary<string, Dictionary<int, double>>>();
                    if (TreeBiomass != null)
                    {
                        foreach (var pair in UnicultDataDic)
                        {
                            plotUncult = pair.Key;
                            // The plot entry is added before its species are processed. A run that
                            // stops on an error leaves this plot, possibly with some of its
                            // species, and all earlier plots in TreeBiomass, and GetNbPlots counts
                            // them.
                            TreeBiomass.Add(plotUncult, new Dictionary<string, Dictionary<int, double>>());
                            foreach (var pair2 in pair.Value)
                            {
                                spp = pair2.Key;
                                if (BiomassUtilities.CustomParamsDic != null &&
                                    BiomassUtilities.CustomParamsDic.ContainsKey(spp))
                                {
                                    // Customized species: every tree's result is stored even when
                                    // it is 0, for instance when an equation that uses height
                                    // meets a height of 0 or below. Custom equations never ask
                                    // about diameter ranges.
                                    innerDic2 = new Dictionary<int, double>();
                                    foreach (var pair3 in pair2.Value)
                                    {
                                        ithTree = pair3.Key;
                                        node = pair3.Value;
                                        diameter = node._Diameter;
                                        height = node._Height;
                                        strDiameter = node._typeDiam;
                                        double biomass = CalculatingTreeBiomCustomized(spp, strDiameter, diameter, height);
                                        innerDic2.Add(ithTree, biomass);
                                    }
                                    TreeBiomass[plotUncult].Add(pair2.Key, innerDic2);

                                }
                                else if (BiomassUtilities.sppDic.ContainsKey(pair2.Key))
                                {
                                    // Built-in species. A result of exactly 0 means
                                    // CalculatingTreeBiomass rejected the tree: wrong diameter
                                    // type, no positive height where one is used, an out-of-range
                                    // diameter the user declined, a code without an equation, or
                                    // an exception. Such a result stops the run.
                                    innerDic = new Dictionary<int, double>();
                                    foreach (var pair3 in pair2.Value)
                                    {
                                        ithTree = pair3.Key;
                                        node = pair3.Value;
                                        diameter = node._Diameter;
                                        height = node._Height;
                                        strDiameter = node._typeDiam;
                                        double biomass = CalculatingTreeBiomass(pair2.Key, plotUncult, ithTree, strDiameter, diameter, height);
                                        // Only exactly 0 counts as rejection. Any other value is
                                        // stored, including a negative one from the polynomial
                                        // equations.
                                        if (biomass != 0)
                                        {
                                            innerDic.Add(ithTree, biomass);
                                        }
                                        else
                                        {
                                            text_err = null;
                                            title_err = null;
                                            if (BiomassUtilities.Lng == "English")
                                            {
                                                text_err = "Species code " + spp + " Plot:" + Convert.ToString(plotUncult) + " Tree " + Convert.ToString(ithTree) + '\n' + "Diameter mesurement type and/or height value entered are invalid for the equation of the biomass calculation.";
                                                title_err = "Invalid data for the equation of the biomass calculation";
                                            }

                                            if (BiomassUtilities.Lng == "Francais")
                                            {
                                                text_err = "L'espèce code: " + spp + " parcelle: " + Convert.ToString(plotUncult) + "  arbre" + Convert.ToString(ithTree) + '\n' + "Le type de mesure du diametre et/ou la hauteur ne sont pas valides pour l'équation du calcul de la biomasse.";
                                                title_err = "Données invalides pour l'équation du calcul de la biomasse";
                                            }

                                            MessageBox.Show(text_err, title_err,
            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
            MessageBoxDefaultButton.Button1);

                                            // The message names the species, plot and tree, but
                                            // the map already holds earlier trees and plots from
                                            // this run.
                                            return TreatCase.treatedWithErrors;
                                        }
                                    }
                                    TreeBiomass[plotUncult].Add(pair2.Key, innerDic);

                                }
                                else
                                {
                                    // Loading accepted each code only if one of the two
                                    // dictionaries held it. This branch is therefore reached only
                                    // when neither dictionary holds the code any more.
                                    if (BiomassUtilities.Lng == "English")
                                    {
                                        MessageBox.Show("Scpecie code: " + pair2.Key + " is not in the database.");
                                    }
                                    if (BiomassUtilities.Lng == "Francais")
                                    {
                                        MessageBox.Show("Le Code de l'espèce: " + pair2.Key + "n'est pas dans la base de données.");
                                    }
                                    return TreatCase.treatedWithErrors;
                                }
                            }
                        }
                        // Reached only after every tree of every plot has a biomass value.
                        return TreatCase.processedSucessfully;
                    }
                    else
                        return TreatCase.treatedWithErrors;
                }
                else
                    return TreatCase.treatedWithErrors;
            }
            catch (Exception e)
            {
                // On an exception, TreeBiomass keeps whatever was added before it, and
                // treatedWithErrors is returned below.
                Debug.WriteLine(e.Message);
                MessageBox.Show("Error on method DataStrctUnCultived::Filling_TreeBiomassUncult():  " + e.Message);
            }
            return TreatCase.treatedWithErrors;
        }

        /// <summary>
        /// Evaluates a user-customized equation for one tree. CustomParamsDic[spp] maps an equation
        /// number to its coefficient list (a, b, c, … in order); CustomUnitParmDic[spp] gives the
        /// diameter, height and biomass units the coefficients expect. The loop returns on its
        /// first entry, so only the first equation in the map's enumeration order is used, and an
        /// empty map gives 0. A missing key or too short a coefficient list throws, shows a message
        /// and yields 0.
        /// </summary>
        double CalculatingTreeBiomCustomized(string spp, string typeDiam, double diam, double height)
        {
            double calResult, aCoeff, bCoeff, cCoeff, dCoeff, eCoeff, PowRes;
            BiomassUtilities.NouedUnits noedParam = null;
            try
            {
                Dictionary<int, List<double>> dicElements = BiomassUtilities.CustomParamsDic[spp];
                noedParam = new BiomassUtilities.NouedUnits(BiomassUtilities.CustomUnitParmDic[spp]);
                calResult = 0;
                double diamel = 0;
                double hel = 0;

                foreach (var element in dicElements)
                {
                    if (element.Key >= 1 && element.Key <= 12)
                    {
                        // Equations 1 to 12 use the diameter alone, converted into the equation's
                        // unit; for example, data in cm with an equation in mm turns 2.5 into 25.
                        diamel = ConvertingDiamterUnits(noedParam.UnitsDiam, diam);
                    }
                    else if (element.Key == 13 || element.Key == 14 || element.Key == 15 || element.Key == 16 || element.Key == 17 || element.Key == 18 || element.Key == 19)
                    {
                        // Equations 13 to 19 also use height. A height of 0 or below returns 0
                        // before any conversion, and the caller stores that 0 as the tree's
                        // biomass.
                        if (height > 0)
                        {
                            hel = ConvertingHeightUnits(noedParam.UnitsHeigth, height);
                            diamel = ConvertingDiamterUnits(noedParam.UnitsDiam, diam);
                        }
                        else
                        {
                            return 0;
                        }
                    }

                    // An equation number outside 1 to 19 matches no case, so calResult stays 0 and
                    // 0 is returned.
                    switch (element.Key)
                    {
                        // Computes 10^(a + b·log10 d). With a = -1, b = 2 and d = 10: log10 10 =
                        // 1, 2·1 − 1 = 1, result 10.
                        case 1:
                            aCoeff = element.Value[0];
                            bCoeff = element.Value[1];
                            calResult = Math.Log10(diamel) * bCoeff + aCoeff;
                            calResult = Math.Pow(10, calResult);
                            break;
                        // Like case 1 but on d^c: 10^(a + b·log10(d^c)), which is the same as
                        // 10^(a + b·c·log10 d).
                        case 2:
                            aCoeff = element.Value[0];
                            bCoeff = element.Value[1];
                            cCoeff = element.Value[2];
                            calResult = Math.Log10(Math.Pow(diamel, cCoeff)) * bCoeff + aCoeff;
                            calResult = Math.Pow(10, calResult);
                            break;
                        // Same formula as case 1, kept under its own number.
                        case 3:
                            aCoeff = element.Value[0];
                            bCoeff = element.Value[1];
                            calResult = Math.Log10(diamel) * bCoeff + aCoeff;
                            calResult = Math.Pow(10, calResult);
                            break;
                        // Natural-log form e^(a + b·ln d). With a = 0, b = 2 and d = 3 it gives
                        // e^(2·ln 3) = 9.
                        case 4:
                            aCoeff = element.Value[0];
                            bCoeff = element.Value[1];
                            calResult = Math.Log(diamel) * bCoeff + aCoeff;
                            calResult = Math.Exp(calResult);
                            break;
                        // e^(ln a + b·ln d) equals a·d^b for positive a. a = 0 gives ln 0 = −∞ and
                        // a result of 0; a negative a gives NaN.
                        case 5:
                            aCoeff = element.Value[0];
                            bCoeff = element.Value[1];
                            calResult = Math.Log(aCoeff) + Math.Log(diamel) * bCoeff;
                            calResult = Math.Exp(calResult);
                            break;
                        // e^(a + b·ln d + c·(ln d)²). With d = e, a = 0, b = 1 and c = 1: ln d =
                        // 1, so e^(0 + 1 + 1) ≈ 7.39.
                        case 6:
                            aCoeff = element.Value[0];
                            bCoeff = element.Value[1];
                            cCoeff = element.Value[2];
                            // Quadratic log term: c * (ln d)².
                            PowRes = Math.Pow(Math.Log(diamel), 2) * cCoeff;
                            calResult = Math.Log(diamel) * bCoeff + aCoeff + PowRes;
                            calResult = Math.Exp(calResult);
                            break;
                        // e^(a + b·ln d + c·(k + e·ln d)), where k is the fourth coefficient
                        // (dCoeff), not the diameter.
                        case 7:
                            aCoeff = element.Value[0];
                            bCoeff = element.Value[1];
                            cCoeff = element.Value[2];
                            dCoeff = element.Value[3];
                            eCoeff = element.Value[4];
                            PowRes = (Math.Log(diamel) * eCoeff + dCoeff) * cCoeff;
                            calResult = Math.Log(diamel) * bCoeff + aCoeff + PowRes;
                            calResult = Math.Exp(calResult);
                            break;
                        // Power form a·d^b. With a = 0.1, b = 2 and d = 10 it gives 0.1·100 = 10.
                        case 8:
                            aCoeff = element.Value[0];
                            bCoeff = element.Value[1];
                            calResult = Math.Pow(diamel, bCoeff) * aCoeff;
                            break;
                        // a + b·d + c·d^k, where k is the fourth coefficient.
                        case 9:
                            aCoeff = element.Value[0];
                            bCoeff = element.Value[1];
                            cCoeff = element.Value[2];
                            dCoeff = element.Value[3];
                            calResult = Math.Pow(diamel, dCoeff) * cCoeff + (bCoeff * diamel + aCoeff);
                            break;
                        // Cubic polynomial a + b·d + c·d² + k·d³. With d = 2 and all four
                        // coefficients equal to 1 it gives 1 + 2 + 4 + 8 = 15.
                        case 10:
                            aCoeff = element.Value[0];
                            bCoeff = element.Value[1];
                            cCoeff = element.Value[2];
                            dCoeff = element.Value[3];
                            PowRes = Math.Pow(diamel, 2) * cCoeff + (bCoeff * diamel + aCoeff);
                            calResult = Math.Pow(diamel, 3) * dCoeff + PowRes;
                            break;
                        // a + e^(b + c·ln d + k·d), where k is the fourth coefficient. With b = 0,
                        // c = 1 and k = 0 it reduces to a + d.
                        case 11:
                            aCoeff = element.Value[0];
                            bCoeff = element.Value[1];
                            cCoeff = element.Value[2];
                            dCoeff = element.Value[3];
                            calResult = Math.Exp(Math.Log(diamel) * cCoeff + bCoeff + dCoeff * diamel) + aCoeff;
                            break;
                        // a + b·d^c / (d^c + k), where k is the fourth coefficient; when d^c
                        // equals k the result is a + b/2. A zero denominator yields an infinity or
                        // NaN rather than an exception.
                        case 12:
                            aCoeff = element.Value[0];
                            bCoeff = element.Value[1];
                            cCoeff = element.Value[2];
                            dCoeff = element.Value[3];
                            PowRes = Math.Pow(diamel, cCoeff) * bCoeff;
                            calResult = PowRes / (Math.Pow(diamel, cCoeff) + dCoeff) + aCoeff;
                            break;
                        // log10 of (d/2)²·(π/2)·h. For d = 10 and h = 2: 25·1.5708·2 ≈ 78.54, and
                        // with a = 0, b = 1 the result is 78.54.
                        case 13:
                            aCoeff = element.Value[0];
                            bCoeff = element.Value[1];
                            calResult = Math.Log10(Math.Pow(diamel * 0.5, 2) * (Math.PI / 2) * hel) * bCoeff + aCoeff;
                            calResult = Math.Pow(10, calResult);
                            break;
                        // 10^(a + b·log10(d²·h)). With a = 0 and b = 1 it reduces to d²·h, for
                        // example 10²·2 = 200.
                        case 14:
                            aCoeff = element.Value[0];
                            bCoeff = element.Value[1];
                            calResult = Math.Log10(Math.Pow(diamel, 2) * hel) * bCoeff + aCoeff;
                            calResult = Math.Pow(10, calResult);
                            break;
                        // e^(a + b·ln d + c·ln h), which equals e^a·d^b·h^c for positive d and h.
                        case 15:
                            aCoeff = element.Value[0];
                            bCoeff = element.Value[1];
                            cCoeff = element.Value[2];
                            PowRes = Math.Log(diamel) * bCoeff + aCoeff;
                            calResult = Math.Log(hel) * cCoeff + PowRes;
                            calResult = Math.Exp(calResult);
                            break;
                        // a·d²·h. With a = 0.05, d = 10 and h = 20 it gives 0.05·100·20 = 100.
                        case 16:
                            aCoeff = element.Value[0];
                            calResult = Math.Pow(diamel, 2) * hel * aCoeff;
                            break;
                        // a·d^b·h^c, with height and diameter each raised to their own exponent.
                        case 17:
                            aCoeff = element.Value[0];
                            bCoeff = element.Value[1];
                            cCoeff = element.Value[2];
                            calResult = Math.Pow(hel, cCoeff) * Math.Pow(diamel, bCoeff) * aCoeff;
                            break;
                        // a + b·d + c·h + k·d²·h, where k is the fourth coefficient.
                        case 18:

                            aCoeff = element.Value[0];
                            bCoeff = element.Value[1];
                            cCoeff = element.Value[2];
                            dCoeff = element.Value[3];
                            calResult = Math.Pow(diamel, 2) * hel * dCoeff + (bCoeff * diamel + aCoeff + cCoeff * hel);
                            break;

                        // a + b·d + c·d² + k·d·h, where k is the fourth coefficient.
                        case 19:

                            aCoeff = element.Value[0];
                            bCoeff = element.Value[1];
                            cCoeff = element.Value[2];
                            dCoeff = element.Value[3];
                            calResult = Math.Pow(diamel, 2) * cCoeff + (bCoeff * diamel + aCoeff) + hel * diamel * dCoeff;
                            break;
                    }
                    // A result in Units.gr is divided by 1000, so 2500 becomes 2.5; any other
                    // biomass unit is returned unscaled.
                    if (noedParam.UnitsBiomas == Units.gr)
                    {
                        calResult = calResult / 1000;
                    }

                    return calResult;
                }
                // Reached only when the species' parameter map is empty.
                return 0;
            }
            catch (Exception e)
            {
                // Exceptions, such as a missing CustomUnitParmDic entry or too few coefficients,
                // are reported and give 0.
                Debug.WriteLine(e.Message);
                MessageBox.Show("Error on Error on method  DataStrctUnCultived::CalculatingTreeBiomCustomized:  " + e.Message);
            }

            return 0;
        }
        /// <summary>
        /// Evaluates the built-in equation for one tree, chosen by its species code and, within
        /// some species, by diameter type and size. Each branch converts the diameter, and the
        /// height where used, into its equation's units and checks the diameter against the
        /// equation's range, asking the user when it falls outside; declining returns 0. An
        /// unsupported diameter type, a height of 0 or below where height is used, an unlisted
        /// code, or an exception also gives 0, which the caller treats as a rejected tree.
        /// </summary>
        double CalculatingTreeBiomass(string spp, int Plot, int tree, string DiamType, double diameter, double height)
        {
            // DiamType arrives as the upper-case code set by ValidatingAndCreatingNoued, so plain
            // equality tests are enough. unitD and unitH only record the units each branch works
            // in; the conversions receive their units directly.
            double biomass;
            Units unitD, unitH;
            double ln_result, ln_result_low, ln_result_high, product;
            string range = null;

            try
            {
                biomass = 0;
                ln_result = 0;
                ln_result_high = 0;
                // Pattern shared by most DBH equations below: product = d²·h with d in cm and h in
                // m, then biomass = product·high − product·low. For SAB with d = 10 cm and h = 8
                // m: product 800, 800·0.018308 = 14.6464, 800·0.002258 = 1.8064, biomass ≈ 12.84.
                if (spp == "SAB")
                {
                    unitD = Units.cm;
                    unitH = Units.m;
                    double limitLow = 5.7;
                    double upperLimit = 27.4;
                    double diamel = ConvertingDiamterUnits(Units.cm, diameter);
                    if (height > 0)
                    {
                        double heel = ConvertingHeightUnits(Units.m, height);
                        if (DiamType == "DBH")
                        {
                            // The range is inclusive at both ends: 5.7 and 27.4 pass without a
                            // question, while 5.69 triggers it. Accepting lets the equation run on
                            // the out-of-range value unchanged.
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                    return 0;
                            }
                            product = diamel * diamel * heel;
                            ln_result_low = product * 0.002258;
                            ln_result_high = product * 0.018308;
                            ln_result = ln_result_high - ln_result_low;
                            biomass = ln_result;
                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "ERP")
                {
                    unitD = Units.cm;
                    unitH = Units.m;
                    double limitLow = 0.6;
                    double upperLimit = 7.5;
                    double diamel = ConvertingDiamterUnits(Units.cm, diameter);
                    if (DiamType == "DBH")
                    {
                        if (!(limitLow <= diamel && diamel <= upperLimit))
                        {
                            range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                            if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                return 0;
                        }
                        ln_result = Math.Log(diamel) * 2.38 + 4.68;
                        ln_result = Math.Exp(ln_result);
                        ln_result = ln_result / 1000;
                        biomass = ln_result;

                    }
                    else
                        return 0;
                }
                else if (spp == "ERR")
                {
                    unitD = Units.cm;
                    unitH = Units.m;
                    double limitLow = 5.7;
                    double upperLimit = 45.2;
                    double diamel = ConvertingDiamterUnits(Units.cm, diameter);
                    if (height > 0)
                    {
                        double heel = ConvertingHeightUnits(Units.m, height);
                        if (DiamType == "DBH")
                        {
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                    return 0;
                            }
                            product = diamel * diamel * heel;
                            ln_result_low = product * 0.000499;
                            ln_result_high = product * 0.02172;
                            ln_result = ln_result_high - ln_result_low;
                            biomass = ln_result;

                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "ERA")
                {
                    unitD = Units.cm;
                    unitH = Units.m;
                    double limitLow = 5.3;
                    double upperLimit = 45.3;
                    double diamel = ConvertingDiamterUnits(Units.cm, diameter);
                    if (height > 0)
                    {
                        double heel = ConvertingHeightUnits(Units.m, height);
                        if (DiamType == "DBH")
                        {
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                    return 0;
                            }
                            product = diamel * diamel * heel;
                            ln_result_low = product * 0.000394;
                            ln_result_high = product * 0.022011;
                            ln_result = ln_result_high - ln_result_low;
                            biomass = ln_result;

                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "ERS")
                {
                    unitD = Units.cm;
                    unitH = Units.m;
                    double limitLow = 5.1;
                    double upperLimit = 57.8;
                    double diamel = ConvertingDiamterUnits(Units.cm, diameter);
                    if (height > 0)
                    {
                        double heel = ConvertingHeightUnits(Units.m, height);
                        if (DiamType == "DBH")
                        {
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                    return 0;
                            }
                            product = diamel * diamel * heel;
                            ln_result_low = product * 0.000526;
                            ln_result_high = product * 0.026724;
                            ln_result = ln_result_high - ln_result_low;
                            biomass = ln_result;

                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "AUL")
                {
                    unitD = Units.mm;
                    unitH = Units.cm;
                    double limitLow = 11.0;
                    double upperLimit = 68.0;
                    double diamel = ConvertingDiamterUnits(Units.mm, diameter);
                    if (height > 0)
                    {
                        double heel = ConvertingHeightUnits(Units.cm, height);
                        if (DiamType == "DBH")
                        {
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.mm, range))
                                    return 0;
                            }
                            ln_result = Math.Pow(diamel, 2.17022) * Math.Pow(heel, 0.30955) * 0.11644;
                            ln_result = ln_result / 1000;
                            biomass = ln_result;
                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "AME")
                {
                    unitD = Units.mm;
                    unitH = Units.cm;
                    double limitLow = 8.0;
                    double upperLimit = 30;
                    double diamel = ConvertingDiamterUnits(Units.mm, diameter);
                    if (height > 0)
                    {
                        double heel = ConvertingHeightUnits(Units.cm, height);
                        if (DiamType == "DRC")
                        {
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.mm, range))
                                    return 0;
                            }
                            ln_result = Math.Pow(heel, 1.5153692) * Math.Pow(diamel, 1.5485591) * 0.0005904;
                            ln_result = ln_result / 1000;
                            biomass = ln_result;
                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "BOJ")
                {
                    unitD = Units.cm;
                    double diamel = ConvertingDiamterUnits(Units.cm, diameter);
                    if (DiamType == "DBH")
                    {
                        double limitLow = 2.0;
                        double upperLimit = 12;
                        if (height > 0)
                        {
                            // For diameters up to 12 cm only values below 2 cm raise the range
                            // question, because this branch already implies the upper bound.
                            if (diamel <= upperLimit)
                            {
                                unitH = Units.cm;
                                double heel = ConvertingHeightUnits(Units.cm, height);
                                if (limitLow > diamel)
                                {
                                    range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                    if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                        return 0;
                                }
                                // product = (d/2)²·h·π/2 with d in cm and h in cm; two log10
                                // curves are evaluated and their difference divided by 1000. For d
                                // = 10 cm and h = 500 cm: product ≈ 19635, high ≈ 23055, low ≈
                                // 432, biomass ≈ 22.6.
                                double Radio = diamel * 0.5;
                                product = Math.Pow(Radio, 2) * heel * (Math.PI / 2);
                                ln_result_low = Math.Log10(product) * 0.455 + 0.682;
                                ln_result_low = Math.Pow(10, ln_result_low);
                                ln_result_high = Math.Log10(product) * 0.931 + 0.366;
                                ln_result_high = Math.Pow(10, ln_result_high);
                                ln_result = ln_result_high - ln_result_low;
                                ln_result = ln_result / 1000;
                                biomass = ln_result;
                            }
                            else
                            {
                                // Above 12 cm the range becomes 6.2–70.3 cm. Since the diameter
                                // already exceeds 12, only values above 70.3 lead to the question.
                                upperLimit = 70.3;
                                limitLow = 6.2;
                                unitH = Units.m;
                                double heel = ConvertingHeightUnits(Units.m, height);
                                if (!(limitLow <= diamel && diamel <= upperLimit))
                                {
                                    if (upperLimit < diamel)
                                    {
                                        range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                        if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                            return 0;
                                    }
                                    else
                                        return 0;
                                }
                                product = diamel * diamel * heel;
                                ln_result_low = product * 0.000343;
                                ln_result_high = product * 0.024822;
                                ln_result = ln_result_high - ln_result_low;
                                biomass = ln_result;
                            }
                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "BOP")
                {
                    if (DiamType == "DBH")
                    {
                        double limitLow = 15.0;
                        double upperLimit = 63;
                        unitD = Units.mm;
                        double diamel = ConvertingDiamterUnits(Units.mm, diameter);
                        if (height > 0)
                        {
                            if (diamel <= upperLimit)
                            {
                                unitH = Units.cm;
                                double heel = ConvertingHeightUnits(Units.cm, height);
                                if (limitLow > diamel)
                                {
                                    range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                    if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.mm, range))
                                        return 0;
                                }
                                // d^2.4408·h^−0.6207·16.134/1000 with d in mm and h in cm. Because
                                // height has a negative exponent, a taller tree of the same
                                // diameter gives a smaller value.
                                ln_result = Math.Pow(heel, -0.6207) * Math.Pow(diamel, 2.4408) * 16.134;
                                ln_result = ln_result / 1000;
                                biomass = ln_result;
                            }
                            else
                            {
                                upperLimit = 32.7;
                                limitLow = 5.4;
                                diamel = ConvertingDiamterUnits(Units.cm, diameter);
                                unitH = Units.m;
                                unitD = Units.cm;
                                double heel = ConvertingHeightUnits(Units.m, height);
                                if (!(limitLow <= diamel && diamel <= upperLimit))
                                {
                                    if (upperLimit < diamel)
                                    {
                                        range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                        if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                            return 0;
                                    }
                                    else
                                        return 0;
                                }
                                product = diamel * diamel * heel;
                                ln_result_low = product * 0.000859;
                                ln_result_high = product * 0.023468;
                                ln_result = ln_result_high - ln_result_low;
                                biomass = ln_result;
                            }
                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "BOG")
                {
                    unitD = Units.cm;
                    unitH = Units.m;
                    double limitLow = 1.0;
                    double upperLimit = 23;
                    double diamel = ConvertingDiamterUnits(Units.cm, diameter);
                    if (height > 0)
                    {
                        double heel = ConvertingHeightUnits(Units.m, height);
                        if (DiamType == "DBH")
                        {
                            double ln1;
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                    return 0;
                            }
                            ln1 = Math.Log(heel) * 0.3728;
                            ln_result = Math.Log(diamel) * 2.0483 - 2.3174 + ln1;
                            ln_result = Math.Exp(ln_result);
                            biomass = ln_result;

                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "CO" || spp == "COR" || spp == "COC" || spp == "SAC")
                {
                    unitD = Units.mm;
                    unitH = Units.cm;
                    double limitLow = 11.0;
                    double upperLimit = 45.0;
                    double diamel = ConvertingDiamterUnits(Units.mm, diameter);
                    if (height > 0)
                    {
                        double heel = ConvertingHeightUnits(Units.cm, height);
                        if (DiamType == "DRC")
                        {
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.mm, range))
                                    return 0;
                            }
                            ln_result = 412.93011 - diamel * 58.33215 + diamel * diamel * 0.85505 + heel * diamel * 0.12816;
                            ln_result = ln_result / 1000;
                            biomass = ln_result;

                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "HEG")
                {
                    unitD = Units.cm;
                    unitH = Units.m;
                    double limitLow = 6.1;
                    double upperLimit = 46.3;
                    double diamel = ConvertingDiamterUnits(Units.cm, diameter);
                    if (height > 0)
                    {
                        double heel = ConvertingHeightUnits(Units.m, height);
                        if (DiamType == "DBH")
                        {

                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                    return 0;
                            }
                            product = diamel * diamel * heel;
                            ln_result_low = product * 0.000356;
                            ln_result_high = product * 0.024903;
                            ln_result = ln_result_high - ln_result_low;
                            biomass = ln_result;

                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "FRA")
                {
                    unitD = Units.cm;
                    double limitLow = 0.5;
                    double upperLimit = 6.14;
                    double diamel = ConvertingDiamterUnits(Units.cm, diameter);
                    if (height > 0)
                    {
                        unitH = Units.m;
                        double heel = ConvertingHeightUnits(Units.m, height);
                        if (DiamType == "DRC")
                        {
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                    return 0;
                            }
                            ln_result = Math.Log10(diamel * diamel * heel) * 0.9923 + 1.3518;
                            ln_result = Math.Pow(10, ln_result);
                            ln_result = ln_result / 1000;
                            biomass = ln_result;

                        }
                        else if (DiamType == "DBH")
                        {


                            // The DBH range replaces the DRC limits set above and is checked on
                            // the same diameter in cm.
                            limitLow = 5.9;
                            upperLimit = 53.7;
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                    return 0;
                            }
                            product = diamel * diamel * heel;
                            ln_result_low = product * 0.0003428;
                            ln_result_high = product * 0.023684;
                            ln_result = ln_result_high - ln_result_low;
                            biomass = ln_result;

                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "EPB")
                {
                    unitD = Units.cm;
                    unitH = Units.m;
                    double limitLow = 6.3;
                    double upperLimit = 35.8;
                    double diamel = ConvertingDiamterUnits(Units.cm, diameter);
                    if (height > 0)
                    {
                        double heel = ConvertingHeightUnits(Units.m, height);
                        if (DiamType == "DBH")
                        {
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                    return 0;
                            }
                            product = diamel * diamel * heel;
                            ln_result_low = product * 0.001657;
                            ln_result_high = product * 0.018219;
                            ln_result = ln_result_high - ln_result_low;
                            biomass = ln_result;

                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "EPN")
                {
                    if (DiamType == "DRC")
                    {
                        double limitLow = 5.0;
                        double upperLimit = 21.0;
                        unitD = Units.mm;
                        unitH = Units.cm;
                        double diamel = ConvertingDiamterUnits(Units.mm, diameter);
                        if (height > 0)
                        {
                            double heel = ConvertingHeightUnits(Units.cm, height);
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.mm, range))
                                    return 0;
                            }
                            // Here the two terms are added, not subtracted: 0.1533·d^1.9379 +
                            // 0.0194·h^0.8422·d^1.3156, then divided by 1000.
                            ln_result_low = Math.Pow(diamel, 1.9379) * 0.1533;
                            ln_result_high = Math.Pow(heel, 0.8422) * Math.Pow(diamel, 1.3156) * 0.0194;
                            ln_result = ln_result_high + ln_result_low;
                            ln_result = ln_result / 1000;
                            biomass = ln_result;

                        }
                        else
                            return 0;
                    }
                    else if (DiamType == "DBH")
                    {
                        double limitLow = 5.2;
                        double upperLimit = 22.2;
                        unitD = Units.cm;
                        double diamel = ConvertingDiamterUnits(Units.cm, diameter);
                        if (height > 0)
                        {
                            unitH = Units.m;
                            double heel = ConvertingHeightUnits(Units.m, height);
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                    return 0;
                            }
                            product = diamel * diamel * heel;
                            ln_result_low = product * 0.0003031;
                            ln_result_high = product * 0.02267;
                            ln_result = ln_result_high - ln_result_low;
                            biomass = ln_result;

                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "PIG")
                {
                    if (DiamType == "DRC")
                    {
                        unitD = Units.mm;
                        unitH = Units.cm;
                        double limitLow = 8.0;
                        double upperLimit = 39.0;
                        double diamel = ConvertingDiamterUnits(Units.mm, diameter);
                        if (height > 0)
                        {
                            double heel = ConvertingHeightUnits(Units.cm, height);
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.mm, range))
                                    return 0;
                            }
                            ln_result_low = Math.Pow(diamel, 2.8497) * 0.0072;
                            ln_result_high = Math.Pow(heel, 0.8049) * Math.Pow(diamel, 1.6677) * 0.0098;
                            ln_result = ln_result_high + ln_result_low;
                            ln_result = ln_result / 1000;
                            biomass = ln_result;
                        }
                        else
                            return 0;
                    }
                    else if (DiamType == "DBH")
                    {
                        double limitLow = 8.8;
                        double upperLimit = 26.8;
                        unitD = Units.cm;
                        double diamel = ConvertingDiamterUnits(Units.cm, diameter);
                        if (height > 0)
                        {
                            unitH = Units.m;
                            double heel = ConvertingHeightUnits(Units.m, height);
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                    return 0;
                            }
                            product = diamel * diamel * heel;
                            ln_result_low = product * 0.001042;
                            ln_result_high = product * 0.018994;
                            ln_result = ln_result_high - ln_result_low;
                            biomass = ln_result;

                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "PIR")
                {
                    if (DiamType == "DRC")
                    {
                        double limitLow = 5.0;
                        double upperLimit = 21.0;
                        unitD = Units.mm;
                        unitH = Units.cm;
                        double diamel = ConvertingDiamterUnits(Units.mm, diameter);
                        if (height > 0)
                        {
                            double heel = ConvertingHeightUnits(Units.cm, height);
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.mm, range))
                                    return 0;
                            }
                            ln_result_low = Math.Pow(diamel, 2.9005) * 0.0037;
                            ln_result_high = Math.Pow(heel, 0.6531) * Math.Pow(diamel, 1.6522) * 0.0215;
                            ln_result = ln_result_high + ln_result_low;
                            ln_result = ln_result / 1000;
                            biomass = ln_result;
                        }
                        else
                            return 0;
                    }
                    else if (DiamType == "DBH")
                    {
                        double limitLow = 5.4;
                        double upperLimit = 55.1;
                        unitD = Units.cm;
                        double diamel = ConvertingDiamterUnits(Units.cm, diameter);
                        if (height > 0)
                        {
                            unitH = Units.m;
                            double heel = ConvertingHeightUnits(Units.m, height);
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                    return 0;
                            }
                            product = diamel * diamel * heel;
                            ln_result_low = product * 0.001048;
                            ln_result_high = product * 0.017147;
                            ln_result = ln_result_high - ln_result_low;
                            biomass = ln_result;

                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "PEB")
                {
                    if (DiamType == "DBH")
                    {
                        double limitLow = 12.0;
                        double upperLimit = 76.0;
                        unitD = Units.mm;
                        double diamel = ConvertingDiamterUnits(Units.mm, diameter);
                        if (height > 0)
                        {
                            if (diamel <= upperLimit)
                            {
                                unitH = Units.cm;
                                double heel = ConvertingHeightUnits(Units.cm, height);
                                if (limitLow > diamel)
                                {
                                    range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                    if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.mm, range))
                                        return 0;
                                }
                                ln_result = Math.Pow(diamel, 0.8681) * Math.Pow(heel, 3.0970) * 0.0000003273;
                                ln_result = ln_result / 1000;
                                biomass = ln_result;
                            }
                            else
                            {
                                upperLimit = 53.2;
                                limitLow = 6.6;
                                unitH = Units.m;
                                unitD = Units.cm;
                                diamel = ConvertingDiamterUnits(Units.cm, diameter);
                                double heel = ConvertingHeightUnits(Units.m, height);
                                if (!(limitLow <= diamel && diamel <= upperLimit))
                                {
                                    if (upperLimit < diamel)
                                    {
                                        range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                        if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                            return 0;
                                    }
                                    else
                                        return 0;
                                }
                                product = diamel * diamel * heel;
                                ln_result_low = product * 0.000303;
                                ln_result_high = product * 0.018505;
                                ln_result = ln_result_high - ln_result_low;
                                biomass = ln_result;
                            }
                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "PEG")
                {
                    unitD = Units.cm;
                    double limitLow = 0.68;
                    double upperLimit = 7.49;
                    double diamel = ConvertingDiamterUnits(Units.cm, diameter);
                    if (height > 0)
                    {
                        unitH = Units.m;
                        double heel = ConvertingHeightUnits(Units.m, height);
                        if (DiamType == "DRC")
                        {
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                    return 0;
                            }
                            ln_result = Math.Log10(diamel * diamel * heel) * 0.9326 + 1.2575;
                            ln_result = Math.Pow(10, ln_result);
                            ln_result = ln_result / 1000;
                            biomass = ln_result;

                        }

                        else if (DiamType == "DBH")
                        {
                            limitLow = 5.4;
                            upperLimit = 39.2;
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                    return 0;
                            }
                            product = diamel * diamel * heel;
                            ln_result_low = product * 0.000379;
                            ln_result_high = product * 0.018577;
                            ln_result = ln_result_high - ln_result_low;
                            biomass = ln_result;

                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "PET")
                {
                    if (DiamType == "DBH")
                    {
                        double limitLow = 13.0;
                        double upperLimit = 57.0;
                        unitD = Units.mm;
                        double diamel = ConvertingDiamterUnits(Units.mm, diameter);
                        if (height > 0)
                        {
                            if (diamel <= upperLimit)
                            {
                                unitH = Units.cm;
                                double heel = ConvertingHeightUnits(Units.cm, height);
                                if (limitLow > diamel)
                                {
                                    range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                    if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.mm, range))
                                        return 0;
                                }
                                ln_result = Math.Pow(heel, 0.6639) * Math.Pow(diamel, 2.22387) * 0.34905;
                                ln_result = ln_result / 1000;
                                biomass = ln_result;
                            }
                            else
                            {
                                limitLow = 5.2;
                                upperLimit = 43.5;
                                unitD = Units.cm;
                                unitH = Units.m;
                                diamel = ConvertingDiamterUnits(Units.cm, diameter);
                                double heel = ConvertingHeightUnits(Units.m, height);
                                if (!(limitLow <= diamel && diamel <= upperLimit))
                                {
                                    if (upperLimit < diamel)
                                    {
                                        range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                        if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                            return 0;
                                    }
                                    else
                                        return 0;
                                }
                                product = diamel * diamel * heel;
                                ln_result_low = product * 0.00051;
                                ln_result_high = product * 0.020785;
                                ln_result = ln_result_high - ln_result_low;
                                biomass = ln_result;
                            }
                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "PRP")
                {
                    if (height > 0)
                    {
                        unitH = Units.cm;
                        double heel = ConvertingHeightUnits(Units.cm, height);
                        if (DiamType == "DBH")
                        {
                            double limitLow = 15.0;
                            double upperLimit = 44;
                            unitD = Units.mm;
                            double diamel = ConvertingDiamterUnits(Units.mm, diameter);
                            if (diamel <= upperLimit)
                            {
                                if (limitLow > diamel)
                                {
                                    range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                    if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.mm, range))
                                        return 0;
                                }
                                // (92.69·d − 1561 − 2.473·d² + 0.2362·h·d)/1000. For d = 20 mm and
                                // h = 200 cm: 1853.8 − 1561 − 989.2 + 944.8 = 248.4, giving
                                // 0.2484.
                                ln_result = diamel * 92.69 - 1561 - diamel * diamel * 2.473 + heel * diamel * 0.2362;
                                ln_result = ln_result / 1000;
                                biomass = ln_result;
                            }
                            else
                            {
                                upperLimit = 12;
                                limitLow = 2.0;
                                unitD = Units.cm;
                                diamel = ConvertingDiamterUnits(Units.cm, diameter);
                                if (!(limitLow <= diamel && diamel <= upperLimit))
                                {
                                    if (upperLimit < diamel)
                                    {
                                        range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                        if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                            return 0;
                                    }
                                    else
                                        return 0;
                                }
                                double Radio = diamel * 0.5;
                                // (d/2)²·(π/2)·h with d in cm and h in cm. Here the result is
                                // 10^high − 10^low, each power taken separately, then divided by
                                // 1000.
                                double surfaceBasalis = Radio * Radio * (Math.PI / 2) * heel;
                                ln_result_low = Math.Log10(surfaceBasalis) * 0.739 + 0.753;
                                ln_result_high = Math.Log10(surfaceBasalis) * 0.899 + 0.187;
                                ln_result = Math.Pow(10, ln_result_high) - Math.Pow(10, ln_result_low);
                                ln_result = ln_result / 1000;
                                biomass = ln_result;
                            }
                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "CET")
                {
                    unitD = Units.cm;
                    double limitLow = 0.37;
                    double upperLimit = 6.83;
                    double diamel = ConvertingDiamterUnits(Units.cm, diameter);
                    if (height > 0)
                    {
                        unitH = Units.m;
                        double heel = ConvertingHeightUnits(Units.m, height);
                        if (DiamType == "DRC")
                        {
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                    return 0;
                            }
                            ln_result = Math.Log10(diamel * diamel * heel) * 1.0748 + 1.2138;
                            ln_result = Math.Pow(10, ln_result);
                            ln_result = ln_result / 1000;
                            biomass = ln_result;

                        }
                        else if (DiamType == "DBH")
                        {


                            limitLow = 6.4;
                            upperLimit = 49.6;
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                    return 0;
                            }
                            product = diamel * diamel * heel;
                            ln_result_low = product * 0.000275;
                            ln_result_high = product * 0.022124;
                            ln_result = ln_result_high - ln_result_low;
                            biomass = ln_result;

                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "CER")
                {
                    double limitLow = 15.0;
                    double upperLimit = 44.0;
                    unitD = Units.mm;
                    double diamel = ConvertingDiamterUnits(Units.mm, diameter);
                    if (DiamType == "DBH")
                    {
                        if (!(limitLow <= diamel && diamel <= upperLimit))
                        {
                            range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                            if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.mm, range))
                                return 0;
                        }
                        if (height > 0)
                        {
                            unitH = Units.cm;
                            double heel = ConvertingHeightUnits(Units.cm, height);
                            ln_result = diamel * 92.69 - 1561 - diamel * diamel * 2.473 + heel * diamel * 0.2362;
                            ln_result = ln_result / 1000;
                            biomass = ln_result;
                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "PRV")
                {
                    if (DiamType == "DBH")
                    {
                        double limitLow = 15.0;
                        double upperLimit = 44.0;
                        unitD = Units.mm;
                        double diamel = ConvertingDiamterUnits(Units.mm, diameter);
                        if (diamel <= upperLimit)
                        {
                            if (limitLow > diamel)
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.mm, range))
                                    return 0;
                            }
                            if (height > 0)
                            {
                                unitH = Units.cm;
                                double heel = ConvertingHeightUnits(Units.cm, height);
                                ln_result = diamel * 92.69 - 1561 - diamel * diamel * 2.473 + heel * diamel * 0.2362;
                                ln_result = ln_result / 1000;
                                biomass = ln_result;
                            }
                            else
                                return 0;
                        }
                        else
                        {
                            limitLow = 2.5;
                            upperLimit = 7.62;
                            unitD = Units.cm;
                            diamel = ConvertingDiamterUnits(Units.cm, diameter);
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                if (upperLimit < diamel)
                                {
                                    range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                    if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                        return 0;
                                }
                                else
                                    return 0;
                            }
                            // For d = 5.08 cm: 5.08/2.54 = 2, low = 10^(0.367 + 2.554) ≈ 833.6,
                            // high = 10^(0.6032 + 2.876) ≈ 3014.8, so (833.6 + 3014.8)/1000 ≈
                            // 3.85.
                            double Pi_DbhDiv254 = diamel / 2.54;
                            ln_result_low = Math.Log10(Pi_DbhDiv254) * 1.2191 + 2.554;
                            ln_result_high = Math.Log10(Pi_DbhDiv254) * 2.0038 + 2.876;
                            ln_result = Math.Pow(10, ln_result_high) + Math.Pow(10, ln_result_low);
                            ln_result = ln_result / 1000;
                            biomass = ln_result;
                        }
                    }
                    else
                        return 0;
                }
                else if (spp == "CHR")
                {
                    unitD = Units.cm;
                    double limitLow = 0.22;
                    double upperLimit = 3.99;
                    double diamel = ConvertingDiamterUnits(Units.cm, diameter);
                    if (DiamType == "DRC")
                    {
                        if (!(limitLow <= diamel && diamel <= upperLimit))
                        {
                            range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                            if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                return 0;
                        }
                        ln_result_low = Math.Pow(diamel, 2.198) * 11.694;
                        ln_result_high = Math.Pow(diamel, 2.649) * 44.726;
                        ln_result = ln_result_high - ln_result_low;
                        ln_result = ln_result / 1000;
                        biomass = ln_result;
                    }

                    else if (DiamType == "DBH")
                    {
                        limitLow = 5.5;
                        upperLimit = 55.3;
                        if (height > 0)
                        {
                            unitH = Units.m;
                            double heel = ConvertingHeightUnits(Units.m, height);
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                    return 0;
                            }
                            product = diamel * diamel * heel;
                            ln_result_low = product * 0.000669;
                            ln_result_high = product * 0.02971;
                            ln_result = ln_result_high - ln_result_low;
                            biomass = ln_result;
                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "SAL")
                {
                    unitD = Units.mm;
                    unitH = Units.cm;
                    double limitLow = 8.0;
                    double upperLimit = 46;

                    double diamel = ConvertingDiamterUnits(Units.mm, diameter);
                    if (height > 0)
                    {
                        double heel = ConvertingHeightUnits(Units.cm, height);
                        if (DiamType == "DBH")
                        {
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.mm, range))
                                    return 0;
                            }
                            ln_result = Math.Pow(heel, 1.346887) * Math.Pow(diamel, 1.233489) * 0.005941;
                            ln_result = ln_result / 1000;
                            biomass = ln_result;
                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "SOA")
                {
                    unitD = Units.mm;
                    unitH = Units.cm;
                    double limitLow = 8.0;
                    double upperLimit = 35.0;
                    double diamel = ConvertingDiamterUnits(Units.mm, diameter);
                    if (height > 0)
                    {
                        double heel = ConvertingHeightUnits(Units.cm, height);
                        if (DiamType == "DBH")
                        {
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.mm, range))
                                    return 0;
                            }
                            product = Math.Pow(diamel, 2.0951) * 13.4382;
                            ln_result = Math.Pow(heel, -0.4311) * product;
                            ln_result = ln_result / 1000;
                            biomass = ln_result;
                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "THO")
                {
                    unitD = Units.cm;
                    double limitLow = 0.30;
                    double upperLimit = 5.10;
                    double diamel = ConvertingDiamterUnits(Units.cm, diameter);
                    if (DiamType == "D15")
                    {
                        if (!(limitLow <= diamel && diamel <= upperLimit))
                        {
                            range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                            if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                return 0;
                        }
                        ln_result = Math.Pow(diamel, 2.244) * 30.8;
                        ln_result = ln_result / 1000;
                        biomass = ln_result;


                    }
                    else if (DiamType == "DBH")
                    {
                        limitLow = 5.10;
                        upperLimit = 38.8;
                        if (height > 0)
                        {
                            unitH = Units.m;
                            double heel = ConvertingHeightUnits(Units.m, height);
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                    return 0;
                            }
                            product = diamel * diamel * heel;
                            ln_result_low = product * 0.001766;
                            ln_result_high = product * 0.014242;
                            ln_result = ln_result_high - ln_result_low;
                            biomass = ln_result;

                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "PRU")
                {
                    unitD = Units.cm;
                    double limitLow = 5.3;
                    double upperLimit = 51.4;
                    double diamel = ConvertingDiamterUnits(Units.cm, diameter);
                    if (height > 0)
                    {
                        unitH = Units.m;
                        double heel = ConvertingHeightUnits(Units.m, height);
                        if (DiamType == "DBH")
                        {
                            if (!(limitLow <= diamel && diamel <= upperLimit))
                            {
                                range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                                if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.cm, range))
                                    return 0;
                            }
                            product = diamel * diamel * heel;
                            ln_result_low = product * 0.00132;
                            ln_result_high = product * 0.019949;
                            ln_result = ln_result_high - ln_result_low;
                            biomass = ln_result;

                        }
                        else
                            return 0;
                    }
                    else
                        return 0;
                }
                else if (spp == "TSH")
                {
                    unitD = Units.mm;
                    double limitLow = 1.0;
                    double upperLimit = 29.0;
                    double diamel = ConvertingDiamterUnits(Units.mm, diameter);
                    if (DiamType == "DRC")
                    {
                        if (!(limitLow <= diamel && diamel <= upperLimit))
                        {
                            range = Convert.ToString(limitLow) + " - " + Convert.ToString(upperLimit);
                            if (!_Asking_ToAcceptDataDim(spp, Plot, tree, diameter, diamel, Units.mm, range))
                                return 0;
                        }
                        ln_result = Math.Log(diamel) * 2.7891 - 3.0539;
                        ln_result = Math.Exp(ln_result);
                        ln_result = ln_result / 1000;
                        biomass = ln_result;

                    }
                    else
                        return 0;
                }
                else
                {
                    // Codes present in sppDic but without an equation here end with 0, which the
                    // caller reports as invalid data for the equation.
                    return 0;
                }

                return biomass;
            }
            catch (Exception e)
            {
                // Exceptions are reported in the current language and give 0, so the caller then
                // shows its own invalid-data message as well.
                Debug.WriteLine(e.Message);
                if (BiomassUtilities.Lng == "English")
                {
                    MessageBox.Show("Error on method  DataStrctUnCultived::CalculatingTreeBiomass(). Erreur:" + e.Message);
                }
                if (BiomassUtilities.Lng == "Francais")
                {
                    MessageBox.Show("Erreur sur la méthode DataStrctUnCultived::CalculatingTreeBiomass().  Erreur:" + e.Message);
                }
            }
            return 0;
        }

        /// <summary>
        /// Asks whether to go on with an out-of-range diameter, and returns true only on Yes.
        /// diameter is the value as entered and diamConv the value in diamUnits. When they differ
        /// the message shows both, naming the entered unit as the other one of cm and mm. For
        /// example, 2.5 entered in cm against an mm range reads "2.5cm after the convertion to mm :
        /// 25mm".
        /// </summary>
        Boolean _Asking_ToAcceptDataDim(string code_spp, int Plot, int tree, double diameter, double diamConv, Units diamUnits, string range)
        {
            string strDiamUnits, strConvUnits = null;
            StringBuilder sb = null;
            StringBuilder sb2 = null;
            string text_err = null, title_err = null;
            bool convert = false;
            bool ok = false;

            try
            {

                // Equality is the test for whether a conversion happened, so data already in the
                // equation's unit shows a single value.
                if (diameter != diamConv)
                {
                    convert = true;
                    strConvUnits = diamUnits == Units.cm ? "mm" : "cm";
                }
                // Only cm and mm are named: any diamUnits other than cm is shown as mm.
                strDiamUnits = diamUnits == Units.cm ? "cm" : "mm";

                if (BiomassUtilities.Lng == "English")
                {
                    if (convert == true)
                        text_err = "The diameter value: " + Convert.ToString(diameter) + strConvUnits + " after the convertion to " + strDiamUnits + " : " + Convert.ToString(diamConv) + strDiamUnits;
                    else
                        text_err = "The diameter value: " + Convert.ToString(diameter) + strDiamUnits;
                    sb = new StringBuilder();
                    sb.AppendLine("Species code: " + code_spp + " of tree: " + Convert.ToString(tree) + " in plot:  " + Convert.ToString(Plot));
                    sb.AppendLine(text_err);
                    sb.AppendLine(" is not in the range of:  " + range + " " + strDiamUnits + '\n' + " Do you want to continue the biomass calculation?");
                    sb.AppendLine();
                    sb.AppendLine("Refer to user guide for more information on range");
                    text_err = sb.ToString();
                    title_err = "Diameter out of range";
                }

                if (BiomassUtilities.Lng == "Francais")
                {
                    if (convert == true)
                        text_err = "La valeur du diamètre: " + Convert.ToString(diameter) + strConvUnits + " après la convertion en " + strDiamUnits + " : " + Convert.ToString(diamConv) + strDiamUnits;
                    else
                        text_err = "La valuer du diamètre: " + Convert.ToString(diameter) + strDiamUnits;
                    sb2 = new StringBuilder();
                    sb2.AppendLine("Code espèce: " + code_spp + " de l'arbre: " + Convert.ToString(tree) + " dans la parcelle:  " + Convert.ToString(Plot));
                    sb2.AppendLine(text_err);
                    sb2.AppendLine(" n'est pas dans l'intervalle:  " + range + " " + strDiamUnits + '\n' + " Voulez-vous poursuivre le calcul de la biomasse? ");
                    sb2.AppendLine();
                    sb2.AppendLine("Référez vous au guide de l'utilisateur pour plus information sur cet intervalle.");
                    text_err = sb2.ToString();
                    title_err = "Diamètre hors des limites";
                }

                // Yes sets ok; No, or a null text when Lng matches neither language, leaves it
                // false.
                if (MessageBox.Show(text_err, title_err,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes) { ok = true; }
                return ok;

            }
            catch (Exception e)
            {
                // An exception counts as a No, so the calling equation returns 0.
                Debug.WriteLine(e.Message);
                MessageBox.Show("Error on Error on method  _Asking_ToAcceptDataDim():  " + e.Message);
            }
            return false;
        }
        /// <summary>
        /// Converts a diameter from the data unit in _DiameterUnits into diamUnits. Only cm and mm
        /// are handled. A matching unit returns the value as is; data in cm is multiplied by 10
        /// (2.5 → 25 mm) and data in mm is divided by 10 (25 → 2.5 cm). Any other data unit passes
        /// through unchanged.
        /// </summary>
        double ConvertingDiamterUnits(Units diamUnits, double diam)
        {
            double diamConv = diam;
            Units daDiamUnits = _DiameterUnits;
            if (diamUnits == daDiamUnits)
                return diam;
            if (daDiamUnits == Units.cm)
                diamConv = diam * 10;
            if (daDiamUnits == Units.mm)
                diamConv = diamConv / 10;

            return diamConv;

        }
        /// <summary>
        /// Same scheme for heights between cm and m. Data in cm is divided by 100 (150 → 1.5 m) and
        /// data in m is multiplied by 100 (1.5 → 150 cm). A matching unit, or any other data unit,
        /// leaves the value unchanged.
        /// </summary>
        double ConvertingHeightUnits(Units heigtUnit, double height)
        {

            double heightConv = height;
            Units daHeigtUnits = _HeightUnits;
            if (heigtUnit == daHeigtUnits)
                return height;

            if (daHeigtUnits == Units.cm)
            {
                heightConv = height / 100;
            }
            if (daHeigtUnits == Units.m)
            {
                heightConv = heightConv * 100;
            }
            return heightConv;
        }

        /// <summary>
        /// Fills mean and SDMean from per-plot biomass values and returns the Student t value for
        /// count − 1 degrees of freedom, all computed by BiomassStatistics. NbPlotInLand is passed
        /// on to the standard-deviation-of-mean calculation. A null or empty dictionary, or an
        /// exception, returns 0.
        /// </summary>
        public double CalculatingBiomassValues_Simple(ref double mean, ref double SDMean, int NbPlotInLand, Dictionary<int, double> BiomassPlotDic)
        {
            int count; double sumSquares;
            try
            {
                // The ref outputs are reset first, so an empty input reports zeros instead of the
                // caller's earlier values. If an exception occurs after mean is set, mean keeps
                // its computed value.
                mean = 0;
                SDMean = 0;
                sumSquares = 0;
                if (BiomassPlotDic != null && BiomassPlotDic.Count >= 1)
                {
                    count = BiomassPlotDic.Count;
                    mean = BiomassStatistics.CalculatingMean(BiomassPlotDic);
                    sumSquares = BiomassStatistics.CalculatingSumSquares(BiomassPlotDic, mean);
                    SDMean = BiomassStatistics.CalculatingSDMean(count, NbPlotInLand, sumSquares);
                    return BiomassStatistics.GettingStudentT(count - 1);
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                MessageBox.Show("Error: DataStrctUnCultived::CalculatingBiomassValues_Simple(...) :  " + e.Message);
            }
            return 0;
        }
        /// <summary>
        /// Biomass per hectare of each plot: the biomass of all its trees, every species, from
        /// TreeBiomass, divided by PlotArea in hectares. The plot number is the key.
        /// </summary>
        public Dictionary<int, double> Calculating_TreeBiomassPerPlot(double PlotArea)
        {
            // The dictionary starts empty, so when there is no biomass map the caller gets an
            // empty dictionary, not null.
            Dictionary<int, double> plotBiomass = new Dictionary<int, double>();
            try
            {
                if (TreeBiomass != null)
                {
                    foreach (var pair in TreeBiomass)
                    {
                        // Sums every tree of every species in the plot, then divides. Trees of
                        // 1.2, 0.8 and 0.5 on a 0.04 plot give 2.5/0.04 = 62.5. With doubles a
                        // PlotArea of 0 does not throw: it yields infinity, or NaN for a zero sum.
                        plotBiomass.Add(pair.Key, pair.Value.Values.Sum(trees => trees.Values.Sum()) / PlotArea);
                    }
                }
            }
            catch (Exception e)
            {
                // Plots added before an exception are still returned in the partial dictionary.
                Debug.WriteLine(e.Message);
                MessageBox.Show("Error: DataStrctUnCultived::Calculating_TreeBiomassPerPlot(...) :  " + e.Message);
            }
            return plotBiomass;
        }
        /// <summary>
        /// Shows one message box with fixed text, two pieces upper-cased, one of them padded with
        /// spaces; it reads and changes no state of the class.
        /// </summary>
        public void UpperStringTest()
        {
            String s1, s2, s3, s4;
            s1 = "Hola";
            s2 = "        |#                ";
            s3 = " - ";
            s4 = "String^ NonSpac : " + s1.ToUpper() + s3 + "String^ Space" + s2.ToUpper() + "C'est fini ici";
            MessageBox.Show(s4);
        }

        /// <summary>
        /// Standard dispose pattern: with disposing true, ReleaseResources disposes any held form;
        /// with false, nothing is done.
        /// </summary>
        protected virtual void Dispose(Boolean disposing) { if (disposing) { this.ReleaseResources(); } }

        /// <summary>
        /// Public IDisposable entry point: releases resources through Dispose(true), then tells the
        /// runtime not to run a finalizer for this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }//class
}
