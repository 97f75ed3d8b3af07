/*
 * Defines the Event message, which derives from MessageBase rather than the command base and so
 * has no Id. It stores its own SubSystem, using the same string encoding as command messages. It
 * also holds an EventId string and a Data object typed as MessageCommandEventData, a payload
 * wrapper with no keys of its own.
 */
using System.Text.Json.Nodes;
using InterProcess.Types;

namespace InterProcess
{
public class MessageCommandEventData : BasicJsonObject
{
    
    public MessageCommandEventData()
    {
    }
    
    public MessageCommandEventData(MessageCommandEventData o) : base(o)
    {
    }
    
    public MessageCommandEventData(JsonObject o) : base(o)
    {
    }
    
    public MessageCommandEventData(BasicJsonObject o) : base(o)
    {
    }
}

public class MessageCommandEvent : MessageBase
{
    
    public MessageCommandEvent() : base(MessageType.Event)
    {
    }
    
    /// <summary>
    /// Type and Version are written by the base constructor, then SubSystem, EventId and Data in
    /// that order.
    /// </summary>
    public MessageCommandEvent(IPCSubSystemType valSubSystem, string valEventId, MessageCommandEventData valData) : base(MessageType.Event)
    {
        setSubSystem(valSubSystem);
        setEventId(valEventId);
        setData(valData);
    }
    
    public MessageCommandEvent(MessageCommandEvent o) : base(o)
    {
    }
    
    public MessageCommandEvent(JsonObject o) : base(o)
    {
    }
    
    public MessageCommandEvent(MessageBase o) : base(o)
    {
    }
    
    public MessageCommandEvent(BasicJsonObject o) : base(o)
    {
    }
    
    public string getEventId()
    {
        // A missing EventId reads as an empty string.
        return getItemString("EventId","");
    }
    
    public void setEventId(string value)
    {
        this.setItemString("EventId", value);
    }
    
    public IPCSubSystemType getSubSystem()
    {
        // Text not recognized by IPCSubSystemType_Helper reads as IPCSubSystemType.Unknown.
        return IPCSubSystemType_Helper.fromString(getItemString("SubSystem",""), IPCSubSystemType.Unknown);
    }
    
    public void setSubSystem(IPCSubSystemType value)
    {
        this.setItemString("SubSystem", IPCSubSystemType_Helper.toString(value));
    }
    
    public MessageCommandEventData getData()
    {
        return new MessageCommandEventData(getItemObject("Data"));
    }
    
    public void setData(MessageCommandEventData value)
    {
        this.setItemObject("Data", value);
    }
}

}
