/// <summary>
/// Mutable value type holding two separate integer tallies, both zero by default.
/// </summary>
internal struct Counters
{
    public int FirstCount;
    public int SecondCount;
}
