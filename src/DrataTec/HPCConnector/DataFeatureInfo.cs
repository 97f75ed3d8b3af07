/*
 * Holds a set of boolean feature switches as named entries in a JSON object, each read and written
 * through a typed get/set pair on the BasicJsonObject base. Every getter calls getItemBool with a
 * fixed key and a fallback, and every setter calls setItemBool with the same key, so the key
 * string is the only link between the two halves of a pair and must match in both. The fallbacks
 * are false except for HasProjects and AllowCustomDeploy, which fall back to true. The class
 * declares no fields; all state sits in the base object.
 */
using System.Runtime.Versioning;
using System.Text.Json.Nodes;

namespace DrataTec.HPCConnector {
  /// <summary>
  /// Declares no storage of its own, so two instances differ only in the JSON data handed to the
  /// base constructor.
  /// </summary>
  public class DataFeatureInfo : InterProcess.Types.BasicJsonObject {
    public DataFeatureInfo()
      : base()
    {
    }

    /// <summary>
    /// Hands the other DataFeatureInfo straight to the base constructor; whatever the base does
    /// with it decides whether the two instances share data afterwards.
    /// </summary>
    public DataFeatureInfo(DataFeatureInfo o) : base(o)
    {
    }

    /// <summary>
    /// Wraps a raw System.Text.Json JsonObject so that its keys become readable through the
    /// accessors below.
    /// </summary>
    public DataFeatureInfo(JsonObject o) : base(o)
    {
    }

    /// <summary>
    /// Accepts any BasicJsonObject, not just a DataFeatureInfo, so a generic object can be viewed
    /// through these feature accessors; this constructor adds no key checks of its own.
    /// </summary>
    public DataFeatureInfo(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }

    // UploadAfterAdd "UploadAfterAdd"?<bool>=false
    public bool getUploadAfterAdd()
    {
      // False is passed as the fallback, so an object that lacks this key reports the feature as
      // off.
      return getItemBool("UploadAfterAdd", false);
    }

    public void setUploadAfterAdd(bool value)
    {
      // Unlike the optional setters in DataLicenseOptions, this never calls removeItem: false is
      // written under the key just as true is.
      setItemBool("UploadAfterAdd", value);
    }

    // JobAddOnly "JobAddOnly"?<bool>=false
    public bool getJobAddOnly()
    {
      return getItemBool("JobAddOnly", false);
    }

    public void setJobAddOnly(bool value)
    {
      setItemBool("JobAddOnly", value);
    }

    // JobHoldUntil "JobHoldUntil"?<bool>=false
    public bool getJobHoldUntil()
    {
      return getItemBool("JobHoldUntil", false);
    }

    public void setJobHoldUntil(bool value)
    {
      setItemBool("JobHoldUntil", value);
    }

    // JobLimitRuntime "JobLimitRuntime"?<bool>=false
    public bool getJobLimitRuntime()
    {
      return getItemBool("JobLimitRuntime", false);
    }

    public void setJobLimitRuntime(bool value)
    {
      setItemBool("JobLimitRuntime", value);
    }

    // JobSequentialSubmit "JobSequentialSubmit"?<bool>=false
    public bool getJobSequentialSubmit()
    {
      return getItemBool("JobSequentialSubmit", false);
    }

    public void setJobSequentialSubmit(bool value)
    {
      setItemBool("JobSequentialSubmit", value);
    }

    // SingleNode "SingleNode"?<bool>=false
    public bool getSingleNode()
    {
      // A plain feature flag; the SingleNodeDefault and SingleNodeReadOnly keys in
      // DataSubQueueInfo are separate entries that this getter does not consult.
      return getItemBool("SingleNode", false);
    }

    public void setSingleNode(bool value)
    {
      setItemBool("SingleNode", value);
    }

    // Exclusive "Exclusive"?<bool>=false
    public bool getExclusive()
    {
      // Read on its own; ExclusiveDefault and ExclusiveReadOnly in DataSubQueueInfo are stored
      // under different keys and are not derived from this flag.
      return getItemBool("Exclusive", false);
    }

    public void setExclusive(bool value)
    {
      setItemBool("Exclusive", value);
    }

    // EstimateMemory "EstimateMemory"?<bool>=false
    public bool getEstimateMemory()
    {
      // Independent of UseEstimateMemoryDefault in DataSubQueueInfo; the two keys are never read
      // together here.
      return getItemBool("EstimateMemory", false);
    }

    public void setEstimateMemory(bool value)
    {
      setItemBool("EstimateMemory", value);
    }

    // JobCopyToServer "JobCopyToServer"?<bool>=false
    public bool getJobCopyToServer()
    {
      return getItemBool("JobCopyToServer", false);
    }

    public void setJobCopyToServer(bool value)
    {
      setItemBool("JobCopyToServer", value);
    }

    // JobLicenseScheduling "JobLicenseScheduling"?<bool>=false
    public bool getJobLicenseScheduling()
    {
      return getItemBool("JobLicenseScheduling", false);
    }

    public void setJobLicenseScheduling(bool value)
    {
      setItemBool("JobLicenseScheduling", value);
    }

    // JobSubmitCustomOptions "JobSubmitCustomOptions"?<bool>=false
    public bool getJobSubmitCustomOptions()
    {
      return getItemBool("JobSubmitCustomOptions", false);
    }

    public void setJobSubmitCustomOptions(bool value)
    {
      setItemBool("JobSubmitCustomOptions", value);
    }

    // JobSubmitShowCommand "JobSubmitShowCommand"?<bool>=false
    public bool getJobSubmitShowCommand()
    {
      // Read independently of getJobSubmitShowCommandScript; nothing in this class ties the two
      // show-command flags together.
      return getItemBool("JobSubmitShowCommand", false);
    }

    public void setJobSubmitShowCommand(bool value)
    {
      setItemBool("JobSubmitShowCommand", value);
    }

    // JobSubmitShowCommandScript "JobSubmitShowCommandScript"?<bool>=false
    public bool getJobSubmitShowCommandScript()
    {
      return getItemBool("JobSubmitShowCommandScript", false);
    }

    public void setJobSubmitShowCommandScript(bool value)
    {
      setItemBool("JobSubmitShowCommandScript", value);
    }

    // HasProjects "HasProjects"?<bool>=true
    public bool getHasProjects()
    {
      // One of only two keys in this class with a true fallback: an object without HasProjects
      // reports that projects exist.
      return getItemBool("HasProjects", true);
    }

    public void setHasProjects(bool value)
    {
      setItemBool("HasProjects", value);
    }

    // AllowCustomDeploy "AllowCustomDeploy"?<bool>=true
    public bool getAllowCustomDeploy()
    {
      // Also falls back to true, so leaving AllowCustomDeploy out permits custom deploy rather
      // than forbidding it.
      return getItemBool("AllowCustomDeploy", true);
    }

    public void setAllowCustomDeploy(bool value)
    {
      setItemBool("AllowCustomDeploy", value);
    }

    // AdditionalResources "AdditionalResources"?<bool>=false
    public bool getAdditionalResources()
    {
      return getItemBool("AdditionalResources", false);
    }

    public void setAdditionalResources(bool value)
    {
      setItemBool("AdditionalResources", value);
    }

    // GPUSupport "GPUSupport"?<bool>=false
    public bool getGPUSupport()
    {
      // GPUSupport and GPUSelection are stored under separate keys, so either can be true while
      // the other is false.
      return getItemBool("GPUSupport", false);
    }

    public void setGPUSupport(bool value)
    {
      setItemBool("GPUSupport", value);
    }

    // NodeSelection "NodeSelection"?<bool>=false
    public bool getNodeSelection()
    {
      return getItemBool("NodeSelection", false);
    }

    public void setNodeSelection(bool value)
    {
      setItemBool("NodeSelection", value);
    }

    // GPUSelection "GPUSelection"?<bool>=false
    public bool getGPUSelection()
    {
      return getItemBool("GPUSelection", false);
    }

    public void setGPUSelection(bool value)
    {
      setItemBool("GPUSelection", value);
    }

    // JobUnitRangeSupport "JobUnitRangeSupport"?<bool>=false
    public bool getJobUnitRangeSupport()
    {
      // Falls back to false like most flags here; only an explicit true stored under the key turns
      // it on.
      return getItemBool("JobUnitRangeSupport", false);
    }

    public void setJobUnitRangeSupport(bool value)
    {
      setItemBool("JobUnitRangeSupport", value);
    }
  } // DataFeatureInfo
} // DrataTec.HPCConnector
