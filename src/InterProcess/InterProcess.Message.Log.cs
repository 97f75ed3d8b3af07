/*
 * A Log message whose only payload is a ProgressList of MessageProgressInfo entries, read and
 * written the same way as in the CommandProgress message.
 */
using System.Collections.Generic;
using System.Text.Json.Nodes;
using InterProcess.Types;

namespace InterProcess
{
public class MessageLog : MessageBase
{
    
    public MessageLog() : base(MessageType.Log)
    {
    }
    
    public MessageLog(MessageLog o) : base(o)
    {
    }
    
    public MessageLog(JsonObject o) : base(o)
    {
    }
    
    public MessageLog(MessageBase o) : base(o)
    {
    }
    
    public MessageLog(BasicJsonObject o) : base(o)
    {
    }
    
    public List<MessageProgressInfo> getProgressList()
    {
        // An array yields one entry per element, a lone object yields a one-element list, and any
        // other or missing value yields an empty list.
        if (isItemArray("ProgressList"))
        {
            BasicJsonArray array = getItemArray("ProgressList");
            List<MessageProgressInfo> list = new List<MessageProgressInfo>();
            for (int i = 0; i < array.size(); i++)
            {
                list.Add(new MessageProgressInfo(array.getItemObject(i)));
            }
            return list;
        }
        else if (isItemObject("ProgressList"))
        {
            return new List<MessageProgressInfo>() { new MessageProgressInfo(getItemObject("ProgressList")) };
        }
        return new List<MessageProgressInfo>();
    }
    
    public void setProgressList(List<MessageProgressInfo> value)
    {
        BasicJsonArray array = new BasicJsonArray();
        for (int i = 0; i < value.Count; i++)
        {
            // A placeholder is appended so that slot i exists before setItemObject writes into it;
            // a null list throws NullReferenceException at value.Count.
            array.appendItem(new BasicJsonValue());
            array.setItemObject(i, value[i]);
        }
        this.setItemArray("ProgressList", array);
    }
}

}
