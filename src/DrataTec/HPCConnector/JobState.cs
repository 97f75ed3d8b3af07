namespace DrataTec.HPCConnector
{
    /// <summary>
    /// Application job states; the stored text comes from JobState_Helper.
    /// </summary>
    public enum JobState
    {
        Unknown,
        Configuring,
        AwaitingFiles,
        Queueing,
        AwaitingResources,
        Validating,
        Starting,
        Authenticating,
        Running,
        Finishing,
        Stopping,
        ForceStopping,
        Failed,
        Finished,
        Stopped,
        ForceStopped,
        Cleaned,
        Crashed,

        // The HPC Pack connector's names for the same states, so they travel as the strings above.
        Configured = Validating,
        Queued = Queueing,
        FinishRequest = Finishing,
        CancelRequest = Stopping,
        Canceled = Stopped,
    }
}
