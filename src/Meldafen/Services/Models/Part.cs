namespace Meldafen.Services.Models
{
    /// <summary>
    /// A download part: the ciphertext range [Start, End). Part 0 carries the IV from the
    /// metadata, later parts take theirs from the block before Start.
    /// </summary>
    public class Part
    {
        public int Number { get; set; }

        public long Start { get; set; }

        public long End { get; set; }

        public long Size => End - Start;

        public bool IsLast { get; set; }

        public bool IsDownloaded { get; set; }

        public bool IsDecrypted { get; set; }

        public byte[] InitializationVector { get; set; }
    }
}
