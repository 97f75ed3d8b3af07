/*
 * Integer codes that name the subsystems, counting up from Unknown at zero.
 */
namespace InterProcess
{
  public enum IPCSubSystemType : int
  {
    Unknown = 0,
    Service,
    Control,
    Storage,
    FastStorage,
    Resource,
    Comm,
    HPCPack,
    HPCCloudQueue
  }
}
