/*
 * Describes one platform within a sub-queue as a JSON object: identity, node lists, per-node node,
 * core, memory and GPU bounds, supported operating systems, job unit types, and core, GPU and
 * memory-estimation limits with defaults. Scalars are read through typed base getters with
 * fallbacks; several Max and Name getters fall back to their paired Min or Id getter instead of a
 * constant. Lists accept an array or a single bare value on read and are always written as arrays.
 * Enum lists convert text through helper classes, with Unknown passed as the fallback.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Versioning;
using System.Text.Json.Nodes;

namespace DrataTec.HPCConnector {
  /// <summary>
  /// Instances are created by DataSubQueueInfo.getPlatforms from each element of its Platforms
  /// array.
  /// </summary>
  public class DataSubQueuePlatformInfo : InterProcess.Types.BasicJsonObject {
    public DataSubQueuePlatformInfo()
      : base()
    {
    }

    public DataSubQueuePlatformInfo(DataSubQueuePlatformInfo o) : base(o)
    {
    }

    public DataSubQueuePlatformInfo(JsonObject o) : base(o)
    {
    }

    /// <summary>
    /// Used by getPlatforms in DataSubQueueInfo, which passes each array element or the single
    /// Platforms object here.
    /// </summary>
    public DataSubQueuePlatformInfo(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }

    // Id "Id":<string>
    public string getId()
    {
      return getItemString("Id", "");
    }

    public void setId(string value)
    {
      setItemString("Id", value);
    }

    // Name "Name"?<string>
    public string getName()
    {
      // Falls back to getId: {"Id":"linux"} with no Name yields "linux".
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

    // NodeLists "NodeLists":<..List<NodeLists>>
    public List<DataSubQueuePlatformNodesLists> getNodeLists()
    {
      // An array gives one DataSubQueuePlatformNodesLists per element, a single object gives a
      // one-element list, and anything else gives an empty list.
      if (isItemArray("NodeLists"))
      {
        InterProcess.Types.BasicJsonArray f = getItemArray("NodeLists");
        List<DataSubQueuePlatformNodesLists> l = new List<DataSubQueuePlatformNodesLists>();
        for (int i = 0; i < f.size(); ++i)
        {
          l.Add(new DataSubQueuePlatformNodesLists(f.getItemObject(i)));
        }
        return l;
      }
      else if (isItemObject("NodeLists"))
      {
        // Accepts the bare-object form {"NodeLists":{...}} as one entry.
        return new List<DataSubQueuePlatformNodesLists>() {new DataSubQueuePlatformNodesLists(getItemObject("NodeLists"))};
      }
      else
      {
        return new List<DataSubQueuePlatformNodesLists>();
      }
    }

    /// <summary>
    /// The value must not be null; the whole NodeLists key is replaced by a newly built array.
    /// </summary>
    public void setNodeLists(List<DataSubQueuePlatformNodesLists> value)
    {
      InterProcess.Types.BasicJsonArray a = new InterProcess.Types.BasicJsonArray();
      for (int i = 0; i < value.Count; ++i)
      {
        a.appendItem(new InterProcess.Types.BasicJsonValue());
        // Each element is placed at the index of the placeholder appended just before it.
        a.setItemObject(i, value[i]);
      }
      setItemArray("NodeLists", a);
    }

    // MinNodes "MinNodes":<int32>
    public int getMinNodes()
    {
      // The node and cores-per-node bounds below all fall back to 0; nothing here checks that a
      // Min is at most its Max.
      return getItemInt32("MinNodes", 0);
    }

    public void setMinNodes(int value)
    {
      setItemInt32("MinNodes", value);
    }

    // MaxNodes "MaxNodes":<int32>
    public int getMaxNodes()
    {
      // Unlike getMaxNumberOfCores, this Max falls back to 0 and not to its Min.
      return getItemInt32("MaxNodes", 0);
    }

    public void setMaxNodes(int value)
    {
      setItemInt32("MaxNodes", value);
    }

    // MinCoresPerNode "MinCoresPerNode":<int32>
    public int getMinCoresPerNode()
    {
      return getItemInt32("MinCoresPerNode", 0);
    }

    public void setMinCoresPerNode(int value)
    {
      setItemInt32("MinCoresPerNode", value);
    }

    // MaxCoresPerNode "MaxCoresPerNode":<int32>
    public int getMaxCoresPerNode()
    {
      return getItemInt32("MaxCoresPerNode", 0);
    }

    public void setMaxCoresPerNode(int value)
    {
      setItemInt32("MaxCoresPerNode", value);
    }

    // MinMemoryPerNode "MinMemoryPerNode":<double>
    public double getMinMemoryPerNode()
    {
      // Memory and GPUs per node are stored as doubles, while the core counts above are int32.
      return getItemDouble("MinMemoryPerNode", 0.0);
    }

    public void setMinMemoryPerNode(double value)
    {
      setItemDouble("MinMemoryPerNode", value);
    }

    // MaxMemoryPerNode "MaxMemoryPerNode":<double>
    public double getMaxMemoryPerNode()
    {
      return getItemDouble("MaxMemoryPerNode", 0.0);
    }

    public void setMaxMemoryPerNode(double value)
    {
      setItemDouble("MaxMemoryPerNode", value);
    }

    // MinGPUsPerNode "MinGPUsPerNode":<double>
    public double getMinGPUsPerNode()
    {
      // A double here, whereas MinNumberOfGPUs further down is an int32; the two are separate
      // keys.
      return getItemDouble("MinGPUsPerNode", 0.0);
    }

    public void setMinGPUsPerNode(double value)
    {
      setItemDouble("MinGPUsPerNode", value);
    }

    // MaxGPUsPerNode "MaxGPUsPerNode":<double>
    public double getMaxGPUsPerNode()
    {
      return getItemDouble("MaxGPUsPerNode", 0.0);
    }

    public void setMaxGPUsPerNode(double value)
    {
      setItemDouble("MaxGPUsPerNode", value);
    }

    // OperatingSystems "OperatingSystems":<..List<string>>
    public List<Utilities.OperatingSystem> getOperatingSystems()
    {
      // Each string element is converted through OperatingSystem_Helper.fromString; a bare string
      // gives a one-element list.
      if (isItemArray("OperatingSystems"))
      {
        InterProcess.Types.BasicJsonArray f = getItemArray("OperatingSystems");
        List<Utilities.OperatingSystem> l = new List<Utilities.OperatingSystem>();
        for (int i = 0; i < f.size(); ++i)
        {
          // Unknown is passed as the fallback, so each array element still yields one entry and
          // the list length matches the array.
          l.Add((Utilities.OperatingSystem_Helper.fromString(f.getItemString(i, ""), Utilities.OperatingSystem.Unknown)));
        }
        return l;
      }
      else if (isItemString("OperatingSystems"))
      {
        // {"OperatingSystems":"x"} gives a one-element list, converted the same way as an array
        // element.
        return new List<Utilities.OperatingSystem>() {(Utilities.OperatingSystem_Helper.fromString(getItemString("OperatingSystems", ""), Utilities.OperatingSystem.Unknown))};
      }
      else
      {
        return new List<Utilities.OperatingSystem>();
      }
    }

    public void setOperatingSystems(List<Utilities.OperatingSystem> value)
    {
      InterProcess.Types.BasicJsonArray a = new InterProcess.Types.BasicJsonArray();
      for (int i = 0; i < value.Count; ++i)
      {
        a.appendItem(new InterProcess.Types.BasicJsonValue());
        // Enum values are written as their helper string form, so a later read converts them back
        // through fromString.
        a.setItemString(i, (Utilities.OperatingSystem_Helper.toString(value[i])));
      }
      setItemArray("OperatingSystems", a);
    }

    // SingleOperatingSystem "SingleOperatingSystem"?<bool>=true
    public bool getSingleOperatingSystem()
    {
      // Falls back to true, unlike most flags in these classes.
      return getItemBool("SingleOperatingSystem", true);
    }

    public void setSingleOperatingSystem(bool value)
    {
      setItemBool("SingleOperatingSystem", value);
    }

    // JobUnitTypes "JobUnitTypes"?<..List<string>>=Core
    public List<JobUnitType> getJobUnitTypes()
    {
      // Same array or single-string handling as the other enum list, with JobUnitType.Unknown as
      // the conversion fallback.
      if (isItemArray("JobUnitTypes"))
      {
        InterProcess.Types.BasicJsonArray f = getItemArray("JobUnitTypes");
        List<JobUnitType> l = new List<JobUnitType>();
        for (int i = 0; i < f.size(); ++i)
        {
          l.Add((JobUnitType_Helper.fromString(f.getItemString(i, ""), JobUnitType.Unknown)));
        }
        return l;
      }
      else if (isItemString("JobUnitTypes"))
      {
        // A single string such as {"JobUnitTypes":"x"} becomes a one-element list.
        return new List<JobUnitType>() {(JobUnitType_Helper.fromString(getItemString("JobUnitTypes", ""), JobUnitType.Unknown))};
      }
      else
      {
        // Only a missing or non-array, non-string key yields [Core]; an explicit empty array
        // reaches the loop above and returns an empty list.
        return new List<JobUnitType>() {JobUnitType.Core};
      }
    }

    public void setJobUnitTypes(List<JobUnitType> value)
    {
      InterProcess.Types.BasicJsonArray a = new InterProcess.Types.BasicJsonArray();
      for (int i = 0; i < value.Count; ++i)
      {
        a.appendItem(new InterProcess.Types.BasicJsonValue());
        // Writing an empty list stores an empty array, which later reads back as empty rather than
        // as [Core].
        a.setItemString(i, (JobUnitType_Helper.toString(value[i])));
      }
      setItemArray("JobUnitTypes", a);
    }

    // MinNumberOfCores "MinNumberOfCores"?<int32>=0
    public int getMinNumberOfCores()
    {
      // Also serves as the fallback for getMaxNumberOfCores.
      return getItemInt32("MinNumberOfCores", 0);
    }

    public void setMinNumberOfCores(int value)
    {
      setItemInt32("MinNumberOfCores", value);
    }

    // MaxNumberOfCores "MaxNumberOfCores"?<int32>=0
    public int getMaxNumberOfCores()
    {
      // Falls back to getMinNumberOfCores: with MinNumberOfCores 4 and no Max stored the result is
      // 4; with neither key it is 0.
      return getItemInt32("MaxNumberOfCores", getMinNumberOfCores());
    }

    public void setMaxNumberOfCores(int value)
    {
      setItemInt32("MaxNumberOfCores", value);
    }

    // SingleNodeMaxNumberOfCores "SingleNodeMaxNumberOfCores"?<int32>=0
    public int getSingleNodeMaxNumberOfCores()
    {
      // Falls back to 0 and has no link to the Min or Max getters.
      return getItemInt32("SingleNodeMaxNumberOfCores", 0);
    }

    public void setSingleNodeMaxNumberOfCores(int value)
    {
      setItemInt32("SingleNodeMaxNumberOfCores", value);
    }

    // DefaultMinNumberOfCores "DefaultMinNumberOfCores"?<int32>=0
    public int getDefaultMinNumberOfCores()
    {
      // Provides the fallback for getDefaultMaxNumberOfCores.
      return getItemInt32("DefaultMinNumberOfCores", 0);
    }

    public void setDefaultMinNumberOfCores(int value)
    {
      setItemInt32("DefaultMinNumberOfCores", value);
    }

    // DefaultMaxNumberOfCores "DefaultMaxNumberOfCores"?<int32>=0
    public int getDefaultMaxNumberOfCores()
    {
      // With DefaultMinNumberOfCores 2 and no DefaultMaxNumberOfCores stored this returns 2.
      return getItemInt32("DefaultMaxNumberOfCores", getDefaultMinNumberOfCores());
    }

    public void setDefaultMaxNumberOfCores(int value)
    {
      setItemInt32("DefaultMaxNumberOfCores", value);
    }

    // ValidCoreValues "ValidCoreValues"?<..List<int32>>
    public List<int> getValidCoreValues()
    {
      // An array of int32 is read element by element with 0 as the fallback; a single int32 gives
      // a one-element list; otherwise the list is empty.
      if (isItemArray("ValidCoreValues"))
      {
        InterProcess.Types.BasicJsonArray f = getItemArray("ValidCoreValues");
        List<int> l = new List<int>();
        for (int i = 0; i < f.size(); ++i)
        {
          l.Add(f.getItemInt32(i, 0));
        }
        return l;
      }
      else if (isItemInt32("ValidCoreValues"))
      {
        // Accepts {"ValidCoreValues":8} as well as an array, giving [8].
        return new List<int>() {getItemInt32("ValidCoreValues", 0)};
      }
      else
      {
        return new List<int>();
      }
    }

    public void setValidCoreValues(List<int> value)
    {
      InterProcess.Types.BasicJsonArray a = new InterProcess.Types.BasicJsonArray();
      for (int i = 0; i < value.Count; ++i)
      {
        a.appendItem(new InterProcess.Types.BasicJsonValue());
        // Stores each int at the index of the placeholder appended just before it.
        a.setItemInt32(i, value[i]);
      }
      setItemArray("ValidCoreValues", a);
    }

    // ValidCoreMultipleOf "ValidCoreMultipleOf"?<int32>
    public InterProcess.Types.SimpleOptional<int> getValidCoreMultipleOf()
    {
      // An empty optional means no multiple-of rule is stored; a key of another JSON type also
      // reads as empty.
      if (isItemInt32("ValidCoreMultipleOf"))
      {
        return new InterProcess.Types.SimpleOptional<int>(getItemInt32("ValidCoreMultipleOf", 0));
      }
      else
      {
        return new InterProcess.Types.SimpleOptional<int>();
      }
    }

    public void setValidCoreMultipleOf(InterProcess.Types.SimpleOptional<int> value)
    {
      // An empty optional removes the key, so absence and a stored value stay distinguishable.
      if (value)
      {
        setItemInt32("ValidCoreMultipleOf", value.Value);
      }
      else
      {
        removeItem("ValidCoreMultipleOf");
      }
    }

    // MinNumberOfGPUs "MinNumberOfGPUs"?<int32>=0
    public int getMinNumberOfGPUs()
    {
      return getItemInt32("MinNumberOfGPUs", 0);
    }

    public void setMinNumberOfGPUs(int value)
    {
      setItemInt32("MinNumberOfGPUs", value);
    }

    // MaxNumberOfGPUs "MaxNumberOfGPUs"?<int32>=0
    public int getMaxNumberOfGPUs()
    {
      // Falls back to getMinNumberOfGPUs, following the same pattern as the core counts.
      return getItemInt32("MaxNumberOfGPUs", getMinNumberOfGPUs());
    }

    public void setMaxNumberOfGPUs(int value)
    {
      setItemInt32("MaxNumberOfGPUs", value);
    }

    // SingleNodeMaxNumberOfGPUs "SingleNodeMaxNumberOfGPUs"?<int32>=0
    public int getSingleNodeMaxNumberOfGPUs()
    {
      // Falls back to 0 and does not consult the Min or Max GPU counts.
      return getItemInt32("SingleNodeMaxNumberOfGPUs", 0);
    }

    public void setSingleNodeMaxNumberOfGPUs(int value)
    {
      setItemInt32("SingleNodeMaxNumberOfGPUs", value);
    }

    // DefaultMinNumberOfGPUs "DefaultMinNumberOfGPUs"?<int32>=0
    public int getDefaultMinNumberOfGPUs()
    {
      return getItemInt32("DefaultMinNumberOfGPUs", 0);
    }

    public void setDefaultMinNumberOfGPUs(int value)
    {
      setItemInt32("DefaultMinNumberOfGPUs", value);
    }

    // DefaultMaxNumberOfGPUs "DefaultMaxNumberOfGPUs"?<int32>=0
    public int getDefaultMaxNumberOfGPUs()
    {
      // With DefaultMinNumberOfGPUs 1 and no Max stored this returns 1.
      return getItemInt32("DefaultMaxNumberOfGPUs", getDefaultMinNumberOfGPUs());
    }

    public void setDefaultMaxNumberOfGPUs(int value)
    {
      setItemInt32("DefaultMaxNumberOfGPUs", value);
    }

    // ValidGPUValues "ValidGPUValues"?<..List<int32>>
    public List<int> getValidGPUValues()
    {
      // Same array, single-value and empty cases as getValidCoreValues, for GPU counts.
      if (isItemArray("ValidGPUValues"))
      {
        InterProcess.Types.BasicJsonArray f = getItemArray("ValidGPUValues");
        List<int> l = new List<int>();
        for (int i = 0; i < f.size(); ++i)
        {
          l.Add(f.getItemInt32(i, 0));
        }
        return l;
      }
      else if (isItemInt32("ValidGPUValues"))
      {
        return new List<int>() {getItemInt32("ValidGPUValues", 0)};
      }
      else
      {
        return new List<int>();
      }
    }

    public void setValidGPUValues(List<int> value)
    {
      InterProcess.Types.BasicJsonArray a = new InterProcess.Types.BasicJsonArray();
      for (int i = 0; i < value.Count; ++i)
      {
        a.appendItem(new InterProcess.Types.BasicJsonValue());
        a.setItemInt32(i, value[i]);
      }
      setItemArray("ValidGPUValues", a);
    }

    // ValidGPUMultipleOf "ValidGPUMultipleOf"?<int32>
    public InterProcess.Types.SimpleOptional<int> getValidGPUMultipleOf()
    {
      // Returns empty unless an int32 is stored under the key.
      if (isItemInt32("ValidGPUMultipleOf"))
      {
        return new InterProcess.Types.SimpleOptional<int>(getItemInt32("ValidGPUMultipleOf", 0));
      }
      else
      {
        return new InterProcess.Types.SimpleOptional<int>();
      }
    }

    public void setValidGPUMultipleOf(InterProcess.Types.SimpleOptional<int> value)
    {
      // Removes the key for an empty optional instead of writing a value.
      if (value)
      {
        setItemInt32("ValidGPUMultipleOf", value.Value);
      }
      else
      {
        removeItem("ValidGPUMultipleOf");
      }
    }

    // MinMemoryEstimation "MinMemoryEstimation"?<uint64>=0
    public ulong getMinMemoryEstimation()
    {
      // An unsigned 64-bit value with 0 as the fallback; negative values cannot be represented.
      return getItemUInt64("MinMemoryEstimation", 0);
    }

    public void setMinMemoryEstimation(ulong value)
    {
      setItemUInt64("MinMemoryEstimation", value);
    }

    // MaxMemoryEstimation "MaxMemoryEstimation"?<uint64>=0
    public ulong getMaxMemoryEstimation()
    {
      // Falls back to 0 and not to getMinMemoryEstimation, unlike the core and GPU Max getters.
      return getItemUInt64("MaxMemoryEstimation", 0);
    }

    public void setMaxMemoryEstimation(ulong value)
    {
      setItemUInt64("MaxMemoryEstimation", value);
    }

    // SingleNodeMaxMemoryEstimation "SingleNodeMaxMemoryEstimation"?<uint64>=0
    public ulong getSingleNodeMaxMemoryEstimation()
    {
      // Independent of the Min and Max memory estimations; nothing relates the three values here.
      return getItemUInt64("SingleNodeMaxMemoryEstimation", 0);
    }

    public void setSingleNodeMaxMemoryEstimation(ulong value)
    {
      setItemUInt64("SingleNodeMaxMemoryEstimation", value);
    }

    // DefaultMemoryEstimation "DefaultMemoryEstimation"?<uint64>=0
    public ulong getDefaultMemoryEstimation()
    {
      // Falls back to 0; it is not kept within the Min and Max memory estimation range by this
      // class.
      return getItemUInt64("DefaultMemoryEstimation", 0);
    }

    public void setDefaultMemoryEstimation(ulong value)
    {
      setItemUInt64("DefaultMemoryEstimation", value);
    }
  } // DataSubQueuePlatformInfo
} // DrataTec.HPCConnector
