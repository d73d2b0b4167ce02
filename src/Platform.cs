namespace torneTec.Common.CorePlatformManagement.ConnectionHandling
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Net;
  using System.Net.Sockets;

  /// <summary>
  ///   A platform handle: its boards' addresses, the protocol that reaches them and its last scan.
  /// </summary>
  public record Platform(IList<IPAddress> Addresses, Protocol Protocol) : IDisposable
  {
    /// <summary>
    ///   Gets the applications of the last successful scan; null before any.
    /// </summary>
    public List<RealTimeApplication> Applications { get; private set; }

    /// <summary>
    ///   Reads the lines <c>id state partIds rtaFile</c> of the first board, or of all for a
    ///   complete scan; false when a board does not answer.
    /// </summary>
    public bool Scan(bool complete)
    {
      var applications = new List<RealTimeApplication>();
      try
      {
        foreach (IPAddress address in complete ? Addresses : Addresses.Take(1))
        {
          using var client = new TcpClient();
          client.Connect(address, (int) Protocol);
          using var reader = new StreamReader(client.GetStream());
          for (string line; (line = reader.ReadLine()) != null;)
          {
            string[] fields = line.Split(' ', 4);
            applications.Add(new(ulong.Parse(fields[0]), int.Parse(fields[1]), fields[2].Split(',').Select(uint.Parse).ToList(), fields[3]));
          }
        }
      }
      catch (SocketException)
      {
        return false;
      }

      Applications = applications;
      return true;
    }

    /// <summary>
    ///   Drops the scanned data.
    /// </summary>
    public void Dispose() => Applications = null;
  }
}
