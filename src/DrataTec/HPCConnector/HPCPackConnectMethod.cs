namespace DrataTec.HPCConnector
{
    /// <summary>
    /// Transport used to connect to the HPC Pack scheduler.
    /// </summary>
    public enum HPCPackConnectMethod
    {
        Auto,
        WCF,
        Remoting,

        // The HPC Pack processor's names for the same methods.
        Default = Auto,
        NetTcpRequired = WCF,
        NetNamedPipeRequired = Remoting,
    }
}
