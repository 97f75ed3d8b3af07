/*
 * Defines the CommandReply message: the inherited Id and SubSystem, plus a CommandId string, a
 * Data object wrapped as MessageCommandReplyData, and an optional Error string.
 * MessageCommandReplyData adds no keys of its own and only gives the reply payload a distinct
 * type.
 */
using System.Text.Json.Nodes;
using InterProcess.Types;

namespace InterProcess
{
public class MessageCommandReplyData : BasicJsonObject
{
    
    public MessageCommandReplyData()
    {
    }
    
    public MessageCommandReplyData(MessageCommandReplyData o) : base(o)
    {
    }
    
    public MessageCommandReplyData(JsonObject o) : base(o)
    {
    }
    
    public MessageCommandReplyData(BasicJsonObject o) : base(o)
    {
    }
}

public class MessageCommandReply : MessageCommandBase
{
    
    public MessageCommandReply() : base(MessageType.CommandReply)
    {
    }
    
    public MessageCommandReply(int valId, IPCSubSystemType valSubSystem) : base(valId, valSubSystem, MessageType.CommandReply)
    {
    }
    
    public MessageCommandReply(MessageCommandReply o) : base(o)
    {
    }
    
    public MessageCommandReply(JsonObject o) : base(o)
    {
    }
    
    public MessageCommandReply(MessageCommandBase o) : base(o)
    {
    }
    
    public MessageCommandReply(BasicJsonObject o) : base(o)
    {
    }
    
    public MessageCommandReplyData getData()
    {
        return new MessageCommandReplyData(getItemObject("Data"));
    }
    
    public void setData(MessageCommandReplyData value)
    {
        this.setItemObject("Data", value);
    }
    
    /// <summary>
    /// Error counts as present only when it is stored as a string; a key holding any other JSON
    /// kind reads as an empty optional.
    /// </summary>
    public SimpleOptional<string> getError()
    {
        if (isItemString("Error"))
        {
            return new SimpleOptional<string>(getItemString("Error",""));
        }
        return new SimpleOptional<string>();
    }
    
    public void setError(SimpleOptional<string> value)
    {
        // An empty optional removes the key instead of writing an empty string, so getError then
        // reports no error.
        if (value)
        {
            this.setItemString("Error", value.Value);
        }
        else
        {
            removeItem("Error");
        }
    }
    
    public string getCommandId()
    {
        // An absent CommandId reads as an empty string.
        return getItemString("CommandId","");
    }
    
    public void setCommandId(string value)
    {
        this.setItemString("CommandId", value);
    }
}

}
