/*
 * Adds the Id and SubSystem keys shared by command messages on top of MessageBase. The
 * three-argument constructor writes Type, Version, Id and SubSystem in one go, while the type-only
 * constructor leaves Id and SubSystem unset.
 */
using System.Text.Json.Nodes;
using InterProcess.Types;

namespace InterProcess
{
public class MessageCommandBase : MessageBase
{
    
    public MessageCommandBase(MessageType valType) : base(valType)
    {
    }
    
    public MessageCommandBase(int valId, IPCSubSystemType valSubSystem, MessageType valType) : base(valType)
    {
        setId(valId);
        setSubSystem(valSubSystem);
    }
    
    public MessageCommandBase(MessageCommandBase o) : base(o)
    {
    }
    
    public MessageCommandBase(JsonObject o) : base(o)
    {
    }
    
    public MessageCommandBase(MessageBase o) : base(o)
    {
    }
    
    public MessageCommandBase(BasicJsonObject o) : base(o)
    {
    }
    
    public int getId()
    {
        // -1 is the fallback passed in, so a command with no Id reads as -1.
        return getItemInt32("Id",-1);
    }
    
    public void setId(int value)
    {
        this.setItemInt32("Id", value);
    }
    
    public IPCSubSystemType getSubSystem()
    {
        // Subsystem text that is unrecognized or empty reads as IPCSubSystemType.Unknown.
        return IPCSubSystemType_Helper.fromString(getItemString("SubSystem",""), IPCSubSystemType.Unknown);
    }
    
    public void setSubSystem(IPCSubSystemType value)
    {
        this.setItemString("SubSystem", IPCSubSystemType_Helper.toString(value));
    }
}

}
