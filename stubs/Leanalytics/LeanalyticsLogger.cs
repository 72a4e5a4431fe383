// Stand-in for the usage analytics service, which is not rebuilt: it records nothing and sends nothing.
using System.ComponentModel.Composition;
using RalnoVan.Leanalytics.Interfaces;

namespace RalnoVan.Leanalytics
{
    /// <summary>
    /// The logger that the program's parts import; no line logs through it yet.
    /// </summary>
    [Export(typeof(ILeanalyticsLogger))]
    public class LeanalyticsLogger : ILeanalyticsLogger
    {
    }
}
