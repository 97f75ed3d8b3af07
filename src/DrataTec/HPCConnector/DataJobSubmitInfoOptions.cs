/*
 * A typed wrapper over a JSON object with no accessors of its own; its constructors only pass
 * their argument to BasicJsonObject.
 */
namespace DrataTec.HPCConnector
{
    public class DataJobSubmitInfoOptions : InterProcess.Types.BasicJsonObject
	{
		public DataJobSubmitInfoOptions() { }

		public DataJobSubmitInfoOptions(DataJobSubmitInfoOptions o) : base(o) { }

		public DataJobSubmitInfoOptions(System.Text.Json.Nodes.JsonObject o) : base(o) { }

		public DataJobSubmitInfoOptions(InterProcess.Types.BasicJsonObject o) : base(o) { }
	}
}
