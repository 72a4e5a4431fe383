/*
 * Builds the program in Main: a MEF container over the assemblies of a fixed set of types, the
 * IModule exports started in turn, and then every IWorkflowTabView placed in a tab of the main
 * window. Activate keeps IActiveAware views in step with the selected tab.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Infrastructure.Services;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;

namespace Shell
{
    /// <summary>
    /// Composes the program's parts, starts its modules and shows one tab per workflow view.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var application = new Application();

            // Each listed type stands for its whole assembly, so every export in those assemblies
            // is found.
            var catalog = new AggregateCatalog(new[]
            {
                typeof(CaptureModule.CaptureModuleDefinition), typeof(RalnoVan.Analyzer.AnalyzerModuleDefinition),
                typeof(PacketsModule.Views.PacketsDashboardView), typeof(SharedVisualizationModule.SharedViewsDistributor),
                typeof(Filters.Views.FiltersView), typeof(PacketModel.PacketCollectionContainer),
                typeof(RalnoVan.Infrastructure.Events.GlobalEventAggregator), typeof(RegionManager),
                typeof(RalnoVan.Leanalytics.LeanalyticsLogger)
            }.Select(type => new AssemblyCatalog(type.Assembly)));
            var container = new CompositionContainer(catalog);

            foreach (IModule module in container.GetExportedValues<IModule>())
            {
                module.Initialize();
            }

            var tabs = new TabControl();
            // Views sort by their ViewSortHint text, compared ordinally. A view without the
            // attribute has a null key, which sorts first.
            foreach (IWorkflowTabView view in container.GetExportedValues<IWorkflowTabView>()
                .OrderBy(view => view.GetType().GetCustomAttribute<ViewSortHintAttribute>()?.Hint, StringComparer.Ordinal))
            {
                tabs.Items.Add(new TabItem { Header = view.ItsTitle, Content = view });
            }

            tabs.SelectionChanged += (sender, e) => Activate(tabs);
            // Activate also runs once directly, so the first tab's view is marked active even if
            // no SelectionChanged event fires here.
            tabs.SelectedIndex = 0;
            Activate(tabs);

            application.Run(new Window { Title = "Wi-Fi packet analyzer", Content = tabs });
            // Run returns only when the application shuts down, so the container is disposed after
            // the window has gone.
            container.Dispose();
        }

        /// <summary>
        /// Only the selected tab's view is active.
        /// </summary>
        private static void Activate(TabControl tabs)
        {
            foreach (TabItem tab in tabs.Items)
            {
                if (tab.Content is IActiveAware view)
                {
                    view.IsActive = tab.IsSelected;
                }
            }
        }
    }
}
