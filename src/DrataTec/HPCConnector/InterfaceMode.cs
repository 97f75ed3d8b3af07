namespace DrataTec.HPCConnector
{
    /// <summary>
    /// How the scheduler asks for credentials while a job is submitted.
    /// </summary>
    public enum InterfaceMode
    {
        None,
        Console,
        GUI,

        // The HPC Pack processor's names for the same modes.
        NewConsole = Console,
        SharedConsole = GUI,
        Shell = None,
    }
}
