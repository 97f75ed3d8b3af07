/*
 * Turns a job template XML document into an HPCPackJobTemplateInfo, whose fields each hold a
 * default, an allowed set or range, and an enabled flag. CreateFromXml walks every element with an
 * XmlReader and reads the template name and description from JobTemplate. It routes each
 * TemplateItem by its PropertyName to a typed parser overload, chosen by the target field's type.
 * Each parser marks its field enabled and overwrites only the attributes that are present and
 * parse; everything else keeps the field's initializer value. After the walk, the GPU ranges may
 * be pointed at the socket range objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Microsoft.Hpc.Scheduler.Properties;

namespace DrataTec.HPCConnector
{
    /// <summary>
    /// Numeric setting bounded by a minimum and a maximum. Nothing here checks that minValue &lt;=
    /// maxValue or that the default lies between them, so a template giving MinVal="8" and
    /// MaxVal="4" is stored as it is.
    /// </summary>
    class HPCPackJobTemplateInfoVariableRange<T> : HPCPackJobTemplateInfoVariableDefault<T>
    {
        private T m_MinValue;
        private T m_MaxValue;


        /// <summary>
        /// The default and the enabled flag go to the base; only the bounds are kept in this class.
        /// </summary>
        public HPCPackJobTemplateInfoVariableRange(T minValue, T maxValue, T defaultValue, bool enabled = true)
            : base(defaultValue,enabled)
        {
            m_MinValue = minValue;
            m_MaxValue = maxValue;
        }

        public T minValue
        {
            get { return m_MinValue; }
            set { m_MinValue = value; }
        }

        public T maxValue
        {
            get { return m_MaxValue; }
            set { m_MaxValue = value; }
        }
    }

    /// <summary>
    /// Setting chosen from a list of allowed values. The constructor stores the caller's list
    /// object itself, so the initializer's empty list is replaced and later edits to the caller's
    /// list show through valueRange.
    /// </summary>
    class HPCPackJobTemplateInfoVariableList<T> : HPCPackJobTemplateInfoVariableDefault<T>
    {
        private List<T> m_ValueList = new List<T>();

        public HPCPackJobTemplateInfoVariableList(List<T> valueList, T defaultValue, bool enabled = true)
            : base(defaultValue, enabled)
        {
            m_ValueList = valueList;
        }

        //Only works for flat values, not lists
        public bool contains(T value)
        {
            // Uses List.Contains with default equality, so for string lists the match is ordinal
            // and case-sensitive: "Proj" does not match "proj".
            return m_ValueList.Contains(value);
        }

        public List<T> valueRange
        {
            get { return m_ValueList; }
            set { m_ValueList = value; }
        }
    }

    /// <summary>
    /// Multi-select setting: the inherited defaultValue is itself a List&lt;T&gt; of preselected
    /// items, valueRange holds the allowed items, and required is a separate list read from
    /// RequiredValues. Nothing ties required or the default to valueRange.
    /// </summary>
    class HPCPackJobTemplateInfoVariableMultiList<T> : HPCPackJobTemplateInfoVariableDefault<List<T>>
    {
        private List<T> m_ValueList = new List<T>();
        private List<T> m_RequiredList = new List<T>();

        /// <summary>
        /// As with the single-value list, both lists are stored by reference, not copied.
        /// </summary>
        public HPCPackJobTemplateInfoVariableMultiList(List<T> valueList,List<T> requiredList, List<T> defaultValue, bool enabled = true)
            : base(defaultValue, enabled)
        {
            m_ValueList = valueList;
            m_RequiredList = requiredList;
        }

        public List<T> valueRange
        {
            get { return m_ValueList; }
            set { m_ValueList = value; }
        }

        public List<T> required
        {
            get { return m_RequiredList; }
            set { m_RequiredList = value; }
        }
    }

    /// <summary>
    /// Holds one template's settings. Every field starts from its initializer and is then updated
    /// by CreateFromXml; the parse helpers are private and static and change the target object they
    /// are given in place.
    /// </summary>
    class HPCPackJobTemplateInfo
    {
        /// <summary>
        /// Fills an Int32 range from Default, MinVal and MaxVal. Each attribute is applied only
        /// when it is present, non-empty and parsable; a missing or bad one leaves the earlier
        /// value. E.g. MinVal="abc" and MaxVal="64" on minCores keep minValue at 1 and set maxValue
        /// to 64. A value beyond Int32, such as "3000000000", fails TryParse and is skipped as
        /// well.
        /// </summary>
        static private void parseJobTemplateXMLRange(HPCPackJobTemplateInfoVariableRange<Int32> target, XmlReader xmlReader)
        {
            // Seeing the TemplateItem at all marks the setting enabled, even if none of its
            // attributes could be parsed.
            target.enabled = true;

            string DefaultValueAttribValue = xmlReader.GetAttribute("Default");
            Int32 DefaultValue;
            if (!String.IsNullOrEmpty(DefaultValueAttribValue) && Int32.TryParse(DefaultValueAttribValue, out DefaultValue))
            {
                target.defaultValue = DefaultValue;
            }


            string MinValueAttribValue = xmlReader.GetAttribute("MinVal");
            Int32 MinValue;
            if (!String.IsNullOrEmpty(MinValueAttribValue) && Int32.TryParse(MinValueAttribValue, out MinValue))
            {
                target.minValue = MinValue;
            }


            string MaxValueAttribValue = xmlReader.GetAttribute("MaxVal");
            Int32 MaxValue;
            if (!String.IsNullOrEmpty(MaxValueAttribValue) && Int32.TryParse(MaxValueAttribValue, out MaxValue))
            {
                target.maxValue = MaxValue;
                
            }
        }

        /// <summary>
        /// Same steps as the Int32 overload, for the memory settings; C# overload resolution picks
        /// this one when the target field is a range of Int64.
        /// </summary>
        static private void parseJobTemplateXMLRange(HPCPackJobTemplateInfoVariableRange<Int64> target, XmlReader xmlReader)
        {
            target.enabled = true;

            string DefaultValueAttribValue = xmlReader.GetAttribute("Default");
            Int64 DefaultValue;
            if (!String.IsNullOrEmpty(DefaultValueAttribValue) && Int64.TryParse(DefaultValueAttribValue, out DefaultValue))
            {
                target.defaultValue = DefaultValue;
            }


            string MinValueAttribValue = xmlReader.GetAttribute("MinVal");
            Int64 MinValue;
            if (!String.IsNullOrEmpty(MinValueAttribValue) && Int64.TryParse(MinValueAttribValue, out MinValue))
            {
                target.minValue = MinValue;
            }


            string MaxValueAttribValue = xmlReader.GetAttribute("MaxVal");
            Int64 MaxValue;
            if (!String.IsNullOrEmpty(MaxValueAttribValue) && Int64.TryParse(MaxValueAttribValue, out MaxValue))
            {
                target.maxValue = MaxValue;
            }
        }

        /// <summary>
        /// Fills the unit type setting. Default is parsed on its own; ValueRange is split on commas
        /// and each piece is parsed separately.
        /// </summary>
        static private void parseJobTemplateXMLEnum(HPCPackJobTemplateInfoVariableList<Microsoft.Hpc.Scheduler.Properties.JobUnitType> target, XmlReader xmlReader)
        {
            target.enabled = true;

            string DefaultValueAttribValue = xmlReader.GetAttribute("Default");
            Microsoft.Hpc.Scheduler.Properties.JobUnitType DefaultValue;
            // Enum.TryParse without the ignoreCase flag is case-sensitive, so "core" fails and the
            // default stays Core. It also accepts numeric strings, even numbers that have no named
            // member.
            if (!String.IsNullOrEmpty(DefaultValueAttribValue) && Enum.TryParse(DefaultValueAttribValue, out DefaultValue))
            {
                target.defaultValue = DefaultValue;
            }

            string ValueRangeAttribValue = xmlReader.GetAttribute("ValueRange");
            if (!String.IsNullOrEmpty(ValueRangeAttribValue))
            {
                string[] ValueRange = ValueRangeAttribValue.Split(',');
                List<Microsoft.Hpc.Scheduler.Properties.JobUnitType> ValueList = new List<Microsoft.Hpc.Scheduler.Properties.JobUnitType>();

                foreach (string ValueString in ValueRange)
                {
                    Microsoft.Hpc.Scheduler.Properties.JobUnitType ValueEnum;
                    // Pieces that do not parse are dropped silently: "Core,Foo,Node" gives [Core,
                    // Node].
                    if (Enum.TryParse(ValueString, out ValueEnum))
                    {
                        ValueList.Add(ValueEnum);
                    }
                }
                // The parsed list replaces the default list wholesale, even when it ended up empty
                // because no piece parsed. The default is not checked against this list.
                target.valueRange = ValueList;
            }
        }

        /// <summary>
        /// Same steps as the unit type overload, for the node group operation.
        /// </summary>
        static private void parseJobTemplateXMLEnum(HPCPackJobTemplateInfoVariableList<JobNodeGroupOp> target, XmlReader xmlReader)
        {
            target.enabled = true;

            string DefaultValueAttribValue = xmlReader.GetAttribute("Default");
            JobNodeGroupOp DefaultValue;
            if (!String.IsNullOrEmpty(DefaultValueAttribValue) && Enum.TryParse(DefaultValueAttribValue, out DefaultValue))
            {
                target.defaultValue = DefaultValue;
            }

            string ValueRangeAttribValue = xmlReader.GetAttribute("ValueRange");
            if (!String.IsNullOrEmpty(ValueRangeAttribValue))
            {
                string[] ValueRange = ValueRangeAttribValue.Split(',');
                List<JobNodeGroupOp> ValueList = new List<JobNodeGroupOp>();

                foreach (string ValueString in ValueRange)
                {
                    JobNodeGroupOp ValueEnum;
                    if (Enum.TryParse(ValueString, out ValueEnum))
                    {
                        ValueList.Add(ValueEnum);
                    }
                }
                target.valueRange = ValueList;
            }
        }


        /// <summary>
        /// Boolean overload, used for flag settings such as SingleNode and IsExclusive.
        /// Boolean.TryParse accepts "True" or "false" in any letter case, and tokens such as "1" or
        /// "yes" are dropped.
        /// </summary>
        static private void parseJobTemplateXMLList(HPCPackJobTemplateInfoVariableList<bool> target, XmlReader xmlReader)
        {
            target.enabled = true;

            string DefaultValueAttribValue = xmlReader.GetAttribute("Default");
            bool DefaultValue;
            if (!String.IsNullOrEmpty(DefaultValueAttribValue) && Boolean.TryParse(DefaultValueAttribValue, out DefaultValue))
            {
                target.defaultValue = DefaultValue;
            }

            string ValueRangeAttribValue = xmlReader.GetAttribute("ValueRange");
            if (!String.IsNullOrEmpty(ValueRangeAttribValue))
            {
                string[] ValueRange = ValueRangeAttribValue.Split(',');
                List<bool> ValueList = new List<bool>();

                foreach (string ValueString in ValueRange)
                {
                    bool ValueBool;
                    if (Boolean.TryParse(ValueString, out ValueBool))
                    {
                        ValueList.Add(ValueBool);
                    }
                }
                target.valueRange = ValueList;
            }
        }

        /// <summary>
        /// String overload, used for Project. Text is taken verbatim, with no parse step that can
        /// fail.
        /// </summary>
        static private void parseJobTemplateXMLList(HPCPackJobTemplateInfoVariableList<string> target, XmlReader xmlReader)
        {
            target.enabled = true;

            string DefaultValueAttribValue = xmlReader.GetAttribute("Default");
            if (!String.IsNullOrEmpty(DefaultValueAttribValue))
            {
                target.defaultValue = DefaultValueAttribValue;
            }

            string ValueRangeAttribValue = xmlReader.GetAttribute("ValueRange");
            if (!String.IsNullOrEmpty(ValueRangeAttribValue))
            {
                // Split neither trims nor drops empty entries: "A, B,,C" yields "A", " B", "" and
                // "C", and each later comparison through contains is exact.
                target.valueRange = ValueRangeAttribValue.Split(',').ToList<string>();
            }
        }

        /// <summary>
        /// Multi-value overload for NodeGroups, RequestedNodes and the two filter lists. Default,
        /// ValueRange and RequiredValues are each split on commas into independent lists, with the
        /// same untrimmed splitting as the string overload. An absent attribute leaves the matching
        /// empty list from the initializer.
        /// </summary>
        static private void parseJobTemplateXMLMultiValueList(HPCPackJobTemplateInfoVariableMultiList<string> target, XmlReader xmlReader)
        {
            target.enabled = true;

            string DefaultValueAttribValue = xmlReader.GetAttribute("Default");
            if (!String.IsNullOrEmpty(DefaultValueAttribValue))
            {
                // The default becomes a list of preselected entries: "g1,g2" gives ["g1", "g2"].
                target.defaultValue = DefaultValueAttribValue.Split(',').ToList<string>();
            }

            string ValueRangeAttribValue = xmlReader.GetAttribute("ValueRange");
            if (!String.IsNullOrEmpty(ValueRangeAttribValue))
            {
                target.valueRange = ValueRangeAttribValue.Split(',').ToList<string>();
            }

            string RequiredValueAttribValue = xmlReader.GetAttribute("RequiredValues");
            if (!String.IsNullOrEmpty(RequiredValueAttribValue))
            {
                target.required = RequiredValueAttribValue.Split(',').ToList<string>();
            }
        }


        /// <summary>
        /// Reads the reader to its end and reacts only to element start nodes; text, end tags and
        /// unknown element names are passed over. Nesting is not checked, so a TemplateItem
        /// anywhere in the document is applied.
        /// </summary>
        public static HPCPackJobTemplateInfo CreateFromXml(XmlReader xmlReader)
        {
            HPCPackJobTemplateInfo ret_JobTemplateInfo = new HPCPackJobTemplateInfo();

            while (xmlReader.Read())
            {
                if (xmlReader.NodeType == XmlNodeType.Element)
                {
                    string element_name = xmlReader.Name;

                    switch (element_name)
                    {
                        case "JobTemplate":
                            // GetAttribute returns null for a missing attribute, so a JobTemplate
                            // without Name or Description leaves null here rather than the empty
                            // string from the initializer.
                            ret_JobTemplateInfo.name = xmlReader.GetAttribute("Name");
                            ret_JobTemplateInfo.description = xmlReader.GetAttribute("Description");
                            break;

                        case "TemplateItem":
                            // A missing PropertyName yields null, and an unknown one matches no
                            // case; either way the item is ignored. If two items share a
                            // PropertyName, the later one overwrites what it supplies and keeps
                            // the rest from the earlier one.
                            string propertyName_attrib = xmlReader.GetAttribute("PropertyName");

                            switch (propertyName_attrib)
                            {
                                case "UnitType":
                                    parseJobTemplateXMLEnum(ret_JobTemplateInfo.unitType, xmlReader);
                                    break;

                                case "Project":
                                     parseJobTemplateXMLList(ret_JobTemplateInfo.project,xmlReader);
                                    break;

                                case "NodeGroups":
                                    parseJobTemplateXMLMultiValueList(ret_JobTemplateInfo.nodeGroups, xmlReader);
                                    break;

                                case "RequestedNodes":
                                    parseJobTemplateXMLMultiValueList(ret_JobTemplateInfo.requestedNodes, xmlReader);
                                    break;

                                case "NodeGroupOp":
                                    parseJobTemplateXMLEnum(ret_JobTemplateInfo.nodeGroupOp, xmlReader);
                                    break;

                                case "ActivationFilters":
                                    parseJobTemplateXMLMultiValueList(ret_JobTemplateInfo.activationFilters, xmlReader);
                                    break;

                                case "SubmissionFilters":
                                    parseJobTemplateXMLMultiValueList(ret_JobTemplateInfo.submissionFilters, xmlReader);
                                    break;

                                case "MinMemory":
                                    // MinMemory and MaxMemory land in the per-node memory ranges,
                                    // which hold Int64, so the Int64 overload runs.
                                    parseJobTemplateXMLRange(ret_JobTemplateInfo.minMemoryPerNode, xmlReader);
                                    break;
                                case "MaxMemory":
                                    parseJobTemplateXMLRange(ret_JobTemplateInfo.maxMemoryPerNode, xmlReader);
                                    break;

                                case "MinCoresPerNode":
                                    parseJobTemplateXMLRange(ret_JobTemplateInfo.minCoresPerNode, xmlReader);
                                    break;
                                case "MaxCoresPerNode":
                                    parseJobTemplateXMLRange(ret_JobTemplateInfo.maxCoresPerNode, xmlReader);
                                    break;
                           
                                case "MinCores":
                                    parseJobTemplateXMLRange(ret_JobTemplateInfo.minCores, xmlReader);
                                    break;
                                case "MaxCores":
                                    parseJobTemplateXMLRange(ret_JobTemplateInfo.maxCores, xmlReader);
                                    break;
                                case "MinSockets":
                                    parseJobTemplateXMLRange(ret_JobTemplateInfo.minSockets, xmlReader);
                                    break;
                                case "MaxSockets":
                                    parseJobTemplateXMLRange(ret_JobTemplateInfo.maxSockets, xmlReader);
                                    break;
                                case "MinNodes":
                                    parseJobTemplateXMLRange(ret_JobTemplateInfo.minNodes, xmlReader);
                                    break;
                                case "MaxNodes":
                                    parseJobTemplateXMLRange(ret_JobTemplateInfo.maxNodes, xmlReader);
                                    break;
                                case "EstimatedProcessMemory":
                                    parseJobTemplateXMLRange(ret_JobTemplateInfo.estimatedProcessMemory, xmlReader);
                                    break;

                                case "SingleNode":
                                    parseJobTemplateXMLList(ret_JobTemplateInfo.singleNode, xmlReader);
                                    break;
                                case "IsExclusive":
                                    parseJobTemplateXMLList(ret_JobTemplateInfo.isExclusive, xmlReader);
                                    break;

                                case "AutoCalculateMin":
                                    parseJobTemplateXMLList(ret_JobTemplateInfo.autoCalculateMin, xmlReader);
                                    break;
                                case "AutoCalculateMax":
                                    parseJobTemplateXMLList(ret_JobTemplateInfo.autoCalculateMax, xmlReader);
                                    break;
                                case "Preemptable":
                                    parseJobTemplateXMLList(ret_JobTemplateInfo.preemptable, xmlReader);
                                    break;
                                case "RuntimeSeconds":
                                    // RuntimeSeconds fills the runtime range, whose default and
                                    // upper bound are Int32.MaxValue.
                                    parseJobTemplateXMLRange(ret_JobTemplateInfo.runtime, xmlReader);
                                    break;
                            }
                            break;
                    }
                }
            }

            // Runs after the whole document has been read, so it sees the final unit type
            // settings. unitType is built enabled by its constructor's default argument, so on a
            // new object the test hinges on whether valueRange holds Gpu. The initial list does,
            // so a template with no UnitType item, or one whose ValueRange lists Gpu, takes this
            // branch.
            if (!ret_JobTemplateInfo.unitType.enabled || ret_JobTemplateInfo.unitType.contains(Microsoft.Hpc.Scheduler.Properties.JobUnitType.Gpu))
            {
                // Assigns the same range objects, not copies: minGPUs and minSockets then refer to
                // one instance, and a later change through either is seen by both. When the branch
                // is not taken, the GPU ranges keep their own disabled defaults.
                ret_JobTemplateInfo.minGPUs = ret_JobTemplateInfo.minSockets;
                ret_JobTemplateInfo.maxGPUs = ret_JobTemplateInfo.maxSockets;
            }

            return ret_JobTemplateInfo;
        }

        /// <summary>
        /// The initial values below apply to any item absent from the template. Most settings start
        /// disabled, while unitType, nodeGroupOp and project are built enabled through the
        /// constructor's default argument.
        /// </summary>
        public string name = "";
        public string description = "";
        /// <summary>
        /// Each flag allows true and false and defaults to false.
        /// </summary>
        public HPCPackJobTemplateInfoVariableList<bool> singleNode = new HPCPackJobTemplateInfoVariableList<bool>(new List<bool>(new bool[] { true, false }), false);
        public HPCPackJobTemplateInfoVariableList<bool> isExclusive = new HPCPackJobTemplateInfoVariableList<bool>(new List<bool>(new bool[] { true, false }), false);
        public HPCPackJobTemplateInfoVariableList<bool> preemptable = new HPCPackJobTemplateInfoVariableList<bool>(new List<bool>(new bool[] { true, false }), false);
        public HPCPackJobTemplateInfoVariableList<bool> autoCalculateMax = new HPCPackJobTemplateInfoVariableList<bool>(new List<bool>(new bool[] { true, false }), false);
        public HPCPackJobTemplateInfoVariableList<bool> autoCalculateMin = new HPCPackJobTemplateInfoVariableList<bool>(new List<bool>(new bool[] { true, false }), false);

        /// <summary>
        /// Runtime in seconds: bounds from 0 to Int32.MaxValue, with a default of Int32.MaxValue.
        /// </summary>
        public HPCPackJobTemplateInfoVariableRange<Int32> runtime = new HPCPackJobTemplateInfoVariableRange<Int32>(0, Int32.MaxValue, Int32.MaxValue,false);

        /// <summary>
        /// All four unit types are allowed and Core is the default. Because Gpu is in this list,
        /// the GPU check at the end of CreateFromXml passes unless a UnitType item replaces the
        /// list.
        /// </summary>
        public HPCPackJobTemplateInfoVariableList<Microsoft.Hpc.Scheduler.Properties.JobUnitType> unitType = new HPCPackJobTemplateInfoVariableList<Microsoft.Hpc.Scheduler.Properties.JobUnitType>(
            new List<Microsoft.Hpc.Scheduler.Properties.JobUnitType>(new Microsoft.Hpc.Scheduler.Properties.JobUnitType[] { Microsoft.Hpc.Scheduler.Properties.JobUnitType.Core, Microsoft.Hpc.Scheduler.Properties.JobUnitType.Socket, Microsoft.Hpc.Scheduler.Properties.JobUnitType.Node,Microsoft.Hpc.Scheduler.Properties.JobUnitType.Gpu }), Microsoft.Hpc.Scheduler.Properties.JobUnitType.Core);

        /// <summary>
        /// The default operation is Intersect, chosen from Union, Uniform and Intersect.
        /// </summary>
        public HPCPackJobTemplateInfoVariableList<JobNodeGroupOp> nodeGroupOp = new HPCPackJobTemplateInfoVariableList<JobNodeGroupOp>(
            new List<JobNodeGroupOp>(new JobNodeGroupOp[] { JobNodeGroupOp.Union, JobNodeGroupOp.Uniform, JobNodeGroupOp.Intersect }), JobNodeGroupOp.Intersect);

        /// <summary>
        /// No allowed projects and an empty default until a Project item supplies them.
        /// </summary>
        public HPCPackJobTemplateInfoVariableList<string> project = new HPCPackJobTemplateInfoVariableList<string>(
            new List<string>(),"");

        /// <summary>
        /// The multi-value settings start with empty allowed, required and default lists.
        /// </summary>
        public HPCPackJobTemplateInfoVariableMultiList<string> requestedNodes = new HPCPackJobTemplateInfoVariableMultiList<string>(
            new List<string>(), new List<string>(), new List<string>(), false);

        public HPCPackJobTemplateInfoVariableMultiList<string> nodeGroups = new HPCPackJobTemplateInfoVariableMultiList<string>(
            new List<string>(), new List<string>(), new List<string>(), false);

        public HPCPackJobTemplateInfoVariableMultiList<string> activationFilters = new HPCPackJobTemplateInfoVariableMultiList<string>(
            new List<string>(), new List<string>(), new List<string>(), false);

        public HPCPackJobTemplateInfoVariableMultiList<string> submissionFilters = new HPCPackJobTemplateInfoVariableMultiList<string>(
            new List<string>(), new List<string>(), new List<string>(), false);

        /// <summary>
        /// Count ranges have a lower bound of 1 and a ceiling of Int32.MaxValue; a Min field
        /// defaults to 1 and a Max field to Int32.MaxValue.
        /// </summary>
        public HPCPackJobTemplateInfoVariableRange<Int32> minCoresPerNode = new HPCPackJobTemplateInfoVariableRange<Int32>(1, Int32.MaxValue, 1, false);
        public HPCPackJobTemplateInfoVariableRange<Int32> maxCoresPerNode = new HPCPackJobTemplateInfoVariableRange<Int32>(1, Int32.MaxValue, Int32.MaxValue, false);

        /// <summary>
        /// Memory ranges allow 0 upward; the minimum defaults to 1 and the maximum to
        /// Int64.MaxValue.
        /// </summary>
        public HPCPackJobTemplateInfoVariableRange<Int64> minMemoryPerNode = new HPCPackJobTemplateInfoVariableRange<Int64>(0, Int64.MaxValue, 1, false);
        public HPCPackJobTemplateInfoVariableRange<Int64> maxMemoryPerNode = new HPCPackJobTemplateInfoVariableRange<Int64>(0, Int64.MaxValue, Int64.MaxValue, false);

        public HPCPackJobTemplateInfoVariableRange<Int32> minCores = new HPCPackJobTemplateInfoVariableRange<Int32>(1, Int32.MaxValue, 1, false);
        public HPCPackJobTemplateInfoVariableRange<Int32> maxCores = new HPCPackJobTemplateInfoVariableRange<Int32>(1, Int32.MaxValue, Int32.MaxValue, false);

        public HPCPackJobTemplateInfoVariableRange<Int32> minSockets = new HPCPackJobTemplateInfoVariableRange<Int32>(1, Int32.MaxValue, 1, false);
        public HPCPackJobTemplateInfoVariableRange<Int32> maxSockets = new HPCPackJobTemplateInfoVariableRange<Int32>(1, Int32.MaxValue, Int32.MaxValue, false);

        public HPCPackJobTemplateInfoVariableRange<Int32> minNodes = new HPCPackJobTemplateInfoVariableRange<Int32>(1, Int32.MaxValue, 1, false);
        public HPCPackJobTemplateInfoVariableRange<Int32> maxNodes = new HPCPackJobTemplateInfoVariableRange<Int32>(1, Int32.MaxValue, Int32.MaxValue, false);

        public HPCPackJobTemplateInfoVariableRange<Int64> estimatedProcessMemory = new HPCPackJobTemplateInfoVariableRange<Int64>(0, Int64.MaxValue, 1, false);

        //GPU are the same as sockets for some reason
        public HPCPackJobTemplateInfoVariableRange<Int32> minGPUs = new HPCPackJobTemplateInfoVariableRange<Int32>(1, Int32.MaxValue, 1, false);
        /// <summary>
        /// Replaced by the maxSockets object whenever the GPU branch in CreateFromXml is taken.
        /// </summary>
        public HPCPackJobTemplateInfoVariableRange<Int32> maxGPUs = new HPCPackJobTemplateInfoVariableRange<Int32>(1, Int32.MaxValue, Int32.MaxValue, false);
    }
}
