using System.Windows.Controls;

namespace CaptureModule.Views
{
  /// <summary>
  /// Interaction logic for IndeterminateProgressBar.xaml
  /// </summary>
  public class IndeterminateProgressBar : UserControl
  {
  }
}
