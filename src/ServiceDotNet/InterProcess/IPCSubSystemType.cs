/*
 * Holds the same subsystem names and values as InterProcess.IPCSubSystemType, in a separate
 * namespace.
 */
namespace ServiceDotNet.InterProcess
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
