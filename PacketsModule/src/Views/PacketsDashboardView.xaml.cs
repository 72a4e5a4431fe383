/*
 * Code-behind for the packets dashboard tab. It is exported both as IWorkflowTabView and as its
 * own type, so it can be found among workflow tabs or by its concrete type. Prism's ViewSortHint
 * orders it within its region by the key "05". Through IActiveAware, a Prism region reports
 * activation using IsActive and IsActiveChanged. MEF imports the view model, and
 * IPartImportsSatisfiedNotification signals when that import is ready.
 */
using System.Windows;
using System.Windows.Controls;
using RalnoVan.Infrastructure.Events;
using RalnoVan.Infrastructure.Interfaces;
using Microsoft.Practices.Prism;
using System.ComponentModel.Composition;
using Infrastructure.Services;
using PacketsModule.ViewModels;
using Microsoft.Practices.Prism.Regions;
using System;


namespace PacketsModule.Views
{
    /// <summary>
    /// Interaction logic for PacketsDashboardView.xaml
    /// </summary>
    [Export(typeof(IWorkflowTabView))]
    [Export(typeof(PacketsDashboardView))]
    [ViewSortHint("05")]
    public partial class PacketsDashboardView : UserControl, IWorkflowTabView, IActiveAware, IDisposable, IPartImportsSatisfiedNotification
    {
        private IEventAggregator ItsEventAggregator;
        private IAppSettingsAccessor ItsAppSettingsAccessor;
        private bool ItsVisibilityFlag;
        
        [Import]
        private PacketsDashboardViewModel ViewModel { get; set; }

        /// <summary>
        /// Registered dependency property behind ProcessingActiveFlag, which lets XAML bind to and
        /// style that value.
        /// </summary>
        public static readonly DependencyProperty ProcessingActiveFlagProperty;
        private PacketsDashboardViewModel _viewModel;
        private EventHandler ItsIsActiveChangedHandler;

        public event EventHandler IsActiveChanged;

        public bool IsActive { get; set; }

        public bool ProcessingActiveFlag { get; set; }

        public string ItsTitle { get; }
    }
}
