namespace DrataTec.HPCConnector
{
    /// <summary>
    /// What an estimated memory figure is counted per.
    /// </summary>
    public enum MemoryEstimationMode
    {
        Unknown,
        PerCore,
        PerJob,
        PerNode,
    }
}
