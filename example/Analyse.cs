/*
 * Analyses the file named by the first argument, printing progress in percent and then the result
 * or the failure reason.
 */
#:project ../TORBENIX.csproj
using TORBENIX.Editor;
using TORBENIX.Projects;

Analyser analyser = new Analyser();
if (!analyser.Open(new VideoTrack(args[0])))
  Console.WriteLine(args[0] + " is not a transport stream");
else
  try
  {
    analyser.Progress += (sender, progress) => Console.WriteLine(progress + "%");
    analyser.Run(10);
    Console.WriteLine(analyser);
  }
  catch (AnalyzerException e)
  {
    Console.WriteLine(e.Reason);
  }
// Clean runs whether or not the file opened.
analyser.Clean();
