using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Azure;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Azure.Storage.Blobs.Specialized;
using Meldafen.Services.Models;
using Nito.AsyncEx;

namespace Meldafen.Services
{
    /// <summary>
    /// Azure Blob storage: Storage.Url is the container, objects are block blobs. Access is by a
    /// SAS from the platform for the requested paths, renewed when a path not yet granted is
    /// requested or the SAS is about to expire. Parts are staged blocks, committed with the
    /// metadata as the blob's metadata.
    /// </summary>
    public class AzureBlobStorageBackend : IStorageBackend
    {
        public const string StorageType = "AzureBlob";

        private readonly IPlatformClient _client;
        private readonly Storage _storage;
        private readonly Dictionary<string, int> _requestedFiles = new Dictionary<string, int>();
        private readonly ConcurrentDictionary<string, BlobMetadata> _uploads = new ConcurrentDictionary<string, BlobMetadata>();
        private readonly AsyncLock _credentialsLock = new AsyncLock();
        private HashSet<string> _grantedFiles = new HashSet<string>();
        private DateTimeOffset _expiration;
        private BlobContainerClient _container;

        public AzureBlobStorageBackend(IPlatformClient client, Storage storage)
        {
            _client = client;
            _storage = storage;
        }

        public bool CanUpload => true;

        public bool CanDownload => true;

        public void AddRequestedFile(RemoteObject obj)
        {
            AddRequestedFile(obj.Storage, obj.PathInStorage);
        }

        public void AddRequestedFile(Storage storage, string pathInStorage)
        {
            lock (_requestedFiles)
            {
                _requestedFiles.TryGetValue(pathInStorage, out var count);
                _requestedFiles[pathInStorage] = count + 1;
            }
        }

        public void RemoveRequestedFile(RemoteObject obj)
        {
            RemoveRequestedFile(obj.Storage, obj.PathInStorage);
        }

        public void RemoveRequestedFile(Storage storage, string pathInStorage)
        {
            lock (_requestedFiles)
            {
                if (_requestedFiles.TryGetValue(pathInStorage, out var count) && count > 1)
                {
                    _requestedFiles[pathInStorage] = count - 1;
                }
                else
                {
                    _requestedFiles.Remove(pathInStorage);
                }
            }
        }

        public async Task<BlobMetadata> GetMetadataAsync(RemoteObject obj, CancellationToken token)
        {
            var properties = await (await GetBlobAsync(obj.PathInStorage, token)).GetPropertiesAsync(cancellationToken: token);
            var metadata = properties.Value.Metadata;
            return new BlobMetadata
            {
                EncryptionKey = Convert.FromBase64String(metadata["encryptionkey"]),
                InitializationVector = Convert.FromBase64String(metadata["initializationvector"]),
                DecryptedSize = long.Parse(metadata["decryptedsize"], CultureInfo.InvariantCulture),
                EncryptedSize = long.Parse(metadata["encryptedsize"], CultureInfo.InvariantCulture)
            };
        }

        public Task<bool> ExistsAsync(RemoteObject obj, CancellationToken token)
        {
            return ExistsAsync(obj.Storage, obj.PathInStorage, token);
        }

        public async Task<bool> ExistsAsync(Storage storage, string pathInStorage, CancellationToken token)
        {
            return await (await GetBlobAsync(pathInStorage, token)).ExistsAsync(token);
        }

        public async Task<Stream> ReadAsync(RemoteObject obj, long start, long end, CancellationToken token)
        {
            var blob = await GetBlobAsync(obj.PathInStorage, token);
            var result = await blob.DownloadStreamingAsync(new BlobDownloadOptions { Range = new HttpRange(start, end - start) }, token);
            return result.Value.Content;
        }

        /// <summary>
        /// Nothing is sent yet: the id names the upload's blocks, and the metadata waits for the
        /// commit.
        /// </summary>
        public Task<object> InitUploadFile(RemoteObject obj, Storage storage, string pathInStorage, CancellationToken token, BlobMetadata metaData = default(BlobMetadata))
        {
            var uploadId = Guid.NewGuid().ToString("N");
            _uploads[uploadId] = metaData;
            return Task.FromResult<object>(uploadId);
        }

        public async Task<bool> CompleteUpload(RemoteObject obj, object uploadId, List<object> tags, CancellationToken token)
        {
            var blob = await GetBlobAsync(obj.PathInStorage, token);
            _uploads.TryRemove((string)uploadId, out var metaData);
            var options = new CommitBlockListOptions();
            if (metaData != null)
            {
                options.Metadata = new Dictionary<string, string>
                {
                    ["encryptionkey"] = Convert.ToBase64String(metaData.EncryptionKey),
                    ["initializationvector"] = Convert.ToBase64String(metaData.InitializationVector),
                    ["decryptedsize"] = metaData.DecryptedSize.ToString(CultureInfo.InvariantCulture),
                    ["encryptedsize"] = metaData.EncryptedSize.ToString(CultureInfo.InvariantCulture)
                };
            }

            await blob.CommitBlockListAsync(tags.Cast<string>(), options, token);
            return true;
        }

        /// <summary>
        /// Blocks never committed are dropped by the storage itself, so only the upload is
        /// forgotten here.
        /// </summary>
        public Task<bool> AbortUpload(RemoteObject obj, object uploadId, CancellationToken token)
        {
            return Task.FromResult(_uploads.TryRemove((string)uploadId, out _));
        }

        public async Task<object> UploadFilePart(RemoteObject obj, object uploadId, UploadPart part, Stream stream, CancellationToken token, Action<long> progress)
        {
            var blob = await GetBlobAsync(obj.PathInStorage, token);
            // Block ids of one blob must all have the same length.
            var blockId = Convert.ToBase64String(Encoding.UTF8.GetBytes(uploadId + part.Number.ToString("D6", CultureInfo.InvariantCulture)));
            await blob.StageBlockAsync(blockId, stream, new BlockBlobStageBlockOptions { ProgressHandler = new ProgressIncrements(progress) }, token);
            return blockId;
        }

        public RemoteObject GenerateTempRemoteObject(Storage storage, string pathInStorage, string name)
        {
            return new RemoteObject { Name = name, PathInStorage = pathInStorage, Storage = storage };
        }

        private async Task<BlockBlobClient> GetBlobAsync(string pathInStorage, CancellationToken token)
        {
            using (await _credentialsLock.LockAsync(token))
            {
                string[] paths;
                lock (_requestedFiles)
                {
                    paths = _requestedFiles.Keys.ToArray();
                }

                if (_container == null || _expiration < DateTimeOffset.UtcNow.AddMinutes(5) || !paths.All(_grantedFiles.Contains))
                {
                    var credentials = await _client.GetCredentialsAsync<AzureBlobCredentials>(_storage, paths, token);
                    _container = new BlobContainerClient(new UriBuilder(_storage.Url) { Query = credentials.SasToken }.Uri);
                    _expiration = credentials.Expiration;
                    _grantedFiles = new HashSet<string>(paths);
                }

                return _container.GetBlockBlobClient(pathInStorage);
            }
        }

        /// <summary>
        /// The storage client reports running totals of a request; progress wants the increments.
        /// A retried request starts again from 0, which takes back what the failed try reported.
        /// </summary>
        private class ProgressIncrements : IProgress<long>
        {
            private readonly Action<long> _progress;
            private long _reported;

            public ProgressIncrements(Action<long> progress)
            {
                _progress = progress;
            }

            public void Report(long total)
            {
                _progress(total - Interlocked.Exchange(ref _reported, total));
            }
        }
    }
}
