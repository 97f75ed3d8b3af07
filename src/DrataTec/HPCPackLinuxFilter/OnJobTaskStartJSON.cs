/*
 * Describes a job task start as a JSON object whose four fields sit under positional keys m_Item1
 * to m_Item4: job ids, command info, user name and password.
 */
using InterProcess.Types;

namespace DrataTec.HPCPackLinuxFilter
{
////////////////////////////////////////////////////////////////////////////////
//  OnJobTaskStartJSON implementation
////////////////////////////////////////////////////////////////////////////////

public class OnJobTaskStartJSON : BasicJsonObject {
    //  constructors

    public OnJobTaskStartJSON()
        :   base()
    {
    }

    public OnJobTaskStartJSON(OnJobTaskStartJSON o)
        :   base(o)
    {
    }

    public OnJobTaskStartJSON(System.Text.Json.Nodes.JsonObject o)
        :   base(o)
    {
    }

    public OnJobTaskStartJSON(BasicJsonObject o)
        :   base(o)
    {
    }

    //  apis

    public JobIdInfo getJobIdInfo() {
        // Each accessor is tied to its item number, so renaming a key here breaks reading JSON
        // that uses the old position.
        return new JobIdInfo(getItemObject("m_Item1"));
    }

    public void setJobIdInfo(JobIdInfo value) {
        setItemObject("m_Item1", value);
    }

    public FilterCommandInfo getCommandInfo() {
        return new FilterCommandInfo(getItemObject("m_Item2"));
    }

    public void setCommandInfo(FilterCommandInfo value) {
        setItemObject("m_Item2", value);
    }

    public string getUserName() {
        // User name and password are plain strings under m_Item3 and m_Item4, each read with ""
        // passed as the fallback.
        return getItemString("m_Item3", "");
    }

    public void setUserName(string value) {
        setItemString("m_Item3", value);
    }

    public string getPassword() {
        return getItemString("m_Item4", "");
    }

    public void setPassword(string value) {
        setItemString("m_Item4", value);
    }
}; //  OnJobTaskStartJSON

} //  namespace DrataTec.HPCPackLinuxFilter
