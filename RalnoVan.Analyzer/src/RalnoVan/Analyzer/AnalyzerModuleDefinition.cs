using System;
using System.ComponentModel.Composition;
using RalnoVan.Analyzer.Services;
using RalnoVan.Infrastructure.Windows.Bootup;
using Microsoft.Practices.Prism.Modularity;
using RalnoVan.Leanalytics.Interfaces;
using RalnoVan.WiFi;

namespace RalnoVan.Analyzer {
	/// <summary>
	/// Registered as a module that loads after PacketModelModuleDefinition.
	/// </summary>
	[RalnoVanModule(typeof(AnalyzerModuleDefinition), Guid = "A05CE0D6-7218-4CDF-AB65-0BA7DC02C180")]
	[ModuleDependency("PacketModelModuleDefinition")]
	public class AnalyzerModuleDefinition : IModule {
		/// <summary>
		/// The import causes MEF to create the analysis service when this module is composed.
		/// </summary>
		[Import] 
		AnalyzerService _analyzerService;

		/// <summary>
		/// Composition has already created the analysis service through the import, so nothing is
		/// left to start.
		/// </summary>
		public void Initialize() {
		}
	}
}
