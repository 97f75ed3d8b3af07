/*
 * Encrypts files with AES-CBC and uploads them in parts to a storage backend, and downloads parts
 * and decrypts them back into a local file, with a memory-mapped buffer holding the bytes in
 * between. Public upload and download methods find the backend for the object's storage and
 * register the path with it. They then hand an UploadState or DownloadState to a private loop that
 * starts one task per unfinished part. Each part task takes a transfer slot, then a crypto slot,
 * and frees both itself. Each part's CBC IV is the last cipher block of the part before it. Part
 * flags on the state objects let a failed or cancelled transfer resume.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using NLog;
using Meldafen.Services.Helpers;
using Meldafen.Services.Models;
using Nito.AsyncEx;
using Meldafen.Services.Retry;

namespace Meldafen.Services
{
    public class TransferManager : ITransferManager
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        private const double MinBytesPerSecond = 1d;

        private readonly IStorageBackendCache _storageBackends;
        /// <summary>
        /// Three semaphores throttle parts: the transfer slot is taken by the loops and released by
        /// each part task, so at most transferConcurrency parts are in flight; the CPU slot caps
        /// concurrent decryptions.
        /// </summary>
        private AsyncSemaphore _transferThrottle;
        private AsyncSemaphore _cpuThrottle;
        /// <summary>
        /// Has one slot, so encryption of upload parts runs one part at a time; EncryptPartAsync
        /// reads each IV from the previous part's ciphertext in the map.
        /// </summary>
        private AsyncSemaphore _encryptionThrottle;
        private IPlatformClient _client;

        public TransferManager(IPlatformClient platformClient, int transferConcurrency, int cryptoConcurrency)
            : this(new StorageBackendCache(new StorageBackendFactory(platformClient)), transferConcurrency, cryptoConcurrency)
        {
            // The chained constructor runs first and sets _client to null, so this assignment is
            // what leaves a client in place for the fileId-based methods.
            _client = platformClient;
        }

        public TransferManager(IStorageBackendCache storageBackends, int transferConcurrency, int cryptoConcurrency)
        {
            _storageBackends = storageBackends;
            _transferThrottle = new AsyncSemaphore(transferConcurrency);
            _cpuThrottle = new AsyncSemaphore(cryptoConcurrency);
            _encryptionThrottle = new AsyncSemaphore(1);
            DisableEncryption = false;
            DisableTransfer = false;
            _client = null;
        }

        public TransferManager()
        {
        }

        /// <summary>
        /// When true, parts are moved as they are, with no encryption or decryption, and a
        /// downloaded file keeps its encrypted length.
        /// </summary>
        public bool DisableEncryption { get; set; }

        /// <summary>
        /// When true, uploads still encrypt but skip InitUploadFile, part uploads and
        /// CompleteUpload, so each part result is null.
        /// </summary>
        public bool DisableTransfer { get; set; }

        /// <summary>
        /// Resolves the backend for the storage, picks a unique remote path and uploads to a
        /// temporary remote object there. With a client, the result is passed to
        /// CreateRemoteObjectAsync.
        /// </summary>
        public async Task<RemoteObject> UploadAsync(string sourcePath, Storage storage, string pathInStorage, IProgress<UploadProgress> progress, CancellationToken ct)
        {
            // The file name is taken before the unique suffix is added, so the remote object keeps
            // the requested name while its path gets the suffix.
            var pathInStorageFileInfo = new FileInfo(pathInStorage);
            var fileName = pathInStorageFileInfo.Name;

            var storageBackend = _storageBackends[storage];

            pathInStorage = await GenerateUniquePathOnServer(storage, pathInStorage, ct);
            // The final path and the empty path stay registered with the backend for the whole
            // upload, and the finally block removes both even when the upload throws.
            storageBackend.AddRequestedFile(storage, pathInStorage);
            storageBackend.AddRequestedFile(storage, string.Empty);

            try
            {
                var upload = new UploadState(sourcePath, storageBackend.GenerateTempRemoteObject(storage, pathInStorage, fileName));
                var remoteObj = await UploadAsync(upload, progress, ct);

                if (null != _client)
                {
                    return await _client.CreateRemoteObjectAsync(remoteObj, ct);
                }

                return remoteObj;
            }
            finally
            {
                storageBackend.RemoveRequestedFile(storage, pathInStorage);
                storageBackend.RemoveRequestedFile(storage, string.Empty);
            }
        }

        /// <summary>
        /// Treats the destination as a folder unless it is an existing regular file, in which case
        /// that file is downloaded over. Returns the path actually written.
        /// </summary>
        public async Task<string> DownloadToFolderAsync(string destinationFolder, string fileId, IProgress<DownloadProgress> progress, CancellationToken ct)
        {
            if (_client == null)
            {
                throw new Exception("No client");
            }

            if (string.IsNullOrWhiteSpace(fileId))
            {
                throw new Exception("Invalid fileId");
            }

            if (string.IsNullOrWhiteSpace(destinationFolder))
            {
                throw new Exception("Invalid destination path");
            }

            var path = destinationFolder;

            var obj = await _client.GetRemoteObjectAsync(fileId, ct);

            // File.Exists is false for a directory, so a directory or a missing path both take the
            // folder branch and the remote object's name is appended.
            if (!File.Exists(destinationFolder) || (File.GetAttributes(destinationFolder) & FileAttributes.Directory) == FileAttributes.Directory)
            {
                if (!Directory.Exists(destinationFolder))
                {
                    Directory.CreateDirectory(destinationFolder);
                }

                path = path + "/" + obj.Name;

                // Rejects names that escape the folder. With folder "/data/in", a name of "../x"
                // resolves to "/data/x" and is refused, and an empty name resolves to the folder
                // itself and is refused.
                if (!IsInsideFolder(destinationFolder, path))
                {
                    throw new Exception("Invalid file name");
                }
            }

            await DownloadAsync(path, obj, progress, ct);

            return path;
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // The base gets exactly one trailing separator, so "/data/in" does not count as
            // containing "/data/input/file".
            var baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var full = Path.GetFullPath(path);
            // Length must be strictly greater, so the folder itself is not inside; the prefix test
            // ignores case.
            return full.Length > baseFull.Length && full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Looks up the remote object by id and writes it to exactly the given path, with no folder
        /// handling or name check.
        /// </summary>
        public async Task<string> DownloadAsync(string destinationPath, string fileId, IProgress<DownloadProgress> progress, CancellationToken ct)
        {
            if (_client == null)
            {
                throw new Exception("No client");
            }

            if (string.IsNullOrWhiteSpace(fileId))
            {
                throw new Exception("Invalid fileId");
            }

            if (string.IsNullOrWhiteSpace(destinationPath))
            {
                throw new Exception("Invalid destination path");
            }

            var obj = await _client.GetRemoteObjectAsync(fileId, ct);
            await DownloadAsync(destinationPath, obj, progress, ct);
            return destinationPath;
        }

        /// <summary>
        /// Fetches fresh metadata from the backend to build a new DownloadState; the object stays
        /// registered with the backend until the download ends or fails.
        /// </summary>
        public async Task DownloadAsync(string destinationPath, RemoteObject obj, IProgress<DownloadProgress> progress, CancellationToken ct)
        {
            var storageBackend = _storageBackends[obj.Storage];

            storageBackend.AddRequestedFile(obj);

            try
            {
                var metadata = await storageBackend.GetMetadataAsync(obj, ct);
                var download = new DownloadState(metadata, obj, destinationPath);
                await DownloadAsync(download, progress, ct);
            }
            finally
            {
                storageBackend.RemoveRequestedFile(obj);
            }
        }

        /// <summary>
        /// Reuses a DownloadState from an earlier attempt without fetching metadata again. Parts
        /// flagged as downloaded or decrypted are skipped, and the progress reporter is seeded with
        /// BytesProcessed.
        /// </summary>
        public async Task ResumeDownloadAsync(DownloadState download, IProgress<DownloadProgress> progress, CancellationToken ct)
        {
            var storageBackend = _storageBackends[download.RemoteObject.Storage];

            storageBackend.AddRequestedFile(download.RemoteObject);

            try
            {
                await DownloadAsync(download, progress, ct);
            }
            finally
            {
                storageBackend.RemoveRequestedFile(download.RemoteObject);
            }
        }

        public bool CanUpload(Storage storage)
        {
            return _storageBackends[storage].CanUpload;
        }

        /// <summary>
        /// Blocks the calling thread on the async check.
        /// </summary>
        public bool CanDownload(string fileId)
        {
            return CanDownloadAsync(fileId, CancellationToken.None).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Not async, so a blank fileId throws straight to the caller rather than as a faulted
        /// task. With no client it answers false without a network call.
        /// </summary>
        public Task<bool> CanDownloadAsync(string fileId, CancellationToken ct)
        {
            if (null == _client)
            {
                return Task.FromResult(false);
            }

            if (string.IsNullOrWhiteSpace(fileId))
            {
                throw new Exception("Invalid fileId");
            }

            // If the lookup faults, reading objTask.Result throws inside the continuation, so the
            // returned task faults as well.
            return _client.GetRemoteObjectAsync(fileId, ct).ContinueWith(objTask => CanDownload(objTask.Result), ct);
        }

        public bool CanDownload(RemoteObject obj)
        {
            return _storageBackends[obj.Storage].CanDownload;
        }

        /// <summary>
        /// With no client this returns null. Otherwise it uploads to the user's default storage
        /// from GetUserInfoAsync.
        /// </summary>
        public async Task<RemoteObject> UploadAsync(string sourcePath, string pathInStorage, IProgress<UploadProgress> progress, CancellationToken ct)
        {
            if (null == _client)
            {
                return null;
            }

            var userInfo = await _client.GetUserInfoAsync(ct);
            return await UploadAsync(sourcePath, userInfo.DefaultStorage, pathInStorage, progress, ct);
        }

        public bool CanUpload()
        {
            return CanUploadAsync(CancellationToken.None).GetAwaiter().GetResult();
        }

        /// <summary>
        /// The same pattern as CanDownloadAsync: false without a client, otherwise the default
        /// storage's CanUpload after a user info call.
        /// </summary>
        public Task<bool> CanUploadAsync(CancellationToken ct)
        {
            return _client == null ? 
                Task.FromResult(false) : 
                _client.GetUserInfoAsync(ct).ContinueWith(userInfo => CanUpload(userInfo.Result.DefaultStorage), ct);
        }

        private async Task<string> GenerateUniquePathOnServer(Storage storage, string pathInStorage, CancellationToken ct)
        {
            var storageBackend = _storageBackends[storage];

            // Adds a 22-character key and draws again while the name exists. Each candidate is
            // registered with the backend only while it is checked, also when the check fails.
            var retval = pathInStorage + "-" + UniqueKeyGenerator.GetUniqueKey(22);
            storageBackend.AddRequestedFile(storage, retval);

            try
            {
                while (await storageBackend.ExistsAsync(storage, retval, ct))
                {
                    storageBackend.RemoveRequestedFile(storage, retval);
                    retval = pathInStorage + "-" + UniqueKeyGenerator.GetUniqueKey(22);
                    storageBackend.AddRequestedFile(storage, retval);
                }
            }
            finally
            {
                // The winning candidate is also removed here; UploadAsync registers it again right
                // after.
                storageBackend.RemoveRequestedFile(storage, retval);
            }

            return retval;
        }

        /// <summary>
        /// Returns the backend's result for one part, which UploadAsync gathers in part order for
        /// CompleteUpload. A part already flagged as uploaded returns null and is not sent again.
        /// </summary>
        private async Task<object> UploadPartAsync(UploadState state, UploadPart part, MemoryMappedFile mmf, UploadProgressReporter reporter, CancellationToken ct)
        {
            if (part.IsUploaded)
            {
                logger.Trace("Part {0} is already uploaded. Doing nothing.", part.Number);
                return null;
            }

            logger.Trace("Starting upload of part {0}", part.Number);
            var uploadObj = state.RemoteObject;
            var fileBackend = _storageBackends[uploadObj.Storage];
            object blockResult = null;
            // Reads the ciphertext that EncryptPartAsync wrote in place over the same range of the
            // shared map.
            using (var encrypted = mmf.CreateViewStream(part.Start, part.Size, MemoryMappedFileAccess.Read))
            {
                var partProgress = new PartProgress(reporter.AddBytesProcessed);
                try
                {
                    // The per-part progress object lets this attempt's bytes be rolled back before
                    // the exception reaches the retry wrapper.
                    blockResult = await fileBackend.UploadFilePart(state.RemoteObject, state.UploadId, part, encrypted, ct, partProgress.AddBytesProcessed);
                }
                catch (Exception)
                {
                    partProgress.Rollback();
                    throw;
                }
            }

            // The flag is set only after the backend call returns, so a resumed upload sends any
            // part that failed again.
            part.IsUploaded = true;
            logger.Trace("Finished writing part {0} ({1}-{2})", part.Number, part.Start, part.End);
            return blockResult;
        }

        /// <summary>
        /// Sizes the destination to the encrypted length, maps it, and downloads and decrypts parts
        /// in place. It then trims the file to the plaintext length.
        /// </summary>
        private async Task DownloadAsync(DownloadState download, IProgress<DownloadProgress> progress, CancellationToken ct)
        {
            var progressReporter = new DownloadProgressReporter(download, progress);
            // Counts bytes from an earlier attempt so progress continues from where a resumed
            // download stopped.
            progressReporter.AddBytesProcessed(download.BytesProcessed);

            using (var output = new FileStream(download.DestinationPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
            {
                output.SetLength(download.EncryptedSize);
                // An empty map cannot be created from a zero-length file with capacity 0, so the
                // empty case returns here, leaving an empty file.
                if (download.EncryptedSize == 0)
                {
                    logger.Info("{0} is an empty file. Doing nothing", download.DestinationPath);
                    return;
                }

                // Capacity 0 maps the file at its current size, EncryptedSize. leaveOpen keeps the
                // FileStream usable for the SetLength after the map is disposed.
                using (var mmf = MemoryMappedFile.CreateFromFile(output, null, 0, MemoryMappedFileAccess.ReadWrite, HandleInheritability.None, true))
                {
                    var tasks = new List<Task>();
                    Exception err = null;

                    try
                    {
                        foreach (var part in download.UnfinishedParts)
                        {
                            // Waiting here blocks the loop once transferConcurrency parts are
                            // running. The slot is freed by DownloadAndDecryptAsync, not by this
                            // loop.
                            await _transferThrottle.WaitAsync(ct);
                            tasks.Add(DownloadAndDecryptAsync(download, part, mmf, progressReporter, ct));
                        }
                    }
                    catch (Exception e)
                    {
                        err = e;
                    }

                    // Started parts are always awaited, even after cancellation, so no task is
                    // still writing to the map when it is disposed.
                    await Task.WhenAll(tasks);

                    // Rethrowing through ExceptionDispatchInfo keeps the original stack trace of
                    // the failure from the loop.
                    if (err != null)
                        ExceptionDispatchInfo.Capture(err).Throw();
                }

                // Removes the padding bytes at the end. For example, 100 plaintext bytes with
                // 16-byte AES blocks give 112 encrypted bytes, and the file is cut back to 100.
                if (!DisableEncryption)
                {
                    output.SetLength(download.DecryptedSize);
                }
            }
        }

        /// <summary>
        /// Runs one part to completion and releases the transfer slot the caller took, even when
        /// the download, the wait or the decryption fails.
        /// </summary>
        private async Task DownloadAndDecryptAsync(DownloadState state, Part part, MemoryMappedFile mmf, DownloadProgressReporter reporter, CancellationToken ct)
        {
            try
            {
                // Only the network step goes through RetryOnFaultAsync, with 8 and the
                // NetworkErrors strategy. A decryption error ends the part, with IsDownloaded
                // cleared for a later resume.
                await RetryTask.RetryOnFaultAsync(() => DownloadPartAsync(state, part, mmf, reporter, ct), 8, ct, RetryStrategies.NetworkErrors);

                // The CPU slot is taken after the download, so a part waiting for CPU still holds
                // its transfer slot.
                await _cpuThrottle.WaitAsync(ct);
                try
                {
                    if (!DisableEncryption)
                    {
                        await Task.Run(() => DecryptPartAsync(state, part, mmf, reporter, ct), ct);
                    }
                }
                finally
                {
                    _cpuThrottle.Release();
                }
            }
            finally
            {
                _transferThrottle.Release();
            }
        }

        /// <summary>
        /// Fetches one part's ciphertext into its range of the map. For a part with no IV other
        /// than part 0, it also fetches the block before it, whose ciphertext is the CBC IV.
        /// </summary>
        private async Task DownloadPartAsync(DownloadState state, Part part, MemoryMappedFile mmf, DownloadProgressReporter reporter, CancellationToken ct)
        {
            if (part.IsDownloaded)
            {
                logger.Trace("Part {0} is already downloaded. Doing nothing.", part.Number);
                return;
            }

            // For example, with a 16-byte block and a part starting at 1048576, the read starts at
            // 1048560, and the first 16 bytes become the IV.
            var takeIVfromPreviousBlock = part.InitializationVector == null && part.Number != 0;
            var seekBack = takeIVfromPreviousBlock ? part.Start - state.BlockSize : part.Start;
            logger.Trace("Starting download of part {0}", part.Number);
            var obj = state.RemoteObject;

            using (var encrypted = await _storageBackends[obj.Storage].ReadAsync(obj, seekBack, part.End, ct))
            {
                if (takeIVfromPreviousBlock)
                {
                    // Reading the IV consumes those bytes, so the copy below writes only the
                    // part's own bytes, starting at part.Start.
                    part.InitializationVector = await encrypted.ReadBytesAsync(state.BlockSize, ct);
                }

                using (var output = mmf.CreateViewStream(part.Start, part.Size))
                {
                    var partProgress = new PartProgress(reporter.AddBytesProcessed);
                    try
                    {
                        await encrypted.CopyToAsync(output, ct, partProgress.AddBytesProcessed);
                    }
                    catch (Exception)
                    {
                        partProgress.Rollback();
                        throw;
                    }
                }
            }

            // Setting the flag only after a full copy makes a retry or resume download the whole
            // part again.
            part.IsDownloaded = true;
            logger.Trace("Finished writing part {0} ({1}-{2})", part.Number, part.Start, part.End);
        }

        /// <summary>
        /// Decrypts one part in place in the map, with the IV that DownloadPartAsync stored on the
        /// part.
        /// </summary>
        private async Task DecryptPartAsync(DownloadState state, Part part, MemoryMappedFile mmf, DownloadProgressReporter reporter, CancellationToken ct)
        {
            if (part.IsDecrypted)
            {
                logger.Trace("Part {0} is already decrypted. Doing nothing", part.Number);
                return;
            }

            logger.Trace("Starting crypto for part {0}. {1}-{2}", part.Number, part.Start, part.End);
            using (var aesAlg = new AesManaged())
            {
                aesAlg.Mode = CipherMode.CBC;
                // Only the last part carries PKCS7 padding; inner parts are whole blocks and are
                // decrypted with no padding.
                aesAlg.Padding = part.IsLast ? PaddingMode.PKCS7 : PaddingMode.None;
                aesAlg.Key = state.EncryptionKey;
                aesAlg.IV = part.InitializationVector;
                var decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                // Plaintext is written over the same range it is read from, through a second view
                // of the map.
                using (var encrypted = mmf.CreateViewStream(part.Start, part.Size, MemoryMappedFileAccess.Read))
                using (var decryptStream = new CryptoStream(encrypted, decryptor, CryptoStreamMode.Read))
                using (var output = mmf.CreateViewStream(part.Start, part.Size, MemoryMappedFileAccess.Write))
                {
                    var partProgress = new PartProgress(reporter.AddBytesProcessed);
                    try
                    {
                        await decryptStream.CopyToAsync(output, ct, partProgress.AddBytesProcessed);
                    }
                    catch (Exception)
                    {
                        partProgress.Rollback();
                        logger.Warn("A decryption error occurred. Part {0} will need to be redownloaded.", part.Number);
                        // Clearing the downloaded flag makes a resumed download fetch this part
                        // again before another decryption attempt.
                        part.IsDownloaded = false;
                        throw;
                    }
                }
            }

            logger.Trace("Finishing crypto for part {0} / {1}", part.Number, state.NumParts);
            part.IsDecrypted = true;
            // The IV is dropped after success; a part with IsDecrypted set returns before using
            // it.
            part.InitializationVector = null;
        }

        /// <summary>
        /// Copies the source into an anonymous map of EncryptedSize bytes, encrypts the parts in
        /// place and uploads each one. It then completes the multipart upload, or aborts it on any
        /// failure.
        /// </summary>
        private async Task<RemoteObject> UploadAsync(UploadState upload, IProgress<UploadProgress> progress, CancellationToken ct)
        {
            var progressReporter = new UploadProgressReporter(upload, progress);
            progressReporter.AddBytesProcessed(upload.BytesProcessed);

            // FileShare.None holds the source open exclusively for the whole upload.
            using (var input = new FileStream(upload.SourcePath, FileMode.OpenOrCreate, FileAccess.Read, FileShare.None))
            {
                // Returns null without starting an upload when the state's plaintext size is zero
                // or differs from the file's current length.
                if (0 == upload.DecryptedSize || upload.DecryptedSize != input.Length)
                {
                    logger.Info("{0} is an empty file. Doing nothing", upload.SourcePath);
                    return null;
                }

                // Initialize the upload.
                // Needed for "live" backends
                var fileBackend = _storageBackends[upload.RemoteObject.Storage];
                // The returned id links every part upload and the final complete or abort call.
                var uploadId = DisableTransfer ? string.Empty : await fileBackend.InitUploadFile(upload.RemoteObject, upload.RemoteObject.Storage, string.Empty, ct, upload.MetaData);
                upload.UploadId = uploadId;

                var parts = new List<object>();
                try
                {
                    // The map is not backed by the source file, so in-place encryption never
                    // changes the source. The extra space past the plaintext holds the last part's
                    // padding.
                    using (var mmf = MemoryMappedFile.CreateNew(null, upload.EncryptedSize, MemoryMappedFileAccess.ReadWrite, MemoryMappedFileOptions.None, HandleInheritability.None))
                    {
                        // Copy plaintext from upload.SourcePath
                        using (var unencrypted = mmf.CreateViewStream(0, input.Length, MemoryMappedFileAccess.Write))
                            await input.CopyToAsync(unencrypted);

                        // Tasks for encrypting and uploading parts (parts will be staggered due to _encryptionThrottle semaphore)
                        var tasks = new List<Task<object>>();
                        Exception exception = null;
                        try
                        {
                            foreach (var part in upload.UnfinishedParts)
                            {
                                // As in the download loop, this wait caps in-flight parts, and
                                // EncryptAndUploadAsync releases the slot.
                                await _transferThrottle.WaitAsync(ct);
                                tasks.Add(EncryptAndUploadAsync(upload, part, mmf, progressReporter, ct));
                            }
                        }
                        catch (Exception e)
                        {
                            exception = e;
                        }

                        // Wait for all encrypting/uploading to finish
                        await Task.WhenAll(tasks);

                        // Delay raising exception until after we have partIDs for abort or success
                        if (exception != null)
                            ExceptionDispatchInfo.Capture(exception).Throw();

                        // Collect the result of all parts
                        foreach (var task in tasks)
                        {
                            // Tasks were added in UnfinishedParts order, so parts is passed to
                            // CompleteUpload in that same order.
                            parts.Add(task.Result);
                        }
                    }
                }
                catch (Exception)
                {
                    // Check for problems such as lack of space in upload folder and abort if necessary
                    await fileBackend.AbortUpload(upload.RemoteObject, uploadId, ct);
                    throw;
                }

                // Success! Mark upload as complete
                if (!DisableTransfer)
                {
                    await fileBackend.CompleteUpload(upload.RemoteObject, uploadId, parts, ct);
                } 

                return upload.RemoteObject;
            }
        }

        /// <summary>
        /// Encrypts one part under the single encryption slot, then uploads it with retries. The
        /// transfer slot taken by UploadAsync is released here in every case.
        /// </summary>
        private async Task<object> EncryptAndUploadAsync(UploadState state, UploadPart part, MemoryMappedFile mmf, UploadProgressReporter reporter, CancellationToken ct)
        {
            object retVal = null;

            try
            {
                // The encryption slot is freed before the upload, so the next part can encrypt
                // while this one is sent.
                await _encryptionThrottle.WaitAsync(ct);
                try
                {
                    if (!DisableEncryption)
                    {
                        await Task.Run(() => EncryptPartAsync(state, part, mmf, reporter, ct), ct);
                    }
                }
                finally
                {
                    _encryptionThrottle.Release();
                }

                // Only the upload is retried; an encryption error fails the part without another
                // attempt.
                if (!DisableTransfer)
                {
                    retVal = await RetryTask.RetryOnFaultAsync(() => UploadPartAsync(state, part, mmf, reporter, ct), 8, ct, RetryStrategies.NetworkErrors);
                }
            }
            finally
            {
                _transferThrottle.Release();
            }

            return retVal;
        }

        /// <summary>
        /// Encrypts one part in place in the map. The part's plaintext sits at part.Start, and its
        /// ciphertext, padded if it is the last part, is written back over the same range.
        /// </summary>
        private async Task EncryptPartAsync(UploadState state, UploadPart part, MemoryMappedFile mmf, UploadProgressReporter reporter, CancellationToken ct)
        {
            if (part.IsEncrypted)
            {
                logger.Trace("Part {0} is already encrypted. Doing nothing", part.Number);
                return;
            }

            // Part 0 gets its IV from the upload state, and later parts chain from the previous
            // part's last cipher block.
            if (part.IsFirst)
                part.InitializationVector = state.GetInitializationVector(0);

            // The IV is read from the map, so the previous part must be fully encrypted first. The
            // single-slot _encryptionThrottle runs encryption one part at a time, in the order the tasks
            // acquire it.
            var takeIVfromPreviousBlock = part.InitializationVector == null && !part.IsFirst;
            var seekBack = takeIVfromPreviousBlock ? part.Start - state.BlockSize : part.Start;
            logger.Trace("Starting crypto for part {0}. {1}-{2}", part.Number, seekBack, part.End);

            // The last part's plaintext stops at DecryptedSize. For example, with Start 1000,
            // DecryptedSize 1100 and End past that, only 100 bytes are read.
            var size = Math.Min(part.End, state.DecryptedSize) - part.Start;

            using (var decrypted = mmf.CreateViewStream(part.Start, size, MemoryMappedFileAccess.Read))
            using (var aesAlg = new AesManaged())
            {
                if (takeIVfromPreviousBlock)
                {
                    // The block before part.Start already holds ciphertext, because the previous
                    // part was encrypted in an earlier turn of the encryption slot.
                    using (var encrypted = mmf.CreateViewStream(seekBack, state.BlockSize, MemoryMappedFileAccess.Read))
                    {
                        part.InitializationVector = await encrypted.ReadBytesAsync(state.BlockSize, ct);
                    }
                }

                aesAlg.Mode = CipherMode.CBC;
                // PKCS7 on the last part adds 1 to 16 bytes, so 100 plaintext bytes become 112,
                // written past DecryptedSize into space the map has.
                aesAlg.Padding = part.IsLast ? PaddingMode.PKCS7 : PaddingMode.None;
                aesAlg.Key = state.EncryptionKey;
                aesAlg.IV = part.InitializationVector;
                var encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                using (var encryptStream = new CryptoStream(decrypted, encryptor, CryptoStreamMode.Read))
                using (var encrypted = mmf.CreateViewStream(part.Start, part.Size, MemoryMappedFileAccess.Write))
                {
                    var partProgress = new PartProgress(reporter.AddBytesProcessed);
                    try
                    {
                        await encryptStream.CopyToAsync(encrypted, ct, partProgress.AddBytesProcessed);
                    }
                    catch (Exception)
                    {
                        partProgress.Rollback();
                        logger.Warn("A encription error occurred. ", part.Number);
                        // Clearing the uploaded flag keeps a resumed upload from skipping this
                        // part.
                        part.IsUploaded = false;
                        throw;
                    }
                }
            }

            logger.Trace("Finishing crypto for part {0} / {1}", part.Number, state.NumParts);
            part.IsEncrypted = true;
            // The IV is dropped after success; a part with IsEncrypted set returns before reading
            // it.
            part.InitializationVector = null;
        }
    }
}
