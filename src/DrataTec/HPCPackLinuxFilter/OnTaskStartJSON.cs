/*
 * Describes a task start as a JSON object with two positional entries: m_Item1 holds job ids as
 * JobIdInfo and m_Item2 holds the command as FilterCommandInfo. These are the same first two keys
 * OnJobTaskStartJSON uses.
 */
using InterProcess.Types;

namespace DrataTec.HPCPackLinuxFilter
{
////////////////////////////////////////////////////////////////////////////////
//  OnTaskStartJSON implementation
////////////////////////////////////////////////////////////////////////////////

public class OnTaskStartJSON : BasicJsonObject {
    //  constructors

    public OnTaskStartJSON()
        :   base()
    {
    }

    public OnTaskStartJSON(OnTaskStartJSON o)
        :   base(o)
    {
    }

    public OnTaskStartJSON(System.Text.Json.Nodes.JsonObject o)
        :   base(o)
    {
    }

    public OnTaskStartJSON(BasicJsonObject o)
        :   base(o)
    {
    }

    //  apis

    public JobIdInfo getJobIdInfo() {
        return new JobIdInfo(getItemObject("m_Item1"));
    }

    public void setJobIdInfo(JobIdInfo value) {
        setItemObject("m_Item1", value);
    }

    public FilterCommandInfo getCommandInfo() {
        // Wraps the nested m_Item2 object as FilterCommandInfo, whose getters return empty lists,
        // empty optionals or "" for keys it lacks.
        return new FilterCommandInfo(getItemObject("m_Item2"));
    }

    public void setCommandInfo(FilterCommandInfo value) {
        setItemObject("m_Item2", value);
    }
}; //  OnTaskStartJSON

} //  namespace DrataTec.HPCPackLinuxFilter
