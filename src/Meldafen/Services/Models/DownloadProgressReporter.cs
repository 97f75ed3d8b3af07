using System;
using System.Threading;

namespace Meldafen.Services.Models
{
    /// <summary>
    /// Sums the bytes of all parts (they run in parallel) into the state and reports the fraction
    /// done: the ciphertext received plus the plaintext decrypted.
    /// </summary>
    public class DownloadProgressReporter
    {
        private readonly DownloadState _state;
        private readonly IProgress<DownloadProgress> _progress;
        private long _bytes;

        public DownloadProgressReporter(DownloadState state, IProgress<DownloadProgress> progress)
        {
            _state = state;
            _progress = progress;
        }

        public void AddBytesProcessed(long bytes)
        {
            var done = Interlocked.Add(ref _bytes, bytes);
            _state.BytesProcessed = done;
            _progress?.Report(new DownloadProgress { Completed = Math.Min(1d, done / (double)(_state.EncryptedSize + _state.DecryptedSize)) });
        }
    }
}
