using System.ComponentModel.Composition;

namespace SharedVisualizationModule.ViewModel
{
    /// <summary>
    /// Backs the breadcrumb trail of the navigation.
    /// </summary>
    [Export]
    public class BreadcrumbViewModel
    {
    }
}
