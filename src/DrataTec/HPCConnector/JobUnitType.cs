namespace DrataTec.HPCConnector
{
    /// <summary>
    /// Unit a job's resources are counted in.
    /// </summary>
    public enum JobUnitType
    {
        Unknown,
        Core,
        GPU,
    }
}
