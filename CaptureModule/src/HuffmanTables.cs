/// <summary>
/// The two decoding trees a compressed block uses: literal/length symbols and distance symbols.
/// </summary>
internal sealed class HuffmanTables
{
    internal HuffmanNode LengthTable;
    internal HuffmanNode DistanceTable;
}
