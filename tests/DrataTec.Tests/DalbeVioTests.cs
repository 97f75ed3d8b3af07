using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

/// <summary>
/// DalbeVio run as a process on the sample cluster and directory of its stand-ins.
/// </summary>
public class DalbeVioTests
{
    const string HeadNode = "head01.hpc.example";
    const string Client = "{\"Application\":{\"Name\":\"Designer\",\"PID\":4242,\"Version\":\"2024.1.0\"},\"Machine\":{\"HostName\":\"ws01\",\"UserName\":\"alice\"}}";
    const string SubmitInfo = "{\"CommandLine\":\"solve.sh pump.mdl\",\"JobSubmitInfo\":{\"SolveApplication\":\"Designer\",\"SubQueueId\":\"Default\",\"PlatformId\":\"Any\",\"ProjectId\":\"Design\",\"JobUnitType\":\"Core\",\"MinNumberOfCores\":1,\"MaxNumberOfCores\":8,\"OriginalModel\":{\"FileName\":\"pump.mdl\",\"VersionName\":\"v1\"},\"InputModelFileId\":\"models/pump.mdl\",\"RunTimeLimit\":7200}}";

    static readonly Dictionary<string, string> Env = new Dictionary<string, string> {
        ["HPCPACK_CLUSTER_FILE"] = ProgramRunner.RepoFile("stubs/Microsoft.Hpc.Scheduler/cluster.xml"),
        ["DIRECTORY_LDIF_FILE"] = ProgramRunner.RepoFile("stubs/System.DirectoryServices/directory.ldif"),
    };

    static string UserName => (Environment.UserDomainName + "\\" + Environment.UserName).ToLower();

    static ProgramRunner.Result Run(params string[] args) => ProgramRunner.Run("DalbeVio", args, Env);

    /// <summary>
    /// The server mode, driven as a client does: one request at a time, other messages kept.
    /// </summary>
    sealed class Session : IDisposable
    {
        readonly ProgramRunner runner = new ProgramRunner("DalbeVio", new[] { "-headNode", HeadNode }, Env);
        int id;
        public readonly List<JsonObject> Events = new List<JsonObject>();

        public JsonObject Request(string commandId, string data, string client = Client)
        {
            runner.WriteLine($"{{\"Type\":\"CommandRequest\",\"Version\":\"1.0.0\",\"Id\":{++id},\"SubSystem\":\"HPCPack\",\"CommandId\":\"{commandId}\",\"Data\":{data},\"Client\":{client}}}");
            for (string line; (line = runner.ReadLine()) != null;) {
                JsonObject message = JsonNode.Parse(line).AsObject();
                if ((string)message["Type"] == "CommandReply" && (int)message["Id"] == id) return message;
                if ((string)message["Type"] == "Event") Events.Add(message);
            }
            throw new Exception("The server ended before replying to " + commandId);
        }

        /// <summary>The reply's data, failing on an error reply.</summary>
        public JsonNode Data(string commandId, string data, string client = Client)
        {
            JsonObject reply = Request(commandId, data, client);
            Assert.Null(reply["Error"]);
            return reply["Data"];
        }

        public static Session Open()
        {
            var session = new Session();
            session.Data("Initialize", "{}");
            session.Data("UpdateConfig", "{\"Config\":{\"JobLock\":{\"LockType\":\"LockByClientInfo\",\"LockExpiration\":600}}}");
            session.Data("QueueInfo", "{\"SolveApplications\":[\"Designer\"]}");
            return session;
        }

        public string AddJob(bool submit, string metaDataFileId = "meta-1", string submitInfo = SubmitInfo)
        {
            return (string)Data("QueueJobAdd", $"{{\"SubmitInfo\":{submitInfo},\"MetaDataFileId\":\"{metaDataFileId}\",\"SubmitJob\":{(submit ? "true" : "false")}}}")["JobId"];
        }

        public JsonNode JobInfo(string jobId)
        {
            return Data("QueueJobInfo", $"{{\"JobMetaData\":{{\"JobId\":\"{jobId}\",\"ClientInfo\":{Client}}}}}")["JobInfo"];
        }

        public bool Success(string commandId, string jobId, string client = Client)
        {
            return (bool)Data(commandId, $"{{\"JobId\":\"{jobId}\"}}", client)["Success"];
        }

        public List<string> ListJobIds(string mode, string application = "Designer")
        {
            JsonNode data = Data("QueueListJobIds", $"{{\"SolveApplications\":[\"{application}\"],\"JobListMode\":\"{mode}\"}}");
            return data["JobIdList"].AsArray().Select(i => (string)i).ToList();
        }

        public ProgramRunner.Result Close() => runner.Finish();

        public void Dispose() => runner.Dispose();
    }

    static string[] Strings(JsonNode array) => array.AsArray().Select(i => (string)i).ToArray();

    [Fact]
    public void Version_PrintsProgramAndBuild()
    {
        var result = Run("-version");
        Assert.Equal(0, result.ExitCode);
        Assert.Equal("DalbeVio - " + InterProcess.Build.buildId, result.StdOut.Trim());
    }

    [Fact]
    public void ListHeadNodes_PrintsTheDirectorysClusterHeadNodes_OrAnEmptyListWithTheReason()
    {
        var result = Run("-listHeadNodes");
        Assert.Equal(0, result.ExitCode);
        Assert.Equal(new[] { "head01.hpc.example", "head02.hpc.example" }, Strings(JsonNode.Parse(result.StdOut)["HeadNodes"]));

        result = ProgramRunner.Run("DalbeVio", new[] { "-listHeadNodes" }, new Dictionary<string, string> { ["DIRECTORY_LDIF_FILE"] = "/nonexistent/directory.ldif" });
        Assert.Equal(0, result.ExitCode);
        Assert.Empty(JsonNode.Parse(result.StdOut)["HeadNodes"].AsArray());
        Assert.Contains("/nonexistent/directory.ldif", result.StdErr);
    }

    [Fact]
    public void Test_PrintsEveryNode_AndFailsForAHeadNodeTheClusterDoesNotName()
    {
        var result = Run("-test", HeadNode);
        Assert.Equal(0, result.ExitCode);
        Assert.StartsWith(HeadNode + "\n", result.StdOut);
        Assert.Equal(new[] { "HEAD01", "WIN01", "WIN02", "LIN01", "LIN02" },
            result.StdOut.Split('\n').Where(l => l.StartsWith("Name : ")).Select(l => l.Substring(7)).ToArray());
        Assert.Contains("Name : LIN02\nCores : 32\nSockets : 2\nMemory : 262144\nGPUs : 4\nNodeGroups : ComputeNodes,LinuxNodes,GPUNodes\n", result.StdOut);

        result = Run("-test", "head02.hpc.example");
        Assert.NotEqual(0, result.ExitCode);
        Assert.Contains("head02.hpc.example", result.StdErr);
    }

    [Fact]
    public void Server_InitializeUpdateConfigQueueInfoTerminate()
    {
        using var session = new Session();
        JsonNode cluster = session.Data("Initialize", "{}")["ClusterInfo"];
        Assert.Equal(HeadNode, (string)cluster["ActiveHeadNode"]);
        Assert.Equal("6.3.8025.0", (string)cluster["ClusterVersion"]);
        Assert.Equal("HPC01", (string)cluster["ClusterName"]);
        Assert.Equal(UserName, (string)cluster["UserName"]);

        Assert.True((bool)session.Data("UpdateConfig", "{\"Config\":{}}")["Success"]);

        JsonNode queue = session.Data("QueueInfo", "{\"SolveApplications\":[\"Designer\"]}")["QueueInfo"];
        JsonArray subQueues = queue["SubQueues"].AsArray();
        Assert.Equal(new[] { "Default", "LinuxGPU", "LinuxGPUOnly" }, subQueues.Select(q => (string)q["Id"]).ToArray());
        // Default: Core only as its template says, on every compute node and each OS alone.
        JsonArray platforms = subQueues[0]["Platforms"].AsArray();
        Assert.Equal(new[] { "Any", "Windows", "Linux" }, platforms.Select(p => (string)p["Id"]).ToArray());
        Assert.All(platforms, p => Assert.Equal(new[] { "Core" }, Strings(p["JobUnitTypes"])));
        Assert.Equal(new[] { 64, 32, 64 }, platforms.Select(p => (int)p["MaxNumberOfCores"]).ToArray());
        Assert.Equal(new[] { "WIN01", "WIN02" }, Strings(platforms[1]["NodeLists"][0]["Nodes"]));
        Assert.Equal(86400, (long)subQueues[0]["RunTimeLimits"]["Maximum"]);
        // LinuxGPU: the one Linux node with GPUs.
        JsonNode gpu = subQueues[1]["Platforms"].AsArray().Single();
        Assert.Equal("Linux", (string)gpu["Id"]);
        Assert.Equal(new[] { "Core", "GPU" }, Strings(gpu["JobUnitTypes"]));
        Assert.Equal(4, (int)gpu["MaxNumberOfGPUs"]);
        Assert.Equal(new[] { "LIN02" }, Strings(gpu["NodeLists"][0]["Nodes"]));
        // LinuxGPUOnly: a template that allows GPU alone is offered too.
        Assert.Equal(new[] { "GPU" }, Strings(subQueues[2]["Platforms"].AsArray().Single()["JobUnitTypes"]));

        session.Data("Terminate", "{}");
        Assert.Equal(0, session.Close().ExitCode);
    }

    [Fact]
    public void JobAdd_WithoutAndWithSubmit_OnTheDefaultPlatform()
    {
        using var session = Session.Open();
        Assert.Equal("1", session.AddJob(false));
        Assert.Equal("2", session.AddJob(true));
        Assert.Equal(new[] { "Job : Configuring", "Task : Configuring" }, Strings(session.JobInfo("1")["JobInfo"]["NativeState"]));
        Assert.Equal(new[] { "Job : Queued", "Task : Queued" }, Strings(session.JobInfo("2")["JobInfo"]["NativeState"]));
    }

    [Fact]
    public void JobAddContinue_AddsANewJobInPlaceOfTheOld()
    {
        using var session = Session.Open();
        string old = session.AddJob(true);
        string continued = (string)session.Data("QueueJobAddContinue", $"{{\"JobId\":\"{old}\",\"SubmitInfo\":{SubmitInfo},\"MetaDataFileId\":\"meta-2\",\"SubmitJob\":true}}")["JobId"];
        Assert.NotEqual(old, continued);
        Assert.Equal(new List<string> { continued }, session.ListJobIds("All"));
    }

    [Fact]
    public void ListJobIds_InBothModes_ListsTheAddedJobsOfTheApplication()
    {
        using var session = Session.Open();
        session.AddJob(false);
        session.AddJob(true);
        Assert.Equal(new List<string> { "1", "2" }, session.ListJobIds("All"));
        Assert.Equal(new List<string> { "1", "2" }, session.ListJobIds("SessionOnly"));
        Assert.Empty(session.ListJobIds("All", "Other"));
    }

    [Fact]
    public void JobInfo_GivesStateNameOwnerProjectTemplateAndTimes()
    {
        using var session = Session.Open();
        JsonNode info = session.JobInfo(session.AddJob(true));
        Assert.Equal("solve.sh pump.mdl", (string)info["CommandLine"]);
        JsonNode job = info["JobInfo"];
        Assert.Equal("Queueing", (string)job["State"]);
        Assert.Equal("Designer-2024.1 : pump / v1", (string)job["Name"]);
        Assert.Equal("Designer", (string)job["SolveApplication"]);
        Assert.Equal(UserName, (string)job["Owner"]);
        Assert.Equal("Design", (string)job["ProjectId"]);
        Assert.Equal("Default", (string)job["SubQueueId"]);
        Assert.NotNull(job["SubmitTime"]);
        Assert.Null(job["EndTime"]);
        Assert.Equal(7200, (long)job["RunTimeLimit"]);
    }

    [Fact]
    public void JobModify_ChangesTheJobAndSubmitsIt()
    {
        using var session = Session.Open();
        string jobId = session.AddJob(false);
        string changed = SubmitInfo.Replace("\"ProjectId\":\"Design\"", "\"ProjectId\":\"Research\"");
        Assert.True((bool)session.Data("QueueJobModify", $"{{\"JobId\":\"{jobId}\",\"SubmitInfo\":{changed},\"MetaDataFileId\":\"meta-1\",\"SubmitJob\":true}}")["Success"]);
        JsonNode job = session.JobInfo(jobId)["JobInfo"];
        Assert.Equal("Research", (string)job["ProjectId"]);
        Assert.Equal("Queueing", (string)job["State"]);
    }

    [Fact]
    public void JobSubmit_QueuesTheJob_AndSendsQueueJobChanged()
    {
        using var session = Session.Open();
        string jobId = session.AddJob(false);
        Assert.True(session.Success("QueueJobSubmit", jobId));
        Assert.Equal("Queueing", (string)session.JobInfo(jobId)["JobInfo"]["State"]);
        Assert.Contains(session.Events, e => (string)e["EventId"] == "QueueJobChanged" && (string)e["Data"]["JobId"] == jobId && (string)e["SubSystem"] == "HPCPack");
    }

    [Fact]
    public void JobStop_CancelsTheJob()
    {
        using var session = Session.Open();
        string jobId = session.AddJob(true);
        Assert.True(session.Success("QueueJobStop", jobId));
        JsonNode job = session.JobInfo(jobId)["JobInfo"];
        Assert.Equal(new[] { "Job : Canceled", "Task : Canceled" }, Strings(job["NativeState"]));
        Assert.NotNull(job["EndTime"]);
    }

    [Fact]
    public void JobRemove_HidesTheJob()
    {
        using var session = Session.Open();
        string kept = session.AddJob(true), removed = session.AddJob(true);
        Assert.True(session.Success("QueueJobRemove", removed));
        Assert.Equal(new List<string> { kept }, session.ListJobIds("All"));
        Assert.False(session.Success("QueueJobRemove", removed));
    }

    [Fact]
    public void JobLock_HoldsTheCallersLockUntilUnlocked_AndRefusesAnotherClient()
    {
        using var session = Session.Open();
        string jobId = session.AddJob(true);
        string lockInfo = $"{{\"JobId\":\"{jobId}\"}}";
        Assert.True(session.Success("QueueJobUnlock", jobId));
        Assert.Null(session.Data("QueueJobLockInfo", lockInfo)["JobLockInfo"]);

        Assert.True(session.Success("QueueJobLock", jobId));
        JsonNode lockedBy = session.Data("QueueJobLockInfo", lockInfo)["JobLockInfo"]["LockedBy"];
        Assert.Equal(4242, (int)lockedBy["PID"]);
        Assert.Equal("alice", (string)lockedBy["UserName"]);
        Assert.False(session.Success("QueueJobLock", jobId, Client.Replace("4242", "4343")));

        Assert.True(session.Success("QueueJobUnlock", jobId));
        Assert.Null(session.Data("QueueJobLockInfo", lockInfo)["JobLockInfo"]);
    }

    [Fact]
    public void JobStorageMetaDataFileId_GivesTheFileIdTheJobWasAddedWith()
    {
        using var session = Session.Open();
        string jobId = session.AddJob(false, "meta-7");
        session.ListJobIds("All"); // drops the cached job, so the id is read back from the scheduler
        Assert.Equal("meta-7", (string)session.Data("QueueJobMetaDataFileId", $"{{\"JobId\":\"{jobId}\"}}")["FileId"]);
    }

    [Fact]
    public void QueueSpecial_SetsAndClearsCachedCredentials()
    {
        using var session = Session.Open();
        session.Data("QueueSpecial", "{\"SpecialCommand\":\"SetCachedCredentials\",\"SpecialData\":{\"Username\":\"hpc\\\\alice\",\"Password\":\"secret\"}}");
        session.Data("QueueSpecial", "{\"SpecialCommand\":\"DeleteCachedCredentials\",\"SpecialData\":{}}");
    }

    [Fact]
    public void JobCommands_RejectUnknownJobsAndTemplates()
    {
        using var session = Session.Open();
        Assert.False(session.Success("QueueJobStop", "99"));
        Assert.Null(session.JobInfo("99"));
        JsonObject reply = session.Request("QueueJobAdd", $"{{\"SubmitInfo\":{SubmitInfo.Replace("\"Default\"", "\"Nope\"")},\"MetaDataFileId\":\"m\"}}");
        Assert.Contains("Invalid Job Template", (string)reply["Error"]);
        Assert.Empty(session.ListJobIds("All"));
    }
}
