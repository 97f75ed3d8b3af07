namespace DrataTec.HPCPackLinuxFilter
{
    /// <summary>
    /// Layout of the MPI host file the Linux filter writes.
    /// </summary>
    public enum MPIHostFileFormat
    {
        NoCores,
    }
}
