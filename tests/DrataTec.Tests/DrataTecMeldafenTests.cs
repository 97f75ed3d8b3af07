using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

/// <summary>
/// DrataTecMeldafen run as a process against the platform stand-in and azurite that test.sh
/// starts. MELDAFEN_URL and MELDAFEN_API_KEY override the stand-in's default settings.
/// </summary>
public class DrataTecMeldafenTests : IDisposable
{
    static readonly string Url = Environment.GetEnvironmentVariable("MELDAFEN_URL") ?? "http://127.0.0.1:5280";
    static readonly string Key = Environment.GetEnvironmentVariable("MELDAFEN_API_KEY") ?? "meldafen-test-key";

    readonly string folder = Directory.CreateTempSubdirectory("drata-meldafen").FullName;

    public void Dispose() => Directory.Delete(folder, true);

    static ProgramRunner.Result Run(params string[] args) => ProgramRunner.Run("DrataTecMeldafen", new[] { "-url", Url }.Concat(args));

    static JsonNode Reply(ProgramRunner.Result result)
    {
        Assert.True(result.ExitCode == 0, result.StdErr);
        return JsonNode.Parse(result.StdOut.Trim());
    }

    string MakeFile(int size)
    {
        var bytes = new byte[size];
        new Random(size).NextBytes(bytes);
        string path = Path.Combine(folder, "model-" + size + ".bin");
        File.WriteAllBytes(path, bytes);
        return path;
    }

    [Fact]
    public void VersionPrintsProgramAndBuild()
    {
        ProgramRunner.Result result = Run("-version");
        Assert.Equal(0, result.ExitCode);
        Assert.Equal("DrataTecMeldafen - " + InterProcess.Build.buildId, result.StdOut.Trim());
    }

    [Theory]
    [InlineData("")]
    [InlineData("3 2")]
    public void UploadedFileDownloadsWithTheSameBytes(string concurrencyArgs)
    {
        string[] concurrency = concurrencyArgs.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string source = MakeFile(2 * 1024 * 1024 + 777);
        string fileId = (string)Reply(Run(new[] { "-Upload", Key, source }.Concat(concurrency).ToArray()))["FileId"];
        Assert.False(string.IsNullOrEmpty(fileId));
        Assert.True((bool)Reply(Run("-CanDownload", Key, fileId))["Success"]);

        string target = Path.Combine(folder, "target.bin");
        Assert.Equal(target, (string)Reply(Run(new[] { "-Download", Key, fileId, target }.Concat(concurrency).ToArray()))["TargetFilePath"]);
        Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(target));
    }

    [Fact]
    public void CheckedMistakes()
    {
        Assert.False((bool)Reply(Run("-CanUpload", Key, Path.Combine(folder, "missing.bin")))["Success"]);

        // Errors leave stdout empty and go to stderr as a Log message at Error, with exit code 1.
        foreach (ProgramRunner.Result failed in new[] {
            Run("-Download", Key, "no-such-file-id", Path.Combine(folder, "target.bin")),
            Run("-Initialize", "wrong-key") })
        {
            Assert.Equal(1, failed.ExitCode);
            Assert.Equal("", failed.StdOut.Trim());
            JsonNode log = JsonNode.Parse(failed.StdErr.Trim());
            Assert.Equal("Log", (string)log["Type"]);
            Assert.Equal("Error", (string)log["ProgressList"][0]["Progress"]["ProgressType"]);
        }
        Assert.Contains("401", Run("-Initialize", "wrong-key").StdErr);
    }

    [Fact]
    public void TimeStampsAreIsoTextUnderANonGregorianCulture()
    {
        var thai = new Dictionary<string, string> { ["LC_ALL"] = "th_TH.UTF-8" };
        ProgramRunner.Result log = ProgramRunner.Run("DrataTecMeldafen", new[] { "-url", Url, "-Initialize", "wrong-key" }, thai);
        Assert.StartsWith(DateTime.UtcNow.Year + "-", (string)JsonNode.Parse(log.StdErr.Trim())["ProgressList"][0]["TimeStamp"]);
        ProgramRunner.Result server = ProgramRunner.Run("DrataTecMeldafen", new string[0], thai, new[] { "{\"Type\":\"HeartBeat\"}", "{\"Type\":\"Disconnect\"}" });
        Assert.StartsWith(DateTime.UtcNow.Year + "-", (string)JsonNode.Parse(server.StdOut.Trim())["HeartBeatTime"]);
    }

    /// <summary>
    /// The server mode, driven as a client does: one request at a time; progress messages of the
    /// request are collected until its reply.
    /// </summary>
    sealed class Session : IDisposable
    {
        public readonly ProgramRunner Runner = new ProgramRunner("DrataTecMeldafen", new[] { "-url", Url });
        int id;

        public void Send(string commandId, string data)
        {
            Runner.WriteLine($"{{\"Type\":\"CommandRequest\",\"Version\":\"1.0.0\",\"Id\":{++id},\"SubSystem\":\"HPCCloudQueue\",\"CommandId\":\"{commandId}\",\"Data\":{data}}}");
        }

        /// <summary>Messages of the last request up to its reply, which comes last.</summary>
        public List<JsonObject> Messages(Func<JsonObject, bool> stopAt = null)
        {
            var messages = new List<JsonObject>();
            for (string line; (line = Runner.ReadLine()) != null;)
            {
                if (line.Trim() == "") continue;
                JsonObject message = JsonNode.Parse(line).AsObject();
                if (message["Id"] == null || (int)message["Id"] != id) continue;
                messages.Add(message);
                if ((string)message["Type"] == "CommandReply" || (stopAt != null && stopAt(message))) return messages;
            }
            throw new Exception("The server ended before replying");
        }

        public JsonObject Request(string commandId, string data)
        {
            Send(commandId, data);
            return Messages().Last();
        }

        public int Disconnect()
        {
            Runner.WriteLine("{\"Type\":\"Disconnect\"}");
            return Runner.Finish().ExitCode;
        }

        public void Dispose() => Runner.Dispose();
    }

    [Fact]
    public void ServerServesTransfersUntilDisconnect()
    {
        using var session = new Session();
        string source = MakeFile(1024 * 1024 + 33);

        session.Runner.WriteLine("{\"Type\":\"Connect\"}");
        JsonNode info = JsonNode.Parse(session.Runner.ReadLine());
        Assert.Equal("Info", (string)info["Type"]);
        Assert.Equal("Meldafen", (string)info["CommId"]);
        session.Runner.WriteLine("{\"Type\":\"HeartBeat\"}");
        Assert.Equal("HeartBeat", (string)JsonNode.Parse(session.Runner.ReadLine())["Type"]);

        Assert.Contains("not initialized", (string)session.Request("Upload", $"{{\"FilePath\":\"{source}\"}}")["Error"]);
        // A refused key leaves the server uninitialized, so the right key is tried afresh.
        Assert.Contains("401", (string)session.Request("Initialize", "{\"APIKey\":\"wrong-key\"}")["Error"]);
        Assert.Null(session.Request("Initialize", $"{{\"APIKey\":\"{Key}\"}}")["Error"]);

        session.Send("Upload", $"{{\"FilePath\":\"{source}\",\"TransferConcurrency\":2}}");
        List<JsonObject> upload = session.Messages();
        Assert.All(upload.SkipLast(1), m => Assert.Equal("CommandProgress", (string)m["Type"]));
        Assert.NotEmpty(upload.SkipLast(1));
        string fileId = (string)upload.Last()["Data"]["FileId"];

        string target = Path.Combine(folder, "served.bin");
        JsonObject download = session.Request("Download", $"{{\"FileId\":\"{fileId}\",\"TargetFilePath\":\"{target}\"}}");
        Assert.Null(download["Error"]);
        Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(target));

        Assert.Equal(0, session.Disconnect());
    }

    [Fact]
    public void CommandCancelStopsARunningUpload()
    {
        using var session = new Session();
        string source = MakeFile(24 * 1024 * 1024);
        Assert.Null(session.Request("Initialize", $"{{\"APIKey\":\"{Key}\"}}")["Error"]);

        session.Send("Upload", $"{{\"FilePath\":\"{source}\",\"TransferConcurrency\":1}}");
        Assert.Equal("CommandProgress", (string)session.Messages(m => (string)m["Type"] == "CommandProgress").Last()["Type"]);
        session.Runner.WriteLine("{\"Type\":\"CommandCancel\",\"Id\":2,\"SubSystem\":\"HPCCloudQueue\"}");
        JsonObject reply = session.Messages().Last();
        Assert.Null(reply["Data"]);
        Assert.Contains("cancel", (string)reply["Error"]);

        Assert.Equal(0, session.Disconnect());
    }
}
