namespace Meldafen.Services.Models
{
    /// <summary>
    /// Stored with each blob: what a download needs to decrypt it (AES-CBC with PKCS7).
    /// </summary>
    public class BlobMetadata
    {
        public byte[] EncryptionKey { get; set; }

        public byte[] InitializationVector { get; set; }

        public long DecryptedSize { get; set; }

        public long EncryptedSize { get; set; }
    }
}
