/*
 * Request payload for initialisation that adds one field to MessageCommandRequestData: the connect
 * method, stored by name under ConnectMethod.
 */
using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackInitializeRequestData : MessageCommandRequestData
	{
		public HPCPackInitializeRequestData() : base()
		{
		}

		public HPCPackInitializeRequestData(HPCPackInitializeRequestData o) : base(o)
		{
		}

		public HPCPackInitializeRequestData(JsonObject o) : base(o)
		{
		}

		public HPCPackInitializeRequestData(MessageCommandRequestData o) : base(o)
		{
		}

		public HPCPackInitializeRequestData(BasicJsonObject o) : base(o)
		{
		}

		public HPCPackConnectMethod getConnectMethod()
		{
			// An absent or unrecognised name reads back as Auto.
			return HPCPackConnectMethod_Helper.fromString(getItemString("ConnectMethod", ""), HPCPackConnectMethod.Auto);
		}

		public void setConnectMethod(HPCPackConnectMethod value)
		{
			// A value outside the enum's named members is written as an empty string, which
			// getConnectMethod then reads back as Auto.
			setItemString("ConnectMethod", HPCPackConnectMethod_Helper.toString(value));
		}
	}
}
