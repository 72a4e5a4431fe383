/*
 * Static holder for analyzer defaults: a high-threshold constant of 20 and read-only lists of
 * float thresholds and integer minimums.
 */
using System.Collections.Generic;
using RalnoVan.Analyzer.Models;
using RalnoVan.Shared.CoreWiFi;
using RalnoVan.Infrastructure.Services;
using RalnoVan.Leanalytics.Interfaces;
using RalnoVan.WiFi;
using RalnoVan.WiFi.Services;

 namespace RalnoVan.Analyzer.Services
{
	static class AnalyzerDefaults
	{
		const int HighThresholdDefault = 20;
        static readonly List<float> thresholdList;
        static readonly List<int> minlist;
	}
}
