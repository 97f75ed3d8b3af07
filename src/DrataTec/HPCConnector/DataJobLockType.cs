namespace DrataTec.HPCConnector
{
    /// <summary>
    /// How jobs are locked on submit.
    /// </summary>
    public enum DataJobLockType
    {
        None,
        LockByClientInfo,
        JobDeleteOnFinish,
        JobCustom,
    }
}
