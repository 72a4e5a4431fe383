using System;

namespace PacketModel
{
  /// <summary>Simple class to hold on to ranges</summary>
  public class Range
  {
    /// <summary>
    /// Tolerance for comparing double range ends, so tiny rounding gaps do not count as a change.
    /// </summary>
    private const double Epsilon = 0.000001;

    /// <summary>
    /// The selected subrange, kept apart from the full start and end values.
    /// </summary>
    private double its_selectedEnd;

    private double its_selectedStart;

    #region Public Properties

    /// <summary>Double: the ending max value</summary>
    public double ItsEndValue { get; private set; }

    /// <summary>double: the starting min value</summary>
    public double ItsStartValue { get; private set; }

    #endregion
  }
}
