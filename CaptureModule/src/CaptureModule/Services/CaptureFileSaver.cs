namespace CaptureModule.Services
{
    /// <summary>
    /// Saves a finished capture to a file.
    /// </summary>
    public class CaptureFileSaver
    {
    }
}
