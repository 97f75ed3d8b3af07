using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;
using DrataTec.HPCConnector;
using DrataTec.HPCPackLinuxFilter;
using InterProcess.Types;
using Xunit;

public class DataModelTests
{
    // Every name of the enum, including the aliases the programs use, must be written as a helper
    // string and read back as the same value; a name that is not an alias would be written as "".
    static void allNamesRoundTrip<T>(Func<T, string> toString, Func<string, T, T> fromString, T fallback) where T : struct, Enum
    {
        foreach (string name in Enum.GetNames<T>())
        {
            T value = Enum.Parse<T>(name);
            string s = toString(value);
            Assert.False(s == "", typeof(T).Name + "." + name + " has no helper string");
            Assert.Equal(value, fromString(s, fallback));
        }
    }

    [Fact]
    public void EnumNamesAndAliases_TravelAsTheHelperStrings()
    {
        allNamesRoundTrip<CommandId>(CommandId_Helper.toString, CommandId_Helper.fromString, CommandId.Unknown);
        allNamesRoundTrip<CommandEventId>(CommandEventId_Helper.toString, CommandEventId_Helper.fromString, CommandEventId.Unknown);
        allNamesRoundTrip<JobState>(JobState_Helper.toString, JobState_Helper.fromString, JobState.Unknown);
        allNamesRoundTrip<InterfaceMode>(InterfaceMode_Helper.toString, InterfaceMode_Helper.fromString, InterfaceMode.None);
        allNamesRoundTrip<HPCPackConnectMethod>(HPCPackConnectMethod_Helper.toString, HPCPackConnectMethod_Helper.fromString, HPCPackConnectMethod.Auto);
        allNamesRoundTrip<HPCPackSpecialCommandId>(HPCPackSpecialCommandId_Helper.toString, HPCPackSpecialCommandId_Helper.fromString, HPCPackSpecialCommandId.Unknown);
        allNamesRoundTrip<JobListMode>(JobListMode_Helper.toString, JobListMode_Helper.fromString, JobListMode.All);
        allNamesRoundTrip<DataJobLockType>(DataJobLockType_Helper.toString, DataJobLockType_Helper.fromString, DataJobLockType.None);
        allNamesRoundTrip<MPIHostFileFormat>(MPIHostFileFormat_Helper.toString, MPIHostFileFormat_Helper.fromString, MPIHostFileFormat.NoCores);

        Assert.Equal("QueueInfo", CommandId_Helper.toString(CommandId.HPCPackQueueInfo));
        Assert.Equal(CommandId.HPCPackQueueJobStorageMetaDataFileId, CommandId_Helper.fromString("QueueJobMetaDataFileId"));
        Assert.Equal("Queueing", JobState_Helper.toString(JobState.Queued));
        Assert.Equal("SetCachedCredentials", HPCPackSpecialCommandId_Helper.toString(HPCPackSpecialCommandId.SetCredentials));
        // A request without ConnectMethod reads Auto, which the processor's switch must take as Default.
        Assert.Equal(HPCPackConnectMethod.Default, new HPCPackInitializeRequestData().getConnectMethod());
    }

    [Fact]
    public void FlagEnums_RoundTripThroughTheirCommaList()
    {
        RemoteAccessLevel level = RemoteAccessLevel.JobView | RemoteAccessLevel.JobContinue | RemoteAccessLevel.GroupJobCreateReadWrite | RemoteAccessLevel.Admin;
        Assert.Equal(level, RemoteAccessLevel_Helper.fromString(RemoteAccessLevel_Helper.toString(level)));
        Assert.Contains("UserJobReadWrite", RemoteAccessLevel_Helper.toString(level).Split(','));

        JobUserRequestState state = JobUserRequestState.StopRequested | JobUserRequestState.RemoveRequeted;
        Assert.Equal(state, JobUserRequestState_Helper.fromString(JobUserRequestState_Helper.toString(state)));
    }

    [Fact]
    public void MeldafenCommandId_UndefinedIsADistinctFallback()
    {
        Assert.Equal(MeldafenCommandId.Undefined, MeldafenCommandId_Helper.fromString("Bogus", MeldafenCommandId.Undefined));
        Assert.Equal(MeldafenCommandId.Unknown, MeldafenCommandId_Helper.fromString("Unknown", MeldafenCommandId.Undefined));
        Assert.Equal(MeldafenCommandId.Upload, MeldafenCommandId_Helper.fromString("Upload", MeldafenCommandId.Undefined));
    }

    [Fact]
    public void HPCPackMessages_ReadAsTheProcessorNeedsThem()
    {
        var request = new HPCPackQueueListJobIdsRequestData(new HPCPackDataRequest(
            JsonNode.Parse("{\"SolveApplications\":\"App\",\"JobListMode\":\"SessionOnly\"}").AsObject()));
        Assert.Equal(new List<string> { "App" }, request.getSolveApplications());
        Assert.Equal(JobListMode.SessionOnly, request.getJobListMode());

        // A config without JobLock or RunTimeLimits locks by None and limits nothing.
        var config = new HPCPackConfig(JsonNode.Parse("{\"Type\":\"HPCPack\"}").AsObject());
        Assert.Equal(DataJobLockType.None, config.getJobLock().getLockType());
        Assert.Equal(0, config.getRunTimeLimits().getMinimum());
        config = new HPCPackConfig(JsonNode.Parse("{\"JobLock\":{\"LockType\":\"JobCustom\",\"LockExpiration\":600}}").AsObject());
        Assert.Equal(DataJobLockType.JobCustom, config.getJobLock().getLockType());
        Assert.Equal(600, config.getJobLock().getLockExpiration());
        Assert.Equal("HPCPack", new HPCPackConfig().getItemString("Type", ""));

        // Job info built from the request's metadata keeps its id; its state goes out as the helper string.
        var metaData = new DataJobMetaData(JsonNode.Parse("{\"JobId\":\"42\",\"ClientInfo\":{}}").AsObject());
        var info = new DataJobInfo(metaData);
        info.setState(JobState.Canceled);
        info.setRunTimeLimit(new SimpleOptional<long>(60));
        info.setRunTimeLimit(new SimpleOptional<long>());
        Assert.Equal("42", info.getJobId());
        Assert.Equal("Stopped", info.getItemString("State", ""));
        Assert.False(info.isItem("RunTimeLimit"));
    }
}
