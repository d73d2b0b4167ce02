namespace TorneTec.Hbc.Data
{
  /// <summary>
  ///   Tells whether an operation succeeded.
  /// </summary>
  public interface IResult
  {
    /// <summary>
    ///   Gets whether the operation succeeded.
    /// </summary>
    bool Succeeded { get; }
  }

  /// <summary>
  ///   The result of an operation.
  /// </summary>
  public record Result(bool Succeeded) : IResult;
}
