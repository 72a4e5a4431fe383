/*
 * A MEF-exported class that holds one read-only DeviceMonitor reference.
 */
using System.ComponentModel.Composition;
using Infrastructure.Services;

namespace CaptureModule.Services
{
  [Export]
  public class UsbDetectionServiceInitializer
  {
    private readonly DeviceMonitor deviceMonitor;
  }
}
