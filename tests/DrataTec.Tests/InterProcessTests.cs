using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Types;
using DrataTec.HPCConnector;
using Xunit;

public class InterProcessTests
{
    static BasicJsonObject parse(string json)
    {
        return new BasicJsonObject(JsonNode.Parse(json).AsObject());
    }

    [Fact]
    public void BasicJsonObject_MissingMistypedAndNullItemsReadAsDefaults()
    {
        var o = parse("{\"s\":\"x\",\"n\":5,\"z\":null,\"o\":{\"a\":1},\"arr\":[1,2]}");
        Assert.Equal("d", o.getItemString("missing", "d"));
        Assert.Equal("d", o.getItemString("n", "d"));
        Assert.Equal("d", o.getItemString("z", "d"));
        Assert.Equal(7, o.getItemInt32("s", 7));
        Assert.Equal(5, o.getItemInt32("n", 0));
        Assert.False(o.getItemBool("z", false));
        Assert.True(o.isItem("z"));
        Assert.True(o.isItemValue("z"));
        Assert.False(o.isItemString("z"));
        Assert.False(o.isItemObject("z"));
        Assert.False(o.isItemObject("arr"));
        Assert.True(o.isItemArray("arr"));
        Assert.Empty(o.getItemObject("z").allItemKeys());
        Assert.Empty(o.getItemObject("s").allItemKeys());
        Assert.Equal(0, o.getItemArray("missing").size());
        Assert.Equal(2, o.getItemArray("arr").size());
        o.removeItem("missing");
        // Getters return copies; setters copy, so one object can be stored under two keys.
        var inner = o.getItemObject("o");
        inner.setItemInt32("a", 2);
        Assert.Equal(1, o.getItemObject("o").getItemInt32("a", 0));
        o.setItemObject("p", inner);
        o.setItemObject("q", inner);
        Assert.Equal(new List<string> { "s", "n", "z", "o", "arr", "p", "q" }, o.allItemKeys());
        Assert.Equal(2, o.getItemObject("q").getItemInt32("a", 0));

        // A JSON null array item reads as the defaults too.
        var withNull = parse("{\"arr\":[null]}").getItemArray("arr");
        Assert.Equal("d", withNull.getItemString(0, "d"));
        Assert.Equal(3, withNull.getItemInt32(0, 3));
        Assert.False(withNull.isItemObject(0) || withNull.isItemArray(0) || withNull.isItemBool(0));
    }

    [Fact]
    public void StorageRootOSInfo_KeysThisSideCannotParseAreLeftOut()
    {
        var roots = new StorageRootOSInfo(parse("{\"Linux\":\"/data\",\"Plan9\":\"/n\",\"Haiku\":\"/h\"}"));
        Assert.Equal(new Dictionary<Utilities.OperatingSystem, string> { [Utilities.OperatingSystem.Linux] = "/data" }, roots.toMap());
    }

    [Fact]
    public void MessageCommandRequest_SurvivesJsonLine()
    {
        var request = new MessageCommandRequest(3, IPCSubSystemType.HPCCloudQueue);
        request.setCommandId("Initialize");
        var data = new MessageCommandRequestData();
        data.setItemString("APIKey", "k");
        request.setData(data);
        request.setClient(new SimpleOptional<ClientInfo>(DataHelpers.myClientInfo()));

        string line = request.@get().ToJsonString();
        Assert.DoesNotContain("\n", line);
        Assert.Contains("\"SubSystem\":\"HPCCloudQueue\"", line);
        var back = new MessageCommandRequest(new MessageBase(JsonNode.Parse(line).AsObject()));
        Assert.Equal(MessageType.CommandRequest, back.getType());
        Assert.True(MessageVersion.isCompatible(back.getVersion()));
        Assert.Equal(3, back.getId());
        Assert.Equal(IPCSubSystemType.HPCCloudQueue, back.getSubSystem());
        Assert.Equal("Initialize", back.getCommandId());
        Assert.Equal("k", back.getData().getItemString("APIKey", ""));
        Assert.True(back.getClient().HasValue);
        ApplicationInfo app = back.getClient().Value.getApplication();
        Assert.Equal(Environment.ProcessId, app.getPID());
        Assert.Equal(DataHelpers.myApplicationVersion(), app.getVersion());
        Assert.Equal(Environment.MachineName, back.getClient().Value.getMachine().getHostName());
        request.setClient(new SimpleOptional<ClientInfo>());
        Assert.False(request.getClient().HasValue);
    }

    [Fact]
    public void BasicVersion_OrdersPartsFromTheLeft()
    {
        Assert.True(MessageVersion.isCompatible(MessageVersion.fromString("1.0.0")));
        Assert.True(MessageVersion.isCompatible(MessageVersion.fromString("1.9.7")));
        Assert.True(MessageVersion.isCompatible(MessageVersion.fromString("")));
        Assert.False(MessageVersion.isCompatible(MessageVersion.fromString("2.0.0")));
        Assert.True(HPCConnectorDataFileVersion.isCompatible(HPCConnectorDataFileVersion.fromString("3")));
        Assert.True(HPCConnectorDataFileVersion.isCompatible(HPCConnectorDataFileVersion.fromString("3.9")));
        Assert.False(HPCConnectorDataFileVersion.isCompatible(HPCConnectorDataFileVersion.fromString("4.0")));
        Assert.False(HPCConnectorDataFileVersion.isCompatible(HPCConnectorDataFileVersion.fromString("2.9")));
        Assert.True(ApplicationVersion.fromString("2023.10") > ApplicationVersion.fromString("2023.9.9"));
        Assert.True(ApplicationVersion.fromString("2023.2") < new ApplicationVersion(new uint[] { 2023, 2, 3 }));
        Assert.True(ApplicationVersion.fromString("2023.2.3") >= 18);
        Assert.False(ApplicationVersion.fromString("17.9") >= 18);
        Assert.Equal("2023.2", ApplicationVersion.fromString("2023.2.3.1").toVersion(2).toString('.'));
        var byVersion = new Dictionary<ApplicationVersion, int> { { ApplicationVersion.fromString("1.2"), 1 } };
        Assert.True(byVersion.ContainsKey(new ApplicationVersion(new List<uint> { 1, 2 })));
    }

    [Fact]
    public void Int64_ReadFromJsonNumbersAndWrittenAsNumbersWhenExact()
    {
        var o = parse("{\"HeartBeatInterval\":300000,\"Size\":4294967296,\"Big\":\"9007199254740993\"}");
        Assert.Equal(300000, o.getItemInt64("HeartBeatInterval", 0));
        Assert.Equal(4294967296UL, o.getItemUInt64("Size", 0));
        Assert.Equal(9007199254740993L, o.getItemInt64("Big", 0));
        o.setItemInt64("n", -5000000000L);
        o.setItemUInt64("u", 9007199254740993UL);
        Assert.Equal(JsonValueKind.Number, o.@get()["n"].GetValueKind());
        Assert.Equal(JsonValueKind.String, o.@get()["u"].GetValueKind());
        var back = parse(o.@get().ToJsonString());
        Assert.Equal(-5000000000L, back.getItemInt64("n", 0));
        Assert.Equal(9007199254740993UL, back.getItemUInt64("u", 0));
        var v = new BasicJsonValue();
        v.setInt52(NumHelper.int52Max());
        Assert.Equal(NumHelper.int52Max(), v.getInt52(0));
        v.setUInt52(10);
        Assert.Equal(10UL, v.getUInt52(0));
    }
}
