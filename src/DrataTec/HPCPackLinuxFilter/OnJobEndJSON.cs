/*
 * Describes a job-end message. It adds no keys or methods of its own and reads JobId, ResIds and
 * TaskId through JobIdInfo, so it is a distinct type with the same JSON layout.
 */
using InterProcess.Types;

namespace DrataTec.HPCPackLinuxFilter
{
////////////////////////////////////////////////////////////////////////////////
//  OnJobEndJSON implementation
////////////////////////////////////////////////////////////////////////////////

public class OnJobEndJSON : JobIdInfo {
    //  constructors

    public OnJobEndJSON()
        :   base()
    {
    }

    public OnJobEndJSON(OnJobEndJSON o)
        :   base(o)
    {
    }

    public OnJobEndJSON(System.Text.Json.Nodes.JsonObject o)
        :   base(o)
    {
    }

    public OnJobEndJSON(JobIdInfo o)
        :   base(o)
    {
    }

    public OnJobEndJSON(BasicJsonObject o)
        :   base(o)
    {
    }
}; //  OnJobEndJSON

} //  namespace DrataTec.HPCPackLinuxFilter
