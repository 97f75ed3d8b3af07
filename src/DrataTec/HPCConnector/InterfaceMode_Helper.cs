/*
 * Converts InterfaceMode values to and from the strings "None", "Console" and "GUI".
 */
using System;

namespace DrataTec.HPCConnector
{
////////////////////////////////////////////////////////////////////////////////
//  InterfaceMode_Helper implementation
////////////////////////////////////////////////////////////////////////////////

public class InterfaceMode_Helper {
    //  static methods

    public static string toString(InterfaceMode value) {
        switch (value) {
            case InterfaceMode.None: return "None";
            case InterfaceMode.Console: return "Console";
            case InterfaceMode.GUI: return "GUI";
            default: return "";
        }
    }

    /// <summary>
    /// The fallback here is InterfaceMode.None, so a misspelt, differently cased or null string
    /// reads the same as an explicit "None". Passing another defaultValue tells them apart.
    /// </summary>
    public static InterfaceMode fromString(string str, InterfaceMode defaultValue = InterfaceMode.None) {
        if (str == "None") { return InterfaceMode.None; }
        if (str == "Console") { return InterfaceMode.Console; }
        if (str == "GUI") { return InterfaceMode.GUI; }
        return defaultValue;
    }
}; //  InterfaceMode_Helper

} //  namespace DrataTec.HPCConnector
