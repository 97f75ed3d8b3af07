/*
 * Wraps a JSON object that describes a deployment: a DeploymentType string and an optional
 * DeploymentProgram object. The optional member is read and written through SimpleOptional, which
 * keeps a missing key distinct from an empty object. The getter returns an empty optional when the
 * item isn't an object. Setting an empty optional removes the key rather than writing a blank
 * entry.
 */
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
    public class DataDeploymentInfo : InterProcess.Types.BasicJsonObject
	{
		public DataDeploymentInfo() { }

		public DataDeploymentInfo(DataDeploymentInfo o) : base(o) { }

		public DataDeploymentInfo(System.Text.Json.Nodes.JsonObject o) : base(o) { }

		public DataDeploymentInfo(InterProcess.Types.BasicJsonObject o) : base(o) { }

		/*********************************************************
         * delcare methods
         *********************************************************/

		#region DeploymentType
		public string getDeploymentType()
		{
			return getItemString("DeploymentType", "");
		}

		public void setDeploymentType(string value)
		{
			setItemString("DeploymentType", value);
		}
		#endregion

		#region DeploymentProgram
		public InterProcess.Types.SimpleOptional<DrataTec.HPCConnector.DataProgramInfo> getDeploymentProgram()
		{
			if (isItemObject("DeploymentProgram")) {
				// Each call builds a new DataProgramInfo wrapper around the nested object.
				return (new InterProcess.Types.SimpleOptional<DrataTec.HPCConnector.DataProgramInfo>(new DrataTec.HPCConnector.DataProgramInfo(getItemObject("DeploymentProgram"))));
			}

			return (new InterProcess.Types.SimpleOptional<DrataTec.HPCConnector.DataProgramInfo>());
		}

		public void setDeploymentProgram(InterProcess.Types.SimpleOptional<DrataTec.HPCConnector.DataProgramInfo> value)
		{
			// The optional is tested through its bool conversion, and only a populated one is
			// stored.
			if (value) {
				setItemObject("DeploymentProgram", value.Value);
			}
			else {
				removeItem("DeploymentProgram");
			}
		}
		#endregion
	}
}
