/*
 * String constants naming the three capture dashboard regions, each equal to its own identifier.
 */
namespace CaptureModule.Views
{
  public class CaptureDashboardRegionNames
  {
    public const string CaptureControlContentRegion = "CaptureControlContentRegion";
    public const string CaptureDetailsContentRegion = "CaptureDetailsContentRegion";
    public const string RecentFilesViewContentRegion = "RecentFilesViewContentRegion";
  }
}
