using System.Windows.Media;

using Microsoft.Practices.Prism.ViewModel;

namespace SharedVisualizationModule.View
{
    /// <summary>
    ///  Represents a bar on a bar chart
    /// </summary>
    public class BarChartBar : NotificationObject
    {
        /// <summary>
        /// The raw value before scaling; the bar height comes from ItsScaledValue instead.
        /// </summary>
        private double _itsActualValue;
        private SolidColorBrush _itsBarColor;
        private double _itsKey;
        /// <summary>
        /// Scaled value used as the drawn height of the bar, not the measured amount.
        /// </summary>
        private double _itsScaledValue; // HEIGHT
        private string _itsUnitLabel;

        public double ItsActualValue
        {
            get;
            set;
        }

        public SolidColorBrush ItsBarColor
        {
            get;
            set;
        }

        public double ItsKey
        {
            get;
            set;
        }

        public double ItsScaledValue
        {
            get;
            set;
        }

        public string ItsUnitLabel
        {
            get;
            set;
        }
    }
}
