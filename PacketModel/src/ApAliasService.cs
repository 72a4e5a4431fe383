using RalnoVan.Infrastructure.Events;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace PacketModel
{
    /// <summary>
    /// The Export is here to be able to exchange the dependency type (service) that is used as a constructor parameter
    /// <para>In this case, the class is to be exported as a service</para>
    /// </summary>
    [Export]
    public class ApAliasService
    {
        /// <summary>Value = 'ApAlias'</summary>
        private const string its_apAlias = "ApAlias";

        /// <summary>the wifi container</summary>
        private readonly WiFiAccessPointContainer its_wiFiAccessPointContainer;
        /// <summary>
        /// the file-path 'CustomApAliases.txt'
        /// </summary>
        private readonly string its_pathOfTxtCustomApAliases;

        /// <summary>
        /// the file-path 'DefaultApAliases.txt'
        /// </summary>
        private readonly string its_pathOfTxtDefaultApAliases;

        /// <summary>The path of the AP Aliases file in the local app data directory.</summary>
        private string its_pathOfApAliasesFile;

        /// <summary>The event aggregator that we use to communicate w/ the other packet model services.</summary>
        private readonly IEventAggregator its_eventAggregator;

        /// <summary>
        /// <para>dictionary{ulong, string} (a) ulong: mac addr 'BSSID of AP'</para>
        /// <para>(b) string: alias of the AP</para>
        /// </summary>
        private Dictionary<ulong, string> its_customApAliases;

        /// <summary>
        /// dictionary{ulong, string}: (a) ulong: mac addr 'BSSID of AP' (b) string: alias of the AP
        /// </summary>
        public Dictionary<ulong, string> ItsCustomApAliases { get; private set; }
    }
}
