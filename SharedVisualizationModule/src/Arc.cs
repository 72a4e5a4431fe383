/*
 * A WPF shape that draws one ring segment of a ring chart from a center point, inner and outer
 * radii, a start angle and a wedge angle in degrees. These geometry values are dependency
 * properties registered with AffectsRender, so assigning any of them makes WPF read
 * DefiningGeometry again and redraw. Subclasses supply the two angle calculations and may override
 * the virtual flags and the color. ArcData carries the child and grandchild counts from which the
 * client count and leaf distance are derived. Title and SSID-info visibility both follow
 * ItsDrawFlag, so wedges narrower than TINY_CHUNK_ANGLE hide their labels.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using Filters.Services;
using RalnoVan.Infrastructure.Events;
using RalnoVan.Shared.CoreWiFi;
using RalnoVan.WiFi.Enums;
using PacketModel;

namespace SharedVisualizationModule
{
    /// <summary>
    /// Derives from Shape, so WPF fills and strokes whatever DefiningGeometry returns. The class is
    /// abstract because each subclass supplies its own angle calculations.
    /// </summary>
    public abstract class Arc : Shape
    {
        #region Constant Fields

        /// <summary>
        /// Threshold in degrees used by ItsDrawFlag: a 0.5 degree wedge is not drawn, and a wedge
        /// of exactly 1.0 degree is.
        /// </summary>
        public const float TINY_CHUNK_ANGLE = 1f;

        #endregion Constant Fields

        #region Fields

        /// <summary>
        /// Created once in the static constructor and shared by every Arc instance and subclass.
        /// </summary>
        private static readonly SolidColorBrush OUTLINE_DRAW_BRUSH;
        private static readonly SolidColorBrush OUTLINE_SHADOW_BRUSH;
        public readonly static DependencyProperty CenterXProperty;
        public readonly static DependencyProperty CenterYProperty;
        public readonly static DependencyProperty InnerRadiusProperty;
        public readonly static DependencyProperty OuterRadiusProperty;
        public readonly static DependencyProperty PercentageProperty;
        public readonly static DependencyProperty StartAngleProperty;
        public readonly static DependencyProperty WedgeAngleProperty;

        private IEventAggregator itsEventAggregator;
        private SelectedGroupTypeSynchronizer itsSelectedGroupTypeSynchronizer;
        private ArcData itsArcData;
        private GroupType itsSelectedGroupType;
        private TreepieTypeEnum itsTreepieType;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Runs once, before the first use of Arc, so the brushes and the property registrations
        /// exist a single time for all instances.
        /// </summary>
        static Arc()
        {
#pragma warning disable 612
            OUTLINE_DRAW_BRUSH = new SolidColorBrush(Colors.DarkOrange);
#pragma warning restore 612
            OUTLINE_SHADOW_BRUSH = new SolidColorBrush(Colors.White);

            // These dependency properties are registered under the "Its..." names of the CLR
            // properties below, which read and write through GetValue and SetValue, so setting
            // one goes through the registered metadata and AffectsRender redraws the arc.
            CenterXProperty = DependencyProperty.Register("ItsCenterX", typeof(double), typeof(Arc), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));
            CenterYProperty = DependencyProperty.Register("ItsCenterY", typeof(double), typeof(Arc), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));
            InnerRadiusProperty = DependencyProperty.Register("ItsInnerRadius", typeof(double), typeof(Arc), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));
            OuterRadiusProperty = DependencyProperty.Register("ItsOuterRadius", typeof(double), typeof(Arc), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));
            PercentageProperty = DependencyProperty.Register("ItsPercentage", typeof(double), typeof(Arc), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));
            StartAngleProperty = DependencyProperty.Register("ItsStartAngle", typeof(double), typeof(Arc), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));
            WedgeAngleProperty = DependencyProperty.Register("ItsWedgeAngle", typeof(double), typeof(Arc), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender));
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Each subclass decides where its wedge begins, in degrees; AggregateArc returns 0.
        /// </summary>
        public abstract double CalculateStartAngle();

        /// <summary>
        /// Each subclass decides how many degrees its wedge spans; AggregateArc returns 360.
        /// </summary>
        public abstract double CalculateWedgeAngle();

        protected override Geometry DefiningGeometry
        {
            get
            {
                // Degrees are converted to radians for Math.Cos and Math.Sin. Because WPF's y axis
                // points down, angles grow clockwise on screen: 90 degrees lands directly below
                // the center.
                double startRadians = ItsStartAngle * Math.PI / 180.0;
                // A whole ring would end where it starts, and ArcTo draws nothing between equal
                // points, so the end stops just short of 360 degrees.
                double endRadians = (ItsStartAngle + Math.Min(ItsWedgeAngle, 359.99)) * Math.PI / 180.0;
                // Start and end points alone fit both a short and a long arc, so ArcTo needs this
                // flag. For a 270 degree wedge it picks the long way round.
                bool isLargeArc = ItsWedgeAngle > 180.0;

                // Points on each circle at the start and end angles. For example, center
                // (100,100), outer radius 50 and start angle 0 give outerStart (150,100).
                Point outerStart = new Point(ItsCenterX + ItsOuterRadius * Math.Cos(startRadians), ItsCenterY + ItsOuterRadius * Math.Sin(startRadians));
                Point outerEnd = new Point(ItsCenterX + ItsOuterRadius * Math.Cos(endRadians), ItsCenterY + ItsOuterRadius * Math.Sin(endRadians));
                Point innerStart = new Point(ItsCenterX + ItsInnerRadius * Math.Cos(startRadians), ItsCenterY + ItsInnerRadius * Math.Sin(startRadians));
                Point innerEnd = new Point(ItsCenterX + ItsInnerRadius * Math.Cos(endRadians), ItsCenterY + ItsInnerRadius * Math.Sin(endRadians));

                StreamGeometry geometry = new StreamGeometry();
                using (StreamGeometryContext context = geometry.Open())
                {
                    // The figure is filled and closed. It runs out along the start edge, clockwise
                    // along the outer circle, in along the end edge, then counterclockwise along
                    // the inner circle back to innerStart. With an inner radius of 0 both inner
                    // points are the center, and the shape becomes a plain pie slice.
                    context.BeginFigure(innerStart, true, true);
                    context.LineTo(outerStart, true, true);
                    context.ArcTo(outerEnd, new Size(ItsOuterRadius, ItsOuterRadius), 0, isLargeArc, SweepDirection.Clockwise, true, true);
                    context.LineTo(innerEnd, true, true);
                    context.ArcTo(innerStart, new Size(ItsInnerRadius, ItsInnerRadius), 0, isLargeArc, SweepDirection.Counterclockwise, true, true);
                }

                // Freezing makes the geometry read-only, so WPF can use it without tracking
                // changes. A new geometry is built on every read of this property.
                geometry.Freeze();
                return geometry;
            }
        }

        /// <summary>
        /// May be null; ItsClientCount and ItsDistanceToLeafNode then return 0.
        /// </summary>
        public ArcData ItsArcData { get; private set; }

        public double ItsCenterX
        {
            get { return (double)GetValue(CenterXProperty); }
            set { SetValue(CenterXProperty, value); }
        }

        public double ItsCenterY
        {
            get { return (double)GetValue(CenterYProperty); }
            set { SetValue(CenterYProperty, value); }
        }

        public int ItsClientCount
        {
            get
            {
                if (ItsArcData == null)
                {
                    return 0;
                }

                return ItsArcData.ItsChildrenCount;
            }
        }

        /// <summary>
        /// The default fill comes from the shared DataColors lookup under the access-point key;
        /// AggregateArc overrides it with transparent.
        /// </summary>
        public virtual Color ItsColor
        {
            get
            {
                return DataColors.GetColor(WiFiAccessPoint.COLOR_DICTIONARY_KEY);
            }
        }

        /// <summary>
        /// One less than ItsDistanceToLeafNode, so it ranges from -1 (no data or no children) to 1
        /// (has grandchildren).
        /// </summary>
        public int ItsDepthFromPrecious
        {
            get
            {
                return ItsDistanceToLeafNode - 1;
            }
        }

        /// <summary>
        /// Returns 2 when there are grandchildren, 1 when there are only children, and 0 when there
        /// are neither or ItsArcData is null. The grandchild check comes first, so 3 children and 5
        /// grandchildren give 2.
        /// </summary>
        public virtual int ItsDistanceToLeafNode
        {
            get
            {
                if (ItsArcData == null)
                {
                    return 0;
                }

                if (ItsArcData.ItsGrandChildrenCount > 0)
                {
                    return 2;
                }

                return ItsArcData.ItsChildrenCount > 0 ? 1 : 0;
            }
        }

        /// <summary>
        /// True only when the wedge is at least TINY_CHUNK_ANGLE degrees. Overriding it also
        /// changes both visibility properties, which are derived from it.
        /// </summary>
        public virtual bool ItsDrawFlag
        {
            get
            {
                return ItsWedgeAngle >= TINY_CHUNK_ANGLE;
            }
        }

        public virtual bool ItsHasRootTokenInLineageFlag
        {
            get
            {
                return false;
            }
        }

        public virtual bool ItsHasTorchInLineageFlag
        {
            get
            {
                return false;
            }
        }

        public double ItsInnerRadius
        {
            get { return (double)GetValue(InnerRadiusProperty); }
            set { SetValue(InnerRadiusProperty, value); }
        }

        /// <summary>
        /// Selectable by default; AggregateArc turns this off.
        /// </summary>
        public virtual bool ItsIsSelectableFlag
        {
            get
            {
                return true;
            }
        }

        public double ItsOuterRadius
        {
            get { return (double)GetValue(OuterRadiusProperty); }
            set { SetValue(OuterRadiusProperty, value); }
        }

        /// <summary>
        /// Percentage as a decimal between 0.0 and 1.0.
        /// </summary>
        public double ItsPercentage { get; private set; }

        public Visibility ItsSsidInfoVisibility
        {
            get
            {
                return ItsDrawFlag ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public GroupType ItsSelectedGroupType
        {
            get { return itsSelectedGroupType; }
            set { itsSelectedGroupType = value; }
        }

        /// <summary>
        /// Virtual, so a subclass can supply its own value. DefiningGeometry reads the angle
        /// through this property, so an override feeds straight into the drawn shape.
        /// </summary>
        public virtual double ItsStartAngle
        {
            get { return (double)GetValue(StartAngleProperty); }
            set { SetValue(StartAngleProperty, value); }
        }

        public Visibility ItsTitleVisibility
        {
            get
            {
                return ItsDrawFlag ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Also read by ItsDrawFlag and by the large-arc choice in DefiningGeometry, so an override
        /// affects both visibility and shape.
        /// </summary>
        public virtual double ItsWedgeAngle
        {
            get { return (double)GetValue(WedgeAngleProperty); }
            set { SetValue(WedgeAngleProperty, value); }
        }

        public TreepieTypeEnum ItsTreepieType
        {
            get { return itsTreepieType; }
            set { itsTreepieType = value; }
        }

        #endregion Properties
    }
}
