/*
 * Numeric axis range with a derived span: ItsRange is ItsMaxValue minus ItsMinValue, so 10 to 60
 * gives 50, and a minimum above the maximum gives a negative range.
 */
namespace SharedVisualizationModule.ViewModel
{
    public class ScalarDescriptor
    {
        #region Fields

        private double maxValue;
        private double minValue;

        #endregion Fields

        #region Properties

        public double ItsMaxValue
        {
            get;
            set;
        }

        public double ItsMinValue
        {
            get;
            set;
        }

        public double ItsRange
        {
            get
            {
                return ItsMaxValue - ItsMinValue;
            }
        }

        #endregion Properties
    }
}
