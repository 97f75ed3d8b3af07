/*
 * Defines the two Info messages. ClientMessageInfo carries a CommId and a ClientInfo object.
 * ServerMessageInfo carries a CommId, a ServerInfo object, and the optional ConnectionId,
 * HeartBeat and StorageClientConfig. Both stamp MessageType.Info, so the Type key alone does not
 * tell them apart. An empty optional removes its key rather than writing an empty value, and an
 * optional key reads back as present only when its stored JSON kind matches.
 */
using System.Text.Json.Nodes;
using InterProcess.Types;

namespace InterProcess
{
public class ClientMessageInfo : MessageBase
{
    
    public ClientMessageInfo() : base(MessageType.Info)
    {
    }
    
    /// <summary>
    /// Type and Version are set first through the base constructor, then CommId and ClientInfo.
    /// </summary>
    public ClientMessageInfo(string valCommId, ClientInfo valClientInfo) : base(MessageType.Info)
    {
        setCommId(valCommId);
        setClientInfo(valClientInfo);
    }
    
    public ClientMessageInfo(ClientMessageInfo o) : base(o)
    {
    }
    
    public ClientMessageInfo(JsonObject o) : base(o)
    {
    }
    
    public ClientMessageInfo(MessageBase o) : base(o)
    {
    }
    
    public ClientMessageInfo(BasicJsonObject o) : base(o)
    {
    }
    
    public string getCommId()
    {
        return getItemString("CommId","");
    }
    
    public void setCommId(string value)
    {
        this.setItemString("CommId", value);
    }
    
    public ClientInfo getClientInfo()
    {
        // Each call wraps whatever getItemObject returns for ClientInfo in a new ClientInfo.
        return new ClientInfo(getItemObject("ClientInfo"));
    }
    
    public void setClientInfo(ClientInfo value)
    {
        this.setItemObject("ClientInfo", value);
    }
}

public class ServerMessageInfo : MessageBase
{
    
    public ServerMessageInfo() : base(MessageType.Info)
    {
    }
    
    /// <summary>
    /// ConnectionId and StorageClientConfig are not set here and must be added through their
    /// setters; an empty heartbeat optional leaves no HeartBeat key.
    /// </summary>
    public ServerMessageInfo(string valCommId, ServerInfo valServerInfo, SimpleOptional<HeartBeatInfo> valHeartBeat) : base(MessageType.Info)
    {
        setCommId(valCommId);
        setServerInfo(valServerInfo);
        setHeartBeat(valHeartBeat);
    }
    
    public ServerMessageInfo(ServerMessageInfo o) : base(o)
    {
    }
    
    public ServerMessageInfo(JsonObject o) : base(o)
    {
    }
    
    public ServerMessageInfo(MessageBase o) : base(o)
    {
    }
    
    public ServerMessageInfo(BasicJsonObject o) : base(o)
    {
    }
    
    public string getCommId()
    {
        return getItemString("CommId","");
    }
    
    public void setCommId(string value)
    {
        this.setItemString("CommId", value);
    }
    
    public ServerInfo getServerInfo()
    {
        return new ServerInfo(getItemObject("ServerInfo"));
    }
    
    public void setServerInfo(ServerInfo value)
    {
        this.setItemObject("ServerInfo", value);
    }
    
    public SimpleOptional<int> getConnectionId()
    {
        // ConnectionId is returned only when stored as a 32-bit integer; other JSON kinds or a
        // missing key give an empty optional.
        if (isItemInt32("ConnectionId"))
        {
            return new SimpleOptional<int>(getItemInt32("ConnectionId",0));
        }
        return new SimpleOptional<int>();
    }
    
    public void setConnectionId(SimpleOptional<int> value)
    {
        if (value)
        {
            this.setItemInt32("ConnectionId", value.Value);
        }
        else
        {
            removeItem("ConnectionId");
        }
    }
    
    public SimpleOptional<HeartBeatInfo> getHeartBeat()
    {
        // HeartBeat must be a JSON object to count as present.
        if (isItemObject("HeartBeat"))
        {
            return new SimpleOptional<HeartBeatInfo>(new HeartBeatInfo(getItemObject("HeartBeat")));
        }
        return new SimpleOptional<HeartBeatInfo>();
    }
    
    public void setHeartBeat(SimpleOptional<HeartBeatInfo> value)
    {
        if (value)
        {
            this.setItemObject("HeartBeat", value.Value);
        }
        else
        {
            removeItem("HeartBeat");
        }
    }
    
    public SimpleOptional<StorageClientConfig> getStorageClientConfig()
    {
        // Like HeartBeat, StorageClientConfig is present only when its key holds a JSON object.
        if (isItemObject("StorageClientConfig"))
        {
            return new SimpleOptional<StorageClientConfig>(new StorageClientConfig(getItemObject("StorageClientConfig")));
        }
        return new SimpleOptional<StorageClientConfig>();
    }
    
    public void setStorageClientConfig(SimpleOptional<StorageClientConfig> value)
    {
        // An empty optional deletes the key, so a later getStorageClientConfig returns an empty
        // optional.
        if (value)
        {
            this.setItemObject("StorageClientConfig", value.Value);
        }
        else
        {
            removeItem("StorageClientConfig");
        }
    }
}

}
