using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace Meldafen.Services.Models
{
    /// <summary>
    /// An upload of SourcePath to RemoteObject: a new AES key and IV, and the ciphertext split
    /// into parts.
    /// </summary>
    public class UploadState
    {
        /// <summary>
        /// Parts are this size, or larger where a file would need more than MaxParts of them.
        /// </summary>
        public const int MinPartSize = 1 << 20;
        private const int MaxParts = 10000;

        private readonly byte[] _initializationVector;

        public UploadState(string sourcePath, RemoteObject obj)
        {
            SourcePath = sourcePath;
            RemoteObject = obj;
            DecryptedSize = new FileInfo(sourcePath).Length;
            // PKCS7 always pads, by a whole block when the size is a multiple of the block.
            EncryptedSize = (DecryptedSize / BlockSize + 1) * BlockSize;
            EncryptionKey = RandomNumberGenerator.GetBytes(32);
            _initializationVector = RandomNumberGenerator.GetBytes(BlockSize);
            Parts = Layout(DecryptedSize, EncryptedSize).Select((r, i) => new UploadPart { Number = i, Start = r.Start, End = r.End }).ToList();
            Parts[Parts.Count - 1].IsLast = true;
        }

        public string SourcePath { get; set; }

        public RemoteObject RemoteObject { get; set; }

        public long DecryptedSize { get; set; }

        public long EncryptedSize { get; set; }

        public int BlockSize { get; } = 16;

        public byte[] EncryptionKey { get; set; }

        public object UploadId { get; set; }

        public long BytesProcessed { get; set; }

        public List<UploadPart> Parts { get; set; }

        public IEnumerable<UploadPart> UnfinishedParts => Parts.Where(p => !p.IsUploaded).ToList();

        public int NumParts => Parts.Count;

        public BlobMetadata MetaData => new BlobMetadata
        {
            EncryptionKey = EncryptionKey,
            InitializationVector = _initializationVector,
            DecryptedSize = DecryptedSize,
            EncryptedSize = EncryptedSize
        };

        /// <summary>
        /// Only part 0 has an IV of its own. The others chain from the ciphertext before them, so
        /// null is returned for them.
        /// </summary>
        public byte[] GetInitializationVector(int partIndex)
        {
            return partIndex == 0 ? _initializationVector : null;
        }

        /// <summary>
        /// Splits the ciphertext [0, encryptedSize) into ranges on 16-byte boundaries. Once the
        /// plaintext runs out a part takes the rest, so a last block of padding alone is never a
        /// part of its own (its plaintext view would be empty).
        /// </summary>
        internal static IEnumerable<(long Start, long End)> Layout(long decryptedSize, long encryptedSize)
        {
            var partSize = Math.Max(MinPartSize, (encryptedSize / MaxParts + 16) & ~15L);
            for (long start = 0; start < encryptedSize;)
            {
                var end = start + partSize >= decryptedSize ? encryptedSize : start + partSize;
                yield return (start, end);
                start = end;
            }
        }
    }
}
