/*
 * Defines the CommandRequest message, which names the command by a CommandId string. On top of the
 * inherited Id and SubSystem, it carries a Data payload and an optional Client object.
 * MessageCommandRequestData is a plain object wrapper with no keys of its own.
 */
using System.Text.Json.Nodes;
using InterProcess.Types;

namespace InterProcess
{
public class MessageCommandRequestData : BasicJsonObject
{
    
    public MessageCommandRequestData()
    {
    }
    
    public MessageCommandRequestData(MessageCommandRequestData o) : base(o)
    {
    }
    
    public MessageCommandRequestData(JsonObject o) : base(o)
    {
    }
    
    public MessageCommandRequestData(BasicJsonObject o) : base(o)
    {
    }
}

public class MessageCommandRequest : MessageCommandBase
{
    
    public MessageCommandRequest() : base(MessageType.CommandRequest)
    {
    }
    
    public MessageCommandRequest(int valId, IPCSubSystemType valSubSystem) : base(valId, valSubSystem, MessageType.CommandRequest)
    {
    }
    
    public MessageCommandRequest(MessageCommandRequest o) : base(o)
    {
    }
    
    public MessageCommandRequest(JsonObject o) : base(o)
    {
    }
    
    public MessageCommandRequest(MessageCommandBase o) : base(o)
    {
    }
    
    public MessageCommandRequest(BasicJsonObject o) : base(o)
    {
    }
    
    public string getCommandId()
    {
        return getItemString("CommandId","");
    }
    
    public void setCommandId(string value)
    {
        this.setItemString("CommandId", value);
    }
    
    public MessageCommandRequestData getData()
    {
        // Each call builds a new MessageCommandRequestData around the object stored under Data.
        return new MessageCommandRequestData(getItemObject("Data"));
    }
    
    public void setData(MessageCommandRequestData value)
    {
        this.setItemObject("Data", value);
    }
    
    public SimpleOptional<ClientInfo> getClient()
    {
        // Client is read only when the key holds a JSON object; anything else, including a missing
        // key, gives an empty optional.
        if (isItemObject("Client"))
        {
            return new SimpleOptional<ClientInfo>(new ClientInfo(getItemObject("Client")));
        }
        return new SimpleOptional<ClientInfo>();
    }
    
    public void setClient(SimpleOptional<ClientInfo> value)
    {
        // Clearing the optional deletes Client, which keeps an absent client distinguishable for
        // getClient.
        if (value)
        {
            this.setItemObject("Client", value.Value);
        }
        else
        {
            removeItem("Client");
        }
    }
}

}
