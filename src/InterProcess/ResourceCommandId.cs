/*
 * Resource command codes; Unknown, at zero, is the only member.
 */
namespace InterProcess
{
  public enum ResourceCommandId : int
  {
    Unknown = 0,
  }
}
