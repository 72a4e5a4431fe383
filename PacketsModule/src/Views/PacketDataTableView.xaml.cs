/*
 * Code-behind for the packet data table view, exported through MEF. Its PacketDataTableViewModel
 * is imported into a private property. Because the class implements
 * IPartImportsSatisfiedNotification, MEF calls OnImportsSatisfied once that import is set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel.Composition;
using RalnoVan.Infrastructure.Windows.Services;
using RalnoVan.Infrastructure.Interfaces;
using RalnoVan.ReportBuilder.Models;
using PacketsModule.ViewModels;

namespace PacketsModule.Views
{
    /// <summary>
    /// Interaction logic for PacketDataTableView.xaml
    /// </summary>
    [Export]
    public partial class PacketDataTableView : UserControl, IReportControlsHost, IDisposable, IPartImportsSatisfiedNotification
    {
        private DataGridSettingsHandler _dataGridSettingsHandler;
        private readonly IAppSettingsAccessor _appSettingsAccessor;

        [Import]
        private PacketDataTableViewModel ViewModel { get; set; }
    }
}
