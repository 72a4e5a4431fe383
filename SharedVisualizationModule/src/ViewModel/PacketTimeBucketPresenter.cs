/*
 * Renders a bitmap for a list of packet time buckets and caches one bitmap per treepie type.
 * GetBitmap returns the cached bitmap for ItsType while its pixel size still matches. Otherwise it
 * renders a new bitmap filled with FillBrush and stores it under ItsType. ClearBitmap empties the
 * cache so the next call renders again. Caching happens only once ItsBitmaps has been assigned,
 * since it starts out null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RalnoVan.Shared.CoreWiFi;
using RalnoVan.WiFi.Enums;
using PacketModel;
using PacketModel.Services;


namespace SharedVisualizationModule.ViewModel
{
    public class PacketTimeBucketPresenter : AbstractPresenter
    {
        #region Constant Fields

        private const int ITS_SLIDIE_PADDING = 15;

        private const int ITS_TEXT_PADDING = 5;

        private const int ITS_LABEL_WIDTH = 50;

        private const double ITS_DEFAULT_FONT_SIZE = 10.0;

        #endregion Constant Fields

        #region Fields

        private IList<PacketTimeBucket> itsPacketTimeBucket;

        private static IDictionary<TreepieTypeEnum, double> mutableItsPacketBucketsMaxDict;

        private Pen itsPen;

        private IDictionary<TreepieTypeEnum, BitmapSource> itsBitmaps;

        private IDictionary<TreepieTypeEnum, double> packetBucketsMaxDict;

        private IDictionary<TreepieTypeEnum, double> packetBucketsMinDict;

        private TreepieTypeEnum type;

        private Typeface typeface;

        #endregion Fields

        #region Properties

        protected IDictionary<TreepieTypeEnum, BitmapSource> ItsBitmaps
        {
            get;
            set;
        }

        public int ItsCount
        {
            // Uses LINQ Count, which throws if ItsPacketTimeBucket is null.
            get { return ItsPacketTimeBucket.Count(); }
        }

        public IDictionary<TreepieTypeEnum, double> ItsPacketBucketsMaxDict
        {
            get;
            set;
        }

        public IDictionary<TreepieTypeEnum, double> ItsPacketBucketsMinDict
        {
            get;
            set;
        }

        public IList<PacketTimeBucket> ItsPacketTimeBucket
        {
            get;
            set;
        }

        public TreepieTypeEnum ItsType
        {
            get;
            set;
        }

        public Typeface ItsTypeface
        {
            get;
            protected set;
        }

        #endregion Properties

        #region Methods

        public override void ClearBitmap()
        {
            if (ItsBitmaps != null)
            {
                ItsBitmaps.Clear();
            }
        }

        public override BitmapSource GetBitmap(Size size)
        {
            // Sizes are truncated toward zero, so a 100.7 by 50.2 request gives a 100 by 50
            // bitmap.
            int pixelWidth = (int)size.Width;
            int pixelHeight = (int)size.Height;

            BitmapSource bitmap;
            // A cached bitmap is reused only if one exists for the current ItsType and its pixel
            // size equals the truncated request. A resize or a type change falls through to a new
            // render.
            if (ItsBitmaps != null && ItsBitmaps.TryGetValue(ItsType, out bitmap) && bitmap != null
                && bitmap.PixelWidth == pixelWidth && bitmap.PixelHeight == pixelHeight)
            {
                return bitmap;
            }

            // Checked after the cache lookup. A zero or negative side returns null, which callers
            // must handle, instead of passing it to RenderTargetBitmap, which rejects such sizes.
            if (pixelWidth <= 0 || pixelHeight <= 0)
            {
                return null;
            }

            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext context = visual.RenderOpen())
            {
                // Fills the whole area with FillBrush; with a null FillBrush and no pen nothing is
                // drawn, and the bitmap stays transparent.
                context.DrawRectangle(FillBrush, null, new Rect(0, 0, pixelWidth, pixelHeight));
            }

            // At 96 DPI one pixel equals one device-independent unit. Pbgra32 is the pixel format
            // RenderTargetBitmap works with.
            RenderTargetBitmap target = new RenderTargetBitmap(pixelWidth, pixelHeight, 96, 96, PixelFormats.Pbgra32);
            target.Render(visual);
            // Frozen, so the cached bitmap is read-only and can be handed out repeatedly.
            target.Freeze();

            if (ItsBitmaps != null)
            {
                // Replaces any earlier bitmap for this type, so the cache holds at most one bitmap
                // per type.
                ItsBitmaps[ItsType] = target;
            }

            return target;
        }

        #endregion Methods
    }
}
