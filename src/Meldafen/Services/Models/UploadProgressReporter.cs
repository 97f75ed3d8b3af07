using System;
using System.Threading;

namespace Meldafen.Services.Models
{
    /// <summary>
    /// Sums the bytes of all parts (they run in parallel) into the state and reports the fraction
    /// done. Each byte counts twice: once encrypted and once sent.
    /// </summary>
    public class UploadProgressReporter
    {
        private readonly UploadState _state;
        private readonly IProgress<UploadProgress> _progress;
        private long _bytes;

        public UploadProgressReporter(UploadState state, IProgress<UploadProgress> progress)
        {
            _state = state;
            _progress = progress;
        }

        public void AddBytesProcessed(long bytes)
        {
            var done = Interlocked.Add(ref _bytes, bytes);
            _state.BytesProcessed = done;
            _progress?.Report(new UploadProgress { Completed = Math.Min(1d, done / (2d * _state.EncryptedSize)) });
        }
    }
}
