using System.Collections.Generic;
using System.Linq;

namespace Meldafen.Services.Models
{
    /// <summary>
    /// A download of RemoteObject to DestinationPath, from the key, IV and sizes in its metadata.
    /// Parts follow the upload's layout, though any 16-byte boundaries would decrypt alike.
    /// </summary>
    public class DownloadState
    {
        public DownloadState(BlobMetadata metadata, RemoteObject obj, string destinationPath)
        {
            RemoteObject = obj;
            DestinationPath = destinationPath;
            EncryptionKey = metadata.EncryptionKey;
            DecryptedSize = metadata.DecryptedSize;
            EncryptedSize = metadata.EncryptedSize;
            Parts = UploadState.Layout(DecryptedSize, EncryptedSize).Select((r, i) => new Part { Number = i, Start = r.Start, End = r.End }).ToList();
            if (Parts.Count > 0)
            {
                Parts[0].InitializationVector = metadata.InitializationVector;
                Parts[Parts.Count - 1].IsLast = true;
            }
        }

        public RemoteObject RemoteObject { get; set; }

        public string DestinationPath { get; set; }

        public long DecryptedSize { get; set; }

        public long EncryptedSize { get; set; }

        public int BlockSize { get; } = 16;

        public byte[] EncryptionKey { get; set; }

        public long BytesProcessed { get; set; }

        public List<Part> Parts { get; set; }

        public IEnumerable<Part> UnfinishedParts => Parts.Where(p => !p.IsDecrypted).ToList();

        public int NumParts => Parts.Count;
    }
}
