/*
 * Describes the running program and its host: application name, four-part assembly version,
 * process id and build id, plus user name, machine name and platform. ClientInfo and ServerInfo
 * are filled from the same application and machine parts, and every call builds new objects
 * instead of caching them.
 */
using InterProcess.Types;
using System.Reflection;
using System.Collections.Generic;
using System.Diagnostics;
using System;


namespace InterProcess {
  public class DataHelpers {
    public static PlatformInfo myPlatformInfo() {
      PlatformInfo platformInfo = new PlatformInfo();
      platformInfo.setType(Utilities.Platform_Helper.platform());
      // The platform type comes from Utilities.Platform_Helper, while the detail is always the
      // fixed text ".NET".
      platformInfo.setDetail(".NET");
      return platformInfo;
    }

    public static ApplicationVersion myApplicationVersion() {
      Version? version = Assembly.GetExecutingAssembly().GetName().Version;
      return new ApplicationVersion(new List<uint>() { (uint)version.Major, (uint)version.Minor, (uint)version.Build, (uint)version.Revision });
    }

    public static ApplicationInfo myApplicationInfo() {
      // Name and version are read from the executing assembly, and the id from the current
      // process.
      return new ApplicationInfo(Assembly.GetExecutingAssembly().GetName().Name, myApplicationVersion(), Process.GetCurrentProcess().Id, Build.buildId);
    }

    public static MachineInfo myMachineInfo() {
      return new MachineInfo(Environment.UserName, Environment.MachineName, myPlatformInfo());
    }

    public static ClientInfo myClientInfo() {
      ClientInfo info = new ClientInfo();
      info.setApplication(myApplicationInfo());
      info.setMachine(myMachineInfo());
      return info;
    }

    public static ServerInfo myServerInfo() {
      ServerInfo info = new ServerInfo();
      info.setApplication(myApplicationInfo());
      info.setMachine(myMachineInfo());
      return info;
    }
  }
}
