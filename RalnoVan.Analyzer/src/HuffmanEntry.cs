/// <summary>
/// Table entry of two integers; dynamic-table reading stores each code length in symbol.
/// </summary>
internal struct HuffmanEntry
{
    public int length;
    public int symbol;
}
