/*
 * A user control that registers dependency properties for a title, a size defaulting to 500 by
 * 500, a list of presenters, a range defaulting to 100, and two flags that start true, one for
 * invalid air-time text visibility and one used as a reset trigger.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using RalnoVan.WiFi;
using SharedVisualizationModule.ViewModel;

namespace SharedVisualizationModule.View
{
    /// <summary>
    /// Interaction logic for Slidie.xaml
    /// </summary>
    public partial class Slidie : UserControl
    {
        public static readonly DependencyProperty AirTimeInvalidTextVisibilityFlagProperty =
            DependencyProperty.Register(
                "AirTimeInvalidTextVisibilityFlag", typeof(bool), typeof(Slidie), new PropertyMetadata(true));

        /// <summary>
        /// Holds AbstractPresenter instances, the base that YAxisPresenter extends, whose GetBitmap
        /// takes a Size and returns null for a zero or negative one; the default here is null, not
        /// an empty list.
        /// </summary>
        public static DependencyProperty PresentersProperty = DependencyProperty.Register(
            "Presenters", typeof(IList<AbstractPresenter>), typeof(Slidie), new PropertyMetadata());

        /// <summary>
        /// Registered as int with a boxed int default, so 100 needs no decimal point here.
        /// </summary>
        public static readonly DependencyProperty RangeProperty = DependencyProperty.Register(
            "Range", typeof(int), typeof(Slidie), new PropertyMetadata(100));

        public static readonly DependencyProperty ResetTriggerProperty =
            DependencyProperty.Register("ResetTrigger", typeof(bool), typeof(Slidie), new PropertyMetadata(true));

        public static readonly DependencyProperty SizeProperty = DependencyProperty.Register(
            "Size", typeof(Size), typeof(Slidie), new PropertyMetadata(new Size(500, 500)));

        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            "Title", typeof(string), typeof(Slidie), new PropertyMetadata());

        public Slidie()
        {
            InitializeComponent();
        }

        public bool AirTimeInvalidTextVisibilityFlag { get; set; }

        public IList<AbstractPresenter> Presenters { get; set; }

        public bool ResetTrigger { get; set; }

        public Size Size { get; set; }

        public string Title { get; set; }
    }
}
