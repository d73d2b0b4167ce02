// Stand-in for a platform board, a device that can't be had here. Arguments: an address, a
// protocol (DAA or HBC) and application lines "id state partIds rtaFile"; it answers every
// connection on the address and the protocol's port with the lines. The real wire protocols are
// not reproduced.
namespace torneTec.Common.CorePlatformManagement.Stubs
{
  using torneTec.Common.CorePlatformManagement.ConnectionHandling;
  using System;
  using System.IO;
  using System.Net;
  using System.Net.Sockets;
  using System.Threading.Tasks;

  /// <summary>
  ///   A stand-in board.
  /// </summary>
  public static class Board
  {
    /// <summary>
    ///   Starts serving the lines on the address and the protocol's port.
    /// </summary>
    public static void Serve(IPAddress address, Protocol protocol, params string[] lines)
    {
      var listener = new TcpListener(address, (int) protocol);
      listener.Start();
      Task.Run(async () =>
      {
        while (true)
        {
          using TcpClient client = await listener.AcceptTcpClientAsync();
          using var writer = new StreamWriter(client.GetStream());
          await writer.WriteAsync(string.Join('\n', lines));
        }
      });
    }

    private static void Main(string[] args)
    {
      Serve(IPAddress.Parse(args[0]), Enum.Parse<Protocol>(args[1]), args[2..]);
      Task.Delay(-1).Wait();
    }
  }
}
