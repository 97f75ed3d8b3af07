namespace DrataTec.HPCConnector
{
    /// <summary>
    /// How an SSH connection treats the server's host key.
    /// </summary>
    public enum SSHServerAuthenticationMode
    {
        Unknown,
        AskUser,
        AutoRejectUnknown,
        AutoAcceptUnknown,
        AutoAcceptAny,
    }
}
