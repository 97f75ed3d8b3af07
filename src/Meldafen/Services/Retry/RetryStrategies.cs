using System;
using System.IO;
using System.Net.Http;
using Azure;

namespace Meldafen.Services.Retry
{
    public static class RetryStrategies
    {
        /// <summary>
        /// Faults a later attempt may not see: I/O and HTTP failures, timeouts, and storage
        /// replies of no status, 408, 429 or 5xx.
        /// </summary>
        public static readonly Func<Exception, bool> NetworkErrors = e =>
            e is IOException || e is HttpRequestException || e is TimeoutException ||
            (e is RequestFailedException r && (r.Status == 0 || r.Status == 408 || r.Status == 429 || r.Status >= 500));
    }
}
