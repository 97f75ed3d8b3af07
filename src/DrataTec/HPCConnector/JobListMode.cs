namespace DrataTec.HPCConnector
{
    /// <summary>
    /// Which jobs a job id listing returns: All lists every job the caller may see, SessionOnly
    /// only those this session added.
    /// </summary>
    public enum JobListMode
    {
        All,
        SessionOnly,
    }
}
