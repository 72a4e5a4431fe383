using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using SharedVisualizationModule;

namespace PacketsModule.Views
{
    public partial class PacketsDashboardView
    {
        public PacketsDashboardView()
        {
            InitializeComponent();
            ItsTitle = "Packets";
        }

        [Import]
        private PacketDataTableView ItsPacketDataTableView { get; set; }

        [Import]
        private MiniTreepieView ItsMiniTreepieView { get; set; }

        [Import]
        private SharedViewsDistributor ItsSharedViewsDistributor { get; set; }

        /// <summary>
        /// Binds to the view model and places the packet table in the left content column and the
        /// mini treepie in the right one; the shared filters, active selection and slider views are
        /// docked around the packets.
        /// </summary>
        public void OnImportsSatisfied()
        {
            DataContext = ViewModel;
            Place(ItsPacketDataTableView, LeftContentColumn);
            Place(ItsMiniTreepieView, RightContentColumn);
            DockBeforePackets(ItsSharedViewsDistributor.ItsFiltersView, Dock.Left);
            DockBeforePackets(ItsSharedViewsDistributor.ItsActiveSelectionView, Dock.Top);
            DockBeforePackets(ItsSharedViewsDistributor.ItsSlidieComboView, Dock.Bottom);
        }

        public void Dispose()
        {
            ItsPacketDataTableView.Dispose();
            ViewModel.Dispose();
        }

        private void Place(UIElement view, ColumnDefinition column)
        {
            Grid.SetColumn(view, PacketsContainer.ColumnDefinitions.IndexOf(column));
            PacketsContainer.Children.Add(view);
        }

        /// <summary>
        /// Docks the view ahead of the packets container, which fills what the docked views leave.
        /// </summary>
        private void DockBeforePackets(UIElement view, Dock side)
        {
            DockPanel.SetDock(view, side);
            ContentContainer.Children.Insert(ContentContainer.Children.IndexOf(PacketsContainer), view);
        }
    }
}
