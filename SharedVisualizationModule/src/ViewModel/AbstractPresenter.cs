/*
 * Base class for presenters that render their content into a bitmap of a requested size.
 * Subclasses implement GetBitmap and ClearBitmap and paint with the protected FillBrush.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SharedVisualizationModule.ViewModel
{
    public abstract class AbstractPresenter
    {
        #region Constant Fields

        #endregion Constant Fields

        protected SolidColorBrush FillBrush;

        public Color ItsForeColor { get; set; }

        public abstract void ClearBitmap();

        public abstract BitmapSource GetBitmap(Size size);
    }
}
