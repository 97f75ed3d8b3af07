/*
 * Maps HPCPackConnectMethod values to and from their exact member names.
 */
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
	public class HPCPackConnectMethod_Helper
	{
		public static string toString(HPCPackConnectMethod value) 
        { 
            switch (value) 
            { 
            case HPCPackConnectMethod.Auto:
                return "Auto"; 
            case HPCPackConnectMethod.WCF:
                return "WCF"; 
            case HPCPackConnectMethod.Remoting:
                return "Remoting"; 
            // Any value outside the three named members yields an empty string, which fromString
            // then maps to its default.
            default: 
                return ""; 
            } 
        }

		/// <summary>
		/// Matching is exact and case-sensitive. For example, "wcf" or " WCF" falls through to
		/// defaultValue, which is Auto unless the caller passes another value.
		/// </summary>
		public static HPCPackConnectMethod fromString(string str, HPCPackConnectMethod defaultValue = HPCPackConnectMethod.Auto) 
        { 
            if (str == "Auto")
                return HPCPackConnectMethod.Auto;
            if (str == "WCF")
                return HPCPackConnectMethod.WCF;
            if (str == "Remoting")
                return HPCPackConnectMethod.Remoting;
            return defaultValue; 
        }
	}
}
