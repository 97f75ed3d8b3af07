namespace DrataTec.HPCConnector
{
    /// <summary>
    /// Event names of the queue connectors; the stored text comes from CommandEventId_Helper.
    /// </summary>
    public enum CommandEventId
    {
        Unknown,
        QueueJobChanged,
        QueueJobStateChanged,
        QueueSpecial,
    }
}
