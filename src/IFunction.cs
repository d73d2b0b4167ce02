namespace torneTec.Common.Foundation.BasicDataStructureInterfaces
{
  /// <summary>
  ///   Maps an argument to a result.
  /// </summary>
  public interface IFunction<TArgument, TResult>
  {
    /// <summary>
    ///   Gets the result for the given argument.
    /// </summary>
    TResult Apply(TArgument argument);
  }
}
