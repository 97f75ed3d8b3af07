// Stand-in for System.DirectoryServices (Windows only), written for this project: only the members
// DalbeVio calls. A search reads the LDIF file again and evaluates its filter over every entry below
// the search root (see DirectoryEntry.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.DirectoryServices
{
    public class ResultPropertyValueCollection
    {
        private List<string> m_Values;

        internal ResultPropertyValueCollection(List<string> values)
        {
            m_Values = values;
        }

        public object this[int index] { get { return m_Values[index]; } }
    }

    public class ResultPropertyCollection
    {
        private LdifEntry m_Entry;
        private string[] m_Loaded;

        internal ResultPropertyCollection(LdifEntry entry, string[] propertiesToLoad)
        {
            m_Entry = entry;
            m_Loaded = propertiesToLoad;
        }

        /// <summary>
        /// Only the properties the search asked for hold values.
        /// </summary>
        public ResultPropertyValueCollection this[string name]
        {
            get {
                List<string> values;
                if (!m_Loaded.Contains(name, StringComparer.OrdinalIgnoreCase) || !m_Entry.TryGetValue(name, out values)) values = new List<string>();
                return new ResultPropertyValueCollection(values);
            }
        }
    }

    public class SearchResult
    {
        internal SearchResult(LdifEntry entry, string[] propertiesToLoad)
        {
            Properties = new ResultPropertyCollection(entry, propertiesToLoad);
        }

        public ResultPropertyCollection Properties { get; }
    }

    public class SearchResultCollection : IEnumerable
    {
        private List<SearchResult> m_Results;

        internal SearchResultCollection(List<SearchResult> results)
        {
            m_Results = results;
        }

        public IEnumerator GetEnumerator()
        {
            return m_Results.GetEnumerator();
        }
    }

    public class DirectorySearcher
    {
        private DirectoryEntry m_SearchRoot;
        private string m_Filter;
        private string[] m_PropertiesToLoad;

        public DirectorySearcher(DirectoryEntry searchRoot, string filter, string[] propertiesToLoad)
        {
            m_SearchRoot = searchRoot;
            m_Filter = filter;
            m_PropertiesToLoad = propertiesToLoad;
        }

        public SearchResultCollection FindAll()
        {
            string baseDn = m_SearchRoot.entry.dn;
            return new SearchResultCollection(LdifEntry.load()
                .Where(e => e.isBelow(baseDn) && matches(e, m_Filter))
                .Select(e => new SearchResult(e, m_PropertiesToLoad)).ToList());
        }

        /// <summary>
        /// Evaluates "(&amp;(f1)(f2)...)" and "(name=value)", the value compared ignoring case.
        /// </summary>
        private static bool matches(LdifEntry entry, string filter)
        {
            if (!filter.StartsWith("(") || !filter.EndsWith(")")) throw new ArgumentException("Invalid search filter " + filter);
            string body = filter.Substring(1, filter.Length - 2);
            if (body.StartsWith("&")) return splitFilters(body.Substring(1)).All(f => matches(entry, f));

            int equals = body.IndexOf('=');
            if (equals < 1) throw new ArgumentException("Unsupported search filter " + filter);
            List<string> values;
            return entry.TryGetValue(body.Substring(0, equals), out values)
                && values.Contains(body.Substring(equals + 1), StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Splits "(a)(b(c))" into its top-level parenthesised parts.
        /// </summary>
        private static List<string> splitFilters(string filters)
        {
            List<string> parts = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < filters.Length; i++) {
                if (filters[i] == '(') {
                    if (depth++ == 0) start = i;
                } else if (filters[i] == ')' && --depth == 0) {
                    parts.Add(filters.Substring(start, i - start + 1));
                }
            }
            return parts;
        }
    }
}
