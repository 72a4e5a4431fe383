namespace Filters.Views
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for PrimaryFiltersView.xaml
    /// </summary>
    public partial class PrimaryFiltersView : UserControl
    {
        public PrimaryFiltersView()
        {
            // InitializeComponent must run first; the XAML-declared bindings and named elements
            // exist only afterwards.
            InitializeComponent();
        }
    }
}
