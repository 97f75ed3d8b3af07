/*
 * Describes a directory-listing request by directory id, a filter string and the filter's kind,
 * each kept as a string item in the base class's JSON storage.
 */
using InterProcess.Types;
using System.Text.Json.Nodes;

namespace InterProcess
{
	public class DirectoryFileInfoListRequestData : MessageCommandRequestData
	{
		public DirectoryFileInfoListRequestData() : base() { }
		public DirectoryFileInfoListRequestData(DirectoryFileInfoListRequestData o) : base(o) { }
		public DirectoryFileInfoListRequestData(JsonObject o) : base(o) { }
		public DirectoryFileInfoListRequestData(MessageCommandRequestData o) : base(o) { }

		public DirectoryFileInfoListRequestData(BasicJsonObject o) : base(o) { }

		// DirectoryId: string
		public string getDirectoryId()
		{
			return getItemString("DirectoryId", "");
		}

		public void setDirectoryId(string value)
		{
			setItemString("DirectoryId", value);
		}

		// Filter: string
		public string getFilter()
		{
			return getItemString("Filter", "");
		}

		public void setFilter(string value)
		{
			setItemString("Filter", value);
		}

		// FilterType: DirectoryFilterType
		public DirectoryFilterType getFilterType()
		{
			// The text is read with "" as its fallback and goes through
			// DirectoryFilterType_Helper.fromString with Wildcard as the fallback. setFilterType
			// writes the matching toString form, so the enum travels as text.
			return DirectoryFilterType_Helper.fromString(getItemString("FilterType", ""), DirectoryFilterType.Wildcard);
		}

		public void setFilterType(DirectoryFilterType value)
		{
			setItemString("FilterType", DirectoryFilterType_Helper.toString(value));
		}
	}
}
