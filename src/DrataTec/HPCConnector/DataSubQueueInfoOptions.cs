/*
 * Wraps the options object of a sub-queue, the type returned by DataSubQueueInfo.getOptions; it
 * declares no typed accessors and its constructors only forward to BasicJsonObject.
 */
using System.Runtime.Versioning;
using System.Text.Json.Nodes;

namespace DrataTec.HPCConnector {
  public class DataSubQueueInfoOptions : InterProcess.Types.BasicJsonObject {
    public DataSubQueueInfoOptions()
      : base()
    {
    }

    public DataSubQueueInfoOptions(DataSubQueueInfoOptions o) : base(o)
    {
    }

    public DataSubQueueInfoOptions(JsonObject o) : base(o)
    {
    }

    public DataSubQueueInfoOptions(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
  } // DataSubQueueInfoOptions
} // DrataTec.HPCConnector
