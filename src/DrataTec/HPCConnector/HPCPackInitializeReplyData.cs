/*
 * Reply payload for initialisation that carries an HPCPackClusterInfo under the ClusterInfo key.
 * getClusterInfo wraps the stored object in a new HPCPackClusterInfo on each call, and
 * setClusterInfo stores the given one.
 */
using System.Text.Json.Nodes;
using InterProcess;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackInitializeReplyData : MessageCommandReplyData
	{
		public HPCPackInitializeReplyData() : base()
		{
		}

		public HPCPackInitializeReplyData(HPCPackInitializeReplyData o) : base(o)
		{
		}

		public HPCPackInitializeReplyData(JsonObject o) : base(o)
		{
		}

		public HPCPackInitializeReplyData(MessageCommandReplyData o) : base(o)
		{
		}

		public HPCPackInitializeReplyData(BasicJsonObject o) : base(o)
		{
		}

		public HPCPackClusterInfo getClusterInfo()
		{
			return new HPCPackClusterInfo(getItemObject("ClusterInfo"));
		}

		public void setClusterInfo(HPCPackClusterInfo value)
		{
			setItemObject("ClusterInfo", value);
		}
	}
}
