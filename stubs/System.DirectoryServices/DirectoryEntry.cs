// Stand-in for System.DirectoryServices (Windows only), written for this project: only the members
// DalbeVio calls. The directory is the LDIF file named by DIRECTORY_LDIF_FILE (sample: directory.ldif);
// "LDAP://rootDSE" is its entry with the empty dn, "LDAP://<dn>" the entry with that dn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace System.DirectoryServices
{
    /// <summary>
    /// Attribute values by name, names compared ignoring case.
    /// </summary>
    class LdifEntry : Dictionary<string, List<string>>
    {
        public string dn;

        public LdifEntry() : base(StringComparer.OrdinalIgnoreCase)
        {
        }

        /// <summary>
        /// Reads the entries of the file: "name: value" and "name:: base64" lines, a leading space
        /// continues the line before, blank lines end an entry, '#' starts a comment.
        /// </summary>
        public static List<LdifEntry> load()
        {
            string fileName = Environment.GetEnvironmentVariable("DIRECTORY_LDIF_FILE");
            if (String.IsNullOrEmpty(fileName)) throw new InvalidOperationException("DIRECTORY_LDIF_FILE does not name a directory file");

            List<string> lines = new List<string>();
            foreach (string line in File.ReadAllLines(fileName)) {
                if (line.StartsWith(" ") && lines.Count > 0) {
                    lines[lines.Count - 1] += line.Substring(1);
                } else if (!line.StartsWith("#")) {
                    lines.Add(line);
                }
            }

            List<LdifEntry> entries = new List<LdifEntry>();
            LdifEntry entry = null;
            foreach (string line in lines) {
                if (line.Trim().Length == 0) {
                    entry = null;
                    continue;
                }
                int colon = line.IndexOf(':');
                string name = line.Substring(0, colon);
                string value = line.Substring(colon + 1);
                if (value.StartsWith(":")) {
                    value = Encoding.UTF8.GetString(Convert.FromBase64String(value.Substring(1).Trim()));
                } else {
                    value = value.TrimStart();
                }
                if (entry == null) {
                    if (!name.Equals("dn", StringComparison.OrdinalIgnoreCase)) throw new InvalidDataException("An LDIF entry must begin with its dn: " + line);
                    entry = new LdifEntry() { dn = value };
                    entries.Add(entry);
                    continue;
                }
                List<string> values;
                if (!entry.TryGetValue(name, out values)) entry.Add(name, values = new List<string>());
                values.Add(value);
            }
            return entries;
        }

        public bool isBelow(string baseDn)
        {
            return baseDn.Length == 0 || dn.Equals(baseDn, StringComparison.OrdinalIgnoreCase) || dn.EndsWith("," + baseDn, StringComparison.OrdinalIgnoreCase);
        }
    }

    public class PropertyValueCollection
    {
        private List<string> m_Values;

        internal PropertyValueCollection(List<string> values)
        {
            m_Values = values;
        }

        /// <summary>
        /// null without a value, the value itself with one, all of them with more.
        /// </summary>
        public object Value
        {
            get {
                if (m_Values.Count == 0) return null;
                if (m_Values.Count == 1) return m_Values[0];
                return m_Values.ToArray<object>();
            }
        }
    }

    public class PropertyCollection
    {
        private LdifEntry m_Entry;

        internal PropertyCollection(LdifEntry entry)
        {
            m_Entry = entry;
        }

        public int Count { get { return m_Entry.Count; } }

        public PropertyValueCollection this[string propertyName]
        {
            get {
                List<string> values;
                return new PropertyValueCollection(m_Entry.TryGetValue(propertyName, out values) ? values : new List<string>());
            }
        }
    }

    public class DirectoryEntry
    {
        internal LdifEntry entry;

        public DirectoryEntry(string path)
        {
            const string prefix = "LDAP://";
            if (!path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)) throw new NotSupportedException("Unsupported directory path " + path);
            string dn = path.Substring(prefix.Length);
            if (dn.Equals("rootDSE", StringComparison.OrdinalIgnoreCase)) dn = "";

            entry = LdifEntry.load().FirstOrDefault(e => e.dn.Equals(dn, StringComparison.OrdinalIgnoreCase));
            if (entry == null) throw new DirectoryNotFoundException("There is no such object on the server: " + path);
        }

        public PropertyCollection Properties { get { return new PropertyCollection(entry); } }
    }
}
