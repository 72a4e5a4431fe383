using System.ComponentModel.Composition;
using RalnoVan.Analyzer.Models;
using RalnoVan.Leanalytics.Interfaces;
using RalnoVan.Shared.CoreWiFi;
using RalnoVan.Wifi.AnalyzerReport;
using RalnoVan.Wifi.AnalyzerReport.Interpreters;
using RalnoVan.WiFi;
using RalnoVan.WiFi.Services;

namespace RalnoVan.Analyzer.Services
{
    /// <summary>
    /// Exported for MEF so the module definition can import it.
    /// </summary>
    [Export]
    class AnalyzerService
    {
        readonly b _dependency;
        readonly ILeanalyticsLogger _leanalytics;
    }
}
