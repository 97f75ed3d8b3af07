/*
 * Converts SSHServerAuthenticationMode members to their exact names and back, with the same five
 * members listed in the switch and in the chain of equality tests.
 */
namespace DrataTec.HPCConnector
{
////////////////////////////////////////////////////////////////////////////////
//  SSHServerAuthenticationMode_Helper implementation
////////////////////////////////////////////////////////////////////////////////

public class SSHServerAuthenticationMode_Helper {
    //  static methods

    public static string toString(SSHServerAuthenticationMode value) {
        switch (value) {
            case SSHServerAuthenticationMode.Unknown: return "Unknown";
            case SSHServerAuthenticationMode.AskUser: return "AskUser";
            case SSHServerAuthenticationMode.AutoRejectUnknown: return "AutoRejectUnknown";
            case SSHServerAuthenticationMode.AutoAcceptUnknown: return "AutoAcceptUnknown";
            case SSHServerAuthenticationMode.AutoAcceptAny: return "AutoAcceptAny";
            // Any value outside the five cases returns "", which fromString turns into its
            // defaultValue rather than an error.
            default: return "";
        }
    }

    /// <summary>
    /// Exact, case-sensitive equality keeps "AutoAcceptUnknown" and "AutoAcceptAny" apart. Null or
    /// unrecognised text yields defaultValue, Unknown unless the caller passes another, and nothing
    /// here throws.
    /// </summary>
    public static SSHServerAuthenticationMode fromString(string str, SSHServerAuthenticationMode defaultValue = SSHServerAuthenticationMode.Unknown) {
        if (str == "Unknown") { return SSHServerAuthenticationMode.Unknown; }
        if (str == "AskUser") { return SSHServerAuthenticationMode.AskUser; }
        if (str == "AutoRejectUnknown") { return SSHServerAuthenticationMode.AutoRejectUnknown; }
        if (str == "AutoAcceptUnknown") { return SSHServerAuthenticationMode.AutoAcceptUnknown; }
        if (str == "AutoAcceptAny") { return SSHServerAuthenticationMode.AutoAcceptAny; }
        return defaultValue;
    }
}; //  SSHServerAuthenticationMode_Helper

} //  namespace DrataTec.HPCConnector
