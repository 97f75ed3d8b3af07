namespace InterProcess
{
  /// <summary>
  /// Commands of the Control subsystem, in the order of ControlCommandId_Helper.
  /// </summary>
  public enum ControlCommandId : int
  {
    Unknown = 0,
    Status,
    UpdateConfig,
    QueryConfig
  }
}
