/*
 * xUnit tests that run Analyser on a sample recording and check progress steps, per-PID counts,
 * quick scan, media info, M2TS input and failure reasons.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TORBENIX.Editor;
using TORBENIX.Projects;
using TORBENIX.TS;
using Xunit;

public class AnalyserTests
{
  [Fact]
  public void RunCountsFramesAndReportsProgress()
  {
    Analyser analyser = new Analyser(new VideoTrack("sample.ts"));
    List<int> progress = new List<int>();
    analyser.Progress += (sender, percent) => progress.Add(percent);
    analyser.Run(4);
    // Run(4) is expected to report in four equal steps of 25 percent.
    Assert.Equal(new[] { 25, 50, 75, 100 }, progress);
    Assert.Contains("PID 256 type 0x02: 25 frames, 3 key frames", analyser.ToString());
    Assert.Contains("PID 257 type 0x03: 3 frames", analyser.ToString());
    Assert.Contains("PID 258 type 0x03: 3 frames", analyser.ToString());
    analyser.Clean();
    // After Clean no track may remain, so no PID appears in the text.
    Assert.DoesNotContain("PID", analyser.ToString());
  }

  [Fact]
  public void QuickScanStopsAtFirstKeyFrame()
  {
    Analyser analyser = new Analyser(new VideoTrack("sample.ts"));
    analyser.RunQuickScan();
    // The quick scan must stop once the video PID has its first frame, which is also a key frame.
    Assert.Contains("PID 256 type 0x02: 1 frames, 1 key frames", analyser.ToString());
  }

  [Fact]
  public void MediaInfoListsFirstAudioTrackOnly()
  {
    Analyser analyser = new Analyser(new VideoTrack("sample.ts"));
    analyser.CreateMediaInfo(PacketSize.TS);
    Assert.Contains("PID 257", analyser.ToString());
    // PIDs 257 and 258 are both audio of type 0x03, yet only the first may appear in the media
    // info.
    Assert.DoesNotContain("PID 258", analyser.ToString());
  }

  [Fact]
  public void OpensAndRunsM2ts()
  {
    // Puts 4 zero bytes before each 188-byte packet, so the same counts must come out once the
    // reader drops the prefix.
    File.WriteAllBytes("sample.m2ts", File.ReadAllBytes("sample.ts").Chunk(188).SelectMany(packet => new byte[4].Concat(packet)).ToArray());
    Analyser analyser = new Analyser();
    Assert.True(analyser.Open(new VideoTrack("sample.m2ts")));
    analyser.Run();
    Assert.Contains("25 frames, 3 key frames", analyser.ToString());
  }

  [Fact]
  public void TellsWhyItFails()
  {
    // Text alone makes a file that Open must reject and that Run must report as NoTS.
    File.WriteAllText("text.ts", string.Concat(Enumerable.Repeat("no transport stream\n", 20)));
    Analyser analyser = new Analyser();
    Assert.False(analyser.Open(new VideoTrack("text.ts")));
    Assert.Equal(AnalyzerException.EReason.NoTS, Assert.Throws<AnalyzerException>(() => analyser.Run()).Reason);
    byte[] scrambled = File.ReadAllBytes("sample.ts");
    // Setting the top two bits of byte 3 in every packet marks each packet as scrambled, which Run
    // must report as EncryptedRecording.
    for (int i = 3; i < scrambled.Length; i += 188)
      scrambled[i] |= 0xC0;
    File.WriteAllBytes("scrambled.ts", scrambled);
    analyser = new Analyser(new VideoTrack("scrambled.ts"));
    Assert.Equal(AnalyzerException.EReason.EncryptedRecording, Assert.Throws<AnalyzerException>(() => analyser.Run()).Reason);
  }
}
