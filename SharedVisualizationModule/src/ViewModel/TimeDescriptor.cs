/*
 * Time range for an axis: ItsRange is the TimeSpan from ItsMinValue to ItsMaxValue, so 10:00 to
 * 10:05 gives five minutes, and reversed bounds give a negative span.
 */
using System;

namespace SharedVisualizationModule.ViewModel
{
    public class TimeDescriptor
    {
        #region Fields

        private DateTime maxValue;
        private DateTime minValue;

        #endregion Fields

        #region Properties

        public DateTime ItsMaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        public DateTime ItsMinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }

        public TimeSpan ItsRange
        {
            get
            {
                return ItsMaxValue - ItsMinValue;
            }
        }

        #endregion Properties
    }
}
