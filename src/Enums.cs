namespace BRIDATIX
{
    /// <summary>
    /// Units of diameter, height and biomass.
    /// </summary>
    public enum Units { mm, cm, m, gr, kg }

    /// <summary>
    /// Outcome of the plantation parsers and range checks: AllRecordsLoaded is OK, StopAndKO is NOK.
    /// </summary>
    public enum ResultCase { OK, NOK, AllRecordsLoaded = OK, StopAndKO = NOK }

    /// <summary>
    /// Outcome of the uncultivated-land treatments: processedSucessfully is SUCCESS, treatedWithErrors is ERROR.
    /// </summary>
    public enum TreatCase { SUCCESS, ERROR, processedSucessfully = SUCCESS, treatedWithErrors = ERROR }
}
