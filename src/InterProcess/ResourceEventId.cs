/*
 * Resource event codes; Unknown, at zero, is the only member.
 */
namespace InterProcess
{
  public enum ResourceEventId : int
  {
    Unknown = 0,
  }
}
