namespace torneTec.Common.Foundation.FundamentalTypes
{
  /// <summary>
  ///   Holds two values.
  /// </summary>
  public record Pair<TFirst, TSecond>(TFirst First, TSecond Second);
}
