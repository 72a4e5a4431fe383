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
    public partial class SlidieComboView : UserControl, IReportControlsHost, IReportDelegate, IActiveAware
    {
        private bool _isActive;

        private EventHandler _isActiveChanged;

        public SlidieComboView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only a setter: it hands this view's Slidie and selector view model to the view model, so
        /// the imported selector view model has to be set before this runs.
        /// </summary>
        [Import]
        public SlidieViewModel SlidieViewModel
        {
            set
            {
                value.SlidieView = SlidieView;
                value.TreepieSelectorViewModel = TreepieSelectorViewModel;
            }
        }

        [Import]
        private TreepieSelectorViewModel TreepieSelectorViewModel { set; get; }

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
