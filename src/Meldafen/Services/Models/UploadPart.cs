namespace Meldafen.Services.Models
{
    /// <summary>
    /// An upload part: the ciphertext range [Start, End), encrypted in place and then sent.
    /// </summary>
    public class UploadPart
    {
        public int Number { get; set; }

        public long Start { get; set; }

        public long End { get; set; }

        public long Size => End - Start;

        public bool IsFirst => Number == 0;

        public bool IsLast { get; set; }

        public bool IsUploaded { get; set; }

        public bool IsEncrypted { get; set; }

        public byte[] InitializationVector { get; set; }
    }
}
