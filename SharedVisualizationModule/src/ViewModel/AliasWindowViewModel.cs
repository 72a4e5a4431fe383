/*
 * Exported view model that holds the state for editing the alias of an access point identified by
 * its BSSID: the current alias, the new alias, and commands for finishing and completing the edit.
 * The public members are auto-properties that do not go through any property-change call of the
 * base class.
 */
using System.ComponentModel.Composition;
using System.Windows.Input;
using RalnoVan.Infrastructure.Events;
using RalnoVan.Infrastructure.ViewModels;
using RalnoVan.WiFi.Interfaces;
using PacketModel;

namespace SharedVisualizationModule.ViewModel
{
	[Export]
	public class AliasWindowViewModel : NotificationObject
	{
		private readonly ApAliasService itsApAliasService;
		private string _currentAlias;
		private IMacAddress _itsBssid;
		private string _newAlias;
		private ICommand itsFinishedAliasEditingCommand;
		private ICommand itsEditCompletedCommandHandler;

		public ICommand ItsFinishedAliasEditingCommand { get; set; }
		public string ItsCurrentAlias { get; set; }
		public IMacAddress ItsBssid { get; set; }
		public string ItsNewAlias { get; set; }
		public ICommand ItsEditCompletedCommandHandler { get; set; }
	}
}
