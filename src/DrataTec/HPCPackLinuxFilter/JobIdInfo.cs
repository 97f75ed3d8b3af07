/*
 * Identifies a job, its task and its resource ids as a JSON object with JobId, TaskId and ResIds
 * keys. It is also the base of OnJobEndJSON.
 */
using System.Collections.Generic;
using InterProcess.Types;

namespace DrataTec.HPCPackLinuxFilter
{
////////////////////////////////////////////////////////////////////////////////
//  JobIdInfo implementation
////////////////////////////////////////////////////////////////////////////////

public class JobIdInfo : BasicJsonObject {
    //  constructors

    public JobIdInfo()
        :   base()
    {
    }

    public JobIdInfo(JobIdInfo o)
        :   base(o)
    {
    }

    public JobIdInfo(System.Text.Json.Nodes.JsonObject o)
        :   base(o)
    {
    }

    public JobIdInfo(BasicJsonObject o)
        :   base(o)
    {
    }

    //  apis

    public int getJobId() {
        // Passes 0 as the fallback for a missing JobId; getTaskId does the same for TaskId.
        return getItemInt32("JobId", 0);
    }
    
    public void setJobId(int value) {
        setItemInt32("JobId", value);
    }

    public List<int> getResIds() {
        // Accepts an array or a single integer: [5, 7] yields [5, 7], a bare 5 yields [5], and
        // anything else yields an empty list.
        if (isItemArray("ResIds")) {
            var array = getItemArray("ResIds");
            List<int> result = new List<int>();
            for (int i = 0; i < array.size(); i++) {
                result.Add(array.getItemInt32(i, 0));
            }
            return result;
        } else if (isItemInt32("ResIds")) {
            return new List<int> { getItemInt32("ResIds", 0) };
        } else {
            return new List<int>();
        }
    }
    
    /// <summary>
    /// Always stores an array, appending a placeholder before setting each index. Even a single id
    /// is written as [id] and read back through the array branch of getResIds.
    /// </summary>
    public void setResIds(List<int> value) {
        var array = new BasicJsonArray();
        for(int i = 0; i < value.Count; i++) {
            array.appendItem(new BasicJsonValue());
            array.setItemInt32(i, value[i]);
        }
        setItemArray("ResIds", array);
    }
    
    public int getTaskId() {
        return getItemInt32("TaskId", 0);
    }
    
    public void setTaskId(int value) {
        setItemInt32("TaskId", value);
    }
}; //  JobIdInfo

} //  namespace DrataTec.HPCPackLinuxFilter
