/*
 * One label position on an axis: its text, its center as a time and as a value, and the value step
 * to the next label. All members are auto-properties with no logic.
 */
using System;

namespace SharedVisualizationModule.ViewModel
{
    public class AxisDescriptorElement
    {
        #region Fields

        private DateTime centerTime;
        private double centerValue;
        private string labelString;
        private double valueStepBetweenLabels;

        #endregion Fields

        #region Properties

        public DateTime ItsCenterTime
        {
            get;
            set;
        }

        public double ItsCenterValue
        {
            get;
            set;
        }

        public string ItsLabelString
        {
            get;
            set;
        }

        public double ItsValueStepBetweenLabels
        {
            get;
            set;
        }

        #endregion Properties
    }
}
