/*
 * Converts SSHAuthenticationMethod members to their name strings and back, listing five members in
 * both directions. The two lists are kept by hand and must match for a value to round-trip.
 */
namespace DrataTec.HPCConnector
{
////////////////////////////////////////////////////////////////////////////////
//  SSHAuthenticationMethod_Helper implementation
////////////////////////////////////////////////////////////////////////////////

public class SSHAuthenticationMethod_Helper {
    //  static methods

    public static string toString(SSHAuthenticationMethod value) {
        switch (value) {
            case SSHAuthenticationMethod.Unknown: return "Unknown";
            case SSHAuthenticationMethod.Password: return "Password";
            case SSHAuthenticationMethod.DefaultPrivateKeys: return "DefaultPrivateKeys";
            case SSHAuthenticationMethod.PrivateKey: return "PrivateKey";
            case SSHAuthenticationMethod.PrivateKeyFile: return "PrivateKeyFile";
            // An out-of-range value yields "", which parses back to the fallback.
            default: return "";
        }
    }

    /// <summary>
    /// Comparison is exact and case-sensitive, so "PrivateKey" and "PrivateKeyFile" stay distinct.
    /// Null or any other text returns defaultValue, which is Unknown unless the caller supplies
    /// one.
    /// </summary>
    public static SSHAuthenticationMethod fromString(string str, SSHAuthenticationMethod defaultValue = SSHAuthenticationMethod.Unknown) {
        if (str == "Unknown") { return SSHAuthenticationMethod.Unknown; }
        if (str == "Password") { return SSHAuthenticationMethod.Password; }
        if (str == "DefaultPrivateKeys") { return SSHAuthenticationMethod.DefaultPrivateKeys; }
        if (str == "PrivateKey") { return SSHAuthenticationMethod.PrivateKey; }
        if (str == "PrivateKeyFile") { return SSHAuthenticationMethod.PrivateKeyFile; }
        return defaultValue;
    }
}; //  SSHAuthenticationMethod_Helper

} //  namespace DrataTec.HPCConnector
