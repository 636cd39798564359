/*
 * Answers for one raw packet whether it marks a key frame; each implementation decides how.
 */
namespace TORBENIX.TS
{
  public interface IFrameChecker
  {
    bool IsKeyFrame(byte[] packet);
  }
}
