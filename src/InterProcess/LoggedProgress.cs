/*
 * Defines progress display styles and progress message kinds; ProgressType codes 0 to 10 match
 * LogLevel's names and values, and codes 11 onward add step counts, finish, exit code, memory,
 * time estimates and sub-progress controls.
 */
namespace InterProcess
{
  public enum ProgressStyle : int
  {
    Unknown = 0,
    Debug,
    Log,
    Progress,
    CFDProgress
  }

  public enum ProgressType : int
  {
    None = 0,
    Error = 1,
    Warning = 2,
    Message = 3,
    Informational = 4,
    LogInformational = 5,
    Debug = 6,
    Debug_L2 = 7,
    Debug_L3 = 8,
    Debug_L4 = 9,
    Debug_L5 = 10,
    TotalProgressSteps = 11,
    AddToTotalProgressSteps = 12,
    ProgressStep = 13,
    IncrementProgressSteps = 14,
    Finished = 15,
    ExitCode = 16,
    MemoryUsage = 17,
    DisableTimeEstimates = 18,
    EnableTimeEstimates = 19,
    AddSubProgress = 20,
    RemoveSubProgress = 21,
    Custom = 22
  }
}
