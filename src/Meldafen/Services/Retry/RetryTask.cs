using System;
using System.Threading;
using System.Threading.Tasks;

namespace Meldafen.Services.Retry
{
    public static class RetryTask
    {
        /// <summary>
        /// Runs operation up to maxTries times while it fails with an exception that
        /// shouldRetry accepts, waiting a little longer after each failure.
        /// </summary>
        public static async Task<T> RetryOnFaultAsync<T>(Func<Task<T>> operation, int maxTries, CancellationToken token, Func<Exception, bool> shouldRetry)
        {
            for (var attempt = 1; ; attempt++)
            {
                try
                {
                    return await operation();
                }
                catch (Exception e) when (attempt < maxTries && !token.IsCancellationRequested && shouldRetry(e))
                {
                }

                await Task.Delay(TimeSpan.FromMilliseconds(100 << Math.Min(attempt, 6)), token);
            }
        }

        public static Task RetryOnFaultAsync(Func<Task> operation, int maxTries, CancellationToken token, Func<Exception, bool> shouldRetry)
        {
            return RetryOnFaultAsync(async () => { await operation(); return true; }, maxTries, token, shouldRetry);
        }
    }
}
