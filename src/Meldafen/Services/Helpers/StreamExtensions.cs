using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Meldafen.Services.Helpers
{
    public static class StreamExtensions
    {
        /// <summary>
        /// Reads exactly count bytes; the stream ending first throws EndOfStreamException.
        /// </summary>
        public static async Task<byte[]> ReadBytesAsync(this Stream stream, int count, CancellationToken token)
        {
            var buffer = new byte[count];
            await stream.ReadExactlyAsync(buffer, token);
            return buffer;
        }

        /// <summary>
        /// Copies to the end of the source and reports each chunk's byte count to progress.
        /// </summary>
        public static async Task CopyToAsync(this Stream source, Stream destination, CancellationToken token, Action<long> progress)
        {
            var buffer = new byte[81920];
            int read;
            while ((read = await source.ReadAsync(buffer, token)) > 0)
            {
                await destination.WriteAsync(buffer.AsMemory(0, read), token);
                progress(read);
            }
        }
    }
}
