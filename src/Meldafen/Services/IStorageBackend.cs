namespace Meldafen.Services
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;

    using Models;

    /// <summary>
    /// Provides interface to specific storage operations e.g. 
    /// initialize upload, upload part, complete upload etc.
    /// Each storage type e.g. AWSS3, AzureBlob, Lustre must implement this interface.
    /// Most of the storage operations are asynchronous and can be canceled at any time.
    /// </summary>
    public interface IStorageBackend
    {
        /// <summary>
        /// CanUpload and CanDownload report whether this backend supports each direction, so
        /// callers can check before starting a transfer.
        /// </summary>
        bool CanUpload { get; }
        bool CanDownload { get; }
        /// <summary>
        /// The requested-file overloads take either a RemoteObject or a storage plus path, so both
        /// known objects and paths not yet created can be registered.
        /// </summary>
        void AddRequestedFile(RemoteObject obj);
        void AddRequestedFile(Storage storage, string pathInStorage);
        void RemoveRequestedFile(RemoteObject obj);
        void RemoveRequestedFile(Storage storage, string pathInStorage);
        Task<BlobMetadata> GetMetadataAsync(RemoteObject obj, CancellationToken token);
        Task<bool> ExistsAsync(RemoteObject obj, CancellationToken token);
        Task<bool> ExistsAsync(Storage storage, string pathInStorage, CancellationToken token);
        /// <summary>
        /// Start and end are byte offsets into the stored object, so large files can be read in
        /// ranges.
        /// </summary>
        Task<Stream> ReadAsync(RemoteObject obj, long start, long end, CancellationToken token);
        /// <summary>
        /// The returned upload id is opaque and must be passed unchanged to every UploadFilePart,
        /// CompleteUpload and AbortUpload call for the same upload.
        /// </summary>
        Task<object> InitUploadFile(RemoteObject obj, Storage storage, string pathInStorage, CancellationToken token, BlobMetadata metaData = default(BlobMetadata));
        /// <summary>
        /// Tags are the values returned by UploadFilePart, collected in part order, and completion
        /// needs all of them.
        /// </summary>
        Task<bool> CompleteUpload(RemoteObject obj, object uploadId, List<object> tags, CancellationToken token);
        Task<bool> AbortUpload(RemoteObject obj, object uploadId, CancellationToken token);
        /// <summary>
        /// The progress callback receives byte counts for this part as it is sent.
        /// </summary>
        Task<object> UploadFilePart(RemoteObject obj, object uploadId, UploadPart part, Stream stream, CancellationToken token, Action<long> progress);
        /// <summary>
        /// Generates a temporary RemoteObject at given path within storage.
        /// </summary>
        RemoteObject GenerateTempRemoteObject(Storage storage, string pathInStorage, string name);
    }
}
