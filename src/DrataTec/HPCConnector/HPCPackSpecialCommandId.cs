namespace DrataTec.HPCConnector
{
    /// <summary>
    /// Special commands of the HPC Pack connector.
    /// </summary>
    public enum HPCPackSpecialCommandId
    {
        Unknown,
        DeleteCachedCredentials,
        SetCachedCredentials,

        // The HPC Pack processor's names for the same commands.
        ClearCredentials = DeleteCachedCredentials,
        SetCredentials = SetCachedCredentials,
    }
}
