namespace torneTec.Common.CorePlatformManagement.COMAccess
{
  using torneTec.Common.CorePlatformManagement.ConnectionHandling;
  using torneTec.Common.CorePlatformManagement.Operations;
  using torneTec.Common.CorePlatformManagement.Operations.Platform;
  using torneTec.Common.Foundation.BasicDataStructureInterfaces;
  using torneTec.Common.Foundation.FundamentalTypes;
  using System.Collections.Generic;
  using System.Linq;
  using System.Net;
  using System.Runtime.InteropServices;

  /// <summary>
  ///   Provides operations for CorePlatformManagement.
  /// </summary>
  [Guid("255A95DE-5476-4882-894F-970A5CB86401")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComSourceInterfaces(typeof(IOperations))]
  public class Operations : IOperations
  {
    /// <summary>
    ///   Creates a new platform handle represented by a <see cref="ConnectionHandling.Platform"/> instance. The connection parameters of the platform handle instance are set up with the given IP address list. The product family type is used to set the communication protocol. The DS1006 platform is accessed using the DAA protocol, all other platforms are accessed using HBC protocol. Note: As per the platform hardware, the IP address list shall contain at least one element.
    /// </summary>
    public bool CreatePlatformHandle(IEnumerable<string> ipAddresses, ProductFamily type, out System.IDisposable platform)
    {
      // IPAddress.Parse runs lazily inside Select, so a malformed address throws during handle
      // creation and reaches the caller as an exception, not as a false return. An empty list is
      // passed through unchecked.
      platform = CorePlatformManager.CreatePlatformHandle(ipAddresses.Select(IPAddress.Parse), type);
      // Always true here; any failure surfaces as an exception from the parse or the handle
      // creation.
      return true;
    }

    /// <summary>
    ///   Updates the platform handle instance with currently available data from the connected platform.
    /// </summary>
    public bool ScanForPlatform(System.IDisposable platform, bool complete)
    {
      // Only the success flag of the scan result reaches the COM caller; any further detail in the
      // result is dropped.
      return CorePlatformManager.ScanForPlatform(platform, complete).Succeeded;
    }

    /// <summary>
    ///   Gets the list of ids for all loaded applications.
    /// </summary>
    public bool GetApplicationIds(System.IDisposable platformHandle, out IEnumerable<ulong> applicationIds)
    {
      // Out parameters get a value first so the early false return leaves null rather than stale
      // data.
      applicationIds = null;

      Pair<TorneTec.Hbc.Data.IResult, IEnumerable<ulong>> result =
        RealTimeApplicationManager.GetApplicationIds(platformHandle);

      if (!result.First.Succeeded)
        return false;

      applicationIds = result.Second;

      return true;
    }

    /// <summary>
    ///   Gets information about an application.
    /// </summary>
    public bool GetApplicationState(System.IDisposable platformHandle, ulong applicationId, out int state)
    {
      // Zero is returned on failure, and zero is not one of the ApplicationState constants.
      state = 0;

      Pair<TorneTec.Hbc.Data.IResult, IFunction<string, object>> result =
        RealTimeApplicationManager.GetApplicationInformation(platformHandle, applicationId);

      if (!result.First.Succeeded)
        return false;

      // Assumes the information function yields a boxed int under the key "State"; any other type
      // makes this unboxing cast throw.
      state = (int) result.Second.Apply("State");

      return true;
    }

    /// <summary>
    ///   Gets the list of ids for all application parts.
    /// </summary>
    public bool GetApplicationPartIds(System.IDisposable platformHandle, ulong applicationId, out IEnumerable<uint> applicationPartIds)
    {
      applicationPartIds = null;

      Pair<TorneTec.Hbc.Data.IResult, IEnumerable<uint>> result =
        RealTimeApplicationManager.GetApplicationPartIds(platformHandle, applicationId);

      if (!result.First.Succeeded)
        return false;

      applicationPartIds = result.Second;

      return true;
    }

    /// <summary>
    ///   Returns the currently loaded application by RTA.
    /// </summary>
    public bool GetLoadedApplication(System.IDisposable platformHandle, string rtaFile, out ulong applicationId)
    {
      // Zero stands for no application when the lookup fails, so callers must check the return
      // value before using the id.
      applicationId = 0;

      Pair<TorneTec.Hbc.Data.IResult, ulong> result =
        RealTimeApplicationManager.GetLoadedApplication(platformHandle, rtaFile);

      if (!result.First.Succeeded)
        return false;

      applicationId = result.Second;

      return true;
    }
  }
}
