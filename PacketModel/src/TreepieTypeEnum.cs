namespace PacketModel
{
  /// <summary>What a treepie sizes its wedges by: air time, bytes or packets.</summary>
  public enum TreepieTypeEnum
  {
    Time,
    Bytes,
    Packets
  }

  /// <summary>The tree of packet nodes, from the root down to the subframes.</summary>
  public class NodeTree
  {
  }

  /// <summary>Turns packet types into the names shown to the user.</summary>
  public class PacketFriendlyNameLookup
  {
  }
}
