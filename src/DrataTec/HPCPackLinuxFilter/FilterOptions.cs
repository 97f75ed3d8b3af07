/*
 * Wraps a JSON object of filter settings, giving typed access to the UseMTabMappings flag, the MPI
 * host-file format, UNC-to-Linux path mappings and a pre-command script. Each getter supplies a
 * fallback for a missing key.
 */
using System.Collections.Generic;
using InterProcess.Types;

namespace DrataTec.HPCPackLinuxFilter
{
////////////////////////////////////////////////////////////////////////////////
//  FilterOptions implementation
////////////////////////////////////////////////////////////////////////////

public class FilterOptions : BasicJsonObject {
    //  constructors

    public FilterOptions()
        :   base()
    {
    }

    public FilterOptions(FilterOptions o)
        :   base(o)
    {
    }

    public FilterOptions(System.Text.Json.Nodes.JsonObject o)
        :   base(o)
    {
    }

    public FilterOptions(BasicJsonObject o)
        :   base(o)
    {
    }

    //  apis

    public bool getUseMTabMappings() {
        // Passes true as the fallback, so an absent key reads as enabled.
        return getItemBool("UseMTabMappings", true);
    }
    
    public void setUseMTabMappings(bool value) {
        setItemBool("UseMTabMappings", value);
    }

    public MPIHostFileFormat getMPIHostFileFormat() {
        // The format is stored as text, not a number. An absent key is read as "" and passed to
        // MPIHostFileFormat_Helper.fromString with NoCores as its fallback.
        return MPIHostFileFormat_Helper.fromString(getItemString("MPIHostFileFormat", ""), MPIHostFileFormat.NoCores);
    }
    
    public void setMPIHostFileFormat(MPIHostFileFormat value) {
        setItemString("MPIHostFileFormat", MPIHostFileFormat_Helper.toString(value));
    }

    public Dictionary<string, string> getUNCLinuxPathMappings() {
        if (isItemObject("UNCLinuxPathMappings")) {
            var obj = getItemObject("UNCLinuxPathMappings");
            var result = new Dictionary<string, string>();
            // Builds a new dictionary from every key of the nested object, so edits to the result
            // take effect only through setUNCLinuxPathMappings.
            foreach(var k in obj.allItemKeys()) {
                result.Add(k, obj.getItemString(k, ""));
            }
            return result;
        } else {
            return new Dictionary<string, string>();
        }
    }
    
    public void setUNCLinuxPathMappings(Dictionary<string, string> value) {
        var obj = new BasicJsonObject();
        foreach(var i in value) {
            obj.setItemString(i.Key, i.Value);
        }
        setItemObject("UNCLinuxPathMappings", obj);
    }

    public string getPreCommandScript() {
        // When the key is missing, the script falls back to "source /etc/profile".
        return getItemString("PreCommandScript", "source /etc/profile");
    }
    
    public void setPreCommandScript(string value) {
        setItemString("PreCommandScript", value);
    }
}; //  FilterOptions

} //  namespace DrataTec.HPCPackLinuxFilter
