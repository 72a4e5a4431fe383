using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Windows.Threading;
using RalnoVan.WiFi;
using RalnoVan.NetworkObjectModel;
using PacketModel;

namespace SharedVisualizationModule.View
{
    /// <summary>
    /// Interaction logic for TreepieUserControl.xaml
    /// </summary>
    public partial class TreepieUserControl : UserControl
    {
        /// <summary>
        /// Registered as "AirTimeInvalidTextVisibilityFlag", which differs from the field name, so
        /// bindings must use that string.
        /// </summary>
        public static readonly DependencyProperty AirTimeInvalidTextVisibilityProperty =
            DependencyProperty.Register(
                "AirTimeInvalidTextVisibilityFlag", typeof(bool), typeof(TreepieUserControl), new PropertyMetadata(true));

        /// <summary>
        /// The default list is a single instance shared by every control that never sets ArcList;
        /// adding to it affects all of them.
        /// </summary>
        public static readonly DependencyProperty ArcListProperty = DependencyProperty.Register(
            "ArcList", typeof(List<Arc>), typeof(TreepieUserControl), new PropertyMetadata(new List<Arc>()));

        // Provides help display on which arc was selected
        public static readonly DependencyProperty ArcSelectedByLeftClickProperty =
            DependencyProperty.Register("ArcSelected", typeof(Arc), typeof(TreepieUserControl));

        /// <summary>
        /// Right-click selection is registered as "HighlightedArc", kept apart from the left-click
        /// selection.
        /// </summary>
        public static readonly DependencyProperty ArcSelectedByRightClickProperty =
            DependencyProperty.Register("HighlightedArc", typeof(Arc), typeof(TreepieUserControl));

        // Makes the arcs visible or invisible
        public static readonly DependencyProperty ArcVisibilityProperty =
            DependencyProperty.Register("ArcVisibilityFlag", typeof(bool), typeof(TreepieUserControl));

        // Indicates treepie viewmodel objects have been loaded to view.
        public static readonly DependencyProperty AtHomeProperty = DependencyProperty.Register(
            "AtHome", typeof(bool), typeof(TreepieUserControl), new PropertyMetadata(false));

        public static readonly DependencyProperty ClearOldTreepiesProperty = DependencyProperty.Register(
            "ClearOldTreepiesFlag", typeof(bool), typeof(TreepieUserControl), new PropertyMetadata(false));

        /// <summary>
        /// Indicates if the data or time interval selectors are active
        /// </summary>
        public static readonly DependencyProperty IsVisualizeTreepieFlagProperty =
                                                        DependencyProperty.Register("IsVisualizeTreepieFlag",
                                                                                    typeof(bool),
                                                                                    typeof(TreepieUserControl),
                                                                                    new PropertyMetadata(false));

        // Origin for arc's radius
        public static readonly DependencyProperty OriginProperty = DependencyProperty.Register(
            "Origin", typeof(Point), typeof(TreepieUserControl), new PropertyMetadata(new Point()));

        // Provides help display on which arc was selected
        public static readonly DependencyProperty SelectedTreepieProperty =
            DependencyProperty.Register("SelectedTreepie", typeof(TreepieTypeEnum), typeof(TreepieUserControl));

        public static readonly DependencyProperty SplashTextVisibilityProperty =
            DependencyProperty.Register(
                "SplashTextVisibilityFlag", typeof(bool), typeof(TreepieUserControl), new PropertyMetadata(true));

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(TreepieUserControl));

        // Handles the torch when treepie switching occurs
        public static readonly DependencyProperty TorchTransferedProperty = DependencyProperty.Register(
            "TorchTransfered", typeof(bool), typeof(TreepieUserControl), new PropertyMetadata(false));

        // Provides scaling for the size of the arc
        public static readonly DependencyProperty TreepieRadiusProperty = DependencyProperty.Register(
            "TreepieRadius", typeof(double), typeof(TreepieUserControl), new PropertyMetadata(0.0));

        public static readonly DependencyProperty TreepieTopAlignedFlagProperty =
            DependencyProperty.Register(
                "TreepieTopAlignedFlag", typeof(bool), typeof(TreepieUserControl), new PropertyMetadata(false));

        public static readonly DependencyProperty TreepieTypeProperty =
            DependencyProperty.Register("TreepieType", typeof(TreepieTypeEnum), typeof(TreepieUserControl));

        private const string BACK_ARROW = "backArrow";

        private Path _backArrow;
        private Dictionary<int, double> _treepieDic;

        // AKA "The Torch".
        private Dictionary<int, double> _torchDic;
        private bool _backArrowVisibilityFlag; // Ensures back arrow is only shown when it's appropriate

        /// <summary>
        /// True while showing the small treepie, which steers the change between the big and small
        /// forms.
        /// </summary>
        private bool _smallTreepieFlag; // Handles transition between big and small treepie

        public TreepieUserControl()
        {
            InitializeComponent();
        }

        public bool AirTimeInvalidTextVisibilityFlag { get; set; }

        public List<Arc> ArcList { get; set; }

        // Used when an arc is selected.  It is the arc that was selected.
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        public Arc ArcSelected { get; set; }

        public bool ArcVisibilityFlag { get; set; }

        public bool AtHome { get; set; }

        public bool ClearOldTreepiesFlag { get; set; }

        // This is the arc that is highlighted with a right mouse click
        public Arc HighlightedArc { get; set; }

        public bool IsBigTreepieFlag { get; set; }

        public bool IsVisualizeTreepieFlag { get; set; }
 
        // Point of origin for our drawing
        public Point Origin { get; set; }

        public TreepieTypeEnum SelectedTreepie { get; set; }

        public bool SplashTextVisibilityFlag { get; set; }

        public double TextHeaderFontSize { get; set; }

        public string Title { get; set; }

        public bool TorchTransfered { get; set; }

        /// <summary>
        /// Used to provide the scale of the raidus of the arc
        /// </summary>
        public double TreepieRadius { get; set; }

        ///<summary>
        ///Top or bottom Alignment for treepie 
        ///</summary>
        public bool TreepieTopAlignedFlag { get; set; }

        public TreepieTypeEnum TreepieType { get; set; }
    }
}
