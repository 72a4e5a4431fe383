using System.Windows;
using System.Windows.Controls;
using Filters.Models;

namespace Filters.Views
{
    /// <summary>
    /// FilterDropDown is a simple data binding control for a combo box.
    /// </summary>
    public partial class FilterDropDown
    {
        /// <summary>
        /// Field only; LabelText below is a plain CLR property, so XAML bindings do not go through
        /// this.
        /// </summary>
        public static DependencyProperty LabelTextProperty;

        public FilterDropDown()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The label to display next to the drop down list.
        /// </summary>
        public string LabelText { get; set; }
    }
}
