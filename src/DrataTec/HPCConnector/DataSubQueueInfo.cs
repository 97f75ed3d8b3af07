/*
 * Describes one sub-queue as a JSON object: identity strings, lists of priority, project and
 * platform entries with optional defaults, boolean default/read-only pairs, a memory estimation
 * mode and nested runtime-limit and option objects. List getters accept either a JSON array or a
 * single bare value and always return a fresh List, while list setters always write an array, so a
 * single value read in goes back out as a one-element array. Optional keys use SimpleOptional, and
 * an empty optional removes its key. Nested objects are wrapped in new accessor instances on each
 * read.
 */
using System.Collections.Generic;
using System.Runtime.Versioning;
using System.Text.Json.Nodes;

namespace DrataTec.HPCConnector {
  public class DataSubQueueInfo : InterProcess.Types.BasicJsonObject {
    public DataSubQueueInfo()
      : base()
    {
    }

    public DataSubQueueInfo(DataSubQueueInfo o) : base(o)
    {
    }

    public DataSubQueueInfo(JsonObject o) : base(o)
    {
    }

    public DataSubQueueInfo(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }

    // Id "Id":<string>
    public string getId()
    {
      // An empty string is the fallback, which getName also inherits when neither Id nor Name is
      // stored.
      return getItemString("Id", "");
    }

    public void setId(string value)
    {
      setItemString("Id", value);
    }

    // Name "Name"?<string>
    public string getName()
    {
      // Falls back to getId rather than a constant: with {"Id":"q1"} and no Name the result is
      // "q1"; with neither key it is "".
      return getItemString("Name", getId());
    }

    public void setName(string value)
    {
      setItemString("Name", value);
    }

    // Description "Description"?<string>
    public string getDescription()
    {
      return getItemString("Description", "");
    }

    public void setDescription(string value)
    {
      setItemString("Description", value);
    }

    // PriorityIds "PriorityIds":<..List<string>>
    public List<string> getPriorityIds()
    {
      // Three cases: an array is converted element by element, a bare string becomes a one-element
      // list, and anything else yields an empty list.
      if (isItemArray("PriorityIds"))
      {
        InterProcess.Types.BasicJsonArray f = getItemArray("PriorityIds");
        List<string> l = new List<string>();
        for (int i = 0; i < f.size(); ++i)
        {
          // Each element is read as a string with "" as the fallback, so the result always has as
          // many entries as the array.
          l.Add(f.getItemString(i, ""));
        }
        return l;
      }
      else if (isItemString("PriorityIds"))
      {
        // Accepts {"PriorityIds":"p1"} as well as an array, giving the list ["p1"].
        return new List<string>() {getItemString("PriorityIds", "")};
      }
      else
      {
        return new List<string>();
      }
    }

    /// <summary>
    /// The value must not be null, since value.Count is read directly; the whole key is replaced
    /// with a new array.
    /// </summary>
    public void setPriorityIds(List<string> value)
    {
      InterProcess.Types.BasicJsonArray a = new InterProcess.Types.BasicJsonArray();
      for (int i = 0; i < value.Count; ++i)
      {
        // A placeholder BasicJsonValue is appended first so that index i exists when setItemString
        // fills it; the array grows in step with the loop.
        a.appendItem(new InterProcess.Types.BasicJsonValue());
        a.setItemString(i, value[i]);
      }
      setItemArray("PriorityIds", a);
    }

    // DefaultPriorityId "DefaultPriorityId"?<string>
    public InterProcess.Types.SimpleOptional<string> getDefaultPriorityId()
    {
      // Nothing here checks that the default is one of the ids in getPriorityIds; the two keys are
      // read independently.
      if (isItemString("DefaultPriorityId"))
      {
        return new InterProcess.Types.SimpleOptional<string>(getItemString("DefaultPriorityId", ""));
      }
      else
      {
        return new InterProcess.Types.SimpleOptional<string>();
      }
    }

    public void setDefaultPriorityId(InterProcess.Types.SimpleOptional<string> value)
    {
      // Uses the SimpleOptional truth test: an empty optional removes the key, a filled one stores
      // its string.
      if (value)
      {
        setItemString("DefaultPriorityId", value.Value);
      }
      else
      {
        removeItem("DefaultPriorityId");
      }
    }

    // ProjectIds "ProjectIds":<..List<string>>
    public List<string> getProjectIds()
    {
      // Same array / single string / empty handling as getPriorityIds, applied to ProjectIds.
      if (isItemArray("ProjectIds"))
      {
        InterProcess.Types.BasicJsonArray f = getItemArray("ProjectIds");
        List<string> l = new List<string>();
        for (int i = 0; i < f.size(); ++i)
        {
          l.Add(f.getItemString(i, ""));
        }
        return l;
      }
      else if (isItemString("ProjectIds"))
      {
        return new List<string>() {getItemString("ProjectIds", "")};
      }
      else
      {
        return new List<string>();
      }
    }

    public void setProjectIds(List<string> value)
    {
      InterProcess.Types.BasicJsonArray a = new InterProcess.Types.BasicJsonArray();
      for (int i = 0; i < value.Count; ++i)
      {
        a.appendItem(new InterProcess.Types.BasicJsonValue());
        a.setItemString(i, value[i]);
      }
      setItemArray("ProjectIds", a);
    }

    // DefaultProjectId "DefaultProjectId"?<string>
    public InterProcess.Types.SimpleOptional<string> getDefaultProjectId()
    {
      // Returns an empty optional unless a string is stored, so a key of another JSON type reads
      // as absent.
      if (isItemString("DefaultProjectId"))
      {
        return new InterProcess.Types.SimpleOptional<string>(getItemString("DefaultProjectId", ""));
      }
      else
      {
        return new InterProcess.Types.SimpleOptional<string>();
      }
    }

    public void setDefaultProjectId(InterProcess.Types.SimpleOptional<string> value)
    {
      if (value)
      {
        setItemString("DefaultProjectId", value.Value);
      }
      else
      {
        removeItem("DefaultProjectId");
      }
    }

    // Platforms "Platforms":<..List<Platforms>>
    public List<DataSubQueuePlatformInfo> getPlatforms()
    {
      // An array yields one DataSubQueuePlatformInfo per element; a single bare object is also
      // accepted and gives a one-element list.
      if (isItemArray("Platforms"))
      {
        InterProcess.Types.BasicJsonArray f = getItemArray("Platforms");
        List<DataSubQueuePlatformInfo> l = new List<DataSubQueuePlatformInfo>();
        for (int i = 0; i < f.size(); ++i)
        {
          // Each call builds new wrappers, so a caller holding the list gets fresh objects on
          // every read.
          l.Add(new DataSubQueuePlatformInfo(f.getItemObject(i)));
        }
        return l;
      }
      else if (isItemObject("Platforms"))
      {
        return new List<DataSubQueuePlatformInfo>() {new DataSubQueuePlatformInfo(getItemObject("Platforms"))};
      }
      else
      {
        return new List<DataSubQueuePlatformInfo>();
      }
    }

    public void setPlatforms(List<DataSubQueuePlatformInfo> value)
    {
      InterProcess.Types.BasicJsonArray a = new InterProcess.Types.BasicJsonArray();
      for (int i = 0; i < value.Count; ++i)
      {
        a.appendItem(new InterProcess.Types.BasicJsonValue());
        // Each platform is stored through setItemObject at the placeholder's index, after the
        // append that creates the slot.
        a.setItemObject(i, value[i]);
      }
      setItemArray("Platforms", a);
    }

    // DefaultPlatformId "DefaultPlatformId":<string>
    public string getDefaultPlatformId()
    {
      // Unlike the priority and project defaults, this one is a plain string with "" as the
      // fallback, so absence cannot be told apart from an empty id.
      return getItemString("DefaultPlatformId", "");
    }

    public void setDefaultPlatformId(string value)
    {
      setItemString("DefaultPlatformId", value);
    }

    // SingleNodeDefault "SingleNodeDefault":<bool>=false
    public bool getSingleNodeDefault()
    {
      // SingleNodeDefault and SingleNodeReadOnly form a pair stored under separate keys, each
      // falling back to false.
      return getItemBool("SingleNodeDefault", false);
    }

    public void setSingleNodeDefault(bool value)
    {
      setItemBool("SingleNodeDefault", value);
    }

    // SingleNodeReadOnly "SingleNodeReadOnly":<bool>=false
    public bool getSingleNodeReadOnly()
    {
      return getItemBool("SingleNodeReadOnly", false);
    }

    public void setSingleNodeReadOnly(bool value)
    {
      setItemBool("SingleNodeReadOnly", value);
    }

    // ExclusiveDefault "ExclusiveDefault":<bool>=false
    public bool getExclusiveDefault()
    {
      // ExclusiveDefault follows the same pattern as the single-node pair: a default value plus a
      // separate read-only flag.
      return getItemBool("ExclusiveDefault", false);
    }

    public void setExclusiveDefault(bool value)
    {
      setItemBool("ExclusiveDefault", value);
    }

    // ExclusiveReadOnly "ExclusiveReadOnly":<bool>=false
    public bool getExclusiveReadOnly()
    {
      return getItemBool("ExclusiveReadOnly", false);
    }

    public void setExclusiveReadOnly(bool value)
    {
      setItemBool("ExclusiveReadOnly", value);
    }

    // UseEstimateMemoryDefault "UseEstimateMemoryDefault":<bool>=false
    public bool getUseEstimateMemoryDefault()
    {
      // The estimate-memory pair is stored the same way, with false as the fallback for both keys.
      return getItemBool("UseEstimateMemoryDefault", false);
    }

    public void setUseEstimateMemoryDefault(bool value)
    {
      setItemBool("UseEstimateMemoryDefault", value);
    }

    // UseEstimateMemoryReadOnly "UseEstimateMemoryReadOnly":<bool>=false
    public bool getUseEstimateMemoryReadOnly()
    {
      return getItemBool("UseEstimateMemoryReadOnly", false);
    }

    public void setUseEstimateMemoryReadOnly(bool value)
    {
      setItemBool("UseEstimateMemoryReadOnly", value);
    }

    // MemoryEstimationMode "MemoryEstimationMode"?<string>
    public MemoryEstimationMode getMemoryEstimationMode()
    {
      // A missing key passes "" to fromString, with MemoryEstimationMode.Unknown supplied as the
      // fallback result.
      return (MemoryEstimationMode_Helper.fromString(getItemString("MemoryEstimationMode", ""), MemoryEstimationMode.Unknown));
    }

    public void setMemoryEstimationMode(MemoryEstimationMode value)
    {
      // The enum is stored as the string produced by the helper's toString, the same text form
      // that fromString reads back.
      setItemString("MemoryEstimationMode", (MemoryEstimationMode_Helper.toString(value)));
    }

    // RunTimeLimits "RunTimeLimits":<DataRuntimeLimitsInfo>
    public DataRuntimeLimitsInfo getRunTimeLimits()
    {
      // Each call wraps the object returned by getItemObject in a new DataRuntimeLimitsInfo.
      return (new DataRuntimeLimitsInfo(getItemObject("RunTimeLimits")));
    }

    public void setRunTimeLimits(DataRuntimeLimitsInfo value)
    {
      setItemObject("RunTimeLimits", value);
    }

    // Options "Options":<DataSubQueueInfoOptions>
    public DataSubQueueInfoOptions getOptions()
    {
      // Returns a new DataSubQueueInfoOptions wrapper on each call, built from whatever
      // getItemObject gives for Options.
      return (new DataSubQueueInfoOptions(getItemObject("Options")));
    }

    public void setOptions(DataSubQueueInfoOptions value)
    {
      setItemObject("Options", value);
    }
  } // DataSubQueueInfo
} // DrataTec.HPCConnector
