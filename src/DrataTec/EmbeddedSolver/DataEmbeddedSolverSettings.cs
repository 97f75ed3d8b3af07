/*
 * Defines the version stamp for embedded-solver settings files, two enums with string converters,
 * and a JSON-backed settings container. Version checks compare a candidate against a fixed current
 * version and a range built from it. The helper classes turn enum values into their exact member
 * names and back, so the values can be stored as text. The settings class adds no accessors of its
 * own and only forwards construction to BasicJsonObject.
 */
using System;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Collections.Generic;

using InterProcess;
using InterProcess.Utility;
using InterProcess.Types;

namespace DrataTec.EmbeddedSolver
{
    /// <summary>
    /// Wraps BasicVersion so that the factory and parse methods return this derived type; every
    /// constructor hands its arguments to the matching BasicVersion constructor unchanged.
    /// </summary>
    public class DataEmbeddedSolverSettingsFileVersion : BasicVersion
    {
        public DataEmbeddedSolverSettingsFileVersion()
            : base()
        {
        }
        public DataEmbeddedSolverSettingsFileVersion(BasicVersion v)
            : base(v)
        {
        }
        public DataEmbeddedSolverSettingsFileVersion(int size, UInt32 defaultValue = 0)
            : base(size, defaultValue)
        {
        }
        public DataEmbeddedSolverSettingsFileVersion(UInt32 value)
            : base(value)
        {
        }
        public DataEmbeddedSolverSettingsFileVersion(IList<UInt32> tokens)
            : base(tokens)
        {
        }
        public static DataEmbeddedSolverSettingsFileVersion current()
        {
            // Builds a fresh three-token version, 2.6.0, on each call, so no instance is shared
            // between callers.
            return new DataEmbeddedSolverSettingsFileVersion(new UInt32[] { 2, 6, 0 });
        }
        public static DataEmbeddedSolverSettingsFileVersion min()
        {
            // The lower bound has no tokens at all; isCompatible accepts anything that
            // BasicVersion orders at or above it.
            return new DataEmbeddedSolverSettingsFileVersion(new UInt32[] { });
        }
        public static bool isCompatible(DataEmbeddedSolverSettingsFileVersion version)
        {
            // The upper bound is the first token of current() plus one, so 2 becomes a one-token
            // version 3. A version passes when it is at least min() and below that bound, as
            // BasicVersion's comparison operators order them.
            DataEmbeddedSolverSettingsFileVersion maxVersion = new DataEmbeddedSolverSettingsFileVersion(new UInt32[] { DataEmbeddedSolverSettingsFileVersion.current()[0]+1 });
            return version >= DataEmbeddedSolverSettingsFileVersion.min() && version < maxVersion;
        }
        /// <summary>
        /// Hides BasicVersion.fromString with new so the parsed result comes back as this type; sep
        /// defaults to '.', so a text such as "2.6.0" is read with dots as separators.
        /// </summary>
        public static new DataEmbeddedSolverSettingsFileVersion fromString(string str, char sep = '.')
        {
            return new DataEmbeddedSolverSettingsFileVersion(BasicVersion.fromString(str, sep));
        }
    }

    public enum SolutionType
    {
        Undefined,
        Standard,
        UnderFloor,
        CoolingFailure,
        Lite,
        FlowNetwork,
        FlowNetworkCoolingFailure,
    }
    public class SolutionType_Helper
    {
        /// <summary>
        /// Maps each member to its exact name; a value outside the declared members, such as a cast
        /// integer, falls through the switch and yields the empty string.
        /// </summary>
        public static string toString(SolutionType value)
        {
            switch (value)
            {
                case SolutionType.Undefined: return "Undefined";
                case SolutionType.Standard: return "Standard";
                case SolutionType.UnderFloor: return "UnderFloor";
                case SolutionType.CoolingFailure: return "CoolingFailure";
                case SolutionType.Lite: return "Lite";
                case SolutionType.FlowNetwork: return "FlowNetwork";
                case SolutionType.FlowNetworkCoolingFailure: return "FlowNetworkCoolingFailure";
            }
            return "";
        }
        /// <summary>
        /// Inverse of toString, using string ==, which is ordinal and case-sensitive; "standard" or
        /// null matches nothing and returns defaultValue, which is Undefined unless the caller
        /// passes another.
        /// </summary>
        public static SolutionType fromString(string str, SolutionType defaultValue = SolutionType.Undefined)
        {
            if (str == "Undefined") return SolutionType.Undefined;
            if (str == "Standard") return SolutionType.Standard;
            if (str == "UnderFloor") return SolutionType.UnderFloor;
            if (str == "CoolingFailure") return SolutionType.CoolingFailure;
            if (str == "Lite") return SolutionType.Lite;
            if (str == "FlowNetwork") return SolutionType.FlowNetwork;
            if (str == "FlowNetworkCoolingFailure") return SolutionType.FlowNetworkCoolingFailure;
            return defaultValue;
        }
    }

    public enum SkipCFDGenerationMode
    {
        No,
        GridGeneration,
        FlowNetwork,
        All,
    }
    public class SkipCFDGenerationMode_Helper
    {
        /// <summary>
        /// Same name mapping as the SolutionType helper; an undeclared value gives the empty
        /// string.
        /// </summary>
        public static string toString(SkipCFDGenerationMode value)
        {
            switch (value)
            {
                case SkipCFDGenerationMode.No: return "No";
                case SkipCFDGenerationMode.GridGeneration: return "GridGeneration";
                case SkipCFDGenerationMode.FlowNetwork: return "FlowNetwork";
                case SkipCFDGenerationMode.All: return "All";
            }
            return "";
        }
        /// <summary>
        /// Unmatched, differently cased or null text returns defaultValue, which is No unless the
        /// caller supplies another.
        /// </summary>
        public static SkipCFDGenerationMode fromString(string str, SkipCFDGenerationMode defaultValue = SkipCFDGenerationMode.No)
        {
            if (str == "No") return SkipCFDGenerationMode.No;
            if (str == "GridGeneration") return SkipCFDGenerationMode.GridGeneration;
            if (str == "FlowNetwork") return SkipCFDGenerationMode.FlowNetwork;
            if (str == "All") return SkipCFDGenerationMode.All;
            return defaultValue;
        }
    }

    /// <summary>
    /// Settings of the embedded solver; carries whatever JSON it is given.
    /// </summary>
    public class DataEmbeddedSolverSettings : BasicJsonObject
    {
        /// <summary>
        /// The four constructors differ only in source type, and each passes its argument straight
        /// to the matching base constructor.
        /// </summary>
        public DataEmbeddedSolverSettings() { }
        public DataEmbeddedSolverSettings(DataEmbeddedSolverSettings o) : base(o) { }
        public DataEmbeddedSolverSettings(JsonObject o) : base(o) { }
        public DataEmbeddedSolverSettings(BasicJsonObject o) : base(o) { }
    }
}
