/*
 * Kinds of observation, numbered from zero in declaration order.
 */
using System.ComponentModel.Composition;
using RalnoVan.WiFi;

namespace RalnoVan.Analyzer.Models
{
    public enum ObservationType {
            Issue,
            Table,
            Solution
        };
}
