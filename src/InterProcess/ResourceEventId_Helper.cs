/*
 * Maps ResourceEventId to and from names. Only Unknown is recognised, so other values give an
 * empty string and other text gives the default.
 */
namespace InterProcess {
  public class ResourceEventId_Helper {
    public static string toString(ResourceEventId value) {
      switch (value) {
        case ResourceEventId.Unknown:       return "Unknown";
        default:       return "";
      }
    }

    public static ResourceEventId fromString(string str, ResourceEventId defaultValue=ResourceEventId.Unknown) {
      if (str == "Unknown") return ResourceEventId.Unknown;
      return defaultValue;
    }

  };
}
