/*
 * Root of the message types: each message is a JSON object whose Type and Version keys are kept as
 * strings. The typed constructor stamps both, using the current protocol version. The wrapping
 * constructors leave the source's keys as they are, so a parsed message keeps the version its
 * sender wrote. Enum and version values are converted through helpers on every get and set, with
 * '.' separating version parts.
 */
using System;
using System.Text.Json.Nodes;
using InterProcess.Types;

namespace InterProcess
{
public class MessageBase : BasicJsonObject
{
    
    public MessageBase(MessageType valType)
    {
        setType(valType);
        setVersion(MessageVersion.current());
    }
    
    public MessageBase(MessageBase o) : base(o)
    {
    }
    
    public MessageBase(JsonObject o) : base(o)
    {
    }
    
    public MessageBase(BasicJsonObject o) : base(o)
    {
    }
    
    public MessageType getType()
    {
        // Type text that MessageType_Helper does not recognize, including an empty string, reads
        // as MessageType.Unknown.
        return MessageType_Helper.fromString(getItemString("Type",""), MessageType.Unknown);
    }
    
    public void setType(MessageType value)
    {
        this.setItemString("Type", MessageType_Helper.toString(value));
    }
    
    public MessageVersion getVersion()
    {
        return MessageVersion.fromString(getItemString("Version",""), '.');
    }
    
    public void setVersion(MessageVersion value)
    {
        this.setItemString("Version", value.toString('.'));
    }
    
    public MessageDataVersion getDataVersion()
    {
        return MessageDataVersion.fromString(getItemString("DataVersion",""), '.');
    }
    
    public void setDataVersion(MessageDataVersion value)
    {
        this.setItemString("DataVersion", value.toString('.'));
    }
}

}
