/*
 * Reads an MPEG transport stream file to build a table of its tracks and count their packets. Open
 * detects the packet size, then CreateMediaInfo parses the PAT and the first PMT into a track
 * table stored under key 0, the only key the scans read. The scans count payload-start packets per
 * track and key frames on video tracks. Open must run before any other call, and Clean releases
 * the reader.
 */
using System;
using System.Collections.Generic;
using TORBENIX.TS;
using TORBENIX.Projects;

namespace TORBENIX.Editor
{
  #region Analyser
  public class Analyser
  {
    public delegate void ProgressHandler(object sender, int progress);
    /// <summary>
    /// Subscribing adds the handler to, and unsubscribing removes it from,
    /// progressHandler.
    /// </summary>
    public event Analyser.ProgressHandler Progress
    {
      add { progressHandler += value; }
      remove { progressHandler -= value; }
    }
    private Analyser.ProgressHandler progressHandler;
    private VideoTrack video;
    private TSreader reader;
    private Dictionary<long, TrackDictionary> trackDictionaries;
    private int steps;

    public Analyser() { }
    public Analyser(VideoTrack video) { Open(video); }

    /// <summary>
    /// Returns false where the track's file is not a transport stream.
    /// </summary>
    public bool Open(VideoTrack video)
    {
      this.video = video;
      reader = new TSreader(video.FileName);
      // Keeps the first packet size, in enum order, at which two consecutive packets both begin
      // with the 0x47 sync byte; if none match, the reader keeps the last size tried.
      foreach (PacketSize packetSize in Enum.GetValues<PacketSize>())
      {
        reader.PacketSize = packetSize;
        reader.Position = 0;
        byte[] first = reader.ReadPacket(), second = reader.ReadPacket();
        if (second != null && first[0] == 0x47 && second[0] == 0x47)
          return true;
      }
      return false;
    }

    public void CreateMediaInfo(PacketSize packetSize) { CreateMediaInfo(false, packetSize); }

    protected void CreateMediaInfo(bool includeAllAudio, PacketSize packetSize)
    {
      reader.PacketSize = packetSize;
      reader.Position = 0;
      TrackDictionary tracks = new TrackDictionary();
      int pmt = -1;
      bool audio = false;
      byte[] p;
      while (tracks.Count == 0 && (p = reader.ReadPacket()) != null)
      {
        if (p[0] != 0x47)
          throw new AnalyzerException(AnalyzerException.EReason.NoTS);
        // The PID is the low 13 bits of bytes 1–2. s takes the payload to start at byte 4 with a
        // pointer field, so the section begins at 5 plus that pointer.
        int pid = (p[1] & 0x1F) << 8 | p[2], s = 5 + p[4], e;
        // Parses only payload-start packets on PID 0 or the PMT PID; while pmt is -1, every other
        // PID is skipped.
        if ((p[1] & 0x40) == 0 || pid != 0 && pid != pmt)
          continue;
        // s+3 plus the 12-bit section length, minus the 4-byte CRC, gives the offset where the CRC
        // begins.
        int end = s - 1 + ((p[s + 1] & 0x0F) << 8 | p[s + 2]);
        if (pid == 0)
        {
          // PAT entries are 4 bytes from s+8; entries with program number 0 are skipped, and the
          // first other entry gives the PMT PID.
          for (e = s + 8; e < end && pmt < 0; e += 4)
            if ((p[e] << 8 | p[e + 1]) != 0)
              pmt = (p[e + 2] & 0x1F) << 8 | p[e + 3];
          continue;
        }
        // Stream entries follow the program info block, each taking 5 bytes plus its own info
        // length.
        for (e = s + 12 + ((p[s + 10] & 0x0F) << 8 | p[s + 11]); e < end; e += 5 + ((p[e + 3] & 0x0F) << 8 | p[e + 4]))
        {
          Track track = new Track(p[e], (p[e + 1] & 0x1F) << 8 | p[e + 2]);
          // Without includeAllAudio only the first audio stream is kept; non-audio streams are
          // always added.
          if (includeAllAudio || !track.IsAudio || !audio)
            tracks.Add(track.Pid, track);
          audio |= track.IsAudio;
        }
      }
      if (tracks.Count == 0)
        throw new AnalyzerException(AnalyzerException.EReason.NoTS);
      trackDictionaries = new Dictionary<long, TrackDictionary> { { 0, tracks } };
      reader.Position = 0;
    }

    public void RunQuickScan()
    {
      CreateMediaInfo(true, reader.PacketSize);
      ScanFramesQuick(reader, new RandomAccessChecker());
    }

    public void Run() { Run(100); }

    public void Run(int cntSteps)
    {
      SetSteps(cntSteps);
      CreateMediaInfo(true, reader.PacketSize);
      ScanFrames(reader, new RandomAccessChecker());
    }

    private void SetSteps(int steps) { this.steps = steps; }

    private void ReportProgress(int progress) { progressHandler?.Invoke(this, progress); }

    private TrackDictionary GetTracks(long position) { return null; }

    private void ScanStreams(TSreader reader) { }

    private void ScanTracks(TSreader reader) { }

    private void ScanFrames(TSreader reader, IFrameChecker frameChecker)
    {
      for (int step = 1; step <= steps; step++)
      {
        // Each step scans up to the next fraction of the length, so 3 steps report 33, 66 and 100;
        // zero steps scan nothing.
        while (reader.Position < reader.Length * step / steps)
          ScanFramesQuick(reader, frameChecker);
        ReportProgress(100 * step / steps);
      }
    }

    private void ScanFramesQuick(TSreader reader, IFrameChecker frameChecker)
    {
      byte[] p;
      while ((p = reader.ReadPacket()) != null)
      {
        if ((p[1] & 0x40) == 0 || !trackDictionaries[0].TryGetValue((p[1] & 0x1F) << 8 | p[2], out Track track))
          continue;
        // Nonzero scrambling control bits mean the payload is encrypted.
        if ((p[3] & 0xC0) != 0)
          throw new AnalyzerException(AnalyzerException.EReason.EncryptedRecording);
        track.Frames++;
        if (track.IsVideo && frameChecker.IsKeyFrame(p))
        {
          track.KeyFrames++;
          // Returning at each key frame lets ScanFrames test its step boundary between key frames,
          // and ends RunQuickScan at the first one.
          return;
        }
      }
    }

    private long FindPosition(TSreader reader, Track track, long startPos, long endPos) { return 0; }

    private void ScanTimestamps(TSreader reader) { }

    private int CountTracks(long position, TrackDictionary dict) { return 0; }

    private void Reset() { }

    public void Clean()
    {
      reader.Close();
      reader = null;
      trackDictionaries = null;
      video = null;
    }

    public override string ToString()
    {
      if (trackDictionaries == null)
        return base.ToString();
      return video.FileName + Environment.NewLine + string.Join(Environment.NewLine, trackDictionaries[0].Values);
    }

    private void CloseReader() { }

    private void ClearTracks() { }

    private void ClearVideo() { }
  }
  #endregion
}
