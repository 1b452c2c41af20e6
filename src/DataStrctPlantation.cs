/*
 * Turns plantation sample rows into per-tree biomass and plantation statistics, for a simple
 * sample keyed by tree or a stratified sample keyed by stratum then tree. The Filling methods
 * parse rows into lists of diameter-height stem nodes and check them against the stem count each
 * clone's equation uses. The Converting methods then rescale those nodes in place, and the
 * Verifying methods ask the user to confirm outliers. Filling_TreeBiomassPlant applies a
 * clone-specific model per tree, and the CalculatingBiomassValues methods aggregate the results.
 * For stratified data, AddingPairvalueStratdataDic must run before rows load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using static System.Math;
using System.Windows.Forms;
using System.Diagnostics;

namespace BRIDATIX
{
    partial class DataStrctPlantation : IDisposable
    {

        #region Variables****************************

        /// <summary>
        /// Simple-sample data: a tree number maps to a pair whose Key is the stem count typed on
        /// the row and whose Value is the list of diameter-height nodes kept for that tree. The
        /// list can hold fewer nodes than the pairs typed when the clone's equation uses fewer
        /// stems. Filling_plantDataDic fills it, and the Converting, Verifying, biomass and
        /// printing methods read it.
        /// </summary>
        private Dictionary<Int32, KeyValuePair<Int32, List<NoeudStemData>>> plantDataDic;
        /// <summary>
        /// Per-tree biomass for the simple sample, keyed by the same tree numbers as plantDataDic.
        /// Filling_TreeBiomassPlant rebuilds it from scratch, and CalculatingBiomassValues_Simple
        /// and Printing_TreeBiomass read it. Each value is a model result divided by 1000.
        /// </summary>
        private Dictionary<Int32, Double> plantTreeBiomass;

        /// <summary>
        /// Stratified-sample data: stratum number, then tree number, then the same pair of typed
        /// stem count and kept stem nodes used in plantDataDic. A stratum key is created only when
        /// its first accepted tree row is loaded.
        /// </summary>
        private Dictionary<Int32, Dictionary<Int32, KeyValuePair<Int32, List<NoeudStemData>>>> StratplantDataDic;
        /// <summary>
        /// Number of trees in each stratum of the plantation, keyed by stratum number.
        /// Filling_StratplantDataDic refuses a new stratum that is not listed here, and
        /// CalculatingBiomassValues_Strat reads it to weight each stratum, so it must be filled
        /// first.
        /// </summary>
        private Dictionary<int, int> StratdataDic;
        /// <summary>
        /// Per-tree biomass for the stratified sample, keyed by stratum then tree.
        /// CalculatingBiomassValues_Strat and Printing_StratplantTreeBiomass read it. While it is
        /// null, the first returns 0 and the second writes an empty file.
        /// </summary>
        private Dictionary<Int32, Dictionary<Int32, double>> StratplantTreeBiomass;
      #endregion
        #region Constructors
        /// <summary>
        /// All dictionaries start null, and each is created by the method that first loads it, so
        /// the reading methods test for null before walking them.
        /// </summary>
        public DataStrctPlantation()
        {
            this.plantDataDic = null;
            this.plantTreeBiomass = null;

            this.StratplantDataDic = null;
            this.StratdataDic = null;
            this.StratplantTreeBiomass = null;
        }

   
        /// <summary>
        /// Disposes whichever of the five fields holds a runtime object that implements
        /// IDisposable. The fields are not set to null here, so they still hold their references
        /// afterwards.
        /// </summary>
        private void Disposing()
        {
            if (this.plantDataDic is IDisposable) { ((IDisposable)this.plantDataDic).Dispose(); }
            if (this.plantTreeBiomass is IDisposable) { ((IDisposable)this.plantTreeBiomass).Dispose(); }
            if (this.StratplantDataDic is IDisposable) { ((IDisposable)this.StratplantDataDic).Dispose(); }
            if (this.StratdataDic is IDisposable) { ((IDisposable)this.StratdataDic).Dispose(); }
            if (this.StratplantTreeBiomass is IDisposable) { ((IDisposable)this.StratplantTreeBiomass).Dispose(); }

        }

        /// <summary>
        /// Dispose pattern: the work happens only when the argument is true, as it is from
        /// Dispose(). A call with false does nothing.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                this.Disposing();
            }
        }

        /// <summary>
        /// Public entry of the dispose pattern. SuppressFinalize tells the runtime not to run a
        /// finalizer for this object once the fields have been released.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Control dictionaries Methods
        /// <summary>
        /// Drops the stratum tree counts so a new set can be added. Without this,
        /// AddingPairvalueStratdataDic throws on any stratum number left over from an earlier load.
        /// </summary>
        public void cleannigStratdataDic()
        {
            if (this.StratdataDic != null)
            { if (this.StratdataDic is IDisposable) { ((IDisposable)this.StratdataDic).Dispose(); } this.StratdataDic = null; }
        }
        /// <summary>
        /// Drops the simple-sample tree data. Filling_plantDataDic also resets this field itself,
        /// so this call is only needed to clear the data without reloading it.
        /// </summary>
        public void cleannigplantDataDic()
        {
            if (this.plantDataDic != null)
            { if (this.plantDataDic is IDisposable) { ((IDisposable)this.plantDataDic).Dispose(); } this.plantDataDic = null; }
        }
        #endregion

        #region Loading Methods

        /// <summary>
        /// Records how many trees a stratum holds, and creates the dictionary on the first call.
        /// Dictionary.Add throws ArgumentException when the stratum is already present, and nothing
        /// here catches it. Callers must therefore pass each stratum once, or call
        /// cleannigStratdataDic between loads.
        /// </summary>
        public void AddingPairvalueStratdataDic(Int32 IDStratum, Int32 StratNbTrees)
        {
            if (this.StratdataDic == null) { this.StratdataDic = new Dictionary<int, int>(); }

            if (this.StratdataDic != null)
            { this.StratdataDic.Add(IDStratum, StratNbTrees); }
        }
        /// <summary>
        /// Parses stratified rows into a fresh StratplantDataDic. Each row holds the stratum, the
        /// tree, the typed stem count, then one or more diameter-height pairs. Rows are handled in
        /// order, and the first bad row shows a message and stops the load with StopAndKO. Rows
        /// accepted before it stay in the dictionary. IDClone sets how many stems the biomass
        /// equation uses, which decides whether a tree's list is kept, trimmed or needs the user's
        /// approval.
        /// </summary>
        public ResultCase Filling_StratplantDataDic(String[] tempArray, int IDClone)
        {

            if (this.StratplantDataDic != null)
            { 
               
                // Earlier stratified data is discarded, so the null test below always builds a new
                // dictionary and rows from a previous load cannot collide with new ones.
                this.StratplantDataDic = null;
            }

            String[] dataOfLine = null;
            Int32 Stratum;
            Int32 Tree;
            Int32 StemNumber;
            List<NoeudStemData> listStem;
            Boolean stemNumberNotConsistent;
      
            try
            {


                if (StratplantDataDic == null)
                {
                    StratplantDataDic = new Dictionary<Int32, Dictionary<Int32, KeyValuePair<Int32, List<NoeudStemData>>>>();
                    
                    if (StratplantDataDic != null)
                    {
                        foreach (string row in tempArray)
                        {
                            
                            // An empty string ends the load successfully and ignores any later
                            // rows, so a trailing blank entry is accepted. A row of only spaces is
                            // not empty: it splits into zero tokens and is rejected by the length
                            // check.
                            if (row == "")
                            {
                                
                                return ResultCase.AllRecordsLoaded;
                            }
                            // 3 - Extraction des données Stratum, Tree...            
                            char[] delimiterChars = { '\t', ',' , ' '};
                            // Tab, comma and space all separate fields, and runs of them collapse,
                            // so "1,4,2,12.5,150" and "1 4 2 12.5 150" parse the same way. Because
                            // the comma is a separator, a decimal comma such as 12,5 becomes two
                            // tokens.
                            dataOfLine = row.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                            Int32 LenOfDataOfLine = dataOfLine.Length;
                            // Three leading integers plus at least one complete diameter-height
                            // pair give an odd count of 5 or more: 5 tokens for one stem, 7 for
                            // two, and so on. A row with a dangling diameter (6 tokens) or with no
                            // pairs (3 tokens) goes to the rejection branch.
                            if (LenOfDataOfLine > 4 && LenOfDataOfLine % 2 != 0)
                            {
                                
                                // Stratum, tree and typed stem count must all parse as integers,
                                // and any failure stops the load. ValidatingAndCreatingListNoued
                                // parses the pair values later.
                                if (Int32.TryParse(dataOfLine[0], out Stratum) && Int32.TryParse(dataOfLine[1], out Tree) && Int32.TryParse(dataOfLine[2], out StemNumber))
                                {
                                        stemNumberNotConsistent = false;

                                        // This branch handles a stratum that already has a tree.
                                        // The other branch creates the stratum entry, and first
                                        // requires a tree count for it in StratdataDic.
                                        if (StratplantDataDic.ContainsKey(Stratum))
                                        {
                                            // A tree number may appear only once per stratum. The
                                            // same tree number in a different stratum is allowed.
                                            if ((StratplantDataDic[Stratum].ContainsKey(Tree)))
                                            {
                                                if (BiomassUtilities.Lng == "English") { MessageBox.Show("Data in line of stratum" + dataOfLine[0] + " Tree: " + dataOfLine[1] + " were already loaded "); }
                                                if (BiomassUtilities.Lng == "Francais") { MessageBox.Show("Les données à la ligne de la strate:  " + dataOfLine[0] + " arbre numéro  " + dataOfLine[1] + "  ont déjà été chargées"); }
                                                return ResultCase.StopAndKO;
                                            }
                                            listStem = null;
                                            // false makes pair parsing start at token 3, after
                                            // stratum, tree and stem count. A null result means a
                                            // pair failed to parse, and the callee has already
                                            // shown a message.
                                            listStem = this.ValidatingAndCreatingListNoued(dataOfLine, false);
                                            if (listStem != null)
                                            {

                                                // Number of stems the clone's biomass equation works
                                                // with: 1 to 4 for clones 1 to 18, and 0 for any
                                                // other code.
                                                Int32 Clone_StemNumber_Eq = this.DeterminingMaxStemNumberEq(IDClone);
                                                Int32 Tree_StemNumber = listStem.Count;

                                                // The outcome depends on how many pairs were typed
                                                // compared with the equation's stem count. When they
                                                // are equal, the list is kept as it is, provided the
                                                // typed stem count is at least the number of pairs.
                                                // For example, with an equation of 2 and two pairs,
                                                // a typed count of 5 is accepted and a typed count
                                                // of 1 is rejected.
                                                if (Tree_StemNumber == Clone_StemNumber_Eq)
                                                {if (StemNumber >= Tree_StemNumber)
                                                    {

                                                        StratplantDataDic[Stratum].Add(Tree, new KeyValuePair<Int32, List<NoeudStemData>>(StemNumber, listStem));
                                                    }
                                                    else
                                                    {
                                                        stemNumberNotConsistent = true;
                                                    }
                                                }

                                                else if (Tree_StemNumber < Clone_StemNumber_Eq)
                                                {
                                                    // With fewer pairs than the equation wants, the tree
                                                    // is accepted only when the typed stem count equals
                                                    // the number of pairs given and the user confirms.
                                                    // For example, with an equation of 3 and two pairs,
                                                    // a typed count of 2 asks the user, while a typed
                                                    // count of 4 is rejected without asking.
                                                    if (StemNumber == Tree_StemNumber)
                                                    {
                                                        // The label joins stratum and tree with a dash and
                                                        // is used only in the question text. Cancel, or
                                                        // closing the dialog, counts as a refusal.
                                                        bool Accepting = this._Asking_ToAcceptingNbStems(dataOfLine[0] + " - " + dataOfLine[1]);
                                                        if (Accepting == true) { StratplantDataDic[Stratum].Add(Tree, new KeyValuePair<Int32, List<NoeudStemData>>(StemNumber, listStem)); }

                                                        else
                                                        {
                                                            stemNumberNotConsistent = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        stemNumberNotConsistent = true;
                                                    }
                                                }
                                                else if (StemNumber >= Tree_StemNumber)
                                                {

                                                    // With more pairs than the equation wants and a
                                                    // typed count at least that large, the list is
                                                    // sorted with NoeudStemData.CompareStemByDiameter.
                                                    // Only Clone_StemNumber_Eq entries are kept, taken
                                                    // from the end of the sorted list.
                                                    listStem.Sort(NoeudStemData.CompareStemByDiameter);
                                                    List<NoeudStemData> ListSelectStem = new List<NoeudStemData>(Clone_StemNumber_Eq);

                                                    // Walks backwards from the last index. With 5 pairs
                                                    // and an equation of 3 stems, numLine runs 4, 3, 2,
                                                    // so the kept list holds the last three sorted
                                                    // entries, last one first. With an equation count of
                                                    // 0 the loop never runs and an empty list is stored.
                                                    for (int numLine = Tree_StemNumber - 1; numLine >= (Tree_StemNumber - Clone_StemNumber_Eq); numLine--) { ListSelectStem.Add(listStem[numLine]); }

                                                    StratplantDataDic[Stratum].Add(Tree, new KeyValuePair<Int32, List<NoeudStemData>>(StemNumber, ListSelectStem));
                                                }
                                                else
                                                {
                                                    // More pairs than the typed stem count means the row
                                                    // contradicts itself, for example three pairs with a
                                                    // typed count of 2.
                                                    stemNumberNotConsistent = true;
                                                }
                                            }

                                            else
                                            {
                                                // Reached only when ValidatingAndCreatingListNoued
                                                // returned null, so there is nothing to dispose. The
                                                // flag is still false, so this row is skipped and
                                                // loading continues with the next row instead of
                                                // stopping.
                                                if (listStem != null) { ((IDisposable)listStem).Dispose(); }
                                            }
                                        }
                                        else
                                        {

                                            // A stratum seen for the first time must have a tree
                                            // count in StratdataDic. If StratdataDic itself is
                                            // null, ContainsKey throws, and the general catch
                                            // below turns that into an error message and
                                            // StopAndKO.
                                            if (StratdataDic.ContainsKey(Stratum))
                                            {

                                                listStem = null;
                                                listStem = this.ValidatingAndCreatingListNoued(dataOfLine, false);
                                                if (listStem != null)
                                                {

                                                    Int32 Clone_StemNumber_Eq = this.DeterminingMaxStemNumberEq(IDClone);
                                                    Int32 Tree_StemNumber = listStem.Count;

                                                    if (Tree_StemNumber == Clone_StemNumber_Eq)
                                                    {
                                                        if (StemNumber >= Tree_StemNumber)
                                                        {
                                                            
                                                            // Creates the stratum entry together with its first
                                                            // tree. The three branches here follow the same
                                                            // rules as in the existing-stratum case; they differ
                                                            // only in that they add a new inner dictionary.
                                                            StratplantDataDic.Add(Stratum, new Dictionary<Int32, KeyValuePair<Int32, List<NoeudStemData>>>() { { Tree, new KeyValuePair<Int32, List<NoeudStemData>>(StemNumber, listStem) } });
                                                        }

                                                        else
                                                        {
                                                            stemNumberNotConsistent = true;
                                                        }
                                                    }

                                                    else if (Tree_StemNumber < Clone_StemNumber_Eq)
                                                    {
                                                        if (StemNumber == Tree_StemNumber)
                                                        {

                                                            bool Accepting = this._Asking_ToAcceptingNbStems(dataOfLine[0] + " - " + dataOfLine[1]);
                                                            if (Accepting == true) { StratplantDataDic.Add(Stratum, new Dictionary<Int32, KeyValuePair<Int32, List<NoeudStemData>>>() { { Tree, new KeyValuePair<Int32, List<NoeudStemData>>(StemNumber, listStem) } }); }

                                                            else
                                                            {
                                                                stemNumberNotConsistent = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            stemNumberNotConsistent = true;
                                                        }
                                                    }
                                                    else if (StemNumber >= Tree_StemNumber)
                                                    {
                                                        listStem.Sort(NoeudStemData.CompareStemByDiameter);
                                                        List<NoeudStemData> ListSelectStem = new List<NoeudStemData>(Clone_StemNumber_Eq);
                                                        for (int numLine = Tree_StemNumber - 1; numLine >= (Tree_StemNumber - Clone_StemNumber_Eq); numLine--) { ListSelectStem.Add(listStem[numLine]); }

                                                        StratplantDataDic.Add(Stratum, new Dictionary<Int32, KeyValuePair<Int32, List<NoeudStemData>>>() { { Tree, new KeyValuePair<Int32, List<NoeudStemData>>(StemNumber, ListSelectStem) } });

                                                    }
                                                    else
                                                    {
                                                        stemNumberNotConsistent = true;
                                                    }
                                                }

                                                else
                                                {
                                                    if (listStem != null) { ((IDisposable)listStem).Dispose(); }
                                                }


                                            }
                                            else
                                            {
                                                // A new stratum without a tree count stops the load,
                                                // because CalculatingBiomassValues_Strat reads that
                                                // count to weight the stratum.
                                                if (BiomassUtilities.Lng == "English") { MessageBox.Show("For stratum: " + dataOfLine[0] + ", the number of plants were not entered"); }
                                                if (BiomassUtilities.Lng == "Francais") { MessageBox.Show("Pour le strate: " + dataOfLine[0] + ", le nombre de plantes n'a pas été entré"); }
                                                return ResultCase.StopAndKO;
                                            }
                                        }

                                        // Common exit for every rejected stem-count combination,
                                        // including a refused confirmation. Messages appear only
                                        // when BiomassUtilities.Lng is exactly English or
                                        // Francais. With any other value, message and cap stay
                                        // null, but the load still stops.
                                        if (stemNumberNotConsistent)
                                        {
                                            string message = null;
                                            String cap = null;
                                            if (BiomassUtilities.Lng == "English")
                                            {
                                               
                                                message = "Tree: " + dataOfLine[0] + " " + ". The number of stems is not consistent with the number of stem data.";
                                                cap = "Number of stems";
                                            }
                                            if (BiomassUtilities.Lng == "Francais")
                                            {
                                                message = "L'arbre:  " + dataOfLine[0] + " " + " " + "le nombre de tiges entré ne correspond pas au nombre de paires de diamètre-hauteur.";
                                                cap = "Nombre de tiges";
                                            }
                                            MessageBox.Show(message, cap, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                            return ResultCase.StopAndKO;
                                        }
                                }
                                else
                                {
                                    // One of the three leading tokens is not an integer, for
                                    // example a stratum typed as 1a.
                                    if (BiomassUtilities.Lng == "English") { MessageBox.Show("Data of tree " + dataOfLine[0] + " " + " stem  " + dataOfLine[1] + " " + " are not valid. This data is not considered for biomass calculation."); }
                                    if (BiomassUtilities.Lng == "Francais") { MessageBox.Show("Les données de l'arbre  " + dataOfLine[0] + " " + " tige " + dataOfLine[1] + " " + " ne sont pas valides. Ces données ne sont utilisées dans le calcul de la biomasse."); }
                                    return ResultCase.StopAndKO;
                                }
                               
                                
                           }
                            else
                            {
                                // Wrong token count for a stratified row. The tokens are echoed
                                // joined by dashes, so the user sees how the row was split.
                                StringBuilder dataMessage = new StringBuilder();
                                String dataLine = String.Join(" - ", dataOfLine);
                                String caption = null;
                                if (BiomassUtilities.Lng == "English")
                                {
                                    dataMessage.AppendLine("Data is not complete and / or valid : ");
                                    dataMessage.AppendLine("Stratum # - Tree # - Number of stems - Diameter - Height. . .");
                                    caption = "Data not complete";
                                }
                                if (BiomassUtilities.Lng == "Francais")
                                {
                                    dataMessage.AppendLine("Les données suivants sont incomplètes et/ou invalides : ");
                                    dataMessage.AppendLine("Strate - Arbre - Nombre de tiges - Diamètre - Hauteur. . .");
                                    caption = "Données incomplètes";
                                }
                                dataMessage.AppendLine(dataLine);
                                MessageBox.Show(dataMessage.ToString(), caption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                return ResultCase.StopAndKO;   
                            }
                        }

                        // Every row was either accepted or skipped because a pair failed to parse.
                        return ResultCase.AllRecordsLoaded;
                    }
                    return ResultCase.StopAndKO;
                }
                return ResultCase.StopAndKO;
            }
            catch (IndexOutOfRangeException arrayOutOfBound)
            {
                // Index errors get a message about data format, and other exceptions get one with
                // their text. Both fall through to StopAndKO and leave the rows loaded so far in
                // StratplantDataDic.
                Debug.WriteLine(arrayOutOfBound.Message);
                if (BiomassUtilities.Lng == "English") { MessageBox.Show("Error on method  of loading plantation Data.  Make sure the correct data format entries...."); }
                if (BiomassUtilities.Lng == "Francais") { MessageBox.Show("Erreur sur la méthode de chargement des données de plantation. Assurez vous de correct format des données entrées..."); }
            }
            catch (Exception ErrorStratizeLoadingData)
            {
                Debug.WriteLine(ErrorStratizeLoadingData.Message);
                if (BiomassUtilities.Lng == "English") { MessageBox.Show("Error on method  of loading of plantation Data.        Erreur:" + ErrorStratizeLoadingData.Message); }
                if (BiomassUtilities.Lng == "Francais") { MessageBox.Show("Erreur sur la méthode de chargement des données de plantation.         Erreur:" + ErrorStratizeLoadingData.Message); }

            }

            return ResultCase.StopAndKO;
        }


        /// <summary>
        /// Simple-sample counterpart of Filling_StratplantDataDic. Rows are tree, typed stem count,
        /// then diameter-height pairs, with no stratum and no tree-count table. The checks, the
        /// three stem-count outcomes and the stopping behaviour are the same, with CloneCode in the
        /// role of IDClone.
        /// </summary>
        public ResultCase Filling_plantDataDic(String[] tempArray, int CloneCode)
        {

            if (this.plantDataDic != null)
            { 
                // Previous simple-sample data is dropped, so each call starts from an empty
                // dictionary and Add never meets an old tree number.
                this.plantDataDic = null; 
            }

            String[] dataOfLine = null;
            Int32 Tree;
            Int32 StemNumber;
            List<NoeudStemData> listStem;
            String message = null;
            String cap=null;
            Boolean stemNumberNotConsistent;
           
            try
            {
                if (plantDataDic == null)
                {
                    plantDataDic = new Dictionary<Int32, KeyValuePair<Int32, List<NoeudStemData>>>();
                    if (plantDataDic != null)
                    {
                        foreach (string row in tempArray)
                        {        
                            // An empty row stops here and reports success, ignoring any later
                            // rows.
                            if (row == "")
                            {
                                return ResultCase.AllRecordsLoaded;
                            }

                            // 3 - Extraction des données Stratum, Tree...       
                            char[] delimiterChars = { '\t', ',', ' ' };
                            // Uses the same separators as the stratified loader, so a decimal
                            // comma splits a value into two tokens here too.
                            dataOfLine = row.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                            Int32 LenOfDataOfLine = dataOfLine.Length;
                            
                            // Two leading integers plus whole pairs give an even count of 4 or
                            // more: 4 tokens for one stem, 6 for two. Two tokens alone fail the
                            // greater-than-2 test.
                            if (LenOfDataOfLine > 2 && LenOfDataOfLine % 2 == 0)
                               {
                                if (Int32.TryParse(dataOfLine[0], out Tree) && Int32.TryParse(dataOfLine[1], out StemNumber))
                                {
                                    // The duplicate check runs before the pairs are parsed, so a
                                    // repeated tree stops the load even when its pairs are valid.
                                    if (plantDataDic.ContainsKey(Tree))
                                    {
                                        if (BiomassUtilities.Lng == "English") { MessageBox.Show("Data of tree  " + dataOfLine[0] + "were already loaded "); }
                                        if (BiomassUtilities.Lng == "Francais") { MessageBox.Show("Les données de l'arbre  " + dataOfLine[0] + "ont déjà été chargées"); }
                                        return ResultCase.StopAndKO;
                                    }
                                    stemNumberNotConsistent = false;
                                    listStem = null;
                                    // true starts pair parsing at token 2, after tree and stem
                                    // count.
                                    listStem = this.ValidatingAndCreatingListNoued(dataOfLine, true);
                                    if (listStem != null)
                                    {

                                        // Same selection rule as the stratified loader. Equal
                                        // counts keep the list; fewer pairs need a matching typed
                                        // count plus confirmation; more pairs are trimmed to the
                                        // equation's stem count.
                                        Int32 Clone_StemNumber_Eq = this.DeterminingMaxStemNumberEq(CloneCode);
                                        Int32 Tree_StemNumber = listStem.Count;
                                        if (Tree_StemNumber == Clone_StemNumber_Eq)
                                        {
                                           if (StemNumber >= Tree_StemNumber)
                                            {
                                                plantDataDic.Add(Tree, new KeyValuePair<Int32, List<NoeudStemData>>(StemNumber, listStem));
                                            }
                                            else
                                            {
                                                stemNumberNotConsistent = true;
                                            }
                                        }

                                        else if (Tree_StemNumber < Clone_StemNumber_Eq)
                                        {
                                            if (StemNumber == Tree_StemNumber)
                                            {
                                                // Only the tree number labels the question here.
                                                bool Accepting = this._Asking_ToAcceptingNbStems(dataOfLine[0]);
                                                if (Accepting == true) { plantDataDic.Add(Tree, new KeyValuePair<Int32, List<NoeudStemData>>(StemNumber, listStem)); }

                                                else
                                                {
                                                    stemNumberNotConsistent = true;
                                                }
                                            }
                                            else
                                            {
                                                stemNumberNotConsistent = true;
                                            }
                                        }
                                        else if (StemNumber >= Tree_StemNumber)
                                        {

                                            // The list is sorted with
                                            // NoeudStemData.CompareStemByDiameter, then the last
                                            // Clone_StemNumber_Eq entries are copied backwards.
                                            // For example, 4 pairs with an equation of 2 keep
                                            // indices 3 and 2.
                                            listStem.Sort(NoeudStemData.CompareStemByDiameter);
                                            List<NoeudStemData> ListSelectStem = new List<NoeudStemData>(Clone_StemNumber_Eq);

                                            for (int numLine = Tree_StemNumber - 1; numLine >= (Tree_StemNumber - Clone_StemNumber_Eq); numLine--) { ListSelectStem.Add(listStem[numLine]); }

                                            plantDataDic.Add(Tree, new KeyValuePair<Int32, List<NoeudStemData>>(StemNumber, ListSelectStem));
                                        }
                                        else
                                        {
                                            stemNumberNotConsistent = true;
                                        }
                                    }

                                    else
                                    {
                                        // Reached only with a null list, so the row is skipped and
                                        // loading goes on.
                                        if (listStem != null) { ((IDisposable)listStem).Dispose(); }
                                    }

                                    // Any rejected combination or refused confirmation ends the
                                    // load. message and cap come from the method scope and are
                                    // cleared first.
                                    if (stemNumberNotConsistent)
                                    {
                                        message = null;
                                        cap = null;
                                        if (BiomassUtilities.Lng == "English")
                                        {      
                                            message = "Tree: " + dataOfLine[0] + " " + ". The number of stems is not consistent with the number of stem data.";
                                            cap = "Number of stems";
                                        }
                                        if (BiomassUtilities.Lng == "Francais")
                                        {
                                            message = "L'arbre:  " + dataOfLine[0] + " " + " " + "le nombre de tiges entré ne correspond pas au nombre de paires de diamètre-hauteur.";
                                            cap = "Nombre de tiges";
                                        }
                                        MessageBox.Show(message, cap, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);                        
                                        return ResultCase.StopAndKO;
                                    }
                                }
                                else
                                {
                                    // The tree number or the stem count is not an integer.
                                    if (BiomassUtilities.Lng == "English"){ MessageBox.Show("Data in line of tree " + dataOfLine[0] + " " + " stem  " + dataOfLine[1] + " " + " are not valid. This data is not considered for biomass calculation"); }    
                                    if (BiomassUtilities.Lng == "Francais"){ MessageBox.Show("Les données de l'arbre  " + dataOfLine[0] + " " + " tige " + dataOfLine[1] + " " + " ne sont pas valides. Ces données ne sont utilisées dans le calcul de la biomasse");} 
                                    return ResultCase.StopAndKO;
                                }

                                    
                           }
                            else
                            {
                                // Wrong token count for a simple row. The cap set here is reused
                                // as the warning box caption.
                                StringBuilder dataMessage = new StringBuilder();
                                String dataLine = String.Join(" - ", dataOfLine);
                                if (BiomassUtilities.Lng == "English")
                                {
                                    dataMessage.AppendLine("Data is not complete and / or valid : ");
                                    dataMessage.AppendLine("Tree # - Number of stems - Diameter - Height. . .");
                                    cap = "Data not complete";
                                }
                                if (BiomassUtilities.Lng == "Francais")
                                {
                                    dataMessage.AppendLine("Les données suivants sont incomplètes et/ou invalides : ");
                                    dataMessage.AppendLine("Arbre - Nombre de tiges - Diamètre - Hauteur. . .");
                                    cap = "Données incomplètes";
                                }
                                dataMessage.AppendLine(dataLine);
                                MessageBox.Show(dataMessage.ToString(), cap, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                return ResultCase.StopAndKO;
                               
                           }

                         }
                        // All rows were processed without a stop.
                        return ResultCase.AllRecordsLoaded;
                    }
                    return ResultCase.StopAndKO;
                }
                return ResultCase.StopAndKO;
            }
            catch (IndexOutOfRangeException arrayOutOfBound)
            {
                Debug.WriteLine(arrayOutOfBound.Message);
                if (BiomassUtilities.Lng == "English") { MessageBox.Show("Error on method  of loading of plantation Data.  Make sure the correct data format entries. "); }
                if (BiomassUtilities.Lng == "Francais") { MessageBox.Show("Erreur sur la méthode de chargement des données de plantation. Assurez vous de correct format des données entrées. "); }
            }
            catch (Exception ErrorLoadingData)
            {
                Debug.WriteLine(ErrorLoadingData.Message);
                if (BiomassUtilities.Lng == "English") { MessageBox.Show("Error on method  of loading of plantation Data.        Erreur:" + ErrorLoadingData.Message); }
                if (BiomassUtilities.Lng == "Francais") { MessageBox.Show("Erreur sur la méthode de chargement des données de plantation.         Erreur:" + ErrorLoadingData.Message); }

            }

            return ResultCase.StopAndKO;
        }

        /// <summary>
        /// Maps a clone code to the number of stems its biomass equation uses. Clone 11 uses 1;
        /// clones 8, 9, 10, 14, 15 and 17 use 2; clones 1, 2, 4, 16 and 18 use 3; clones 3, 5, 6,
        /// 7, 12 and 13 use 4. Together these are codes 1 to 18, the same codes
        /// Calculating_TreeBiomass handles.
        /// </summary>
        private Int32 DeterminingMaxStemNumberEq(int CloneCode)
        {
            switch (CloneCode)
            {
                case 11: return 1;
                case 8: case 9: case 10: case 14: case 15: case 17: return 2;
                case 1: case 2: case 4: case 16: case 18: return 3;
                case 3: case 5: case 7: case 12: case 13: case 6: return 4;

            }

            // Any other code yields 0. In the loaders, that sends every tree whose typed count is
            // at least its pair count into the trimming branch, where nothing is kept.
            return 0;
        }
        /// <summary>
        /// Asks whether a tree with fewer measured stems than the equation uses should still be
        /// accepted. It returns true only when the user picks OK, which is also the default button.
        /// </summary>
        private Boolean _Asking_ToAcceptingNbStems(String tree)
        {
            Boolean Accept = false;
            try
            {
                String message = null;
                string cap = null;
                if (BiomassUtilities.Lng == "English")
                {

                    message = "Tree:  " + tree + " .  The number of stems entered is smaller than the number of stems used by the equation for the calculation of the biomass."
                                                + "This can affect the precision of the calculation. Do you want to continue the biomass calculation?";
                    cap = "Number of stems";
                }
                if (BiomassUtilities.Lng == "Francais")
                {
                    message = "L'arbre:  " + tree + " " + ". Le nombre de tiges entré est plus petit que nombre de tiges utilisées par l'équation du calcul de la biomasse. "
                                                       + "Ceci peut affecter la précision du calcul. Voulez-vous poursuivre le calcul de la biomasse. ? ";

                    cap = "Nombre de tiges";
                }


                // OKCancel dialog. Closing it with the window button returns Cancel, so Accept
                // stays false.
                DialogResult dialog =
                    MessageBox.Show(message,
                        cap,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);

                if (dialog == DialogResult.OK)
                {
                    Accept = true;
                }
                else if (dialog == DialogResult.Cancel)
                {
                    Accept = false;
                }
            }

            catch (Exception ErrorAskingAboutAccepting)
            {
            Debug.WriteLine(ErrorAskingAboutAccepting.Message);

                MessageBox.Show("Error on asking about accepting number of stems" + ErrorAskingAboutAccepting.Message);

            }

            // Also false when showing the dialog threw, because the catch leaves Accept unchanged.
            return Accept;

        }

        /// <summary>
        /// Builds the stem-node list from the diameter-height pairs of a split row. IsSimpleRS sets
        /// where the pairs start: token 2 for simple rows (tree, count) and token 3 for stratified
        /// rows (stratum, tree, count). After showing a message, it returns null when a pair fails
        /// to parse or an exception occurs, and callers treat null as a skipped row.
        /// </summary>
        private List<NoeudStemData> ValidatingAndCreatingListNoued(String[] dataOfLine, Boolean IsSimpleRS)
        {

            NoeudStemData noued = null;
            Int32 indic;
            List<NoeudStemData> TempfileData = null;

            try
            {

                TempfileData = new List<NoeudStemData>();

                Int32 numStart;
                if(!IsSimpleRS) { numStart = 3;  }
                else { numStart = 2;}

                // The index moves on by two only after a successful pair, so each pass reads
                // dataOfLine[indic] as the diameter and dataOfLine[indic + 1] as the height. A
                // leftover single token would be read past the end of the array. The loaders'
                // parity checks keep that from happening, and the catch below would otherwise
                // return null.
                for (indic = numStart; indic < dataOfLine.Length;)
                {
                    Double Diameter, Height;

                    // Double.TryParse with no culture argument uses the current culture's number
                    // format, so the decimal separator typed must match it. For example, tokens 3,
                    // 2, 12.5, 150, 10, 140 with start 2 give the nodes (12.5, 150) and (10, 140).
                    if (Double.TryParse(dataOfLine[indic], out Diameter) && Double.TryParse(dataOfLine[indic + 1], out Height))
                    {                       
                        noued = new NoeudStemData(Diameter, Height);
                        TempfileData.Add(noued);
                        indic = indic + 2;

                        continue;
                    }

                    if (BiomassUtilities.Lng == "English")
                    {
                        MessageBox.Show("Data of tree:  " + dataOfLine[0] + " " + " stem:  " + dataOfLine[1]
                                      + " " + " are not valid. Verify diameter value:  " + dataOfLine[indic] + "  or height value: " + dataOfLine[indic + 1]);
                    }
                    if (BiomassUtilities.Lng == "Francais")
                    {
                        MessageBox.Show("Les données de l'arbre:  " + dataOfLine[0] + " " + " tige:  " + dataOfLine[1]
                                      + " " + " ne sont pas valides. Verifie la valuer du diametre:  "
                                      + dataOfLine[indic] + "  ou de la hauteur : " + dataOfLine[indic + 1]);
                    }

                    // One bad pair discards the whole tree. For example, "12.5 150 x 140" loses
                    // the valid first pair as well, because the partial list is dropped and null
                    // is returned.
                    if (TempfileData is IDisposable) { ((IDisposable)TempfileData).Dispose(); }
                    TempfileData = null;
                    return TempfileData;
                }

                return TempfileData;

            }

            catch (Exception errLoadingformatData)
            {
            Debug.WriteLine(errLoadingformatData.Message);

                // Unexpected errors, such as reading an index past the end of the row, are shown
                // here and end in the null return below.
                MessageBox.Show("Error on Valating of data  method" + errLoadingformatData.Message);

            }

            return null;


        }

    
        #endregion   

        #region Verification of Ranges

        /// <summary>
        /// Rescales every simple-sample node in place and writes each one to a text file as it
        /// goes. Diameters are multiplied by 10 when cmDiamUnit is set (centimetres to
        /// millimetres), and heights by 100 when mtHeightUnit is set (metres to centimetres). Node
        /// fields are assigned through the foreach variable, so NoeudStemData is a reference type
        /// and the stored data itself changes. Calling this twice scales twice: 1.25 cm becomes
        /// 12.5, then 125.
        /// </summary>
        public void Converting_DataUnits(Boolean cmDiamUnit, Boolean mtHeightUnit)
        {
            try
            {

                // The file name is relative to the current working directory. The file is
                // overwritten on each call and created even when there is no data to write.
                using (StreamWriter DataTextPrint = new StreamWriter("textplantDataConver.txt"))
                {


                    if (plantDataDic != null)
                    {


                        foreach (Int32 keyTree in plantDataDic.Keys)
                        {

                            KeyValuePair<int, List<NoeudStemData>> pairValuePlantations = plantDataDic[keyTree];


                            foreach (NoeudStemData noued in pairValuePlantations.Value)
                            {


                                if (cmDiamUnit)
                                {
                                    noued._Diameter = noued._Diameter * 10.0;
                                }

                                if (mtHeightUnit)
                                {
                                    noued._Height = noued._Height * 100.0;
                                }

                                // printingNouedInFile writes the values after conversion.
                                noued.printingNouedInFile(DataTextPrint);

                            }
                        }
                        DataTextPrint.Close();
                    }
                }
            }
            catch (Exception ConvertingDataPlant)
            {
                Debug.WriteLine(ConvertingDataPlant.Message);

                MessageBox.Show(ConvertingDataPlant.Message);
            }

        }

        /// <summary>
        /// Stratified counterpart of Converting_DataUnits. It scales in place the same way and
        /// writes to its own text file in the working directory. Call it once per load as well, or
        /// values are scaled again.
        /// </summary>
        public void Converting_StratDataUnits(Boolean cmDiamUnit, Boolean mtHeightUnit)
        {
            try
            {

                using (StreamWriter DataTextPrint = new StreamWriter("AAAAStratplantDataConver.txt"))
                {


                    if (StratplantDataDic != null)
                    {


                        foreach (Int32 keyStrat in StratplantDataDic.Keys)
                        {

                            // The per-stratum copy is shallow: it copies the pairs, whose lists
                            // still reference the stored NoeudStemData objects, so the scaling
                            // below reaches StratplantDataDic.
                            Dictionary<Int32, KeyValuePair<int, List<NoeudStemData>>> pairValueStratplantations = new Dictionary<int, KeyValuePair<int, List<NoeudStemData>>>(StratplantDataDic[keyStrat]);


                            foreach (Int32 keyTree in pairValueStratplantations.Keys)
                            {
                                KeyValuePair<int, List<NoeudStemData>> DataTree = pairValueStratplantations[keyTree];


                                foreach (NoeudStemData noued in DataTree.Value)
                                {


                                    if (cmDiamUnit)
                                    {
                                        noued._Diameter = noued._Diameter * 10.0;
                                    }

                                    if (mtHeightUnit)
                                    {
                                        noued._Height = noued._Height * 100.0;
                                    }

                                    noued.printingNouedInFile(DataTextPrint);

                                }

                            }
                        }

                        DataTextPrint.Close();
                    }
                }
            }
            catch (Exception ConvertingDataPlant)
            {
                Debug.WriteLine(ConvertingDataPlant.Message);

                MessageBox.Show(ConvertingDataPlant.Message);
            }

        }



        //Convert centimeter to millimeter
        //Convert mètre to centemeter

        public ResultCase Verifying_values_In_Range(Boolean cmDiamUnit, Boolean mtHeightUnit)
        {

            // Screens every simple-sample tree. A typed stem count above 30, a diameter outside 5
            // to 100, or a height outside 50 to 1000 makes the user confirm the value. The bounds
            // are compared with the stored numbers, which are millimetres and centimetres after
            // Converting_DataUnits; the unit flags only change how values are shown. The first
            // refusal returns StopAndKO, and a null plantDataDic also ends in StopAndKO.
            try
            {
                if (plantDataDic != null)
                {
                    foreach (Int32 key in plantDataDic.Keys)
                    {
                        KeyValuePair<int, List<NoeudStemData>> pairValuePlantations = plantDataDic[key];

                        // Checked once per tree against the typed count (the pair's Key), not the
                        // number of kept nodes. A count of 31 asks the user, 30 does not.
                        if (30 < pairValuePlantations.Key)
                        {
                            // NoStrat tells the question helper to leave the stratum out of its
                            // wording.
                            if (!this._Asking_ToAcceptNbStems_outsideRange("NoStrat", Convert.ToString(key)))
                            {
                                return ResultCase.StopAndKO;
                            }

                        }

                        foreach (NoeudStemData noued in pairValuePlantations.Value)
                        {
                            double diameter = noued._Diameter;

                            // The bounds are inclusive: 5.0 and 100.0 pass, while 4.9 asks the
                            // user. Each out-of-range node asks separately, so a tree with two
                            // small stems asks twice.
                            if (diameter < 5.0 || 100.0 < diameter)
                            {
                                if (!this._Asking_ToAcceptDiameter_outsideRange("NoStrat", Convert.ToString(key), diameter, cmDiamUnit))
                                {
                                    return ResultCase.StopAndKO; ;
                                }

                            }
                            double height = noued._Height;


                            // Inclusive bounds again: 50 and 1000 pass, while 49.5 asks the user.
                            if (height < 50 || 1000 < height)
                            {
                                if (!this._Asking_ToAcceptHeight_outsideRange("NoStrat", Convert.ToString(key), height, mtHeightUnit))
                                {
                                    return ResultCase.StopAndKO;
                                }


                            }
                        }

                    }
                    // Reached only after every tree and node has passed or been accepted.
                    return ResultCase.AllRecordsLoaded;

                }


            }
            catch (Exception ErrorChackingValueOfValueInRange)
            {
                Debug.WriteLine("Error on Method: Verifying_values_In_Range() " + ErrorChackingValueOfValueInRange.Message);

                MessageBox.Show("Error on Method: Verifying_values_In_Range() " + ErrorChackingValueOfValueInRange.Message);

            }

            return ResultCase.StopAndKO;
        }


        /// <summary>
        /// Stratified version of Verifying_values_In_Range, with the same thresholds and stopping
        /// rule. Stratum and tree numbers are passed as text so the questions name both.
        /// </summary>
        public ResultCase Verifying_Stratvalues_In_Range(Boolean cmDiamUnit, Boolean mtHeightUnit)
        {

            try
            {
                if (StratplantDataDic != null)
                {
                    foreach (Int32 keyStrat in StratplantDataDic.Keys)
                    {

                        // A copy of the stratum's trees is iterated. The NoeudStemData objects are
                        // the stored ones, but nothing is changed here.
                        Dictionary<Int32, KeyValuePair<int, List<NoeudStemData>>> pairValueStratplantations = new Dictionary<int, KeyValuePair<int, List<NoeudStemData>>>(StratplantDataDic[keyStrat]);


                        foreach (Int32 keyTree in pairValueStratplantations.Keys)
                        {

                            KeyValuePair<int, List<NoeudStemData>> pairValuePlantations = pairValueStratplantations[keyTree];

                            if (30 < pairValuePlantations.Key)
                            {
                                if (!this._Asking_ToAcceptNbStems_outsideRange(Convert.ToString(keyStrat), Convert.ToString(keyTree)))
                                {
                                    return ResultCase.StopAndKO;
                                }

                            }

                            foreach (NoeudStemData noued in pairValuePlantations.Value)
                            {
                                double diameter = noued._Diameter;

                                if (diameter < 5.0 || 100.0 < diameter)
                                {
                                    if (!this._Asking_ToAcceptDiameter_outsideRange(Convert.ToString(keyStrat), Convert.ToString(keyTree), diameter, cmDiamUnit))
                                    {
                                        return ResultCase.StopAndKO; ;
                                    }

                                }
                                double height = noued._Height;


                                if (height < 50 || 1000 < height)
                                {
                                    if (!this._Asking_ToAcceptHeight_outsideRange(Convert.ToString(keyStrat), Convert.ToString(keyTree), height, mtHeightUnit))
                                    {
                                        return ResultCase.StopAndKO;
                                    }


                                }
                            }

                        }

                    }
                    return ResultCase.AllRecordsLoaded;

                }


            }
            catch (Exception ErrorChackingValueOfValueInRange)
            {

                Debug.WriteLine("Error on Method: Verifying_Stratvalues_In_Range() " + ErrorChackingValueOfValueInRange.Message);
                MessageBox.Show("Error on Method: Verifying_Stratvalues_In_Range() " + ErrorChackingValueOfValueInRange.Message);

            }

            return ResultCase.StopAndKO;
        }


        /// <summary>
        /// Yes/No question about a tree with more than 30 stems. The stratum argument is the
        /// literal NoStrat for simple samples, otherwise the stratum number as text. Answering No
        /// shows an extra notice that the calculation cannot run and returns false; an exception
        /// also yields false.
        /// </summary>
        private Boolean _Asking_ToAcceptNbStems_outsideRange(string stratum, String Tree)
        {
            Boolean Accept = false;
            try
            {

                String message = null;
                string cap=null;
                if (BiomassUtilities.Lng == "English")
                {
                    if (stratum == "NoStrat")
                    {
                        message = "Tree number: " + Tree + '\n' +
                              "The number of stems is greater than 30." + '\n' + "Is this valid data?";
                    }
                    else
                    {
                        message = "Stratum : " + stratum + "  Tree number: " + Tree + '\n' +
                              "The number of stems is greater than 30." + '\n' + "Is this valid data?";
                    }
                  
                    cap = "Number of stems";
                }
                if (BiomassUtilities.Lng == "Francais")
                {
                    if (stratum == "NoStrat")
                    {
                        message = "Arbre numéro: " + Tree + '\n' +
                              "Le nombre de tiges est superieur à 30." + '\n' + "Cette donnée est-elle valide? ";
                    }
                    else
                    {
                        message = "Strate : " + stratum + ", arbre numéro: " + Tree + '\n' +
                              "Le nombre de tiges est superieur à 30." + '\n' + "Cette donnée est-elle valide? ";
                    }

                    cap = "Numéero de tiges";
                }

                // The default button is Yes, so pressing Enter accepts the value.
                DialogResult dialog =
                    MessageBox.Show(message,
                        cap,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);

                if (dialog == DialogResult.Yes)
                {
                    Accept = true;
                }
                else if (dialog == DialogResult.No)
                {
                    if (BiomassUtilities.Lng == "English")
                    { MessageBox.Show("The calculation of biomass can not be executed"); }
                    if (BiomassUtilities.Lng == "Francais")
                    { MessageBox.Show("Le calcul de la biomasse ne peut pas être effectué"); }
                    Accept = false;
                }



            }
            catch (Exception err)
            {
                Debug.WriteLine(err.Message);

                MessageBox.Show("Error on method  _Asking_ToAcceptNbStems_outsideRange():  " + err.Message);
            }
            return Accept;
        }

        /// <summary>
        /// Yes/No confirmation for a diameter outside the accepted range. When cmDiamUnit is set,
        /// the stored value is in millimetres after conversion, so it is divided by 10 to show the
        /// centimetre value next to it. For example, a stored 120 is shown as 12 cm and 120 mm.
        /// </summary>
        private Boolean _Asking_ToAcceptDiameter_outsideRange(string stratum, String Tree, Double diameter, Boolean cmDiamUnit)
        {
            Boolean Accept = false;
            try
            {

                String captionDiam = null;
                String message = null;
                String amountDiam = null;
                if (BiomassUtilities.Lng == "English")
                {
                    if (cmDiamUnit)
                    {
                        amountDiam = "the diameter value: " + Convert.ToString(diameter / 10.0) + " cm after the convertion to mm : " + Convert.ToString(diameter) + " mm";
                    }
                    else
                    {
                        amountDiam = "the diameter value: " + Convert.ToString(diameter) + " mm";
                    }


                    if (stratum == "NoStrat")
                    {
                        message = "Tree number: " + Tree + '\n' +
                              amountDiam + '\n' + "is out of the range: " + "5 mm - 100 mm." + '\n' +
                              "Is this valid data? ";
                    }
                    else
                    {
                        message = "Stratum : " + stratum + " , tree number: " + Tree + '\n' +
                              amountDiam + '\n' + "is out of the range: " + "5 mm - 100 mm." + '\n' +
                              "Is this valid data? ";
                    }

                    captionDiam = "Diameter value out of the range";
                }
                if (BiomassUtilities.Lng == "Francais")
                {
                    if (cmDiamUnit)
                    {
                        amountDiam = "la valeur du diàmetre: " + Convert.ToString(diameter / 10.0) + " cm après la convertion en mm :" + Convert.ToString(diameter) + " mm";
                    }
                    else
                    {
                        amountDiam = "the diameter value: " + Convert.ToString(diameter) + " mm"; ;
                    }
                    if (stratum == "NoStrat")
                    {
                        message = "Arbre numéro: " + Tree + '\n' +
                             amountDiam + '\n' + "est  hors de l'intervalle: " + "5 mm - 100 mm." + '\n' +
                             "Cette donnée est-elle valide? ";
                    }
                    else
                    {
                        message = "Strate : " + stratum + "arbre numéro: " + Tree + '\n' +
                             amountDiam + '\n' + "est  hors de l'intervalle: " + "5 mm - 100 mm." + '\n' +
                             "Cette donnée est-elle valide? ";
                    }
                    captionDiam = "Diamèter hors de l'intervalle";
                }

                 DialogResult dialog =
                    MessageBox.Show(message,
                        captionDiam,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);

                // Yes accepts the value. No adds a notice that the calculation cannot run. Any
                // other result, or an exception, leaves Accept false.
                if (dialog == DialogResult.Yes)
                {
                    Accept = true;
                }
                else if (dialog == DialogResult.No)
                {
                    if (BiomassUtilities.Lng == "English")
                    { MessageBox.Show("The calculation of biomass can not be executed"); }
                    if (BiomassUtilities.Lng == "Francais")
                    { MessageBox.Show("Le calcul de la biomasse ne peut pas être effectué"); }
                    Accept = false;
                }


            }
            catch (Exception err)
            {
                Debug.WriteLine(err.Message);

                MessageBox.Show("Error on method  _Asking_ToAcceptDiameter_outsideRange:  " + err.Message);
            }
            return Accept;
        }


        /// <summary>
        /// Height counterpart of the diameter question. With mtHeightUnit set, the stored
        /// centimetre value is divided by 100 to show metres; for example, a stored 1250 appears as
        /// 12.5 m and 1250 cm.
        /// </summary>
        private Boolean _Asking_ToAcceptHeight_outsideRange(string stratum, String Tree, Double height, Boolean mtHeightUnit)
        {
            Boolean Accept = false;
            try
            {

                String captionHeight = null;
                String message = null;
                String amountHeight = null;
                if (BiomassUtilities.Lng == "English")
                {
                    if (mtHeightUnit)
                    {
                        amountHeight = "the height value: " + Convert.ToString(height / 100.0) + " m after the convertion to cm : " + Convert.ToString(height) + " cm";
                    }
                    else
                    {
                        amountHeight = "the height value: " + Convert.ToString(height) + " cm";
                    }

                    if (stratum == "NoStrat")
                    {
                        message = "Tree number: " + Tree + '\n' +
                        amountHeight + '\n' + "is out of the range: " + "100 - 1000 cm." + '\n' +
                        "Is this valid data? ";
                    }
                    else
                    {
                        message = "Stratum : " + stratum + " , tree number: " + Tree + '\n' +
                        amountHeight + '\n' + "is out of the range: " + "100 - 1000 cm." + '\n' +
                        "Is this valid data? ";
                    }

                    captionHeight = "Height value out of the range";
                }
                if (BiomassUtilities.Lng == "Francais")
                {
                    if (mtHeightUnit)
                    {
                        amountHeight = "la valeur de la hauteur: " + Convert.ToString(height / 100.0) + " m après la convertion en cm :" + Convert.ToString(height) + " cm";
                    }
                    else
                    {
                        amountHeight = "la valeur de la hauteur: " + Convert.ToString(height) + " cm";
                    }

                    if (stratum == "NoStrat")
                    {
                        message = "Arbre numéro: " + Tree + '\n' +
                           amountHeight + '\n' + "est  hors de l'intervalle: " + "100 - 1000 cm." + '\n' +
                           "Cette donnée est-elle valide? ";
                    }
                    else
                    {
                        message = "Strate : " + stratum + "arbre numéro: " + Tree + '\n' +
                           amountHeight + '\n' + "est  hors de l'intervalle: " + "100 - 1000 cm." + '\n' +
                           "Cette donnée est-elle valide? ";
                    }
                    captionHeight = "Height hors de l'intervalle";
                }

                 DialogResult dialog =
                    MessageBox.Show(message,
                        captionHeight,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);

                if (dialog == DialogResult.Yes)
                {
                    Accept = true;
                }
                else if (dialog == DialogResult.No)
                {
                    if (BiomassUtilities.Lng == "English")
                    { MessageBox.Show("The calculation of biomass can not be executed"); }
                    if (BiomassUtilities.Lng == "Francais")
                    { MessageBox.Show("Le calcul de la biomasse ne peut pas être effectué"); }
                    Accept = false;
                }

            }
            catch (Exception err)
            {
                Debug.WriteLine(err.Message);

                MessageBox.Show("Error on method  _Asking_ToAcceptHeight_outsideRange:  " + err.Message);
            }
            return Accept;
        }

        #endregion

        #region Biomass Calculations...............


        /// <summary>
        /// Rebuilds plantTreeBiomass from plantDataDic, one entry per tree, using the model for
        /// IDClone. The result stays null when plantDataDic is null, and empty when
        /// BiomassUtilities.CloneDic is null. Any exception is shown in a message, and the entries
        /// added before it stay.
        /// </summary>
        public void Filling_TreeBiomassPlant(int IDClone)
        {

            try
            {
                // The old results are dropped first, so Add below never meets a tree number from
                // an earlier run.
                if (plantTreeBiomass != null){ if (plantTreeBiomass is IDisposable) { ((IDisposable)plantTreeBiomass).Dispose(); } plantTreeBiomass = null;}
                
                if (plantTreeBiomass == null && plantDataDic != null)
                {
                    plantTreeBiomass = new Dictionary<int, double>();
                    // BiomassUtilities.CloneDic must be non-null for any tree to be computed,
                    // although this method does not read it otherwise.
                    if (plantTreeBiomass != null && BiomassUtilities.CloneDic != null)
                    {

                        double biomass = 0.0;
                        foreach (Int32 s in plantDataDic.Keys)
                        {
                            biomass = Calculating_TreeBiomass(IDClone, plantDataDic[s]);
                            // Each tree's pair carries both the typed stem count and the kept
                            // nodes, and the models use both.
                            plantTreeBiomass.Add(s, biomass);
                        }
                     }
                }
            }
            catch (Exception errCalryBiomass)
            {
                Debug.WriteLine(errCalryBiomass.Message);
                MessageBox.Show("Error on method of Filling of  Tree Biomass dictionary:  " + errCalryBiomass.Message);
            }


        }

        /// <summary>
        /// Chooses a model and its coefficients from the clone code and returns one tree's biomass.
        /// Model 5 serves clones 1, 2, 7, 8, 9, 10, 12, 14, 15 and 18; model 6 serves 4 and 13;
        /// model 7 serves 3, 5, 6, 11, 16 and 17. ValueStem.Value is the list of kept nodes and
        /// ValueStem.Key is the typed stem count.
        /// </summary>
        public Double Calculating_TreeBiomass(int IDClone, KeyValuePair<Int32, List<NoeudStemData>> ValueStem)
        {
            Double totalBiomass = 0.0;
            switch (IDClone)
            {
                case 1:
                    totalBiomass = CalculatingEqModel_5(ValueStem.Value, ValueStem.Key, 0.5881, 2.3639, -0.0630);
                    break;
                case 2:
                    totalBiomass = CalculatingEqModel_5(ValueStem.Value, ValueStem.Key, 0.0055, 0.8110, 1.6333);
                    break;
                case 3:
                    // Model 7 arguments in order: the sample size n_obs, the correction factor CF,
                    // the intercept Ca and slope Cb of the per-stem log term, then the four
                    // coefficients of the logistic part.
                    totalBiomass = CalculatingEqModel_7(ValueStem.Value, ValueStem.Key, 23, 1.0203, -4.4792, 0.8422, 3.5726, -0.0237, 0.0025, -0.1848);
                    break;
                case 4:
                    totalBiomass = CalculatingEqModel_6(ValueStem.Value, ValueStem.Key, 94.0522, 0.0026);
                    break;
                case 5:
                    totalBiomass = CalculatingEqModel_7(ValueStem.Value, ValueStem.Key, 46, 1.0151, -4.9661, 0.8755, 2.8218, 0.0025, 0.0001, -0.1393);
                    break;
                case 6:
                    totalBiomass = CalculatingEqModel_7(ValueStem.Value, ValueStem.Key, 24, 1.0143, -4.8874, 0.8724, 1.5345, 0.0797, -0.0021, -0.0955);
                    break;
                case 7:
                    totalBiomass = CalculatingEqModel_5(ValueStem.Value, ValueStem.Key, 0.0888, 1.0111, 0.9934);
                    break;
                case 8:
                    totalBiomass = CalculatingEqModel_5(ValueStem.Value, ValueStem.Key, 0.0648, 1.2975, 0.8281);
                    break;
                case 9:
                    totalBiomass = CalculatingEqModel_5(ValueStem.Value, ValueStem.Key, 0.0485, 1.1950, 0.9362);
                    break;
                case 10:
                    totalBiomass = CalculatingEqModel_5(ValueStem.Value, ValueStem.Key, 1.0562, 2.5382, -0.3548);
                    break;
                case 11:
                    totalBiomass = CalculatingEqModel_7(ValueStem.Value, ValueStem.Key, 10, 1.0095, -3.8801, 0.8233, 5.0406, 0.1257, -0.0140, -0.9274);
                    break;
                case 12:
                    totalBiomass = CalculatingEqModel_5(ValueStem.Value, ValueStem.Key, 0.0066, 0.7290, 1.6073);
                    break;
                case 13:
                    totalBiomass = CalculatingEqModel_6(ValueStem.Value, ValueStem.Key, 94.05264, 0.00362);
                    break;
                case 14:
                    totalBiomass = CalculatingEqModel_5(ValueStem.Value, ValueStem.Key, 3365.3397, 2.4646, -1.4839);
                    break;
                case 15:
                    totalBiomass = CalculatingEqModel_5(ValueStem.Value, ValueStem.Key, 1977.8989, 2.4233, -1.3784);
                    break;
                case 16:
                    totalBiomass = CalculatingEqModel_7(ValueStem.Value, ValueStem.Key, 10, 1.0094, -6.5944, 0.9974, 2.5079, -0.0221, 0.0063, -0.8237);
                    break;
                case 17:
                    totalBiomass = CalculatingEqModel_7(ValueStem.Value, ValueStem.Key, 10, 1.0652, -5.2763, 0.9248, 2.3693, -0.2221, 0.0160, -0.3588);
                    break;
                case 18:
                    totalBiomass = CalculatingEqModel_5(ValueStem.Value, ValueStem.Key, 2.0350, 2.2138, -0.1781);
                    break;
                // Unknown clone codes give 0 biomass.
                default:
                    break;
            }

            return totalBiomass;
        }
        /*
        A *(dbar)^B*(hbar)^C *Ln(n_tiges+1)
        where
        n_tiges is the number of stems rank 1
        A, B and C are parameters dependent on clones (see Table )
        dbar is mean of the diameter of the n_tiges largest stems
        hbar is mean of the height of the n_tiges largest stems.
       */

        private double CalculatingEqModel_5(List<NoeudStemData> stemDataList, int Total_nb_stem,
                                      double ParamA, double ParamB, double ParamC)
        {

            // Model 5 as in the formula above, with the typed stem count as n_tiges. For example,
            // nodes (10, 200) and (20, 300) with a typed count of 3 give dbar 15, hbar 250 and a
            // factor ln 4 of about 1.386. The result is then 1.386 * A * 15^B * 250^C / 1000.
            try
            {

                double D_chap=0;
                double H_chap=0;

                double totalBiomass = 0;

                Int32 numE = stemDataList.Count;
                foreach (NoeudStemData noued in stemDataList)
                {
                    D_chap = noued._Diameter + D_chap;

                    H_chap = noued._Height + H_chap;


                }

                // With an empty list, numE is 0 and these double divisions give NaN instead of
                // throwing, so the result is NaN.
                D_chap = D_chap / numE;

                H_chap = H_chap / numE;

                double puissD_chap = Pow(D_chap, ParamB) * ParamA;
                double puissH_chap = Pow(H_chap, ParamC) * puissD_chap;

                // The log uses the typed stem count, not the number of kept nodes. A typed count
                // of 0 gives ln 1 = 0, and so zero biomass.
                totalBiomass = Log(Total_nb_stem + 1.0) * (puissH_chap);
                //convert kg into ton
                totalBiomass = totalBiomass / 1000.0;
                return totalBiomass;
            }
            catch (Exception errorCalcTreeBiomass)
            {
                Debug.WriteLine(errorCalcTreeBiomass.Message);

                MessageBox.Show("Error on Error on method of Calculating_TreeBiomass of Biomass:  " + errorCalcTreeBiomass.Message);

            }


            return 0.0;
        }

        /*
        B1*Ln(n_tiges+1) * (dbar) ^ 2 * hbar + B2 * Ln(n_tiges+1)

        where
        n_tiges is the number of stems rank 1
        B1 and B2 are parameters dependent on clones.
        dbar is mean of the diameter of the n_tiges largest stems hbar is mean of the height of the n_tiges largest stems.
        */
        private double CalculatingEqModel_6(List<NoeudStemData> stemDataList, int Total_nb_stem,
                                      double ParamA, double ParamB)
        {

            // ParamA is the constant term and ParamB multiplies dbar squared times hbar. For clone
            // 4 (94.0522, 0.0026) with dbar 15, hbar 250 and a typed count of 3: 15^2 * 250 =
            // 56250, times 0.0026 is 146.25, plus 94.0522 is 240.30. Times ln 4 that is about
            // 333.13, and divided by 1000 about 0.333.
            try
            {

                double D_chap=0;
                double H_chap=0;

                double totalBiomass = 0.0;
                Int32 numE = stemDataList.Count;
                foreach (NoeudStemData noued in stemDataList)
                {
                    D_chap = noued._Diameter + D_chap;

                    H_chap = noued._Height + H_chap;


                }

                D_chap = D_chap / numE;

                H_chap = H_chap / numE;

                totalBiomass = Log(Total_nb_stem + 1.0) * ((Pow(D_chap, 2.0) * H_chap * ParamB) + ParamA);
                //convert kg into ton
                totalBiomass = totalBiomass / 1000.0;
                return totalBiomass;
            }
            catch (Exception errorCalcTreeBiomass)
            {
                Debug.WriteLine(errorCalcTreeBiomass.Message);

                MessageBox.Show("Error on Error on method of Calculating_TreeBiomass of Biomass:  " + errorCalcTreeBiomass.Message);

            }


            return 0.0;
        }

        /// <summary>
        /// Model 7 has two parts. The numerator sums CF * exp(Ca + Cb * ln(d^2 * h)) over every
        /// kept stem, which equals CF * e^Ca * (d^2 h)^Cb. The denominator is a logistic prediction
        /// from the mean diameter, the mean height and the typed stem count, adjusted by the sample
        /// size n_obs. The sum divided by that adjusted prediction, then by 1000, is the biomass.
        /// </summary>
        private double CalculatingEqModel_7(List<NoeudStemData> stemDataList, int Total_nb_stem,
                                            Int32 n_obs,
                                            Double CF, Double Ca, Double Cb, 
                                            double ParamA, double ParamB,double ParamC, double ParamD)
        {

            try
            {
                      
                double sumDbar=0 ;
                double sumHbar = 0;
                double sum_FC_d_h = 0;
                
                double height, diam;

                Int32 numE = stemDataList.Count;

                foreach (NoeudStemData noued in stemDataList)
                {
                    diam = noued._Diameter;
                    sumDbar = diam +sumDbar;

                    height = noued._Height;
                    sumHbar = height + sumHbar;
                    // For each stem: log-volume term Ca + Cb * ln(d^2 * h). A zero diameter or
                    // zero height gives ln(0) = -Infinity, and Exp of that is 0.
                    double temp1 = Log(diam * diam * height) * Cb + Ca;
                    // Each stem is summed separately here, whereas models 5 and 6 use only the
                    // means.
                    sum_FC_d_h = Exp(temp1) * CF + sum_FC_d_h;
                }


                double x_bar_d, x_bar_h;
                x_bar_d = sumDbar / numE;

                x_bar_h = sumHbar / numE;


                 // Linear predictor: ParamA plus ParamB times the mean diameter, ParamC times the
                 // mean height and ParamD times the typed stem count. An empty list makes the
                 // means NaN, and the result follows.
                 double tempPred = x_bar_d * ParamB + ParamA + x_bar_h * ParamC + Total_nb_stem * ParamD;


                 double alogits = Exp(tempPred);


                 // Logistic transform into the range 0 to 1. For a very large tempPred, Exp
                 // overflows to infinity and the ratio becomes NaN.
                 double pred = alogits / (alogits + 1.0);

                 // Adjusts the prediction with n_obs: (n_obs * p - 0.5) / (n_obs - 1). With n_obs
                 // 10 and p 0.8 this is (8 - 0.5) / 9, about 0.833, so the stem sum is divided by
                 // 0.833. When p equals 0.5 / n_obs (0.05 for n_obs 10), the divisor is 0 and
                 // double division gives infinity. Below that value the result turns negative.
                 double PIpred = (n_obs * (pred) - 0.5) / (n_obs - 1);
                 double totalBiomass = sum_FC_d_h / PIpred;
                //convert kg into ton
                totalBiomass = totalBiomass / 1000.0;
                return totalBiomass;
            }
            catch (Exception errorCalcTreeBiomass)
            {
                Debug.WriteLine(errorCalcTreeBiomass.Message);

                MessageBox.Show("Error on Error on method of Calculating_TreeBiomass of Biomass:  " + errorCalcTreeBiomass.Message);

            }


            return 0.0;
        }

        #endregion

        #region Calculatation of Plantation...............

        /// <summary>
        /// Simple random sampling statistics over plantTreeBiomass. The ref outputs are reset
        /// first, so a caller sees zeros if the body fails. The return value is the Student t for
        /// n - 1 degrees of freedom, where n is the number of sampled trees.
        /// </summary>
        public Double CalculatingBiomassValues_Simple(ref double mean, ref double SDMean, ref double var, ref double TotalBiom, int Current_Nb_plant)
        {
            try
            {
                mean = 0.0;
                TotalBiom = 0.0;
                var = 0.0;
                SDMean = 0.0;
                // The count is read before the null test below, so a null plantTreeBiomass throws
                // here. The method then returns 0 from the catch, with the ref outputs already
                // zeroed.
                int orignalPlantNumber = plantTreeBiomass.Count;

                if (plantTreeBiomass != null)
                {
                    // The mean and the spread come from BiomassStatistics. var holds whatever
                    // CalculatingSumSquares returns for the tree biomasses around that mean.
                    mean = BiomassStatistics.CalculatingMean(plantTreeBiomass); //CO4=AVERAGE(D7:D15)

                    var = BiomassStatistics.CalculatingSumSquares(plantTreeBiomass, mean);

                    double sqrtSD = Math.Sqrt(var);

                    // Scales the spread to the whole plantation: Current_Nb_plant * sqrt(var) / n.
                    // For example, 1000 plants, 9 sampled trees and var 0.0081 give sqrt 0.09, so
                    // SDMean = 1000 * 0.09 / 9 = 10. With the same data and a mean of 0.05,
                    // TotalBiom below is 50.
                    SDMean = Current_Nb_plant * (sqrtSD / orignalPlantNumber);
                    TotalBiom = Current_Nb_plant * mean;
                }
                // The degrees of freedom are the sample size minus one: 8 for 9 trees, and -1 for
                // an empty sample.
                return BiomassStatistics.GettingStudentT(orignalPlantNumber-1);
          }
            catch (Exception weightEstimation)
            {
                Debug.WriteLine(weightEstimation.Message);
                MessageBox.Show("Error on method of Filling of  Tree Biomass dictionary:  " + weightEstimation.Message);
            }

            return 0.0;
        
        }


        /// <summary>
        /// Stratified sampling statistics. For each stratum, one list is added to statisValues in
        /// this order: weight, mean, sum of squares, weighted total. Adding a stratum key that is
        /// already in statisValues throws, so the caller must pass an empty dictionary. The return
        /// value is the Student t for the rounded effective degrees of freedom.
        /// </summary>
        public Double CalculatingBiomassValues_Strat(ref double meanWnn, ref double SDMean, ref double TotalBiom, Int32 Current_Nb_plant,
                                                      Dictionary<int,List<double>> statisValues)
        {

            List<Double> stratList;

            try
            {
                double wnn = 0.0;
                double weightedVar=0.0;
                double collectedWVar = 0.0;
                double totalweiVar = 0.0;
                meanWnn = 0.0;
                TotalBiom = 0.0;

                SDMean = 0.0;

                // With no stratified biomass, the method skips to the final return of 0 and leaves
                // the outputs at zero.
                if (StratplantTreeBiomass != null)
                {

                    Dictionary<Int32, Dictionary<Int32, Double>>.KeyCollection StratKeysColl = StratplantTreeBiomass.Keys;
                    foreach (Int32 sKey in StratKeysColl)
                    {

                        // The stratum's tree count comes from StratdataDic, and a stratum missing
                        // there throws KeyNotFoundException, so the catch returns 0. It is held as
                        // a double so the weight below is not truncated by integer division: 250
                        // trees out of 1000 gives 0.25, not 0.
                        double numStem = StratdataDic[sKey];
                        wnn = (numStem/Current_Nb_plant);

                        Dictionary<Int32, Double> treeBiomassValue = StratplantTreeBiomass[sKey];
                        //CO4=AVERAGE(D7:D15)
                        Int32 orignalPlantNumber = treeBiomassValue.Count;
                        // The per-stratum mean and spread use only the sampled trees.
                        // orignalPlantNumber is how many trees were sampled in the stratum, not
                        // its tree count.
                        double mean = BiomassStatistics.CalculatingMean(treeBiomassValue);

                        double SDMeanVar = BiomassStatistics.CalculatingSumSquares(treeBiomassValue, mean);
                        
                        double sqrtSD = Math.Sqrt(SDMeanVar);

                        // Same plantation-wide scaling as the simple case: Current_Nb_plant *
                        // sqrt(spread) / number of sampled trees in the stratum.
                        double SDmean2 = Current_Nb_plant * (sqrtSD / orignalPlantNumber);

                        // The stratum total is its tree count times its mean; for example, 250
                        // trees at 0.04 give 10. These totals are summed into TotalBiom.
                        double weightedTotBiom = numStem * mean;

                        stratList = new List<double>();
                        stratList.Add(wnn);
                        stratList.Add(mean);
                        stratList.Add(SDMeanVar);
                        stratList.Add(weightedTotBiom);
                        // Entries are added as each stratum is processed, so after a failure
                        // statisValues may hold some strata and not others.
                        statisValues.Add(sKey, stratList);

                        // The weighted mean is the sum of weight times stratum mean. For example,
                        // 0.25 * 0.04 + 0.75 * 0.06 = 0.055.
                        meanWnn = (wnn * mean) + meanWnn;
                        TotalBiom = TotalBiom + weightedTotBiom; 


                        // Each stratum's variance term is SDmean2 squared times its weight
                        // squared. totalweiVar adds these up, and its square root becomes SDMean.
                        weightedVar = Math.Pow(SDmean2, 2.0) * Math.Pow(wnn, 2.0);
                        totalweiVar = totalweiVar + weightedVar;


                        // Denominator of the effective degrees of freedom: each variance term
                        // squared, divided by the stratum's sampled trees minus one. A stratum
                        // with a single sampled tree divides by 0, which for doubles gives
                        // infinity or NaN instead of throwing.
                        collectedWVar = (Math.Pow(weightedVar, 2.0) / (orignalPlantNumber - 1)) + collectedWVar;

                    }


                    // The effective degrees of freedom are the squared total variance divided by
                    // that sum. For two strata with terms 4 and 4 and 5 sampled trees each, (8^2)
                    // / (16/4 + 16/4) = 64 / 8 = 8.
                    double effectiveDf = Math.Pow(totalweiVar, 2.0) / collectedWVar;


                    // The fractional value is turned into an int through
                    // BiomassUtilities.RoundingToInt before the Student t is read.
                    int roundedDf = BiomassUtilities.RoundingToInt(effectiveDf, (int)effectiveDf);

                    // SDMean is set only on this successful path. It stays 0 after an exception or
                    // when there is no stratified biomass.
                    SDMean = Math.Sqrt(totalweiVar);


                    return BiomassStatistics.GettingStudentT(roundedDf);

                }
               
            }

            catch (Exception Err2Deter)
            {
                Debug.WriteLine(Err2Deter.Message);
                MessageBox.Show("Error on method of Filling of  Tree Biomass dictionary:  " + Err2Deter.Message);

            }

            // Reached after an exception, or when StratplantTreeBiomass is null.
            return 0.0;

        }


        #endregion

        #region file printing methodes
        ///************************Methodes for Printing************************
        public void Printing_plantDataDic()
        {
            try
            {
                // For each kept node, writes the tree number, a tab, the typed stem count and a
                // tab, then lets the node write itself. The file is overwritten in the working
                // directory and is created empty when there is no data.
                using (StreamWriter dataPlantTextPrint = new StreamWriter("textplantDataDic.txt"))
                {

                    if (plantDataDic != null)
                    {

                        foreach (Int32 key in plantDataDic.Keys)
                        {

                            KeyValuePair<int, List<NoeudStemData>> pairValuePlantations = plantDataDic[key];


                            foreach (NoeudStemData noued in pairValuePlantations.Value)
                            {
                                dataPlantTextPrint.Write(Convert.ToString(key));
                                dataPlantTextPrint.Write('\t');
                                dataPlantTextPrint.Write(Convert.ToString(pairValuePlantations.Key));
                                dataPlantTextPrint.Write('\t');
                                noued.printingNouedInFile(dataPlantTextPrint);

                            }

                        }
                    }

                }
            }
            catch (Exception eroLoadingFormatData)
            {
                Debug.WriteLine(eroLoadingFormatData.Message);

                MessageBox.Show("Error on method of Calculating_TreeBiomass of Biomass:  " + eroLoadingFormatData.Message);

            }
        }

        public void Printing_StratplantDataDic()
        {
            try
            {
                // Same layout as Printing_plantDataDic, with the stratum number and a tab in front
                // of each record.
                using (StreamWriter dataPlantTextPrint = new StreamWriter("Strat_plantDataDic.txt"))
                {

                    if (StratplantDataDic != null)
                    {
                        foreach (Int32 skey in StratplantDataDic.Keys)
                        {
                            Dictionary<int, KeyValuePair<int, List<NoeudStemData>>> dataPlantStrat = StratplantDataDic[skey];
                            foreach (Int32 key in dataPlantStrat.Keys)
                            {

                                KeyValuePair<int, List<NoeudStemData>> pairValuePlantations = dataPlantStrat[key];


                                foreach (NoeudStemData noued in pairValuePlantations.Value)
                                {
                                    dataPlantTextPrint.Write(Convert.ToString(skey));
                                    dataPlantTextPrint.Write('\t');
                                    dataPlantTextPrint.Write(Convert.ToString(key));
                                    dataPlantTextPrint.Write('\t');
                                    dataPlantTextPrint.Write(Convert.ToString(pairValuePlantations.Key));
                                    dataPlantTextPrint.Write('\t');
                                    noued.printingNouedInFile(dataPlantTextPrint);
                                }

                            }
                        }
                    }

                }
            }
            catch (Exception eroLoadingFormatData)
            {
                Debug.WriteLine(eroLoadingFormatData.Message);

                MessageBox.Show("Error on method of Calculating_TreeBiomass of Biomass:  " + eroLoadingFormatData.Message);

            }
        }

        public void Printing_TreeBiomass()
        {
            try
            {
                // Writes one line per tree: tree number, tab, biomass, then a newline character.
                // Convert.ToString formats the numbers with the current culture.
                using (StreamWriter dataPlantTextPrint = new StreamWriter("textTreeBiomass.txt"))
                {

                    if (plantTreeBiomass != null)
                    {

                        foreach (KeyValuePair<Int32, Double> treeValuepair in plantTreeBiomass)
                        {

                            dataPlantTextPrint.Write(Convert.ToString(treeValuepair.Key));
                            dataPlantTextPrint.Write('\t');
                            dataPlantTextPrint.Write(Convert.ToString(treeValuepair.Value));
                            dataPlantTextPrint.Write('\n');

                        }
                    }

                }
            }
            catch (Exception eroLoadingFormatData)
            {
                Debug.WriteLine(eroLoadingFormatData.Message);

                MessageBox.Show("Error on method of Calculating_TreeBiomass of Biomass:  " + eroLoadingFormatData.Message);

            }
        }

        public void Printing_StratplantTreeBiomass()
        {
            try
            {
                // Writes stratum, tree and biomass on each line, separated by tabs, to a file
                // overwritten in the working directory. The file is empty when the stratified
                // biomass is null.
                using (StreamWriter dataPlantTextPrint = new StreamWriter("Strat_TreeBiomass.txt"))
                {

                    if (StratplantTreeBiomass != null)
                    {
                        foreach (Int32 skey in StratplantTreeBiomass.Keys)
                        {
                            
                            foreach (KeyValuePair<Int32, Double> treeValuepair in StratplantTreeBiomass[skey])
                            {
                                dataPlantTextPrint.Write(Convert.ToString(skey));
                                dataPlantTextPrint.Write('\t');
                                dataPlantTextPrint.Write(Convert.ToString(treeValuepair.Key));
                                dataPlantTextPrint.Write('\t');
                                dataPlantTextPrint.Write(Convert.ToString(treeValuepair.Value));
                                dataPlantTextPrint.Write('\n');

                            }

                        }
                    }

                }
            }
            catch (Exception eroLoadingFormatData)
            {
                Debug.WriteLine(eroLoadingFormatData.Message);

                MessageBox.Show("Error on method of Calculating_TreeBiomass of Biomass:  " + eroLoadingFormatData.Message);

            }
        }
        #endregion
    }
}
