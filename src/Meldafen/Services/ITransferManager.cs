/*
 * Declares the operations for moving files between local paths and remote storage. Downloads start
 * from a file id or a RemoteObject, or resume from a DownloadState. Uploads go to a default
 * storage or a given Storage. Each transfer reports progress through IProgress and takes a
 * CancellationToken. The CanUpload and CanDownload overloads let callers check whether a transfer
 * is possible before starting it.
 */
namespace Meldafen.Services
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    using Models;
    using Nito.AsyncEx;

    public interface ITransferManager
    {
        Task<string> DownloadToFolderAsync(string destinationFolder, string fileId, IProgress<DownloadProgress> progress, CancellationToken ct);
        Task<string> DownloadAsync(string destinationPath, string fileId, IProgress<DownloadProgress> progress, CancellationToken ct);
        Task DownloadAsync(string destinationPath, RemoteObject obj, IProgress<DownloadProgress> progress, CancellationToken ct);
        Task ResumeDownloadAsync(DownloadState download, IProgress<DownloadProgress> progress, CancellationToken ct);
        Task<RemoteObject> UploadAsync(string sourcePath, string pathInStorage, IProgress<UploadProgress> progress, CancellationToken ct);
        Task<RemoteObject> UploadAsync(string sourcePath, Storage storage, string pathInStorage, IProgress<UploadProgress> progress, CancellationToken ct);
        bool CanUpload();
        bool CanUpload(Storage storage);
        bool CanDownload(RemoteObject obj);
        bool CanDownload(string fileId);
    }
}
