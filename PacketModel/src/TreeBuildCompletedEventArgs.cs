namespace PacketModel
{
  /// <summary>
  /// We're using the Network Node tree to pass up the network cards to InSSIDer, so we need a simple
  /// way to send the data to the function to create the radio in InSSIDer.
  /// </summary>
  public class TreeBuildCompletedEventArgs
  {
    /// <summary>
    /// The ESSID node and the radio node it belongs to, carried together to the handler.
    /// </summary>
    private Node its_essidNode;

    /// <summary>
    /// Radio node that the ESSID node sits under.
    /// </summary>
    private Node its_wifiRadioNode;

    #region Public Properties

    /// <summary>Node: This is the ESSID node.</summary>
    public Node ItsEssidNode { get; set; }

    /// <summary>Node: RadioNode.</summary>
    public Node ItsRadioNode { get; set; }

    #endregion
  }
}
