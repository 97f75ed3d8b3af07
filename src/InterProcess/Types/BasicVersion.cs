using System;
using System.Collections.Generic;

namespace InterProcess.Types {
  /*!
   * \class BasicVersion
   * \brief Version made of unsigned parts, e.g. 1.0.0, compared part by part from the left
   */
  public class BasicVersion {
    private List<uint> m_Tokens;

    /*! The empty version, lower than any other */
    public BasicVersion() {
      m_Tokens = new List<uint>();
    }
    public BasicVersion(BasicVersion o) {
      m_Tokens = new List<uint>(o.m_Tokens);
    }
    /*! size parts, each set to defaultValue */
    public BasicVersion(int size, uint defaultValue = 0) {
      m_Tokens = new List<uint>();
      for (int i = 0; i < size; i++) {
        m_Tokens.Add(defaultValue);
      }
    }
    /*! One part only */
    public BasicVersion(uint value) {
      m_Tokens = new List<uint>() { value };
    }
    public BasicVersion(IList<uint> tokens) {
      m_Tokens = new List<uint>(tokens);
    }

    public uint this[int index] {
      get { return m_Tokens[index]; }
    }

    public string toString(char sep = '.') {
      return string.Join(sep, m_Tokens);
    }

    /// <summary>
    /// An empty string gives the empty version; a part that is not a number reads as 0.
    /// </summary>
    static public BasicVersion fromString(string str, char sep = '.') {
      var ret = new BasicVersion();
      if (string.IsNullOrEmpty(str)) {
        return ret;
      }
      foreach (var token in str.Split(sep)) {
        uint v;
        uint.TryParse(token, out v);
        ret.m_Tokens.Add(v);
      }
      return ret;
    }

    /*! The first parts parts, padded with 0 when this version is shorter */
    public BasicVersion toVersion(int parts) {
      var ret = new BasicVersion(parts);
      for (int i = 0; i < parts && i < m_Tokens.Count; i++) {
        ret.m_Tokens[i] = m_Tokens[i];
      }
      return ret;
    }

    /// <summary>
    /// Parts are compared from the left; when one version is a prefix of the other, the shorter
    /// one is lower, so 3 &lt; 3.0 &lt; 3.0.1 &lt; 4 and the empty version is the lowest.
    /// </summary>
    public int compare(BasicVersion o) {
      for (int i = 0; i < m_Tokens.Count && i < o.m_Tokens.Count; i++) {
        if (m_Tokens[i] != o.m_Tokens[i]) {
          return m_Tokens[i] < o.m_Tokens[i] ? -1 : 1;
        }
      }
      return m_Tokens.Count.CompareTo(o.m_Tokens.Count);
    }

    public static bool operator <(BasicVersion a, BasicVersion b) { return a.compare(b) < 0; }
    public static bool operator >(BasicVersion a, BasicVersion b) { return a.compare(b) > 0; }
    public static bool operator <=(BasicVersion a, BasicVersion b) { return a.compare(b) <= 0; }
    public static bool operator >=(BasicVersion a, BasicVersion b) { return a.compare(b) >= 0; }
    // A number stands for the one-part version, e.g. version >= 18.
    public static bool operator <(BasicVersion a, uint b) { return a < new BasicVersion(b); }
    public static bool operator >(BasicVersion a, uint b) { return a > new BasicVersion(b); }
    public static bool operator <=(BasicVersion a, uint b) { return a <= new BasicVersion(b); }
    public static bool operator >=(BasicVersion a, uint b) { return a >= new BasicVersion(b); }

    public override bool Equals(object o) {
      return o is BasicVersion v && compare(v) == 0;
    }
    public override int GetHashCode() {
      int hash = 0;
      foreach (var t in m_Tokens) {
        hash = hash * 31 + (int)t;
      }
      return hash;
    }
  }
}
