namespace Filters.Views
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for FilterTabsView.xaml
    /// </summary>
    public partial class FilterTabsView : UserControl
    {
        public FilterTabsView()
        {
            // InitializeComponent loads the XAML markup, so named elements stay null until it
            // returns.
            InitializeComponent();
        }
    }
}
