/*
 * The container builds this module definition with the region manager and three views, and keeps
 * them in fields. Initialize then puts each view into its own capture dashboard region. Dispose
 * disposes the data contexts of the capture control and capture details views, for each one that
 * implements IDisposable. Both methods read only what the constructor stored.
 */
using System;
using System.ComponentModel.Composition;
using CaptureModule.Views;
using Infrastructure.Views;
using Microsoft.Practices.Prism.Regions;

namespace CaptureModule
{
    public partial class CaptureModuleDefinition
    {
        /// <summary>
        /// MEF supplies all four arguments when it creates the definition.
        /// </summary>
        [ImportingConstructor]
        public CaptureModuleDefinition(IRegionManager regionManager, CaptureControlView captureControlView,
            CaptureDetailsView captureDetails, RecentFilesView recentFilesView)
        {
            _regionManager = regionManager;
            _captureControlView = captureControlView;
            _captureDetails = captureDetails;
            _recentFilesView = recentFilesView;
        }

        /// <summary>
        /// Places the module's views into the capture dashboard's regions.
        /// </summary>
        public void Initialize()
        {
            // Each call pairs one region name with one view instance.
            _regionManager.RegisterViewWithRegion(CaptureDashboardRegionNames.CaptureControlContentRegion, _captureControlView);
            _regionManager.RegisterViewWithRegion(CaptureDashboardRegionNames.CaptureDetailsContentRegion, _captureDetails);
            _regionManager.RegisterViewWithRegion(CaptureDashboardRegionNames.RecentFilesViewContentRegion, _recentFilesView);
        }

        /// <summary>
        /// Disposes the view models behind the module's views.
        /// </summary>
        public void Dispose()
        {
            (_captureControlView.DataContext as IDisposable)?.Dispose();
            (_captureDetails.DataContext as IDisposable)?.Dispose();
        }
    }
}
