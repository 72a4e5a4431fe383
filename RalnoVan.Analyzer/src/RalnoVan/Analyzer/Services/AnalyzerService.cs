/*
 * Exported under its own type for MEF composition, which fills the module definition's
 * AnalyzerService import.
 */
using System.ComponentModel.Composition;
using RalnoVan.Analyzer.Models;
using RalnoVan.Leanalytics.Interfaces;
using RalnoVan.Shared.CoreWiFi;
using RalnoVan.WiFi;
using RalnoVan.WiFi.Services;

namespace RalnoVan.Analyzer.Services
{
    [Export]
    class AnalyzerService
    {
        readonly ILeanalyticsLogger _leanalytics;
    }
}
