/*
 * Rebuilds the stratified tree-biomass table. For each stratum of StratplantDataDic and each tree
 * in it, it stores the value Calculating_TreeBiomass returns for the given clone id, keyed by
 * stratum and then by tree. Any exception is shown in a message box and leaves the table as far as
 * it got.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

namespace BRIDATIX
{
    partial class DataStrctPlantation
    {
        /// <summary>
        /// Rebuilds the per-tree biomass for stratified sampling, keyed by stratum then by tree
        /// number, as Filling_TreeBiomassPlant does for simple sampling.
        /// </summary>
        public void Filling_TreeBiomassPlantStrat(int IDClone)
        {
            try
            {
                // Discards the previous table, so the check below always rebuilds it from the
                // current StratplantDataDic.
                if (StratplantTreeBiomass != null) { if (StratplantTreeBiomass is IDisposable) { ((IDisposable)StratplantTreeBiomass).Dispose(); } StratplantTreeBiomass = null; }

                // When StratplantDataDic is null the table stays null rather than empty.
                if (StratplantTreeBiomass == null && StratplantDataDic != null)
                {
                    StratplantTreeBiomass = new Dictionary<int, Dictionary<int, double>>();
                    // When CloneDic is null the result is an empty dictionary, not null.
                    if (BiomassUtilities.CloneDic != null)
                    {
                        foreach (KeyValuePair<Int32, Dictionary<Int32, KeyValuePair<Int32, List<NoeudStemData>>>> stratum in StratplantDataDic)
                        {
                            Dictionary<int, double> treeBiomass = new Dictionary<int, double>();
                            // Tree keys come from the source dictionary, so they are unique and
                            // Add below cannot meet a duplicate within a stratum.
                            foreach (KeyValuePair<Int32, KeyValuePair<Int32, List<NoeudStemData>>> tree in stratum.Value)
                            {
                                treeBiomass.Add(tree.Key, Calculating_TreeBiomass(IDClone, tree.Value));
                            }
                            StratplantTreeBiomass.Add(stratum.Key, treeBiomass);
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
    }
}
