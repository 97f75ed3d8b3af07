/*
 * Subclass of DataLicenseSchedulingOptions that adds no members. Its constructors only forward to
 * the base, which gives the license-scheduling block of HPCPackOptions its own type.
 */
using System.Text.Json.Nodes;

using DrataTec.HPCPackLinuxFilter;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackDataLicenseOptions : DataLicenseSchedulingOptions
	{
		public HPCPackDataLicenseOptions() : base()
		{
		}

		public HPCPackDataLicenseOptions(HPCPackDataLicenseOptions o) : base(o)
		{
		}

		public HPCPackDataLicenseOptions(JsonObject o) : base(o)
		{
		}

		public HPCPackDataLicenseOptions(DataLicenseSchedulingOptions o) : base(o)
		{
		}

		public HPCPackDataLicenseOptions(BasicJsonObject o) : base(o)
		{
		}
	}
}
