using System;
using System.ComponentModel.Composition;

using System.Windows;
using System.Windows.Controls;

using Microsoft.Practices.Prism;

using RalnoVan.ReportBuilder.Models;
using SharedVisualizationModule.ViewModel;

namespace SharedVisualizationModule.View
{
    /// <summary>
    /// Interaction logic for SlidieComboView.xaml
    /// </summary>
    [Export]
    public partial class SlidieComboView : UserControl, IReportControlsHost, IReportDelegate, IActiveAware, IPartImportsSatisfiedNotification
    {
        private bool _isActive;

        private EventHandler _isActiveChanged;

        private SlidieViewModel _slidieViewModel;

        public SlidieComboView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only a setter: it hands this view's Slidie to the view model and keeps the view model for
        /// OnImportsSatisfied.
        /// </summary>
        [Import]
        public SlidieViewModel SlidieViewModel
        {
            set
            {
                _slidieViewModel = value;
                value.SlidieView = SlidieView;
            }
        }

        [Import]
        private TreepieSelectorViewModel TreepieSelectorViewModel { set; get; }

        /// <summary>
        /// Imports are set in no fixed order, so the selector view model is handed to the view model
        /// once both are set.
        /// </summary>
        public void OnImportsSatisfied()
        {
            _slidieViewModel.TreepieSelectorViewModel = TreepieSelectorViewModel;
        }

        public bool IsActive {
            get
            {
                return _isActive;
            }

            set
            {
                // Raised on every assignment, even when the value does not change.
                _isActive = value;
                if (_isActiveChanged != null) {
                    _isActiveChanged(this, new EventArgs());
                }
            }
        }

        public event EventHandler IsActiveChanged {
            add
            {
                _isActiveChanged += value;
            }
            remove
            {
                _isActiveChanged -= value;
            }
        }

        public string ItsReportName {
            get
            {
                return "New SlidieCombo Report";
            }
        }
    }
}
