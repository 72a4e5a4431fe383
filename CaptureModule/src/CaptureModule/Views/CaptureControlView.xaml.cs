/*
 * Builds a WPF control, exported through MEF under its own type, that stacks five radio buttons in
 * one panel. Two buttons are in the Band group and three in the Bonding group, so checking a
 * button clears only the others in its own group. When MEF supplies the imported view model, the
 * setter makes it the data context and checks each button to match the model's current band and
 * bonding values. It also wires each button so that checking it writes its value to the model.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Controls;
using CaptureModule.ViewModels;
using RalnoVan.Capture;

namespace CaptureModule.Views
{
  [Export(typeof(CaptureControlView))]
  public class CaptureControlView : UserControl
  {
    internal RadioButton TwoGhz;
    internal RadioButton FiveGhz;
    internal RadioButton Below;
    internal RadioButton None;
    internal RadioButton Above;

    public CaptureControlView()
    {
      TwoGhz = new RadioButton { Content = "2.4 GHz", GroupName = "Band" };
      FiveGhz = new RadioButton { Content = "5 GHz", GroupName = "Band" };
      Below = new RadioButton { Content = "Below", GroupName = "Bonding" };
      None = new RadioButton { Content = "None", GroupName = "Bonding" };
      Above = new RadioButton { Content = "Above", GroupName = "Bonding" };

      var panel = new StackPanel();
      // Added in this order, so the vertical panel shows the bands first, then the bonding
      // choices.
      foreach (RadioButton button in new[] { TwoGhz, FiveGhz, Below, None, Above })
      {
        panel.Children.Add(button);
      }
      Content = panel;
    }

    /// <summary>
    /// Each button shows whether its value is the view model's, and checking it sets that value.
    /// </summary>
    [Import]
    private CaptureControlViewModel ItsViewModel
    {
      set
      {
        DataContext = value;
        Wire(TwoGhz, value.ItsChannelBand == CaptureControlViewModel.ChannelBandEnum.TwoGhz, () => value.ItsChannelBand = CaptureControlViewModel.ChannelBandEnum.TwoGhz);
        Wire(FiveGhz, value.ItsChannelBand == CaptureControlViewModel.ChannelBandEnum.FiveGhz, () => value.ItsChannelBand = CaptureControlViewModel.ChannelBandEnum.FiveGhz);
        Wire(Below, value.ItsBondedChannelValue == ChannelBondValuesEnum.BondBelow, () => value.ItsBondedChannelValue = ChannelBondValuesEnum.BondBelow);
        Wire(None, value.ItsBondedChannelValue == ChannelBondValuesEnum.BondNone, () => value.ItsBondedChannelValue = ChannelBondValuesEnum.BondNone);
        Wire(Above, value.ItsBondedChannelValue == ChannelBondValuesEnum.BondAbove, () => value.ItsBondedChannelValue = ChannelBondValuesEnum.BondAbove);
      }
    }

    private static void Wire(RadioButton button, bool isChecked, Action select)
    {
      button.IsChecked = isChecked;
      // Subscribed only after the initial state is set, so syncing a button to the model does not
      // call select and write the same value back.
      button.Checked += (sender, e) => select();
    }
  }
}
