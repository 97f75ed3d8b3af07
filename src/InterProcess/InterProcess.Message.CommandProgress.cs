/*
 * A CommandProgress command message that carries a list of MessageProgressInfo entries under
 * ProgressList. Each get and set converts between the C# list and a JSON array.
 */
using System.Collections.Generic;
using System.Text.Json.Nodes;
using InterProcess.Types;

namespace InterProcess
{
public class MessageCommandProgress : MessageCommandBase
{
    
    public MessageCommandProgress() : base(MessageType.CommandProgress)
    {
    }
    
    public MessageCommandProgress(int valId, IPCSubSystemType valSubSystem) : base(valId, valSubSystem, MessageType.CommandProgress)
    {
    }
    
    public MessageCommandProgress(MessageCommandProgress o) : base(o)
    {
    }
    
    public MessageCommandProgress(JsonObject o) : base(o)
    {
    }
    
    public MessageCommandProgress(MessageCommandBase o) : base(o)
    {
    }
    
    public MessageCommandProgress(BasicJsonObject o) : base(o)
    {
    }
    
    public List<MessageProgressInfo> getProgressList()
    {
        // An array and a single object are both accepted under ProgressList. A lone object becomes
        // a one-element list, and any other or missing value yields an empty list.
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
            // A placeholder is appended first so that index i exists before setItemObject fills
            // it. An empty list still writes an empty array.
            array.appendItem(new BasicJsonValue());
            array.setItemObject(i, value[i]);
        }
        this.setItemArray("ProgressList", array);
    }
}

}
