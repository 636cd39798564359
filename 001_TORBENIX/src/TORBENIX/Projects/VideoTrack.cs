/*
 * Wraps the file name of a recording; the file itself isn't opened here.
 */
namespace TORBENIX.Projects
{
  public class VideoTrack
  {
    private string fileName;

    public VideoTrack(string fileName) { this.fileName = fileName; }

    public string FileName
    {
      get { return fileName; }
    }
  }
}
