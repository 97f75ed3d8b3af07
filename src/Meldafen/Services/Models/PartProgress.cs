using System;
using System.Threading;

namespace Meldafen.Services.Models
{
    /// <summary>
    /// Forwards a part's byte counts to the sink and sums them, so Rollback can take back what a
    /// failed attempt reported.
    /// </summary>
    public class PartProgress
    {
        private readonly Action<long> _sink;
        private long _bytes;

        public PartProgress(Action<long> sink)
        {
            _sink = sink;
        }

        public void AddBytesProcessed(long bytes)
        {
            Interlocked.Add(ref _bytes, bytes);
            _sink(bytes);
        }

        public void Rollback()
        {
            _sink(-Interlocked.Exchange(ref _bytes, 0));
        }
    }
}
