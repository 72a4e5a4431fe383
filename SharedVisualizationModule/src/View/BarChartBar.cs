/*
 * Holds the data for one bar of a bar chart: its real value, a scaled value, its key, a color
 * brush and a unit label. Every setter passes its backing field by ref to the inherited
 * SetProperty, so any change handling lives in the base class.
 */
using System.Windows.Media;

using Microsoft.Practices.Prism.ViewModel;

namespace SharedVisualizationModule.View
{
    /// <summary>
    ///  Represents a bar on a bar chart
    /// </summary>
    public class BarChartBar : NotificationObject
    {
        private double _itsActualValue;
        private SolidColorBrush _itsBarColor;
        /// <summary>
        /// A double, like the key type of the Dictionary&lt;double, double&gt; that BarChartView
        /// exposes as DataDictionary.
        /// </summary>
        private double _itsKey;
        private double _itsScaledValue; // HEIGHT
        private string _itsUnitLabel;

        public double ItsActualValue
        {
            get { return _itsActualValue; }
            set { SetProperty(ref _itsActualValue, value); }
        }

        public SolidColorBrush ItsBarColor
        {
            get { return _itsBarColor; }
            set { SetProperty(ref _itsBarColor, value); }
        }

        public double ItsKey
        {
            get { return _itsKey; }
            set { SetProperty(ref _itsKey, value); }
        }

        public double ItsScaledValue
        {
            get { return _itsScaledValue; }
            set { SetProperty(ref _itsScaledValue, value); }
        }

        public string ItsUnitLabel
        {
            get { return _itsUnitLabel; }
            set { SetProperty(ref _itsUnitLabel, value); }
        }
    }
}
