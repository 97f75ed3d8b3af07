namespace DrataTec.HPCConnector
{
    /// <summary>
    /// Kind of queue connector a config or queue belongs to.
    /// </summary>
    public enum HPCConnectorType
    {
        Unknown,
        HPCConnector,
        LSF,
        SLURM,
        HPCPack,
        HPCPackConnector,
        EmbeddedQueue,
        Meldafen,
        CadenceCloud,
        Custom,
        CustomWeb,
        CelsiusECSolverQueueConnector,
        CelsiusECSolverQueue,
        RealityDCSolverQueueConnector,
        RealityDCSolverQueue,
        SolverServerQueueConnector,
        SolverServerQueue,
    }
}
