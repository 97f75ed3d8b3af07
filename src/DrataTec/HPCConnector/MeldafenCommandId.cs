namespace DrataTec.HPCConnector
{
    /// <summary>
    /// Commands of the Meldafen connector. Undefined is no command name: callers pass it as the
    /// fallback of fromString to spot text that names none.
    /// </summary>
    public enum MeldafenCommandId
    {
        Undefined = -1,
        Unknown,
        Initialize,
        Terminate,
        CanDownload,
        Download,
        CanUpload,
        Upload,
    }
}
