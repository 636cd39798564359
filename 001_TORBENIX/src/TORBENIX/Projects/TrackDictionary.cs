using System.Collections.Generic;

namespace TORBENIX.Projects
{
  /// <summary>
  /// A plain dictionary of Track objects keyed by an integer, adding no members.
  /// </summary>
  public class TrackDictionary : Dictionary<int, Track> { }
}
