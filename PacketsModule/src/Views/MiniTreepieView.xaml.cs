/*
 * Code-behind for a small treepie view. The constructor loads the XAML, and MEF then supplies a
 * TreepieViewModel through a private imported property. The view acts as both a report controls
 * host and a report delegate.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using RalnoVan.ReportBuilder.Models;
using SharedVisualizationModule.ViewModel;

namespace PacketsModule.Views
{
    /// <summary>
    /// Interaction logic for MiniTreepieView.xaml
    /// </summary>
    [Export]
    public partial class MiniTreepieView : UserControl, IReportControlsHost, IReportDelegate
    {
        public MiniTreepieView()
        {
            InitializeComponent();
        }

        public string ItsReportName { get; }

        [Import]
        private TreepieViewModel ViewModel { get; set; }
    }
}
