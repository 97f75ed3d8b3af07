namespace InterProcess {
  /// <summary>
  /// Identifies the build. The value here is the one of a local build; a release build may stamp
  /// its own id into this file.
  /// </summary>
  public static class Build {
    public const string buildId = "local";
  }
}
