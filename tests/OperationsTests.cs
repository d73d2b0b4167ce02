namespace torneTec.Common.CorePlatformManagement.Tests
{
  using torneTec.Common.CorePlatformManagement.COMAccess;
  using torneTec.Common.CorePlatformManagement.ConnectionHandling;
  using torneTec.Common.CorePlatformManagement.Operations.Platform;
  using torneTec.Common.CorePlatformManagement.Stubs;
  using System;
  using System.Net;
  using Xunit;

  public class OperationsTests
  {
    private readonly Operations operations = new();

    private readonly IDisposable scanned;

    /// <summary>
    /// xUnit builds a new instance for each test, so a handle that one test disposes does not reach
    /// the others.
    /// </summary>
    public OperationsTests() => operations.ScanForPlatform(scanned = Handle("127.0.0.2"), false);

    /// <summary>
    /// Runs once for the class, so each listener binds its address and port a single time.
    /// </summary>
    static OperationsTests()
    {
      Board.Serve(IPAddress.Parse("127.0.0.2"), Protocol.HBC, "7 3 1,2 model.rta", "8 4 3 other.rta");
      Board.Serve(IPAddress.Parse("127.0.0.3"), Protocol.HBC, "9 2 5 third.rta");
    }

    [Fact]
    public void CreatePlatformHandleThrowsOnMalformedAddress()
    {
      Assert.Throws<FormatException>(() => Handle("no address"));
    }

    [Fact]
    public void ScanForPlatformReadsFirstOrEveryBoardAndFailsWhenOneDoesNotAnswer()
    {
      var handle = Handle("127.0.0.2", "127.0.0.3");
      Assert.True(operations.ScanForPlatform(handle, false));
      operations.GetApplicationIds(handle, out var ids);
      Assert.Equal([7UL, 8UL], ids);
      Assert.True(operations.ScanForPlatform(handle, true));
      operations.GetApplicationIds(handle, out ids);
      Assert.Equal([7UL, 8UL, 9UL], ids);
      operations.CreatePlatformHandle(["127.0.0.2"], ProductFamily.DS1006, out handle);
      // The stubs serve only the HBC port, so the scan of this DS1006 handle is expected to fail.
      Assert.False(operations.ScanForPlatform(handle, false));
      Assert.False(operations.ScanForPlatform(Handle("127.0.0.2", "127.0.0.4"), true));
    }

    [Fact]
    public void GetApplicationIdsFailsBeforeAScanAndAfterDispose()
    {
      // A handle that was never scanned has no applications, so the query fails.
      Assert.False(operations.GetApplicationIds(Handle("127.0.0.3"), out var ids));
      Assert.True(operations.GetApplicationIds(scanned, out ids));
      Assert.Equal([7UL, 8UL], ids);
      scanned.Dispose();
      Assert.False(operations.GetApplicationIds(scanned, out ids));
    }

    [Fact]
    public void GetApplicationStateFailsForAnIdNotLoaded()
    {
      Assert.True(operations.GetApplicationState(scanned, 8, out int state));
      Assert.Equal(ApplicationState.Stopped, state);
      Assert.False(operations.GetApplicationState(scanned, 9, out state));
    }

    [Fact]
    public void GetApplicationPartIdsFailsForAnIdNotLoaded()
    {
      Assert.True(operations.GetApplicationPartIds(scanned, 7, out var partIds));
      Assert.Equal([1U, 2U], partIds);
      Assert.False(operations.GetApplicationPartIds(scanned, 9, out partIds));
    }

    [Fact]
    public void GetLoadedApplicationFailsForAnRtaFileNotLoaded()
    {
      Assert.True(operations.GetLoadedApplication(scanned, "other.rta", out ulong applicationId));
      Assert.Equal(8UL, applicationId);
      Assert.False(operations.GetLoadedApplication(scanned, "third.rta", out applicationId));
    }

    private IDisposable Handle(params string[] ipAddresses)
    {
      operations.CreatePlatformHandle(ipAddresses, ProductFamily.Other, out var handle);
      return handle;
    }
  }
}
