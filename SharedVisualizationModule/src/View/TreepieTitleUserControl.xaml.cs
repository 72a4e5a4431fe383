/*
 * A user control that registers a Title dependency property whose default is an empty string, so
 * an unset title reads as empty rather than null.
 */
using System.Windows;
using System.Windows.Controls;

namespace SharedVisualizationModule.View
{
    /// <summary>
    /// Interaction logic for TreepieTitleUserControl.xaml
    /// </summary>
    public partial class TreepieTitleUserControl : UserControl
    {
        public static DependencyProperty TitleProperty = DependencyProperty.Register(
            "Title", typeof(string), typeof(TreepieTitleUserControl), new PropertyMetadata(string.Empty));

        public TreepieTitleUserControl()
        {
            InitializeComponent();
        }

        public string Title {
            get;
            set;
        }
    }
}
