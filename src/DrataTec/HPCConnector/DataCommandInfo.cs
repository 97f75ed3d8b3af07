/*
 * Wraps a JSON object that describes a command to run. It holds a Program string and an Arguments
 * list under those keys in the inherited BasicJsonObject. Every constructor passes its argument
 * straight to the base, so the same keys can be read from a plain JsonObject or from any other
 * BasicJsonObject wrapper. Arguments may be stored either as an array or as a single string. The
 * getter accepts both forms, but the setter always writes an array.
 */
namespace DrataTec.HPCConnector
{
    public class DataCommandInfo : InterProcess.Types.BasicJsonObject
	{
		public DataCommandInfo() { }

		public DataCommandInfo(DataCommandInfo o) : base(o) { }

		public DataCommandInfo(System.Text.Json.Nodes.JsonObject o) : base(o) { }

		public DataCommandInfo(InterProcess.Types.BasicJsonObject o) : base(o) { }

		/*********************************************************
         * delcare methods
         *********************************************************/

		#region Program
		public string getProgram()
		{
			return getItemString("Program", "");
		}

		public void setProgram(string value)
		{
			setItemString("Program", value);
		}
		#endregion

		#region Arguments
		public System.Collections.Generic.List<string> getArguments()
		{
			// A lone string such as "-v" is read back as a one-element list. Any other type, or a
			// missing key, gives an empty list.
			if (isItemArray("Arguments")) {
				var aList = getItemArray("Arguments");
				System.Collections.Generic.List<string> convList = new System.Collections.Generic.List<string>();
				for (var n = 0; n < aList.size(); n++) {
                    convList.Add(aList.getItemString(n, ""));
				}
				return convList;
			}
			else if (isItemString("Arguments")) {
				return new System.Collections.Generic.List<string> { getItemString("Arguments", "") };
			}

			return new System.Collections.Generic.List<string>();
		}

		public void setArguments(System.Collections.Generic.List<string> value)
		{
			var aList = new InterProcess.Types.BasicJsonArray();
			for (int n = 0; n < value.Count; n++) {
				// Appending a placeholder first grows the array, so index n exists when
				// setItemString overwrites it. A null list throws NullReferenceException at
				// value.Count, and an empty list writes an empty array.
				aList.appendItem(new InterProcess.Types.BasicJsonValue());
				aList.setItemString(n, value[n]);
			}
			setItemArray("Arguments", (aList));
		}
		#endregion
	}
}
