/*
 * Converts CommandEventId values to and from their member-name strings, using a hand-written
 * switch in one direction and a chain of exact comparisons in the other. Both methods must list
 * the same four names for a value to round-trip.
 */
namespace DrataTec.HPCConnector
{
////////////////////////////////////////////////////////////////////////////////
//  CommandEventId_Helper implementation
////////////////////////////////////////////////////////////////////////////////

public class CommandEventId_Helper {
    //  static methods

    public static string toString(CommandEventId value) {
        switch (value) {
            case CommandEventId.Unknown: return "Unknown";
            case CommandEventId.QueueJobChanged: return "QueueJobChanged";
            case CommandEventId.QueueJobStateChanged: return "QueueJobStateChanged";
            case CommandEventId.QueueSpecial: return "QueueSpecial";
            default: return "";
        }
    }

    /// <summary>
    /// Matching is ordinal and case-sensitive, so "queuespecial" or null falls through to
    /// defaultValue. An unlisted value's "" from toString also comes back as defaultValue.
    /// </summary>
    public static CommandEventId fromString(string str, CommandEventId defaultValue = CommandEventId.Unknown) {
        if (str == "Unknown") { return CommandEventId.Unknown; }
        if (str == "QueueJobChanged") { return CommandEventId.QueueJobChanged; }
        if (str == "QueueJobStateChanged") { return CommandEventId.QueueJobStateChanged; }
        if (str == "QueueSpecial") { return CommandEventId.QueueSpecial; }
        return defaultValue;
    }
}; //  CommandEventId_Helper

} //  namespace DrataTec.HPCConnector
