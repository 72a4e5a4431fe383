/*
 * A WPF user control, exported through MEF both as a workflow tab view (sorted by the hint "02")
 * and as its own type. MEF injects the dashboard view model through a private import property, and
 * the tab title is read straight from it. The control keeps its own active state for Prism and
 * announces changes through IsActiveChanged.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using Infrastructure.Services;
using CaptureModule.ViewModels;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Regions;
using System;

namespace CaptureModule.Views
{
    [Export(typeof(IWorkflowTabView))]
    [ViewSortHint("02")]
    [Export(typeof(CaptureDashboardView))]
    public partial class CaptureDashboardView : UserControl, IWorkflowTabView, IActiveAware
    {
        #region - Imports -
        /// <summary>
        /// ItsTitle reads through _viewModel, so it throws a NullReferenceException until MEF has
        /// satisfied this import.
        /// </summary>
        [Import] private CaptureDashboardViewModel ItsViewModel
        {
            get { return _viewModel; }
            set { _viewModel = value; }
        }
        #endregion - Imports -

        #region - Fields -
        private CaptureDashboardViewModel _viewModel;
        private bool _isActive;
        #endregion - Fields -

        #region - Constructors -
        public CaptureDashboardView()
        {
            InitializeComponent();
        }
        #endregion - Constructors -

        #region - Events -
        /// <summary>
        /// An event that is raised whenever the IsActive property is changed on this user control.
        /// </summary>
        public event EventHandler IsActiveChanged;
        #endregion

        #region - Properties (Public) -
        /// <summary>
        /// Accessor that retrieves title property.
        /// </summary>
        public string ItsTitle => _viewModel.ItsTitle;

        /// <summary>
        /// Whether this module is active or not.
        /// </summary>
        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                // Setting the same value again raises no event, so handlers run only on a real
                // change.
                if (_isActive != value)
                {
                    _isActive = value;
                    if (IsActiveChanged != null)
                    {
                        IsActiveChanged(this, new EventArgs());
                    }
                }
            }
        }
        #endregion - Properties (Public) -
    }
}
