/*
 * An AbstractPresenter that produces a bitmap holding one vertical axis line: it draws the line
 * into a DrawingVisual, renders that into a RenderTargetBitmap and keeps the result, while
 * ClearBitmap drops the kept bitmap so the next GetBitmap call draws it again.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SharedVisualizationModule.ViewModel
{
    public class YAxisPresenter : AbstractPresenter
    {
        private const int MAXCOORD = 15; 
        private const int MINCOORD = 3;

        private readonly AxesGenerator _axesGenerator;

        private const int MAXOPACITY = 50;

        private const int MINOPACITY = 10;

        private BitmapSource _bitmapSource;

        public override void ClearBitmap()
        {
            _bitmapSource = null;
        }

        /// <summary>
        /// Draws the axis line MAXCOORD pixels from the left edge, in the fore color at MAXOPACITY
        /// percent; the bitmap is kept until the size changes or it is cleared.
        /// </summary>
        public override BitmapSource GetBitmap(Size size)
        {
            // The casts truncate, so a width of 499.7 gives 499 pixels and anything under 1 gives
            // 0.
            int pixelWidth = (int)size.Width;
            int pixelHeight = (int)size.Height;
            if (pixelWidth <= 0 || pixelHeight <= 0)
            {
                return null;
            }

            if (_bitmapSource == null || _bitmapSource.PixelWidth != pixelWidth || _bitmapSource.PixelHeight != pixelHeight)
            {
                DrawingVisual visual = new DrawingVisual();
                using (DrawingContext context = visual.RenderOpen())
                {
                    // Dividing by 100.0 keeps the math in double: 50 / 100.0 is 0.5, while 50 /
                    // 100 would be 0.
                    SolidColorBrush brush = new SolidColorBrush(ItsForeColor) { Opacity = MAXOPACITY / 100.0 };
                    context.DrawLine(new Pen(brush, 1), new Point(MAXCOORD, 0), new Point(MAXCOORD, pixelHeight));
                }

                // At 96 DPI one device-independent unit is one pixel, so the line drawn above sits
                // at x = 15 pixels and runs the full bitmap height.
                RenderTargetBitmap target = new RenderTargetBitmap(pixelWidth, pixelHeight, 96, 96, PixelFormats.Pbgra32);
                target.Render(visual);
                target.Freeze();
                _bitmapSource = target;
            }

            return _bitmapSource;
        }
    }
}
