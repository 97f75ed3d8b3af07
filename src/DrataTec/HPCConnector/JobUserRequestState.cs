namespace DrataTec.HPCConnector
{
    /// <summary>
    /// Requests a user has made on a job; the spelling RemoveRequeted is the stored one.
    /// </summary>
    [System.Flags]
    public enum JobUserRequestState
    {
        None = 0,
        StopRequested = 0x1,
        StopRequestedFailed = 0x2,
        ForceStopRequested = 0x4,
        ForceStopRequestedFailed = 0x8,
        RetrieveRequested = 0x10,
        RemoveRequeted = 0x20,
    }
}
