namespace Meldafen.Services.Models
{
    /// <summary>
    /// A storage location of the platform. Type picks the backend, Url is where the backend finds
    /// it (for AzureBlob, the container URL).
    /// </summary>
    public class Storage
    {
        public string Id { get; set; }

        public string Type { get; set; }

        public string Url { get; set; }
    }
}
