/*
 * Maps ControlEventId to and from names. Only Unknown is named, so any other value prints as an
 * empty string, and any other text yields the default.
 */
namespace InterProcess {
  public class ControlEventId_Helper {
    public static string toString(ControlEventId value) {
      switch (value) {
        case ControlEventId.Unknown:       return "Unknown";
        default:       return "";
      }
    }

    public static ControlEventId fromString(string str, ControlEventId defaultValue=ControlEventId.Unknown) {
      if (str == "Unknown") return ControlEventId.Unknown;
      return defaultValue;
    }

  };
}
