/*
 * Exposes a bar chart's height, data dictionary, bar collection, title, percentage flag and unit
 * label as dependency properties that can be bound. The constructor gives each instance its own
 * empty dictionary and bar collection plus an "Auto" height, so the properties hold values before
 * any view model arrives. When composition sets the private BarChart import, its setter copies the
 * view model's current values into those properties once, replacing the empty defaults.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;

using SharedVisualizationModule.ViewModel;

namespace SharedVisualizationModule.View
{
    /// <summary>
    /// Interaction logic for BarChartView.xaml
    /// </summary>
    public partial class BarChartView : UserControl
    {
        public static readonly DependencyProperty BarChartHeightProperty =
            DependencyProperty.Register("BarChartHeight", typeof(string), typeof(BarChartView));

        /// <summary>
        /// Registered without metadata, so its default is null; the constructor gives each instance
        /// its own dictionary, since a default in metadata would be one object shared by every
        /// instance.
        /// </summary>
        public static readonly DependencyProperty DataDictionaryProperty =
            DependencyProperty.Register("DataDictionary", typeof(Dictionary<double, double>), typeof(BarChartView));

        public static readonly DependencyProperty DisplayableDataCollectionProperty =
            DependencyProperty.Register(
                "DisplayableDataCollection", typeof(ObservableCollection<BarChartBar>), typeof(BarChartView));

        public static readonly DependencyProperty GraphTitleProperty =
            DependencyProperty.Register("GraphTitle", typeof(string), typeof(BarChartView));

        public static readonly DependencyProperty ShowAsPercentageProperty =
            DependencyProperty.Register("ShowAsPercentage", typeof(bool), typeof(BarChartView));

        public static readonly DependencyProperty UnitLabelProperty =
            DependencyProperty.Register("UnitLabel", typeof(string), typeof(BarChartView));

        public BarChartView()
        {
            InitializeComponent();
            userControl = this;

            BarChartHeight = "Auto";
            DataDictionary = new Dictionary<double, double>();
            DisplayableDataCollection = new ObservableCollection<BarChartBar>();
        }

        /// <summary>
        /// Write-only import that copies values rather than binding them, so a later swap of the
        /// view model's collection or dictionary object does not reach the view, while changes made
        /// inside the same ObservableCollection instance stay visible because view and view model
        /// hold one reference. A null view model throws on the first member read.
        /// </summary>
        [Import]
        private BarChartViewModel BarChart
        {
            set {
                BarChartHeight = "Auto";
                DataDictionary = value.ItsDataDictionary;
                DisplayableDataCollection = value.ItsDisplayableDataCollection;
                GraphTitle = value.ItsGraphTitle;
                ShowAsPercentage = value.ItsShowAsPercentageFlag;
                UnitLabel = value.ItsUnitLabel;
            }
        }

        public string BarChartHeight
        {
            get { return (string)GetValue(BarChartHeightProperty); }
            set { SetValue(BarChartHeightProperty, value); }
        }

        public Dictionary<double, double> DataDictionary
        {
            get { return (Dictionary<double, double>)GetValue(DataDictionaryProperty); }
            set { SetValue(DataDictionaryProperty, value); }
        }

        public ObservableCollection<BarChartBar> DisplayableDataCollection
        {
            get { return (ObservableCollection<BarChartBar>)GetValue(DisplayableDataCollectionProperty); }
            set { SetValue(DisplayableDataCollectionProperty, value); }
        }

        public string GraphTitle
        {
            get { return (string)GetValue(GraphTitleProperty); }
            set { SetValue(GraphTitleProperty, value); }
        }

        public bool ShowAsPercentage
        {
            get { return (bool)GetValue(ShowAsPercentageProperty); }
            set { SetValue(ShowAsPercentageProperty, value); }
        }

        public string UnitLabel
        {
            get { return (string)GetValue(UnitLabelProperty); }
            set { SetValue(UnitLabelProperty, value); }
        }
    }
}
