using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Meldafen.Services;
using Meldafen.Services.Models;
using Xunit;

/// <summary>
/// Transfers as MeldafenIPCCommandProcessor makes them, against the platform stand-in and
/// azurite that test.sh starts (stubs/MeldafenPlatform/start.sh). MELDAFEN_URL and
/// MELDAFEN_API_KEY override the stand-in's default settings.
/// </summary>
public class MeldafenServicesTests
{
    private static readonly string Url = Environment.GetEnvironmentVariable("MELDAFEN_URL") ?? "http://127.0.0.1:5280";
    private static readonly string Key = Environment.GetEnvironmentVariable("MELDAFEN_API_KEY") ?? "meldafen-test-key";

    // Several parts and a size that is no multiple of 16; and an exact multiple of the part
    // size, whose padding-only last block must join the part before it.
    [Theory]
    [InlineData(3 * UploadState.MinPartSize + 12345)]
    [InlineData(2 * UploadState.MinPartSize)]
    public async Task UploadedFileDownloadsWithTheSameBytes(int size)
    {
        var folder = Directory.CreateTempSubdirectory("meldafen-test").FullName;
        try
        {
            var source = Path.Combine(folder, "source.bin");
            var bytes = new byte[size];
            new Random(size).NextBytes(bytes);
            File.WriteAllBytes(source, bytes);
            var client = new PlatformClient(Key, Url);
            double uploaded = 0, downloaded = 0;

            Assert.True(await new TransferManager(client, 5, 10).CanUploadAsync(CancellationToken.None));
            var obj = await new TransferManager(client, 10, 10).UploadAsync(source, "source.bin",
                new SyncProgress<UploadProgress>(p => uploaded = Math.Max(uploaded, p.Completed)), CancellationToken.None);
            Assert.True(await new TransferManager(client, 5, 10).CanDownloadAsync(obj.Id, CancellationToken.None));
            var target = Path.Combine(folder, "target.bin");
            await new TransferManager(client, 10, 10).DownloadAsync(target, obj.Id,
                new SyncProgress<DownloadProgress>(p => downloaded = Math.Max(downloaded, p.Completed)), CancellationToken.None);

            Assert.Equal(bytes, File.ReadAllBytes(target));
            Assert.Equal(1d, uploaded, 6);
            Assert.Equal(1d, downloaded, 6);
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public async Task WrongKeyAndUnknownFileIdFail()
    {
        var refused = await Assert.ThrowsAsync<HttpRequestException>(() => new PlatformClient("wrong-key", Url).GetUserInfoAsync(CancellationToken.None));
        Assert.Equal(HttpStatusCode.Unauthorized, refused.StatusCode);

        var unknown = await Assert.ThrowsAnyAsync<Exception>(() => new TransferManager(new PlatformClient(Key, Url), 5, 10).CanDownloadAsync("no-such-file", CancellationToken.None));
        Assert.Contains("404", unknown.ToString());
    }

    private class SyncProgress<T> : IProgress<T>
    {
        private readonly Action<T> _report;

        public SyncProgress(Action<T> report)
        {
            _report = report;
        }

        public void Report(T value)
        {
            lock (this)
            {
                _report(value);
            }
        }
    }
}
