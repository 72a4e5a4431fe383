using System.ComponentModel.Composition;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infrastructure.Services
{
    /// <summary>
    /// Watches for capture adapters being plugged in or removed.
    /// </summary>
    public class DeviceMonitor
    {
    }

    /// <summary>
    /// A view that the main window shows as one of its tabs.
    /// </summary>
    public interface IWorkflowTabView
    {
        /// <summary>
        /// The tab's heading.
        /// </summary>
        string ItsTitle { get; }
    }

    /// <summary>
    /// The IEEE 802.11 frame supertypes: management, control and data.
    /// </summary>
    public enum IEEE80211FrameSupertypeEnumeration
    {
    }

    /// <summary>
    /// The IEEE 802.11 frame types within a supertype.
    /// </summary>
    public enum IEEE80211FrameTypeEnumeration
    {
    }
}

namespace Infrastructure.ViewModels
{
    /// <summary>
    /// Shows the progress of long work to the user.
    /// </summary>
    [Export]
    public class ProgressNotificationViewModel
    {
    }

    /// <summary>
    /// Reports the progress of loading packets.
    /// </summary>
    [Export]
    public class LoadingProgressNotifier
    {
    }

    /// <summary>
    /// Reports the progress of one piece of work.
    /// </summary>
    public class ProgressNotifier : System.IProgress<float>
    {
        /// <summary>
        /// The latest progress, from 0 to 1.
        /// </summary>
        public float ItsValue { get; private set; }

        public void Report(float value)
        {
            ItsValue = value;
        }
    }
}

namespace Infrastructure.Views
{
    /// <summary>
    /// Shows the progress notifications.
    /// </summary>
    [Export]
    public class ProgressView : UserControl
    {
    }

    /// <summary>
    /// Lists the capture files opened lately.
    /// </summary>
    [Export]
    public class RecentFilesView : UserControl
    {
    }
}

namespace ParserLibInterface
{
    /// <summary>
    /// One parsed packet.
    /// </summary>
    public interface IPacketDescriptor
    {
    }
}

namespace ParserLibWrapper
{
    /// <summary>
    /// Wraps the parser library that reads packets.
    /// </summary>
    public class Wrapper
    {
    }
}

namespace RalnoVan.Infrastructure
{
    /// <summary>
    /// Reports the progress of a live capture.
    /// </summary>
    public class CapturingProgressNotifier
    {
    }

    /// <summary>
    /// Reports the progress of processing loaded packets.
    /// </summary>
    public class ProcessingProgressNotifier
    {
    }
}

namespace RalnoVan.Infrastructure.Interfaces
{
    /// <summary>
    /// Reads and writes the program's settings.
    /// </summary>
    public interface IAppSettingsAccessor
    {
    }

    /// <summary>
    /// Checks text that the user entered.
    /// </summary>
    public interface IValidator
    {
    }
}

namespace RalnoVan.Infrastructure.Services
{
    /// <summary>
    /// Brushes shared across the program's views.
    /// </summary>
    public static class GlobalResourceDictionary
    {
        public static readonly SolidColorBrush LeftPanelSortingColor = Freeze(new SolidColorBrush(Color.FromRgb(0x3A, 0x8F, 0xD6)));

        private static SolidColorBrush Freeze(SolidColorBrush brush)
        {
            brush.Freeze();
            return brush;
        }
    }
}

namespace RalnoVan.Infrastructure.Windows.UI
{
    /// <summary>
    /// The text box in which the user types a search.
    /// </summary>
    public class SearchTextBox : System.Windows.Controls.TextBox
    {
    }
}

namespace RalnoVan.Infrastructure.ViewModels
{
    /// <summary>
    /// The project's name for the view model base class.
    /// </summary>
    public abstract class NotificationObject : Microsoft.Practices.Prism.ViewModel.NotificationObject
    {
    }
}

namespace RalnoVan.Infrastructure.Windows.Interfaces
{
    /// <summary>
    /// The view model of a dashboard tab.
    /// </summary>
    public interface IDashboardView
    {
    }
}

namespace RalnoVan.Infrastructure.Windows.Services
{
    /// <summary>
    /// Opens the dashboard after a crash to recover the capture.
    /// </summary>
    public class CrashRecoveryDashboardNavigator
    {
    }

    /// <summary>
    /// Keeps a data grid's column settings.
    /// </summary>
    public class DataGridSettingsHandler
    {
    }
}

namespace RalnoVan.Leanalytics.Interfaces
{
    /// <summary>
    /// Logs how the program is used.
    /// </summary>
    public interface ILeanalyticsLogger
    {
    }
}

namespace RalnoVan.ReportBuilder.Models
{
    /// <summary>
    /// A control that hosts report controls.
    /// </summary>
    public interface IReportControlsHost
    {
    }

    /// <summary>
    /// A part that contributes to a report.
    /// </summary>
    public interface IReportDelegate
    {
    }
}
