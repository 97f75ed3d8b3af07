/*
 * Converts HPCPackSpecialCommandId values to and from their exact member names.
 */
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackSpecialCommandId_Helper
	{
		public static string toString(HPCPackSpecialCommandId value) 
        { 
            switch (value) 
            { 
            case HPCPackSpecialCommandId.Unknown:
                return "Unknown"; 
            case HPCPackSpecialCommandId.DeleteCachedCredentials:
                return "DeleteCachedCredentials"; 
            case HPCPackSpecialCommandId.SetCachedCredentials:
                return "SetCachedCredentials"; 
            // Values outside the three handled members give an empty string. fromString maps an
            // empty string back to its default, which is Unknown unless overridden.
            default: 
                return ""; 
            } 
        }

		/// <summary>
		/// Comparison is exact and case-sensitive. For example, "setcachedcredentials" matches
		/// nothing and returns defaultValue.
		/// </summary>
		public static HPCPackSpecialCommandId fromString(string str, HPCPackSpecialCommandId defaultValue = HPCPackSpecialCommandId.Unknown) 
        { 
            if (str == "Unknown")
                return HPCPackSpecialCommandId.Unknown;
            if (str == "DeleteCachedCredentials")
                return HPCPackSpecialCommandId.DeleteCachedCredentials;
            if (str == "SetCachedCredentials")
                return HPCPackSpecialCommandId.SetCachedCredentials;
            return defaultValue; 
        }
	}
}
