/*
 * Options for the connector: a host name, a node-selection flag and a connect method, each stored
 * under its own JSON key.
 */
using System.Text.Json.Nodes;
using DrataTec.HPCPackLinuxFilter;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackConnectorOptions : BasicJsonObject
	{
		public HPCPackConnectorOptions() : base()
		{
		}

		public HPCPackConnectorOptions(HPCPackConnectorOptions o) : base(o)
		{
		}

		public HPCPackConnectorOptions(JsonObject o) : base(o)
		{
		}

		public HPCPackConnectorOptions(BasicJsonObject o) : base(o)
		{
		}

		public string getHostName()
		{
			return getItemString("HostName", "");
		}

		public void setHostName(string value)
		{
			setItemString("HostName", value);
		}
		
		public bool getAllowNodeSelection()
		{
			// Falls back to true, so node selection stays enabled unless false has been stored.
			return getItemBool("AllowNodeSelection", true);
		}

		public void setAllowNodeSelection(bool value)
		{
			setItemBool("AllowNodeSelection", value);
		}
		
		public HPCPackConnectMethod getConnectMethod()
		{
			// The method is stored by name. An absent or unrecognised string reads as Auto: a
			// stored "Remoting" gives Remoting, but a stored "remoting" gives Auto.
			return HPCPackConnectMethod_Helper.fromString(getItemString("ConnectMethod", ""), HPCPackConnectMethod.Auto);
		}

		public void setConnectMethod(HPCPackConnectMethod value)
		{
			setItemString("ConnectMethod", HPCPackConnectMethod_Helper.toString(value));
		}
	}
}
