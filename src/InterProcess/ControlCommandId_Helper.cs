/*
 * Converts ControlCommandId values to and from their exact names. toString returns an empty string
 * for any value outside the four named cases. fromString compares exactly and case-sensitively, so
 * "status" or a null string both fall through to the caller's default.
 */
namespace InterProcess {
  public class ControlCommandId_Helper {
    public static string toString(ControlCommandId value) {
      switch (value) {
        case ControlCommandId.Unknown:      return "Unknown";
        case ControlCommandId.Status:      return "Status";
        case ControlCommandId.UpdateConfig:      return "UpdateConfig";
        case ControlCommandId.QueryConfig:      return "QueryConfig";
        default:       return "";
      }
    }

    public static ControlCommandId fromString(string str, ControlCommandId defaultValue=ControlCommandId.Unknown) {
      if (str == "Unknown") return ControlCommandId.Unknown;
      if (str == "Status") return ControlCommandId.Status;
      if (str == "UpdateConfig") return ControlCommandId.UpdateConfig;
      if (str == "QueryConfig") return ControlCommandId.QueryConfig;
      return defaultValue;
    }

  };
}
