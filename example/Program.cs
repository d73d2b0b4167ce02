/*
 * Walks a COM caller's sequence once: build a handle from the addresses and family, scan it, print
 * each application's state and part ids, then look up the application loaded from the RTA file.
 * Every query reads what the scan stored on the handle, so the scan has to come first.
 */
namespace torneTec.Common.CorePlatformManagement.Example
{
  using torneTec.Common.CorePlatformManagement.COMAccess;
  using torneTec.Common.CorePlatformManagement.Operations.Platform;
  using System;

  /// <summary>
  ///   Does a COM caller's part. Arguments: addresses (comma-separated), product family, RTA file.
  /// </summary>
  internal static class Program
  {
    private static void Main(string[] args)
    {
      IOperations operations = new Operations();
      // Enum.Parse throws for an unknown family name, and the addresses are split on commas only.
      operations.CreatePlatformHandle(args[0].Split(','), Enum.Parse<ProductFamily>(args[1]), out IDisposable platform);
      if (!operations.ScanForPlatform(platform, true))
      {
        Console.WriteLine("The scan failed.");
        return;
      }

      operations.GetApplicationIds(platform, out var applicationIds);
      foreach (ulong applicationId in applicationIds)
      {
        operations.GetApplicationState(platform, applicationId, out int state);
        operations.GetApplicationPartIds(platform, applicationId, out var partIds);
        Console.WriteLine($"{applicationId}: state {state}, parts {string.Join(",", partIds)}");
      }

      Console.WriteLine(operations.GetLoadedApplication(platform, args[2], out ulong loaded)
        ? $"Application {loaded} is loaded from {args[2]}."
        : $"No application is loaded from {args[2]}.");
    }
  }
}
