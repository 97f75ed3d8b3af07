namespace DrataTec.HPCConnector
{
    /// <summary>
    /// How an SSH connection authenticates the user.
    /// </summary>
    public enum SSHAuthenticationMethod
    {
        Unknown,
        Password,
        DefaultPrivateKeys,
        PrivateKey,
        PrivateKeyFile,
    }
}
