/*
 * Counts a packet as a key frame when it has an adaptation field that sets the random access
 * indicator.
 */
namespace TORBENIX.TS
{
  public class RandomAccessChecker : IFrameChecker
  {
    public bool IsKeyFrame(byte[] packet)
    {
      return (packet[3] & 0x20) != 0 && packet[4] > 0 && (packet[5] & 0x40) != 0;
    }
  }
}
