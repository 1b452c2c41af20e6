/*
 * Holds shared static state for biomass work: a table of species codes with English, French and
 * scientific names, a numbered table of clone names, and per-species custom equation parameters
 * with their units. ImportingTxtFile_CustomParams clears both custom dictionaries and refills them
 * from a delimited text file, keyed by the upper-cased species code. WrittingInFile_CustomParams
 * writes them back in the same column order, so a saved file can be loaded again. The name lookups
 * need Filling_SppDic to have run first, because sppDic starts null. Message text and dialog
 * titles depend on Lng, and the file dialogs return the chosen path, or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace BRIDATIX
{
  /// <summary>
  /// All members are static, so every caller shares one copy of the tables and of the language
  /// setting.
  /// </summary>
  public class BiomassUtilities
  {
    public static string startPath;
    /// <summary>
    /// Compared against the exact strings "English" and "Francais". Any other value shows no
    /// language-specific messages and leaves dialog titles at their defaults.
    /// </summary>
    public static string Lng = "English";

    /// <summary>
    /// Null until Filling_SppDic runs. Until then the three name lookups throw
    /// NullReferenceException, and afterwards an unknown code throws KeyNotFoundException.
    /// </summary>
    public static Dictionary<string, NoeudSppName> sppDic = null;

    /// <summary>
    /// Maps species code to equation number to parameter list. Import only ever stores one equation
    /// per species code.
    /// </summary>
    public static Dictionary<string, Dictionary<int, List<double>>> CustomParamsDic = null;

    /// <summary>
    /// Keyed by the same species codes as CustomParamsDic. Writing looks up each CustomParamsDic
    /// key here, so the two must keep matching keys.
    /// </summary>
    public static Dictionary<string, NouedUnits> CustomUnitParmDic = null;

    /// <summary>
    /// Filled by Filling_CloneDic with keys 1 through 18.
    /// </summary>
    public static Dictionary<int, string> CloneDic = null;

    public class NoeudSppName
    {
      #region Fields
      public string EnglishSpp;
      public string FrancaisSpp;
      public string ScientificSpp;
      #endregion Fields

      public NoeudSppName(string English_name, string French_name, string scientific_name)
      {
        EnglishSpp = English_name;
        FrancaisSpp = French_name;
        ScientificSpp = scientific_name;
      }
    }

    /// <summary>
    /// Units read for one custom species: diameter, height and biomass.
    /// </summary>
    public class NouedUnits
    {
      public Units UnitsDiam;
      public Units UnitsHeigth;
      public Units UnitsBiomas;
      public NouedUnits(Units _unitDiam, Units _unitHeigth, Units _unitBiomas)
      {
        UnitsDiam = _unitDiam;
        UnitsHeigth = _unitHeigth;
        UnitsBiomas = _unitBiomas;
      }

      /// <summary>
      /// UnitsBiomas is not set here, so it keeps the default value of Units.
      /// </summary>
      public NouedUnits(Units _unitDiam, Units _unitHeigth)
      {
        UnitsDiam = _unitDiam;
        UnitsHeigth = _unitHeigth;
      }

      /// <summary>
      /// Copy constructor that takes over all three unit fields from an existing instance.
      /// </summary>
      public NouedUnits(NouedUnits NouedUnits)
      {
        this.UnitsDiam = NouedUnits.UnitsDiam;
        this.UnitsHeigth = NouedUnits.UnitsHeigth;
        this.UnitsBiomas = NouedUnits.UnitsBiomas;
      }
    }

    /// <summary>
    /// Drops both custom tables. The import recreates them right after calling this, so earlier
    /// custom entries are lost even if the new file is bad.
    /// </summary>
    public static void cleannigCustomDictonaries()
    {
      CustomParamsDic = null;
      CustomUnitParmDic = null;
    }


    /// <summary>
    /// True when the first character is not a digit, so "SAB" gives true and "12" gives false. An
    /// empty string throws IndexOutOfRangeException.
    /// </summary>
    public static bool IsTitle(string str)
    {
      char c = str[0];
      return !char.IsDigit(c);
    }

    /// <summary>
    /// An empty string returns true because the loop never runs. Accented letters count as letters
    /// under char.IsLetterOrDigit.
    /// </summary>
    public static bool IsOnlyLetterorDigit(string str)
    {
      for (int i = 0; i < str.Length; i++)
      {
        char c = str[i];
        if (!char.IsLetterOrDigit(c))
          return false;
      }

      return true;
    }

    /// <summary>
    /// Expects shortValue to be the truncated RealValue and rounds up when the remainder is at
    /// least 0.5. For example, (3.5, 3) gives 4 and (3.49, 3) gives 3.
    /// </summary>
    public static int RoundingToInt(double RealValue, int shortValue)
    {
      if ((RealValue - shortValue) >= 0.5)
        return shortValue + 1;
      return shortValue;
    }

    /// <summary>
    /// Returns the French name for a species code, despite the "set" name. A missing key throws
    /// KeyNotFoundException.
    /// </summary>
    public static string setSppFrench(string key)
    {
      return sppDic[key].FrancaisSpp;
    }

    public static string SetsppEnglish(string key)
    {
      return sppDic[key].EnglishSpp;
    }
    public static string SetsppScientific(string key)
    {
      return sppDic[key].ScientificSpp;
    }

    /// <summary>
    /// Rebuilds the species table on each call. The codes are upper case, which matches the
    /// upper-casing the import applies. Each code appears once, since Add throws on a duplicate
    /// key.
    /// </summary>
    public static void Filling_SppDic()
    {
      sppDic = new Dictionary<string, NoeudSppName>();
      if (sppDic != null)
      {
        //First variable represents the species code of the tree. Second and third variables represent the english and french names of the tree. Last variable is the scientific name of the tree
        sppDic.Add("SAB", new NoeudSppName("Balsam fir", "Sapin baumier", "Abies balsamea"));
        sppDic.Add("ERP", new NoeudSppName("Striped maple", "Érable de Pennsylvanie", "Acer pensylvanicum"));
        sppDic.Add("BOJ", new NoeudSppName("Yellow birch", "Bouleau jaune", "Betula alleghaniensis"));
        sppDic.Add("ERR", new NoeudSppName("Red maple", "Érable rouge", "Acer rubrum"));
        sppDic.Add("ERA", new NoeudSppName("Silver maple", "Érable argenté", "Acer saccharinum"));
        sppDic.Add("ERS", new NoeudSppName("Sugar maple", "Érable à sucre", "Acer saccharum"));
        sppDic.Add("AUL", new NoeudSppName("Alder", "Aulne", "Alnus spp."));
        sppDic.Add("AME", new NoeudSppName("Serviceberry", "Amélanchier", "Amelanchier spp."));
        sppDic.Add("BOP", new NoeudSppName("White birch", "Bouleau à papier", "Betula papyrifera"));
        sppDic.Add("BOG", new NoeudSppName("Gray birch", "Bouleau gris", "Betula populifolia"));
        sppDic.Add("CO", new NoeudSppName("Dogwood", "Cornouiller", "Cornus sp."));
        sppDic.Add("COR", new NoeudSppName("Dogwood", "Cornouiller stolonifère", "Cornus stolonifera"));
        sppDic.Add("COC", new NoeudSppName("Beaked hazel ", "Noisetier à long bec", "Corylus cornuta"));
        sppDic.Add("SAC", new NoeudSppName("Elder", "Sureau blanc", "Sambucus canadensis"));
        sppDic.Add("HEG", new NoeudSppName("American beech", "Hêtre à grandes feuilles", "Fagus grandifolia"));
        sppDic.Add("FRA", new NoeudSppName("White ash", "Frêne blanc", "Fraxinus americana"));
        sppDic.Add("EPB", new NoeudSppName("White spruce", "Épinette blanche", "Picea glauca"));
        sppDic.Add("EPN", new NoeudSppName("Black spruce", "Épinette noire", "Picea mariana"));
        sppDic.Add("PIG", new NoeudSppName("Jack pine", "Pin gris", "Pinus banksiana"));
        sppDic.Add("PIR", new NoeudSppName("Red pine", "Pin rouge", "Pinus resinosa"));
        sppDic.Add("PEB", new NoeudSppName("Balsam poplar", "Peuplier baumier", "Populus balsamifera"));
        sppDic.Add("PEG", new NoeudSppName("Largetooth aspen", "Peuplier à grandes dents", "Populus grandidentata"));
        sppDic.Add("PET", new NoeudSppName("Trembling aspen", "Peuplier faux-tremble", "Populus tremuloides"));
        sppDic.Add("PRP", new NoeudSppName("Pin cherry", "Cerisier de Pennsylvanie", "Prunus pensylvanica"));
        sppDic.Add("CET", new NoeudSppName("Black cherry", "Cerisier tardif", "Prunus serotina"));
        sppDic.Add("CER", new NoeudSppName("Cherry", "Cerisier", "Prunus spp."));
        sppDic.Add("PRV", new NoeudSppName("Chokecherry", "Cerisier de Virginie", "Prunus virginiana"));
        sppDic.Add("CHR", new NoeudSppName("Red oak", "Chêne rouge", "Quercus rubra"));
        sppDic.Add("SAL", new NoeudSppName("Willow", "Saule", "Salix spp."));
        sppDic.Add("SOA", new NoeudSppName("American mountain ash", "Sorbier d'Amérique", "Sorbus americana"));
        sppDic.Add("THO", new NoeudSppName("Eastern white cedar", "Thuya occidental", "Thuja occidentalis"));
        sppDic.Add("PRU", new NoeudSppName("Eastern hemlock", "Pruche du Canada", "Tsuga canadensis"));
        sppDic.Add("TSH", new NoeudSppName("Western hemlock", "Pruche de l'Ouest", "Tsuga heterophylla"));
      }
    }

    /// <summary>
    /// Rebuilds the clone table, numbered from 1 to 18, on each call.
    /// </summary>
    public static void Filling_CloneDic()
    {
      CloneDic = new Dictionary<int, string>();
      if (CloneDic != null)
      {
        CloneDic.Add(1, "(Populus deltoides x Populus nigra) x Populus maximowiczii");
        CloneDic.Add(2, "(P.deltoides x P. nigra) x P. maximowiczii (916401)");
        CloneDic.Add(3, "Populus maximowiczii x Populus balsamifera");
        CloneDic.Add(4, "Populus maximowiczii x Populus balsamifera (915311)");
        CloneDic.Add(5, "Populus maximowiczii x Populus nigra");
        CloneDic.Add(6, "Populus maximowiczii x Populus nigra (102377)");
        CloneDic.Add(7, "Populus maximowiczii x Populus nigra (102380)");
        CloneDic.Add(8, "Populus nigra x Populus maximowiczii");
        CloneDic.Add(9, "Populus nigra x Populus maximowiczii(3478)");
        CloneDic.Add(10, "Populus nigra x Populus maximowiczii(3729)");
        CloneDic.Add(11, "Populus trichocarpa x Populus nigra (2293-19)");
        CloneDic.Add(12, "Salix dasyclados (India)");
        CloneDic.Add(13, "Salix miyabeana (SX64)");
        CloneDic.Add(14, "Salix miyabeana (SX67)");
        CloneDic.Add(15, "Salix miyabeana (SX64 + SX67)");
        CloneDic.Add(16, "Salix sachalinensis (SX61)");
        CloneDic.Add(17, "Salix viminalis (5027)");
        CloneDic.Add(18, "Salix viminalis x Salix miyabeana (Tully Champion)");
      }
    }

    /// <summary>
    /// Each line holds: species code, equation number, diameter unit (mm or cm), height unit (cm or
    /// m), biomass unit (gr or kg), then the parameters. For example, "sab 2 cm m kg 1.5 2.3 0.8"
    /// stores units cm, m, kg under "SAB" and {2: [1.5, 2.3, 0.8]}, because equation 2 needs three
    /// parameters.
    /// </summary>
    public static void ImportingTxtFile_CustomParams(string Filename)
    {
      string[] values = null;
      string[] lineCustomSpp = null;
      char[] splitChars = null;
      double paraValue;

      string _massUnit;
      string _diamUnit;
      string _heigthUnit;

      System.IO.StreamReader file = null;
      List<double> Parameters = null;
      NouedUnits nouedUnits = null;

      Dictionary<int, List<double>> equationP;

      try
      {
        string customSppLign = null;
        string code_Spp = null;
        file = new System.IO.StreamReader(@Filename);
        if (file != null)
        {
          // Clearing comes before reading, so after this call the tables hold only entries from
          // this file.
          cleannigCustomDictonaries();
          if (CustomParamsDic == null && CustomUnitParmDic == null)
          {
            CustomParamsDic = new Dictionary<string, Dictionary<int, List<double>>>();
            CustomUnitParmDic = new Dictionary<string, NouedUnits>();
          }
          if (CustomUnitParmDic != null && CustomParamsDic != null)
          {
            List<string> list_lineCustomSpp = new List<string>();
            if (list_lineCustomSpp != null)
            {
              try
              {
                // Reads the whole file into memory and closes it before any parsing, so message
                // boxes never open while the file is held.
                while (file.Peek() >= 0)
                {
                  customSppLign = file.ReadLine();
                  list_lineCustomSpp.Add(customSppLign);
                }
                file.Close();
              }
              finally
              {
                if (file != null)
                  file.Dispose();
                file = null;
              }
              lineCustomSpp = list_lineCustomSpp.ToArray();

              if (lineCustomSpp.Length >= 1)
              {
                foreach (string linecustom in lineCustomSpp)
                {
                  // Parsing stops at the first empty line, and any lines after it are ignored.
                  if (string.IsNullOrEmpty(linecustom))
                    break;

                  // Split does not collapse separators, so two spaces or a tab followed by a comma
                  // produce an empty field, and every later column shifts one place.
                  splitChars = new char[] { '\t', ',', ' ', ';' };
                  values = linecustom.Split(splitChars);

                  code_Spp = null;
                  // A line whose first field is empty or has a character that is not a letter or
                  // digit shows a message and then continues. Its code_Spp stays null, so
                  // the IsNullOrEmpty check below drops the line.
                  if (!string.IsNullOrEmpty(values[0]) && BiomassUtilities.IsOnlyLetterorDigit(values[0]))
                  {
                    code_Spp = values[0].ToUpper();
                  }
                  else
                  {
                    if (Lng == "English")
                      MessageBox.Show(values[0] + "  :Species code format is not correct!.It must made up of letters");
                    if (Lng == "Francais")
                      MessageBox.Show(values[0] + "  :Le format du code de la espèce n'est pas correct. Il doit se composer de lettres !");
                  }

                  // A line with fewer than five fields throws IndexOutOfRangeException here. The
                  // outer catch reports it and stops the import, but entries added before that
                  // line stay.
                  _diamUnit = values[2];
                  _heigthUnit = values[3];
                  _massUnit = values[4];

                  int id_Eq;
                  // Lines with a non-integer equation number, or units outside the accepted pairs,
                  // are skipped without any message.
                  if (int.TryParse(values[1], out id_Eq))
                  {
                    if (!string.IsNullOrEmpty(code_Spp))
                    {
                      if (_diamUnit == "mm" || _diamUnit == "cm")
                      {
                        if (_heigthUnit == "cm" || _heigthUnit == "m")
                        {
                          if (_massUnit == "gr" || _massUnit == "kg")
                          {
                            Parameters = new List<double>();
                            // Fields that do not parse as numbers are skipped and not counted, so
                            // "1.5 x 2.3" yields two parameters.
                            for (int index = 5; index < values.Length; index++)
                            {
                              if (double.TryParse(values[index], out paraValue))
                              {
                                Parameters.Add(paraValue);
                              }
                            }

                            // Each unit was already limited to two allowed strings above, so one
                            // comparison is enough to choose the enum value.
                            Units unitDiam = _diamUnit == "cm" ? Units.cm : Units.mm;
                            Units unitHeigth = (_heigthUnit == "m" ? Units.m : Units.cm);
                            Units unitBiomass = (_massUnit == "kg" ? Units.kg : Units.gr);

                            // The parameter count must exactly match what the equation number
                            // requires. Otherwise the line is reported and skipped.
                            if (ValidingNbParameterInFile(Parameters.Count, id_Eq))
                            {
                              nouedUnits = new NouedUnits(unitDiam, unitHeigth, unitBiomass);
                              // A code that appears on a second valid line makes this Add throw
                              // ArgumentException before CustomParamsDic is touched, so both
                              // tables keep the same keys. The outer catch then ends the import.
                              CustomUnitParmDic.Add(code_Spp, nouedUnits);
                              equationP = new Dictionary<int, List<double>>();
                              equationP.Add(id_Eq, Parameters);
                              CustomParamsDic.Add(code_Spp, equationP);


                            }
                            else
                            {
                              if (Lng == "English")
                                MessageBox.Show("The code Species : " + values[0] + ". The Equation number " + values[1] + " and parameters list are  not valid ");
                              if (Lng == "Francais")
                                MessageBox.Show("Code de la spècie : " + values[0] + ". L'equation numéro: " + values[1] + " et la liste de paramètres ne sont pas valides ");
                            }
                          }

                        }


                      }

                    }


                  }

                }
              }


            }

          }
        }

      }
      catch (Exception ex)
      {
        // Any failure ends the whole import. Entries already stored are kept.
        System.Diagnostics.Debug.WriteLine(ex.Message);
        MessageBox.Show("Error:  BiomassUtilities::ImportingTxtFile_UniCustomParam()  " + ex.Message);
      }
    }

    /// <summary>
    /// Writes every custom equation, one species a line, in the format that
    /// ImportingTxtFile_CustomParams reads: code, equation number, diameter, height and biomass
    /// units, then the parameters. An existing file is replaced.
    /// </summary>
    public static void WrittingInFile_CustomParams(string path)
    {
      try
      {
        using (StreamWriter file = new StreamWriter(path))
        {
          if (CustomParamsDic != null && CustomUnitParmDic != null)
          {
            foreach (KeyValuePair<string, Dictionary<int, List<double>>> custom in CustomParamsDic)
            {
              // Throws KeyNotFoundException if a code has no units. The catch below reports it,
              // and lines written before that stay in the file.
              NouedUnits units = CustomUnitParmDic[custom.Key];
              foreach (KeyValuePair<int, List<double>> equation in custom.Value)
              {
                // Enum names are written as units. They match the strings the import accepts
                // ("mm", "cm", "m", "gr", "kg").
                List<string> fields = new List<string> { custom.Key, equation.Key.ToString(),
                  units.UnitsDiam.ToString(), units.UnitsHeigth.ToString(), units.UnitsBiomas.ToString() };
                // The "R" round-trip format writes each double so that parsing it back gives the
                // same value.
                fields.AddRange(equation.Value.Select(parameter => parameter.ToString("R")));
                file.WriteLine(string.Join(" ", fields));
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.WriteLine(ex.Message);
        MessageBox.Show("Error:  BiomassUtilities::WrittingInFile_CustomParams()  " + ex.Message);
      }
    }

    /// <summary>
    /// Required parameter counts: equation 16 needs 1; equations 1, 3, 4, 5, 8, 13 and 14 need 2;
    /// equations 2, 6, 15 and 17 need 3; equations 9 to 12, 18 and 19 need 4; equation 7 needs 5.
    /// Any other equation number gives false. For example, (4, 9) gives true and (2, 20) gives
    /// false.
    /// </summary>
    public static bool ValidingNbParameterInFile(int NbParamInList, int id_Eq)
    {
      if (id_Eq == 16)
        return NbParamInList == 1;

      if (id_Eq == 1 || id_Eq == 3 || id_Eq == 4 || id_Eq == 5 || id_Eq == 8 || id_Eq == 13 || id_Eq == 14)
      {
        if (NbParamInList == 2)
          return true;
      }

      if (id_Eq == 2 || id_Eq == 6 || id_Eq == 15 || id_Eq == 17)
      {
        if (NbParamInList == 3)
          return true;
      }

      if (id_Eq == 9 || id_Eq == 10 || id_Eq == 11 || id_Eq == 12 || id_Eq == 18 || id_Eq == 19)
      {
        if (NbParamInList == 4)
          return true;
      }

      if ((id_Eq == 7 && NbParamInList == 5))
        return true;
      return false;
    }

    /// <summary>
    /// Returns the selected path, or null when the user cancels or an exception occurs.
    /// </summary>
    public static string OpeningFileDialog()
    {

      OpenFileDialog Fd_open = null;
      try
      {
        string SelectFileName = null;
        Fd_open = new OpenFileDialog();
        Fd_open.Filter = "txt files(*.txt)| *.txt|CSV files (*.csv)|*.csv|All Files (*.*)|*.*";
        if (Lng == "English")
          Fd_open.Title = "File Browser";
        if (Lng == "Francais")
          Fd_open.Title = "Choisez le fichier d'entrée";

        // The file itself is not opened here. Only the chosen name is returned.
        if ((Fd_open.ShowDialog() == DialogResult.OK))
          SelectFileName = Fd_open.FileName;
        return SelectFileName;

      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.WriteLine(ex.Message);
        MessageBox.Show("error: BiomassUtilities::OpeningFileDialog():   " + ex.Message);
      }
      return null;
    }

    /// <summary>
    /// Returns the chosen save path, or null when the user cancels or an exception occurs. The file
    /// is not created here.
    /// </summary>
    public static string SavingFileDialog()
    {
      SaveFileDialog Fd_Save = null;
      try
      {
        string outputFilename = null;
        Fd_Save = new SaveFileDialog();
        Fd_Save.Filter = "txt files(*.txt)| *.txt";
        Fd_Save.FilterIndex = 0;
        // RestoreDirectory makes the dialog put the process's current directory back after it
        // closes.
        Fd_Save.RestoreDirectory = true;
        if (Lng == "English")
          Fd_Save.Title = "Export Text";
        if (Lng == "Francais")
          Fd_Save.Title = "Exporter Texte ";
        if (Fd_Save.ShowDialog() == DialogResult.OK)
          outputFilename = Fd_Save.FileName;
        return outputFilename;

      }
      catch (Exception ex)
      {
        System.Diagnostics.Debug.WriteLine(ex.Message);
        MessageBox.Show("error: BiomassUtilities::SelectFilebutton_Click():   " + ex.Message);
      }
      return null;
    }
  }
}
