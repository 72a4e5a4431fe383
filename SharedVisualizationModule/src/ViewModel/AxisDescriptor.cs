/*
 * Describes one graph axis: its list of label elements, label placement, tick-mark style and unit
 * text, plus a scalar range and a time range. Apart from the shared lock, every member is an
 * auto-property with no logic.
 */
using System.Collections.Generic;

namespace SharedVisualizationModule.ViewModel
{
    public class AxisDescriptor
    {
        #region Fields

        /// <summary>
        /// Static, so a single lock object is shared by every AxisDescriptor instance. Code that
        /// locks on it serializes access to all axes' lists together, not one axis at a time.
        /// </summary>
        public static object ItsAxisDescriptorListLock = new object();

        private List<AxisDescriptorElement> axisDescriptorList;
        private AxisLabelPlacementEnumeration labelPlacement;
        private ScalarDescriptor scalarDescriptor;
        private AxisTickMarkEnumeration tickMarkControl;
        private TimeDescriptor timeDescriptor;
        private string unitString;

        #endregion Fields

        #region Properties

        public List<AxisDescriptorElement> ItsAxisDescriptorList
        {
            get;
            set;
        }

        public AxisLabelPlacementEnumeration ItsLabelPlacment
        {
            get;
            set;
        }

        public ScalarDescriptor ItsScalarDescriptor
        {
            get;
            set;
        }

        public AxisTickMarkEnumeration ItsTickMarkControl
        {
            get;
            set;
        }

        public TimeDescriptor ItsTimeDescriptor
        {
            get;
            set;
        }

        public string ItsUnitString
        {
            get;
            set;
        }

        #endregion Properties
    }
}
