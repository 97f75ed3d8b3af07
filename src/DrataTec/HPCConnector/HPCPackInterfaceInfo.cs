/*
 * Holds an interface mode and a window id, and is carried inside HPCPackJobSubmitInfo as
 * InterfaceInfo. Both fields are read with fallbacks, so an empty object reads as None and -1.
 */
using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackInterfaceInfo : BasicJsonObject
	{
		public HPCPackInterfaceInfo() : base()
		{
		}

		public HPCPackInterfaceInfo(HPCPackInterfaceInfo o) : base(o)
		{
		}

		public HPCPackInterfaceInfo(JsonObject o) : base(o)
		{
		}

		public HPCPackInterfaceInfo(BasicJsonObject o) : base(o)
		{
		}

		public InterfaceMode getInterfaceMode()
		{
			// Stored by name. An absent or unrecognised name reads back as InterfaceMode.None.
			return InterfaceMode_Helper.fromString(getItemString("InterfaceMode", ""), InterfaceMode.None);
		}

		public void setInterfaceMode(InterfaceMode value)
		{
			setItemString("InterfaceMode", InterfaceMode_Helper.toString(value));
		}

		public long getWindowId()
		{
			// Falls back to -1 when no value is stored, so callers can test for -1 to detect an
			// unset id.
			return getItemInt64("WindowId", -1);
		}

		public void setWindowId(long value)
		{
			setItemInt64("WindowId", value);
		}
	}
}
