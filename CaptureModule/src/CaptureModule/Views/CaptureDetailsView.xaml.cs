/*
 * A user control whose view model MEF supplies through a write-only private import; the setter
 * only assigns it to DataContext, so the XAML bindings resolve against it.
 */
using CaptureModule.ViewModels;
using RalnoVan.Infrastructure.Services;
using System.ComponentModel.Composition;
using System.Windows.Controls;

namespace CaptureModule.Views
{
    [Export]
    public partial class CaptureDetailsView : UserControl
    {
        #region - Imports -
        [Import] private CaptureDetailsViewModel ItsViewModel
        {
            set
            {
                DataContext = value;
            }
        }
        #endregion - Imports -
    }
}
