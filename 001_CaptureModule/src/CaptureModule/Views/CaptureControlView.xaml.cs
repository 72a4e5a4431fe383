using System.ComponentModel.Composition;
using System.Windows.Controls;

namespace CaptureModule.Views
{
  [Export(typeof(CaptureControlView))]
  public class CaptureControlView : UserControl
  {
    internal RadioButton TwoGhz;
    internal RadioButton FiveGhz;
    /// <summary>
    /// Below, None and Above choose the secondary-channel position, set apart from the band buttons
    /// TwoGhz and FiveGhz.
    /// </summary>
    internal RadioButton Below;
    internal RadioButton None;
    internal RadioButton Above;
  }
}
