using System.Collections.Generic;

namespace InterProcess.Types {
  /*!
   * \class ApplicationVersion
   * \brief Helper class to maintain 3 part versions along with a build/branch and Meta information
   */
  public  class ApplicationVersion : BasicVersion {
    public ApplicationVersion() : base() {}
    public ApplicationVersion(BasicVersion o) : base(o) {}
    public ApplicationVersion(int size, uint defaultValue=0) : base(size, defaultValue) {}
    public ApplicationVersion(uint value) : base(value) {}
    public ApplicationVersion(IList<uint> tokens) : base(tokens) {}
    
    /// <summary>
    /// Parsing is left entirely to BasicVersion.fromString. Its result is then wrapped through the
    /// copy constructor, so sep and malformed input behave exactly as they do there.
    /// </summary>
    static public ApplicationVersion fromString(string str, char sep='.') {
      return new ApplicationVersion(BasicVersion.fromString(str, sep));
    }
  }
}
