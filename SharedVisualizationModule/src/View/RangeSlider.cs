/*
 * Declares a control whose state is a range inside lower and upper bounds, with start, end and
 * center thumbs, borders and a canvas whose element names are kept as string constants. It
 * registers dependency properties for the bounds, the smallest allowed span, the two range ends
 * and a tint brush, and keeps fields for those elements, three stored points and two event
 * handlers, alongside public RangeChanged and RangeChangeCompleted events.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using RalnoVan.Infrastructure.Services;

namespace SharedVisualizationModule.View
{
    public class RangeSlider : Control
    {
        private const string RangeCenterThumb = "RangeCenterThumb";
        private const string RangeEndThumb = "RangeEndThumb";
        private const string RangeStartThumb = "RangeStartThumb";
        private const string SelectedRangeBorder = "SelectedRangeBorder";
        private const string LeftFillBorder = "LeftFillBorder";
        private const string OverlayBorder = "OverlayBorder";
        private const string OverlayCanvas = "OverlayCanvas";
        private const string RightFillBorder = "RightFillBorder";
        private Border _sliderOverlayBorder;

        /// <summary>
        /// Defaults are written as double literals such as 65535.0 because WPF rejects a
        /// registration whose default value type differs from the property type; an int 65535 would
        /// throw.
        /// </summary>
        public static readonly DependencyProperty MaximumProperty =
            DependencyProperty.Register("Maximum", typeof(double), typeof(RangeSlider), new PropertyMetadata(65535.0));
        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register("Minimum", typeof(double), typeof(RangeSlider), new PropertyMetadata(0.0));
        public static readonly DependencyProperty MinimumRangeSpanProperty =
            DependencyProperty.Register(
                "MinimumRangeSpan", typeof(double), typeof(RangeSlider), new PropertyMetadata(0.0));
        private Border _sliderSelectedRangeBorder;
        private Canvas _sliderOverlayCanvas;
        private Thumb _sliderCenterThumb;
        /// <summary>
        /// The default range runs from 10 to 65531 inside the 0 to 65535 bounds, a span of 65521,
        /// well above the default minimum span of 0.
        /// </summary>
        public static readonly DependencyProperty RangeEndProperty =
            DependencyProperty.Register(
                "RangeEnd", typeof(double), typeof(RangeSlider), new PropertyMetadata(65531.0));
        private Thumb _sliderEndThumb;
        public static readonly DependencyProperty RangeStartProperty =
            DependencyProperty.Register(
                "RangeStart", typeof(double), typeof(RangeSlider), new PropertyMetadata(10.0));
        private Thumb _sliderStartThumb;
        private Border _leftFillBorder;
        private Border _rightFillBorder;
        /// <summary>
        /// The metadata default is one brush object shared by every slider that leaves TintColor
        /// unset.
        /// </summary>
        public static readonly DependencyProperty TintColorProperty =
            DependencyProperty.Register("TintColor", typeof(SolidColorBrush), typeof(RangeSlider), new PropertyMetadata(
                GlobalResourceDictionary.LeftPanelSortingColor));

        private Point _centerStartPoint;
        private Point _endStartPoint;
        private Point _startStartPoint;
        private EventHandler _sliderEvent;
        private EventHandler _finalSliderEvent;

        public double Maximum
        {
            get;
            set;
        }
        public double Minimum
        {
            get;
            set;
        }
        public double MinimumRangeSpan
        {
            get;
            set;
        }
        public double RangeEnd
        {
            get;
            set;
        }
        public double RangeStart
        {
            get;
            set;
        }
        public SolidColorBrush TintColor
        {
            get;
            set;
        }
        public event EventHandler RangeChangeCompleted;
        public event EventHandler RangeChanged;
    }
}
