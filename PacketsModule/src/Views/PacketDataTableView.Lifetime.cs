namespace PacketsModule.Views
{
    public partial class PacketDataTableView
    {
        public PacketDataTableView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The table binds to its view model once MEF has imported it.
        /// </summary>
        public void OnImportsSatisfied()
        {
            DataContext = ViewModel;
        }

        public void Dispose()
        {
            ViewModel.Dispose();
        }
    }
}
