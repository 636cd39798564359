/*
 * Holds one elementary stream of a recording, identified by its PID and stream type. Its frame and
 * key-frame counters are set from outside and printed by ToString.
 */
namespace TORBENIX.Projects
{
  public class Track
  {
    private int streamType;
    private int pid;
    private int frames;
    private int keyFrames;

    public Track(int streamType, int pid)
    {
      this.streamType = streamType;
      this.pid = pid;
    }

    public int StreamType
    {
      get { return streamType; }
    }

    public int Pid
    {
      get { return pid; }
    }

    public int Frames
    {
      get { return frames; }
      set { frames = value; }
    }

    public int KeyFrames
    {
      get { return keyFrames; }
      set { keyFrames = value; }
    }

    public bool IsVideo
    {
      // Classifies by the MPEG transport stream_type code; a code in neither list counts as
      // neither video nor audio.
      get { return streamType is 0x01 or 0x02 or 0x1B or 0x24; }
    }

    public bool IsAudio
    {
      get { return streamType is 0x03 or 0x04 or 0x0F or 0x11 or 0x81; }
    }

    public override string ToString()
    {
      return string.Format("PID {0} type 0x{1:X2}: {2} frames, {3} key frames", pid, streamType, frames, keyFrames);
    }
  }
}
