using System.ComponentModel.Composition;
using Filters.Models;
using Filters.Services;
using Filters.Views;
using Infrastructure.Services;
using Infrastructure.Views;
using PacketModel;
using SharedVisualizationModule.View;

namespace SharedVisualizationModule
{
    /// <summary>
    ///     WifiAnalyzers supporting classes need to access views in multiple modules all at the same time. Therefore,
    ///     instead of putting the managed exports for these views in the different modules, I have put them
    ///     all together in this class. Now, each module can OPTIONALLY import the exports that they need
    ///     such as: [Import] public FiltersView ItsFiltersView { get; set; }
    /// </summary>
    [Export]
    public class SharedViewsDistributor
    {
        #region Fields

        /// <summary>
        /// Importing this forces MEF to compose the header tab element along with the distributor,
        /// even though the field is never read here.
        /// </summary>
        [Import]
        private IHeaderTabElement itsIHeaderTabElement;

        private ParentActiveSelectionView itsParentActiveSelectionView;
        private FiltersView itsFiltersView;
        private ProgressView itsProgressView;

        private SlidieComboView itsSlidieComboView;

        #endregion Fields

        [Import]
        public ParentActiveSelectionView ItsActiveSelectionView
        {
            get { return itsParentActiveSelectionView; }
            set { itsParentActiveSelectionView = value; }
        }

        /// <summary>
        /// The setter discards the value. The import only makes composition require and create an
        /// IFilterTabHandler.
        /// </summary>
        [Import]
        private IFilterTabHandler ItsFilterTabHandler
        {
            set { }
        }

        [Import]
        public FiltersView ItsFiltersView
        {
            get { return itsFiltersView; }
            set { itsFiltersView = value; }
        }

        [Import]
        public ProgressView ItsProgressView
        {
            get { return itsProgressView; }
            set { itsProgressView = value; }
        }

        [Import]
        public SlidieComboView ItsSlidieComboView
        {
            get { return itsSlidieComboView; }
            set { itsSlidieComboView = value; }
        }
    }
}
