/*
 * Extends the command description with a WorkingDirectory string and an EnvironmentVariables map.
 * Both live in the same JSON object as the inherited Program and Arguments, so constructing this
 * from a DataCommandInfo exposes the extra keys on the data the base already holds. The map getter
 * copies each key of the nested object into a new Dictionary. The setter rebuilds the nested
 * object from scratch, so edits to a returned dictionary take effect only when it is passed back
 * to the setter.
 */
namespace DrataTec.HPCConnector
{
    public class DataCommandInfoEx : DataCommandInfo
	{
		public DataCommandInfoEx() { }

		public DataCommandInfoEx(DataCommandInfoEx o) : base(o) { }

		public DataCommandInfoEx(System.Text.Json.Nodes.JsonObject o) : base(o) { }

		public DataCommandInfoEx(DataCommandInfo o) : base(o) { }

		public DataCommandInfoEx(InterProcess.Types.BasicJsonObject o) : base(o) { }

		/*********************************************************
         * delcare methods
         *********************************************************/

		#region WorkingDirectory
		public string getWorkingDirectory()
		{
			return getItemString("WorkingDirectory", "");
		}

		public void setWorkingDirectory(string value)
		{
			setItemString("WorkingDirectory", value);
		}
		#endregion

		#region EnvironmentVariables
		public System.Collections.Generic.Dictionary<string, string> getEnvironmentVariables()
		{
			// Only a nested object is read; a string, an array or a missing key yields an empty
			// dictionary.
			if (isItemObject("EnvironmentVariables")) {
				var aItemObject = getItemObject("EnvironmentVariables");
				System.Collections.Generic.Dictionary<string, string> convMap = new System.Collections.Generic.Dictionary<string, string>();
                foreach (var n in aItemObject.allItemKeys()) {
                    // Dictionary.Add throws ArgumentException if allItemKeys reports the same key
                    // twice.
                    convMap.Add(n, aItemObject.getItemString(n, ""));
				}
				return convMap;
			}

			return new System.Collections.Generic.Dictionary<string, string>();
		}

		public void setEnvironmentVariables(System.Collections.Generic.Dictionary<string, string> value)
		{
			// A fresh object replaces the stored one entirely, so keys missing from value are
			// dropped. A null dictionary throws NullReferenceException in the foreach.
			var aItemObject = new InterProcess.Types.BasicJsonObject();
			foreach (var n in value) {
				aItemObject.setItemString(n.Key, n.Value);
			}
			setItemObject("EnvironmentVariables", (aItemObject));
		}
		#endregion
	}
}
