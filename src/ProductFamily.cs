namespace torneTec.Common.CorePlatformManagement.Operations.Platform
{
  /// <summary>
  ///   Provides the product families of platforms.
  /// </summary>
  public enum ProductFamily
  {
    DS1006,

    Other
  }
}
