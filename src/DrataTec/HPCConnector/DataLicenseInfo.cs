/*
 * Defines three things: the license-count enum with a string helper, the DataLicenseInfo record
 * that uses it, and a second enum with its own helper for license server kinds. Each helper maps
 * every named enum member to its exact name and back, so DataLicenseInfo stores CountType as
 * readable text in its JSON. DataLicenseInfo itself holds a Key string, a Count that defaults to
 * 1, and that CountType.
 */
using System.Text.Json.Nodes;

using InterProcess.Types;

namespace DrataTec.HPCConnector
{
    #region DataLicenseInfoCountType
    /// <summary>
    /// Members take the implicit values 0, 1 and 2 in declaration order.
    /// </summary>
    public enum DataLicenseInfoCountType : int
    {
        Unknown,

        PerCore,

        PerJob
    }
    #endregion

    #region DrataTec.HPCConnector.DataLicenseInfoCountType_Helper
    public class DataLicenseInfoCountType_Helper
    {
        public static string toString(DrataTec.HPCConnector.DataLicenseInfoCountType value)
        {
            switch (value) {
                case DrataTec.HPCConnector.DataLicenseInfoCountType.Unknown:
                    return "Unknown";
                case DrataTec.HPCConnector.DataLicenseInfoCountType.PerCore:
                    return "PerCore";
                case DrataTec.HPCConnector.DataLicenseInfoCountType.PerJob:
                    return "PerJob";
            }
            
            // Reached only for a value outside the named members, such as one cast from 5, which
            // is written as an empty string.
            return "";
        }

        public static DrataTec.HPCConnector.DataLicenseInfoCountType fromString(string str, DrataTec.HPCConnector.DataLicenseInfoCountType defaultValue = DrataTec.HPCConnector.DataLicenseInfoCountType.Unknown)
        {
            // Matching is exact and case-sensitive, so "percore" or a null string falls through to
            // defaultValue.
            if (str == "Unknown") {
                return DrataTec.HPCConnector.DataLicenseInfoCountType.Unknown;
            }

            if (str == "PerCore") {
                return DrataTec.HPCConnector.DataLicenseInfoCountType.PerCore;
            }

            if (str == "PerJob") {
                return DrataTec.HPCConnector.DataLicenseInfoCountType.PerJob;
            }
            
            // Unrecognised text returns the caller's default, which is Unknown unless another
            // value is passed.
            return defaultValue;
        }
    }
    #endregion
    
    #region DrataTec.HPCConnector.DataLicenseInfo
    public class DataLicenseInfo : InterProcess.Types.BasicJsonObject
	{
		public DataLicenseInfo() { }

		public DataLicenseInfo(DataLicenseInfo o) : base(o) { }

		public DataLicenseInfo(JsonObject o) : base(o) { }

		public DataLicenseInfo(BasicJsonObject o) : base(o) { }

		/*********************************************************
         * delcare methods
         *********************************************************/

		#region Key
		public string getKey()
		{
			return getItemString("Key", "");
		}

		public void setKey(string value)
		{
			setItemString("Key", value);
		}
		#endregion

		#region Count
		public int getCount()
		{
			// A missing Count reads as 1, not 0.
			return getItemInt32("Count", 1);
		}

		public void setCount(int value)
		{
			setItemInt32("Count", value);
		}
		#endregion

		#region CountType
		public DrataTec.HPCConnector.DataLicenseInfoCountType getCountType()
		{
			// PerCore is passed as the fallback. A missing or unrecognised CountType therefore
			// reads as PerCore, while an explicit "Unknown" still reads as Unknown.
			return DrataTec.HPCConnector.DataLicenseInfoCountType_Helper.fromString(getItemString("CountType", ""), DrataTec.HPCConnector.DataLicenseInfoCountType.PerCore);
		}

		public void setCountType(DrataTec.HPCConnector.DataLicenseInfoCountType value)
		{
			// A value outside the named members is stored as an empty string, which getCountType
			// then reads back as PerCore.
			setItemString("CountType", DataLicenseInfoCountType_Helper.toString(value));
		}
		#endregion
	}
    #endregion

    #region MeldafenLicenseServerType
    /// <summary>
    /// Members take the values 0 to 3 in declaration order.
    /// </summary>
    public enum MeldafenLicenseServerType : int
    {
        Unknown,

        OnDemand,

        Corporate,

        RoomKeyOnly
    }
    #endregion

    #region DrataTec.HPCConnector.MeldafenLicenseServerType_Helper
    public class MeldafenLicenseServerType_Helper
    {
        public static string toString(DrataTec.HPCConnector.MeldafenLicenseServerType value)
        {
            switch (value) {
                case DrataTec.HPCConnector.MeldafenLicenseServerType.Unknown:
                    return "Unknown";
                case DrataTec.HPCConnector.MeldafenLicenseServerType.OnDemand:
                    return "OnDemand";
                case DrataTec.HPCConnector.MeldafenLicenseServerType.Corporate:
                    return "Corporate";
                case DrataTec.HPCConnector.MeldafenLicenseServerType.RoomKeyOnly:
                    return "RoomKeyOnly";
            }

            // Out-of-range values map to an empty string, which fromString turns back into its
            // default.
            return "";
        }

        /// <summary>
        /// Compares exactly and case-sensitively against each name. Anything else returns
        /// defaultValue, which is Unknown if none is given.
        /// </summary>
        public static DrataTec.HPCConnector.MeldafenLicenseServerType fromString(string str, DrataTec.HPCConnector.MeldafenLicenseServerType defaultValue = DrataTec.HPCConnector.MeldafenLicenseServerType.Unknown)
        {
            if (str == "Unknown") {
                return DrataTec.HPCConnector.MeldafenLicenseServerType.Unknown;
            }

            if (str == "OnDemand") {
                return DrataTec.HPCConnector.MeldafenLicenseServerType.OnDemand;
            }

            if (str == "Corporate") {
                return DrataTec.HPCConnector.MeldafenLicenseServerType.Corporate;
            }

            if (str == "RoomKeyOnly") {
                return DrataTec.HPCConnector.MeldafenLicenseServerType.RoomKeyOnly;
            }

            return defaultValue;
        }
    }
    #endregion
}
