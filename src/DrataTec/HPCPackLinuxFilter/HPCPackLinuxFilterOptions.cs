/*
 * Holds the Options section of the filter configuration, whose only typed member is the
 * LinuxFilter object exposed as FilterOptions.
 */
using InterProcess.Types;

namespace DrataTec.HPCPackLinuxFilter
{
////////////////////////////////////////////////////////////////////////////////
//  HPCPackLinuxFilterOptions implementation
////////////////////////////////////////////////////////////////////////////////

public class HPCPackLinuxFilterOptions : BasicJsonObject {
    //  constructors

    public HPCPackLinuxFilterOptions()
        :   base()
    {
    }

    public HPCPackLinuxFilterOptions(HPCPackLinuxFilterOptions o)
        :   base(o)
    {
    }

    public HPCPackLinuxFilterOptions(System.Text.Json.Nodes.JsonObject o)
        :   base(o)
    {
    }

    public HPCPackLinuxFilterOptions(BasicJsonObject o)
        :   base(o)
    {
    }

    //  apis

    public FilterOptions getLinuxFilter() {
        // Wraps the nested "LinuxFilter" object as FilterOptions, whose getters supply their own
        // fallbacks for keys it lacks.
        return new FilterOptions(getItemObject("LinuxFilter"));
    }

    public void setLinuxFilter(FilterOptions value) {
        // Writes value under "LinuxFilter", replacing any previous entry.
        setItemObject("LinuxFilter", value);
    }
}; //  HPCPackLinuxFilterOptions

} //  namespace DrataTec.HPCPackLinuxFilter
