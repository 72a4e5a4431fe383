/*
 * Declares the fields of a capture module that Prism loads through IModule and that can also be
 * disposed; the RalnoVanModule attribute tags it with its type and a fixed GUID. The fields hold
 * its views, the dashboard view model, a crash-recovery navigator and Prism services.
 */
using System;
using CaptureModule.ViewModels;
using CaptureModule.Views;
using Infrastructure.Views;
using RalnoVan.Infrastructure.Events;
using RalnoVan.Infrastructure.Interfaces;
using RalnoVan.Infrastructure.Windows.Bootup;
using RalnoVan.Infrastructure.Windows.Services;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;

namespace CaptureModule
{
    [RalnoVanModule(typeof(CaptureModuleDefinition), Guid = "6D91D51A-B04C-4527-9AF7-8CC31EFF7AF6")]
    public partial class CaptureModuleDefinition : IModule, IDisposable
    {
        private CaptureControlView _captureControlView;
        private CaptureDashboardView _captureDashboard;
        private CaptureDashboardViewModel _captureDashboardViewModel;
        private CaptureDetailsView _captureDetails;
        private CrashRecoveryDashboardNavigator _crashRecoveryDashboardNavigator;
        /// <summary>
        /// Readonly, so it can only be assigned by a constructor or initializer of this class; the
        /// other fields can be reassigned.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;
        private RecentFilesView _recentFilesView;
        private IRegionManager _regionManager;
        private IAppSettingsAccessor _appSettingsAccessor;
    }
}
