namespace InterProcess
{
  /// <summary>
  /// Events of the Control subsystem; ControlEventId_Helper names only Unknown.
  /// </summary>
  public enum ControlEventId : int
  {
    Unknown = 0
  }
}
