namespace torneTec.Common.CorePlatformManagement.Operations
{
  using torneTec.Common.CorePlatformManagement.ConnectionHandling;
  using torneTec.Common.Foundation.BasicDataStructureInterfaces;
  using torneTec.Common.Foundation.FundamentalTypes;
  using TorneTec.Hbc.Data;
  using System;
  using System.Collections.Generic;

  /// <summary>
  ///   Reads the applications of a handle's last scan; each query fails before any scan.
  /// </summary>
  public static class RealTimeApplicationManager
  {
    /// <summary>
    ///   Gets the ids of the loaded applications.
    /// </summary>
    public static Pair<IResult, IEnumerable<ulong>> GetApplicationIds(IDisposable platformHandle)
    {
      List<RealTimeApplication> applications = ((ConnectionHandling.Platform) platformHandle).Applications;
      return new(new Result(applications != null), applications?.ConvertAll(application => application.Id));
    }

    /// <summary>
    ///   Gets information on an application; fails for an id not loaded.
    /// </summary>
    public static Pair<IResult, IFunction<string, object>> GetApplicationInformation(IDisposable platformHandle, ulong applicationId) =>
      Find<IFunction<string, object>>(platformHandle, application => application.Id == applicationId, application => application);

    /// <summary>
    ///   Gets an application's part ids; fails for an id not loaded.
    /// </summary>
    public static Pair<IResult, IEnumerable<uint>> GetApplicationPartIds(IDisposable platformHandle, ulong applicationId) =>
      Find(platformHandle, application => application.Id == applicationId, application => application.PartIds);

    /// <summary>
    ///   Gets the id of the application loaded from an RTA file; fails where none is.
    /// </summary>
    public static Pair<IResult, ulong> GetLoadedApplication(IDisposable platformHandle, string rtaFile) =>
      Find(platformHandle, application => application.RtaFile == rtaFile, application => application.Id);

    private static Pair<IResult, T> Find<T>(IDisposable platformHandle, Predicate<RealTimeApplication> match, Func<RealTimeApplication, T> value)
    {
      RealTimeApplication application = ((ConnectionHandling.Platform) platformHandle).Applications?.Find(match);
      return new(new Result(application != null), application == null ? default : value(application));
    }
  }
}
