namespace torneTec.Common.CorePlatformManagement.ConnectionHandling
{
  /// <summary>
  ///   Provides the communication protocols; each value is the protocol's fixed port.
  /// </summary>
  public enum Protocol
  {
    DAA = 50100,

    HBC = 50101
  }
}
