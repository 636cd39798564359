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
    /// Both accessors have empty bodies, so subscribing or unsubscribing never touches
    /// progressHandler.
    /// </summary>
    public event Analyser.ProgressHandler Progress
    {
      add { }
      remove { }
    }
    private Analyser.ProgressHandler progressHandler;
    private VideoTrack video;
    private TSreader reader;
    /// <summary>
    /// Keyed by a long position, the same kind of value GetTracks and CountTracks take.
    /// </summary>
    private Dictionary<long, TrackDictionary> trackDictionaries;

    public Analyser() { }
    public Analyser(VideoTrack video) { }

    /// <summary>
    /// As written, this returns false for every track.
    /// </summary>
    public bool Open(VideoTrack video) { return false; }

    public void CreateMediaInfo(PacketSize packetSize) { }

    protected void CreateMediaInfo(bool includeAllAudio, PacketSize packetSize) { }

    public void RunQuickScan() { }

    public void Run() { }

    /// <summary>
    /// cntSteps is the number of progress steps to run; SetSteps takes the same kind of count.
    /// </summary>
    public void Run(int cntSteps) { }

    private void SetSteps(int steps) { }

    private void ReportProgress(int progress) { }

    private TrackDictionary GetTracks(long position) { return null; }

    private void ScanStreams(TSreader reader) { }

    private void ScanTracks(TSreader reader) { }

    private void ScanFrames(TSreader reader, IFrameChecker frameChecker) { }

    private void ScanFramesQuick(TSreader reader, IFrameChecker frameChecker) { }

    /// <summary>
    /// Looks for the track between startPos and endPos; as written, it always returns 0.
    /// </summary>
    private long FindPosition(TSreader reader, Track track, long startPos, long endPos) { return 0; }

    private void ScanTimestamps(TSreader reader) { }

    private int CountTracks(long position, TrackDictionary dict) { return 0; }

    private void Reset() { }

    public void Clean() { }

    public override string ToString() { return null; }

    private void CloseReader() { }

    private void ClearTracks() { }

    private void ClearVideo() { }
  }
  #endregion
}
