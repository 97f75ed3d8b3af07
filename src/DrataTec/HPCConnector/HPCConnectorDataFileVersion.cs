/*
 * Represents the version number of the connector data file, layered on BasicVersion, and decides
 * which file versions this code accepts.
 */
using System.Collections.Generic;
using InterProcess.Types;

namespace DrataTec.HPCConnector
{
////////////////////////////////////////////////////////////////////////////////
//  HPCConnectorDataFileVersion implementation
////////////////////////////////////////////////////////////////////////////////

public class HPCConnectorDataFileVersion : BasicVersion {
    //  constructors

    public HPCConnectorDataFileVersion()
        :   base()
    {
    }

    public HPCConnectorDataFileVersion(BasicVersion v)
        :   base(v)
    {
    }

    public HPCConnectorDataFileVersion(int size, uint defaultValue = 0)
        :   base(size, defaultValue)
    {
    }

    public HPCConnectorDataFileVersion(uint value)
        :   base(value)
    {
    }

    public HPCConnectorDataFileVersion(System.Collections.Generic.IList<uint> tokens)
        :   base(tokens)
    {
    }

    //  static methods

    public static HPCConnectorDataFileVersion current() {
        return new HPCConnectorDataFileVersion(new uint[] { 3, 0, 0 });
    }

    public static HPCConnectorDataFileVersion min() {
        return new HPCConnectorDataFileVersion(new uint[] { 3 });
    }

    /// <summary>
    /// Accepts versions from min() up to, but not including, the next major version after
    /// current(). current() is 3.0.0, so next_major_version is 3 + 1 = 4 and the check is version
    /// &gt;= 3 &amp;&amp; version &lt; 4 under BasicVersion's ordering. Raising the first token of
    /// current() moves the upper bound with it.
    /// </summary>
    public static bool isCompatible(HPCConnectorDataFileVersion version) {
        uint next_major_version = current()[0] + 1;
        var next = new HPCConnectorDataFileVersion(new uint[] { next_major_version });
        return version >= min() && version < next;
    }

    /// <summary>
    /// Parsing is done by BasicVersion.fromString; the result is only rewrapped in this type.
    /// </summary>
    public static HPCConnectorDataFileVersion fromString(string str, char sep = '.') {
        return new HPCConnectorDataFileVersion(BasicVersion.fromString(str, sep));
    }
}; //  HPCConnectorDataFileVersion

} //  namespace DrataTec.HPCConnector
