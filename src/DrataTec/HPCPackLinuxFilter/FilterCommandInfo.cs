/*
 * Wraps a JSON object describing one command to run, with typed getters and setters for affinity,
 * commandLine, environmentVariables, stderr, stdout, stdin and workingDirectory. Getters build
 * fresh lists, dictionaries or optionals from the underlying BasicJsonObject, so changing a
 * returned collection does not alter the JSON until the matching setter writes it back. The
 * optional stream and directory keys are removed, not blanked, when set to an empty optional.
 */
using System.Collections.Generic;
using InterProcess.Types;

namespace DrataTec.HPCPackLinuxFilter
{
////////////////////////////////////////////////////////////////////////////////
//  FilterCommandInfo implementation
////////////////////////////////////////////////////////////////////////////////

public class FilterCommandInfo : BasicJsonObject {
    //  constructors

    public FilterCommandInfo()
        :   base()
    {
    }

    public FilterCommandInfo(FilterCommandInfo o)
        :   base(o)
    {
    }

    public FilterCommandInfo(System.Text.Json.Nodes.JsonObject o)
        :   base(o)
    {
    }

    public FilterCommandInfo(BasicJsonObject o)
        :   base(o)
    {
    }

    //  apis

    public List<int> getAffinity() {
        // Accepts either a JSON array or a single integer. [0, 2] gives a two-element list, a bare
        // 3 gives [3], and a missing key or any other type gives an empty list.
        if (isItemArray("affinity")) {
            var array = getItemArray("affinity");
            List<int> result = new List<int>();
            for (int i = 0; i < array.size(); i++) {
                // Each element is read with 0 passed as the fallback argument.
                result.Add(array.getItemInt32(i, 0));
            }
            return result;
        } else if (isItemInt32("affinity")) {
            return new List<int> { getItemInt32("affinity", 0) };
        } else {
            return new List<int>();
        }
    }
    
    public void setAffinity(List<int> value) {
        // Always writes an array, even for a single entry, so a value set here is read back
        // through the array branch of getAffinity. An empty list stores [].
        var array = new BasicJsonArray();
        for(int i = 0; i < value.Count; i++) {
            // A placeholder value is appended first so that index i exists before setItemInt32
            // fills it.
            array.appendItem(new BasicJsonValue());
            array.setItemInt32(i, value[i]);
        }
        setItemArray("affinity", array);
    }
    
    public string getCommandLine() {
        return getItemString("commandLine", "");
    }
    
    public void setCommandLine(string value) {
        setItemString("commandLine", value);
    }

    public Dictionary<string, string> getEnvironmentVariables() {
        if (isItemObject("environmentVariables")) {
            var obj = getItemObject("environmentVariables");
            var result = new Dictionary<string, string>();
            // Each key of the nested object becomes an entry, read with "" passed as the fallback
            // argument.
            foreach(var k in obj.allItemKeys()) {
                result.Add(k, obj.getItemString(k, ""));
            }
            return result;
        } else {
            return new Dictionary<string, string>();
        }
    }
    
    public void setEnvironmentVariables(Dictionary<string, string> value) {
        var obj = new BasicJsonObject();
        foreach(var i in value) {
            obj.setItemString(i.Key, i.Value);
        }
        // Replaces the whole environmentVariables object, so entries not present in value are
        // dropped.
        setItemObject("environmentVariables", obj);
    }

    public SimpleOptional<string> getStdErr() {
        // The key counts as present only when it holds a string; a number or any other type there
        // reads as an empty optional.
        if (isItemString("stderr")) {
            return new SimpleOptional<string>(getItemString("stderr", ""));
        } else {
            return new SimpleOptional<string>();
        }
    }

    public void setStdErr(SimpleOptional<string> value) {
        // When the optional tests false, the key is removed rather than written, so getStdErr then
        // reports it as absent. The stdout, stdin and workingDirectory setters work the same way.
        if (value) {
            setItemString("stderr", value.Value);
        } else {
            removeItem("stderr");
        }
    }

    public SimpleOptional<string> getStdOut() {
        if (isItemString("stdout")) {
            return new SimpleOptional<string>(getItemString("stdout", ""));
        } else {
            return new SimpleOptional<string>();
        }
    }

    public void setStdOut(SimpleOptional<string> value) {
        if (value) {
            setItemString("stdout", value.Value);
        } else {
            removeItem("stdout");
        }
    }

    public SimpleOptional<string> getStdIn() {
        if (isItemString("stdin")) {
            return new SimpleOptional<string>(getItemString("stdin", ""));
        } else {
            return new SimpleOptional<string>();
        }
    }

    public void setStdIn(SimpleOptional<string> value) {
        if (value) {
            setItemString("stdin", value.Value);
        } else {
            removeItem("stdin");
        }
    }

    public SimpleOptional<string> getWorkingDirectory() {
        if (isItemString("workingDirectory")) {
            return new SimpleOptional<string>(getItemString("workingDirectory", ""));
        } else {
            return new SimpleOptional<string>();
        }
    }

    public void setWorkingDirectory(SimpleOptional<string> value) {
        if (value) {
            setItemString("workingDirectory", value.Value);
        } else {
            removeItem("workingDirectory");
        }
    }
}; //  FilterCommandInfo

} //  namespace DrataTec.HPCPackLinuxFilter
