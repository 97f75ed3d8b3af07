namespace DrataTec.HPCConnector
{
    /// <summary>
    /// Kind of license server.
    /// </summary>
    public enum LicenseServerType
    {
        Unknown,
        Cadence,
        Legacy,
    }
}
