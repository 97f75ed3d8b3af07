/*
 * A CommandCancel command message that can carry a free-text Message alongside the inherited Id
 * and SubSystem.
 */
using System.Text.Json.Nodes;
using InterProcess.Types;

namespace InterProcess
{
public class MessageCommandCancel : MessageCommandBase
{
    
    public MessageCommandCancel() : base(MessageType.CommandCancel)
    {
    }
    
    public MessageCommandCancel(int valId, IPCSubSystemType valSubSystem) : base(valId, valSubSystem, MessageType.CommandCancel)
    {
    }
    
    public MessageCommandCancel(MessageCommandCancel o) : base(o)
    {
    }
    
    public MessageCommandCancel(JsonObject o) : base(o)
    {
    }
    
    public MessageCommandCancel(MessageCommandBase o) : base(o)
    {
    }
    
    public MessageCommandCancel(BasicJsonObject o) : base(o)
    {
    }
    
    public string getMessage()
    {
        // "Cancel Requested" is the fallback passed to getItemString, so a cancel with no Message
        // key still yields readable text.
        return getItemString("Message","Cancel Requested");
    }
    
    public void setMessage(string value)
    {
        this.setItemString("Message", value);
    }
}

}
