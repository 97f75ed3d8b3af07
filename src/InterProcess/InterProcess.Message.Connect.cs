/*
 * A Connect message with no keys beyond Type and Version; its constructors either set the type or
 * wrap an existing object.
 */
using System.Text.Json.Nodes;
using InterProcess.Types;

namespace InterProcess
{
public class MessageConnect : MessageBase
{
    
    public MessageConnect() : base(MessageType.Connect)
    {
    }
    
    public MessageConnect(MessageConnect o) : base(o)
    {
    }
    
    public MessageConnect(JsonObject o) : base(o)
    {
    }
    
    public MessageConnect(MessageBase o) : base(o)
    {
    }
    
    public MessageConnect(BasicJsonObject o) : base(o)
    {
    }
}

}
