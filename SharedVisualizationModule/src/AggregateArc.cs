/*
 * Describes the root ring of the chart as an arc that covers the full circle, from 0 through 360
 * degrees, but is neither drawn nor selectable. It overrides the virtual members of Arc with fixed
 * values: a transparent color, a false draw flag, no selection, and a true root-token flag. Code
 * that reads these members through an Arc reference therefore gets the fixed values.
 */
using System.Windows.Media;
using Filters.Services;
using RalnoVan.Infrastructure.Events;
using RalnoVan.Shared.CoreWiFi;
using RalnoVan.WiFi.Enums;
using PacketModel;
using PacketModel.Services;

namespace SharedVisualizationModule
{
    public class AggregateArc : Arc
    {
        #region Static Fields

        private static readonly Color TRANSPARENT = Colors.Transparent;


        #endregion Static Fields

        #region Fields

        private readonly TreepieTypeEnum itsTreepieType;
        private Color itsColor;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Every instance reports transparent, in place of the base default that is looked up in
        /// DataColors.
        /// </summary>
        public override Color ItsColor
        {
            get
            {
                return TRANSPARENT;
            }
        }

        /// <summary>
        /// With this false, the inherited ItsTitleVisibility and ItsSsidInfoVisibility both report
        /// Collapsed for the root ring, because both are derived from this flag.
        /// </summary>
        public override bool ItsDrawFlag
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Fixed at true, where the base class returns false.
        /// </summary>
        public override bool ItsHasRootTokenInLineageFlag
        {
            get
            {
                return true;
            }
        }

        public override bool ItsHasTorchInLineageFlag
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The root ring cannot be selected, where the base class default is true.
        /// </summary>
        public override bool ItsIsSelectableFlag
        {
            get
            {
                return false;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// The root ring starts at 0 degrees.
        /// </summary>
        public override double CalculateStartAngle()
        {
            return 0;
        }

        /// <summary>
        /// The root ring goes all the way round.
        /// </summary>
        public override double CalculateWedgeAngle()
        {
            return 360;
        }

        #endregion Methods
    }
}
