/*
 * A Disconnect message holding only the base Type and Version; the parameterless constructor
 * stamps Disconnect, and the others wrap an existing object.
 */
using System.Text.Json.Nodes;
using InterProcess.Types;

namespace InterProcess
{
public class MessageDisconnect : MessageBase
{
    
    public MessageDisconnect() : base(MessageType.Disconnect)
    {
    }
    
    public MessageDisconnect(MessageDisconnect o) : base(o)
    {
    }
    
    public MessageDisconnect(JsonObject o) : base(o)
    {
    }
    
    public MessageDisconnect(MessageBase o) : base(o)
    {
    }
    
    public MessageDisconnect(BasicJsonObject o) : base(o)
    {
    }
}

}
