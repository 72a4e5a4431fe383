/*
 * A user control exported for composition that implements IReportControlsHost. It registers
 * dependency properties for a selected BSSID, client device, ESSID group, subframe node and root
 * node, holds fields for several active-selection views and a group-type synchronizer, and
 * receives its view model through a private composition import.
 */
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Filters.Services;
using RalnoVan.Infrastructure.Events;
using RalnoVan.ReportBuilder.Models;
using RalnoVan.WiFi;
using PacketModel;
using SharedVisualizationModule.ViewModel;

namespace SharedVisualizationModule.View
{
    /// <summary>
    /// Interaction logic for ParentActiveSelectionView.xaml
    /// </summary>
    [Export]
    public partial class ParentActiveSelectionView : UserControl, IReportControlsHost
    {
        /// <summary>
        /// Registered without metadata, so each of these node properties reads null until it is set
        /// or bound.
        /// </summary>
        public static readonly DependencyProperty BssidNodeProperty =
            DependencyProperty.Register("BssidNode", typeof(Bssid), typeof(ParentActiveSelectionView));

        public static readonly DependencyProperty ClientNodeProperty =
            DependencyProperty.Register("ClientNode", typeof(Device), typeof(ParentActiveSelectionView));

        public static readonly DependencyProperty BssidGroupNodeProperty =
            DependencyProperty.Register("BssidGroupNode", typeof(Essid), typeof(ParentActiveSelectionView));

        public static readonly DependencyProperty SubframeNodeProperty =
            DependencyProperty.Register("SubframeNode", typeof(TreeNode), typeof(ParentActiveSelectionView));

        public static readonly DependencyProperty RootNodeProperty =
            DependencyProperty.Register("RootNode", typeof(TreeNode), typeof(ParentActiveSelectionView));

        /// <summary>
        /// Readonly, so each of these containers can only be assigned in a constructor or field
        /// initializer; the radio container and the synchronizer have no such limit.
        /// </summary>
        private readonly BssidActiveSelectionView _bssidTileContainer;
        private readonly ClientActiveSelectionView _clientTileContainer;
        private readonly EssidActiveSelectionView _essidContainer;
        private readonly ClientActiveSelectionView _lanBrowserContainer;
        private readonly RootActiveSelectionView _rootTileContainer;
        private RadioActiveSelectionView _radioTileContainer;
        private SelectedGroupTypeSynchronizer _selectedGroupTypeSynchronizer;
        private string _itsContainerName;

        public ParentActiveSelectionView()
        {
            InitializeComponent();
        }

        public string ItsContainerName { get; set; }

        public bool ItsContainerVisiblityFlag { get; set; }

        /// <summary>
        /// Because the class is exported, a container that creates it sets this private import
        /// after the constructor has run.
        /// </summary>
        [Import]
        private ParentActiveSelectionViewModel activeSelection { get; set; }
    }
}
