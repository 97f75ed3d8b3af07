/*
 * Maps ResourceCommandId to and from names. Only Unknown is named, so other values print as an
 * empty string and any other text, including null, returns the default.
 */
namespace InterProcess {
  public class ResourceCommandId_Helper {
    public static string toString(ResourceCommandId value) {
      switch (value) {
        case ResourceCommandId.Unknown:       return "Unknown";
        default:       return "";
      }
    }

    public static ResourceCommandId fromString(string str, ResourceCommandId defaultValue=ResourceCommandId.Unknown) {
      if (str == "Unknown") return ResourceCommandId.Unknown;
      return defaultValue;
    }

  };
}
