namespace torneTec.Common.CorePlatformManagement.COMAccess
{
  using torneTec.Common.CorePlatformManagement.Operations;
  using torneTec.Common.CorePlatformManagement.Operations.Platform;
  using System.Collections.Generic;
  using System.Runtime.InteropServices;

  /// <summary>
  ///   Provides operations for CorePlatformManagement.
  /// </summary>
  [Guid("0B88384E-8798-41D8-BBA5-3A17B5897835")]
  public interface IOperations
  { 
    /// <summary>
    ///   Creates a new platform handle represented by a <see cref="Platform"/> instance. The connection parameters of the platform handle instance are set up with the given IP address list. The product family type is used to set the communication protocol. The DS1006 platform is accessed using the DAA protocol, all other platforms are accessed using HBC protocol. Note: As per the platform hardware, the IP address list shall contain at least one element.
    /// </summary>
    bool CreatePlatformHandle(IEnumerable<string> ipAddresses, ProductFamily type, out System.IDisposable platform);

    /// <summary>
    ///   Updates the platform handle instance with currently available data from the connected platform.
    /// </summary>
    bool ScanForPlatform(System.IDisposable platform, bool complete);

    /// <summary>
    ///   Gets the list of ids for all loaded applications.
    /// </summary>
    bool GetApplicationIds(System.IDisposable platformHandle, out IEnumerable<ulong> applicationIds);

    /// <summary>
    ///   Gets information about an application.
    /// </summary>
    bool GetApplicationState(System.IDisposable platformHandle, ulong applicationId, out int state);

    /// <summary>
    ///   Gets the list of ids for all application parts.
    /// </summary>
    bool GetApplicationPartIds(System.IDisposable platformHandle, ulong applicationId, out IEnumerable<uint> applicationPartIds);

    /// <summary>
    ///   Returns the currently loaded application by RTA.
    /// </summary>
    bool GetLoadedApplication(System.IDisposable platformHandle, string rtaFile, out ulong applicationId);
  }
}
