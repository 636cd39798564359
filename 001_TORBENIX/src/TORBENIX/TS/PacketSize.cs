/*
 * Packet lengths in bytes: 188 plain, 192 with a 4-byte prefix, 204 with 16 trailing bytes.
 */
namespace TORBENIX.TS
{
  public enum PacketSize
  {
    TS = 188,
    M2TS = 192,
    FEC = 204
  }
}
