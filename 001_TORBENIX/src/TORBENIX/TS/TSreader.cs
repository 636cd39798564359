/*
 * Reads a recording as fixed-size packets and returns only the 188-byte transport packet. It drops
 * the 4-byte M2TS prefix or the bytes after 188.
 */
using System.IO;

namespace TORBENIX.TS
{
  public class TSreader : FileStream
  {
    private PacketSize packetSize = PacketSize.TS;

    public TSreader(string fileName) : base(fileName, FileMode.Open, FileAccess.Read) { }

    public PacketSize PacketSize
    {
      get { return packetSize; }
      set { packetSize = value; }
    }

    public byte[] ReadPacket()
    {
      byte[] packet = new byte[(int)packetSize];
      // A short read at end of file gives null, not a partial packet.
      if (Read(packet, 0, packet.Length) < packet.Length)
        return null;
      return packetSize == PacketSize.M2TS ? packet[4..] : packet[..(int)PacketSize.TS];
    }
  }
}
