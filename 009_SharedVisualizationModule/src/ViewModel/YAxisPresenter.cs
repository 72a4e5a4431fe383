using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace SharedVisualizationModule.ViewModel
{
    public class YAxisPresenter : AbstractPresenter
    {
        /// <summary>
        /// Coordinate range and opacity range, each given as minimum and maximum, used for the
        /// drawn axis marks.
        /// </summary>
        private const int MAXCOORD = 15; 
        private const int MINCOORD = 3;

        private readonly AxesGenerator _axesGenerator;

        private const int MAXOPACITY = 50;

        private const int MINOPACITY = 10;

        private BitmapSource _bitmapSource;
    }
}
