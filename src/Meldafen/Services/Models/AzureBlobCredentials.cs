namespace Meldafen.Services.Models
{
    /// <summary>
    /// A shared access signature (query string without '?') for the storage's container.
    /// </summary>
    public class AzureBlobCredentials : TemporaryCredentials
    {
        public string SasToken { get; set; }
    }
}
