/*
 * Holds the state used to lay out graph axes: graph size, the x and y axis descriptors, and the
 * step between labels on each axis. The x step is a TimeSpan and the y step a double. The
 * constants cap the labels at 8 on the x axis and 6 on the y axis, with a desired x label width of
 * 48.
 */
using System;
using PacketModel;

namespace SharedVisualizationModule.ViewModel
{
    public class AxesGenerator
    {
        #region Constant Fields

        private const int MAX_Y_AXIS_LABELS = 6;

        private const int MAX_X_AXIS_LABELS = 8;

        private const int DESIRED_X_AXIS_LABEL_WIDTH = 48;

        #endregion Constant Fields

        #region Fields

        private double graphHeight;
        private double graphWidth;

        private AxisDescriptor xAxisDescriptor;

        private TimeSpan xAxisStep;

        private double xAxisWidth;
        private AxisDescriptor yAxisDescriptor;

        private double yAxisHeight;

        private double yAxisStep;

        #endregion Fields

        #region Properties

        private double ItsGraphHeight
        {
            get;
            set;
        }

        private double ItsGraphWidth
        {
            get;
            set;
        }

        /// <summary>
        /// Only this class can assign the descriptors; other code can read them.
        /// </summary>
        public AxisDescriptor ItsXAxisDescriptor
        {
            get;
            private set;
        }

        /// <summary>
        /// Protected, so subclasses can read and set the step between x axis labels.
        /// </summary>
        protected TimeSpan ItsXAxisStepValue
        {
            get;
            set;
        }

        private double ItsXAxisWidth
        {
            get;
            set;
        }

        public AxisDescriptor ItsYAxisDescriptor
        {
            get;
            private set;
        }

        /// <summary>
        /// Protected, so subclasses can read and set the step between y axis labels.
        /// </summary>
        protected double ItsYAxisStepValue
        {
            get;
            set;
        }

        private double ItsYAxisHeight
        {
            get;
            set;
        }

        #endregion Properties
    }
}
