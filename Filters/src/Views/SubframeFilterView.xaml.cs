/*
 * Code-behind for the subframe filter view; its constructor only loads the layout declared in
 * XAML.
 */
namespace Filters.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;

    /// <summary>
    /// Interaction logic for SubframeFilterView.xaml
    /// </summary>
    public partial class SubframeFilterView : UserControl
    {
        public SubframeFilterView()
        {
            // Named XAML elements are null until this call builds them.
            InitializeComponent();
        }
    }
}
