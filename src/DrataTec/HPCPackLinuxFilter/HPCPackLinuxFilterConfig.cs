/*
 * Top-level filter configuration: a JSON object holding a Type string and an Options object
 * exposed as HPCPackLinuxFilterOptions.
 */
using System;
using InterProcess.Types;

namespace DrataTec.HPCPackLinuxFilter
{
////////////////////////////////////////////////////////////////////////////////
//  HPCPackLinuxFilterConfig implementation
////////////////////////////////////////////////////////////////////////////////

public class HPCPackLinuxFilterConfig : BasicJsonObject {
    //  constructors

    public HPCPackLinuxFilterConfig()
        :   base()
    {
    }

    public HPCPackLinuxFilterConfig(HPCPackLinuxFilterConfig o)
        :   base(o)
    {
    }

    public HPCPackLinuxFilterConfig(System.Text.Json.Nodes.JsonObject o)
        :   base(o)
    {
    }

    public HPCPackLinuxFilterConfig(BasicJsonObject o)
        :   base(o)
    {
    }

    //  apis

    public string getType() {
        // Reads as "" when the Type key is missing.
        return getItemString("Type", "");
    }
    
    public void setType(string value) {
        setItemString("Type", value);
    }

    public HPCPackLinuxFilterOptions getOptions() {
        // Wraps whatever getItemObject returns for "Options" in HPCPackLinuxFilterOptions, giving
        // typed access to the nested LinuxFilter settings.
        return new HPCPackLinuxFilterOptions(getItemObject("Options"));
    }

    public void setOptions(HPCPackLinuxFilterOptions value) {
        // Stores the options object under "Options", replacing any earlier one.
        setItemObject("Options", value);
    }
}; //  HPCPackLinuxFilterConfig

} //  namespace DrataTec.HPCPackLinuxFilter
