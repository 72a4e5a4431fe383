using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Microsoft.Practices.Prism.Modularity;
using RalnoVan.Analyzer;
using RalnoVan.Leanalytics;
using Xunit;

namespace Tests
{
    public class ModuleStartTests
    {
        /// <summary>
        /// The shell finds modules as IModule exports; the analyzer's module is the one that needs no WPF.
        /// </summary>
        [Fact]
        public void RalnoVanModuleExportsTheModuleDefinitionAsAnIModule()
        {
            var catalog = new AggregateCatalog(new AssemblyCatalog(typeof(AnalyzerModuleDefinition).Assembly),
                new TypeCatalog(typeof(LeanalyticsLogger)));
            var container = new CompositionContainer(catalog);

            IModule module = container.GetExportedValues<IModule>().Single();
            module.Initialize();

            Assert.IsType<AnalyzerModuleDefinition>(module);
        }
    }
}
