/*
 * Application status codes as integer constants; Undefined is -1 and the other states take 2
 * through 5.
 */
namespace torneTec.Common.CorePlatformManagement.COMAccess
{
  using System.Runtime.InteropServices;

  /// <summary>
  ///   Provides status values for applications.
  /// </summary>
  [Guid("507FB9B5-E224-422E-ACB8-4C1221C10027")]
  public static class ApplicationState
  {
    /// <summary>
    /// Stays apart from the positive states 2 through 5.
    /// </summary>
    public const int Undefined = -1;

    public const int Ready = 2;

    public const int Running = 3;

    public const int Stopped = 4;

    public const int Terminated = 5;
  }
}
