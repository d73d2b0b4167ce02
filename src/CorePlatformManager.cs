namespace torneTec.Common.CorePlatformManagement.Operations
{
  using torneTec.Common.CorePlatformManagement.ConnectionHandling;
  using torneTec.Common.CorePlatformManagement.Operations.Platform;
  using TorneTec.Hbc.Data;
  using System;
  using System.Collections.Generic;
  using System.Net;

  /// <summary>
  ///   Creates and scans platform handles.
  /// </summary>
  public static class CorePlatformManager
  {
    /// <summary>
    ///   Creates a platform handle; the DS1006 is reached using DAA, all other families using HBC.
    /// </summary>
    public static IDisposable CreatePlatformHandle(IEnumerable<IPAddress> ipAddresses, ProductFamily type) =>
      new ConnectionHandling.Platform([.. ipAddresses], type == ProductFamily.DS1006 ? Protocol.DAA : Protocol.HBC);

    /// <summary>
    ///   Reads the applications loaded on the handle's boards into it.
    /// </summary>
    public static IResult ScanForPlatform(IDisposable platform, bool complete) =>
      new Result(((ConnectionHandling.Platform) platform).Scan(complete));
  }
}
