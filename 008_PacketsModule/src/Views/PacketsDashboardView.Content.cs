using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;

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

        /// <summary>
        /// Binds to the view model and places the packet table in the left content column and the
        /// mini treepie in the right one.
        /// </summary>
        public void OnImportsSatisfied()
        {
            DataContext = ViewModel;
            Place(ItsPacketDataTableView, LeftContentColumn);
            Place(ItsMiniTreepieView, RightContentColumn);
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
    }
}
