namespace DrataTec.HPCConnector
{
    /// <summary>
    /// Rights granted to solver exchange code; a single value, not flags.
    /// </summary>
    public enum SolverExchangeAccessRights
    {
        None,
        Basic,
        PythonModule,
        UserDefinedDLL,
    }
}
