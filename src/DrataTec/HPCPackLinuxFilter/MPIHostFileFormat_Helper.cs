namespace DrataTec.HPCPackLinuxFilter
{
////////////////////////////////////////////////////////////////////////////////
//  MPIHostFileFormat_Helper implementation
////////////////////////////////////////////////////////////////////////////////

public class MPIHostFileFormat_Helper {
    //  static methods

    public static string toString(MPIHostFileFormat value) {
        switch (value) {
            case MPIHostFileFormat.NoCores: return "NoCores";
            default: return "";
        }
    }

    /// <summary>
    /// Case-sensitive; unmatched input returns defaultValue.
    /// </summary>
    public static MPIHostFileFormat fromString(string str, MPIHostFileFormat defaultValue = MPIHostFileFormat.NoCores) {
        if (str == "NoCores") { return MPIHostFileFormat.NoCores; }
        return defaultValue;
    }
}; //  MPIHostFileFormat_Helper

} //  namespace DrataTec.HPCPackLinuxFilter
