/*
 * Converts HPCConnectorType members to their name strings and parses those strings back, with
 * seventeen members listed in both a switch and a sequence of equality tests. The lists are
 * maintained by hand and must agree; otherwise a value prints as "" or parses to the fallback
 * instead of itself.
 */
namespace DrataTec.HPCConnector
{
////////////////////////////////////////////////////////////////////////////////
//  HPCConnectorType_Helper implementation
////////////////////////////////////////////////////////////////////////////////

public class HPCConnectorType_Helper {
    //  static methods

    public static string toString(HPCConnectorType value) {
        // Returns a fixed literal for each member. Changing a literal here without changing the
        // matching test in fromString breaks the round trip.
        switch (value) {
            case HPCConnectorType.Unknown: return "Unknown";
            case HPCConnectorType.HPCConnector: return "HPCConnector";
            case HPCConnectorType.LSF: return "LSF";
            case HPCConnectorType.SLURM: return "SLURM";
            case HPCConnectorType.HPCPack: return "HPCPack";
            case HPCConnectorType.HPCPackConnector: return "HPCPackConnector";
            case HPCConnectorType.EmbeddedQueue: return "EmbeddedQueue";
            case HPCConnectorType.Meldafen: return "Meldafen";
            case HPCConnectorType.CadenceCloud: return "CadenceCloud";
            case HPCConnectorType.Custom: return "Custom";
            case HPCConnectorType.CustomWeb: return "CustomWeb";
            case HPCConnectorType.CelsiusECSolverQueueConnector: return "CelsiusECSolverQueueConnector";
            case HPCConnectorType.CelsiusECSolverQueue: return "CelsiusECSolverQueue";
            case HPCConnectorType.RealityDCSolverQueueConnector: return "RealityDCSolverQueueConnector";
            case HPCConnectorType.RealityDCSolverQueue: return "RealityDCSolverQueue";
            case HPCConnectorType.SolverServerQueueConnector: return "SolverServerQueueConnector";
            case HPCConnectorType.SolverServerQueue: return "SolverServerQueue";
            // Any value outside the seventeen cases produces "", which fromString then maps to its
            // defaultValue.
            default: return "";
        }
    }

    /// <summary>
    /// Without a second argument, unrecognised or null input yields HPCConnectorType.Unknown, which
    /// cannot be told apart from the literal "Unknown".
    /// </summary>
    public static HPCConnectorType fromString(string str, HPCConnectorType defaultValue = HPCConnectorType.Unknown) {
        if (str == "Unknown") { return HPCConnectorType.Unknown; }
        if (str == "HPCConnector") { return HPCConnectorType.HPCConnector; }
        if (str == "LSF") { return HPCConnectorType.LSF; }
        if (str == "SLURM") { return HPCConnectorType.SLURM; }
        if (str == "HPCPack") { return HPCConnectorType.HPCPack; }
        if (str == "HPCPackConnector") { return HPCConnectorType.HPCPackConnector; }
        if (str == "EmbeddedQueue") { return HPCConnectorType.EmbeddedQueue; }
        if (str == "Meldafen") { return HPCConnectorType.Meldafen; }
        if (str == "CadenceCloud") { return HPCConnectorType.CadenceCloud; }
        if (str == "Custom") { return HPCConnectorType.Custom; }
        if (str == "CustomWeb") { return HPCConnectorType.CustomWeb; }
        // Equality is whole-string and case-sensitive, so "CelsiusECSolverQueueConnector" and
        // "CelsiusECSolverQueue" never collide even though one is a prefix of the other. The same
        // holds for the RealityDC and SolverServer pairs and for Custom and CustomWeb.
        if (str == "CelsiusECSolverQueueConnector") { return HPCConnectorType.CelsiusECSolverQueueConnector; }
        if (str == "CelsiusECSolverQueue") { return HPCConnectorType.CelsiusECSolverQueue; }
        if (str == "RealityDCSolverQueueConnector") { return HPCConnectorType.RealityDCSolverQueueConnector; }
        if (str == "RealityDCSolverQueue") { return HPCConnectorType.RealityDCSolverQueue; }
        if (str == "SolverServerQueueConnector") { return HPCConnectorType.SolverServerQueueConnector; }
        if (str == "SolverServerQueue") { return HPCConnectorType.SolverServerQueue; }
        return defaultValue;
    }
}; //  HPCConnectorType_Helper

} //  namespace DrataTec.HPCConnector
