/*
 * Wraps a queue-options JSON object with no typed accessors of its own; its four constructors only
 * forward their argument to BasicJsonObject.
 */
using System.Runtime.Versioning;
using System.Text.Json.Nodes;

namespace DrataTec.HPCConnector {
  public class DataQueueInfoOptions : InterProcess.Types.BasicJsonObject {
    public DataQueueInfoOptions()
      : base()
    {
    }

    public DataQueueInfoOptions(DataQueueInfoOptions o) : base(o)
    {
    }

    public DataQueueInfoOptions(JsonObject o) : base(o)
    {
    }

    public DataQueueInfoOptions(InterProcess.Types.BasicJsonObject o) : base(o)
    {
    }
  } // DataQueueInfoOptions
} // DrataTec.HPCConnector
