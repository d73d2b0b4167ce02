namespace torneTec.Common.CorePlatformManagement.ConnectionHandling
{
  using torneTec.Common.Foundation.BasicDataStructureInterfaces;
  using System.Collections.Generic;

  /// <summary>
  ///   A real-time application loaded on a board.
  /// </summary>
  public record RealTimeApplication(ulong Id, int State, IEnumerable<uint> PartIds, string RtaFile) : IFunction<string, object>
  {
    /// <summary>
    ///   Gets the information under a key: "State" gives the state.
    /// </summary>
    public object Apply(string key) => key == "State" ? State : throw new KeyNotFoundException(key);
  }
}
