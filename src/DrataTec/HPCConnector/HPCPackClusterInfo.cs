/*
 * Wraps a JSON object that holds cluster details under fixed keys: the cluster name, the active
 * head node, the version, the user name and two string-to-string maps. Each string getter reads
 * its key with an empty-string fallback, and each setter writes its key. The version is stored as
 * text joined by dots through BasicVersion. Each map is stored as a nested JSON object whose
 * members are read back one by one as strings.
 */
using System.Collections.Generic;
using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackClusterInfo : BasicJsonObject
	{
		public HPCPackClusterInfo() : base()
		{
		}

		public HPCPackClusterInfo(HPCPackClusterInfo o) : base(o)
		{
		}

		public HPCPackClusterInfo(JsonObject o) : base(o)
		{
		}

		public HPCPackClusterInfo(BasicJsonObject o) : base(o)
		{
		}

		public string getClusterName()
		{
			return getItemString("ClusterName", "");
		}

		public void setClusterName(string value)
		{
			setItemString("ClusterName", value);
		}

		public string getActiveHeadNode()
		{
			return getItemString("ActiveHeadNode", "");
		}

		public void setActiveHeadNode(string value)
		{
			setItemString("ActiveHeadNode", value);
		}

		public BasicVersion getClusterVersion()
		{
			// Parses the stored text with '.' as the separator, the same separator that
			// setClusterVersion writes with.
			return BasicVersion.fromString(getItemString("ClusterVersion", ""), '.');
		}

		public void setClusterVersion(BasicVersion value)
		{
			setItemString("ClusterVersion", value.toString('.'));
		}

		public string getUserName()
		{
			return getItemString("UserName", "");
		}

		public void setUserName(string value)
		{
			setItemString("UserName", value);
		}

		/// <summary>
		/// Copies each member of the nested ClusterParameters object into a new dictionary, reading
		/// each value with an empty-string fallback. When the key does not hold an object, a new
		/// empty dictionary is returned instead, so both paths give the caller a fresh dictionary
		/// rather than null.
		/// </summary>
		public Dictionary<string, string> getClusterParameters()
		{
			if(isItemObject("ClusterParameters"))
			{
				BasicJsonObject o = getItemObject("ClusterParameters");
				Dictionary<string, string> x = new Dictionary<string, string>();
				foreach (string key in o.allItemKeys())
				{
				 	x.Add(key, o.getItemString(key, ""));
				}
				return x;
			}
			return new Dictionary<string, string>();
		}

		public void setClusterParameters(Dictionary<string, string> value)
		{
			// Builds a fresh nested object from value alone and then stores it under
			// ClusterParameters. A null dictionary throws in the foreach before anything is
			// stored.
			BasicJsonObject o = new BasicJsonObject();
			foreach (KeyValuePair<string, string> entry in value)
			{
			 	o.setItemString(entry.Key, entry.Value);
			}
			setItemObject("ClusterParameters", o);
		}

		public Dictionary<string, string> getEnvironmentVariables()
		{
			// Reads EnvironmentVariables the same way getClusterParameters reads its key, with an
			// empty dictionary when the key is not an object.
			if(isItemObject("EnvironmentVariables"))
			{
				BasicJsonObject o = getItemObject("EnvironmentVariables");
				Dictionary<string, string> x = new Dictionary<string, string>();
				foreach (string key in o.allItemKeys())
				{
				 	x.Add(key, o.getItemString(key, ""));
				}
				return x;
			}
			return new Dictionary<string, string>();
		}

		public void setEnvironmentVariables(Dictionary<string, string> value)
		{
			// Builds the nested object from the given entries only, then stores it under
			// EnvironmentVariables.
			BasicJsonObject o = new BasicJsonObject();
			foreach (KeyValuePair<string, string> entry in value)
			{
			 	o.setItemString(entry.Key, entry.Value);
			}
			setItemObject("EnvironmentVariables", o);
		}
	}
}
