using System;

namespace Filters.Annotations
{
    /// <summary>
    /// How a symbol marked as implicitly used is used.
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        Default = 0
    }

    /// <summary>
    /// Which parts of a symbol marked as implicitly used count as used.
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = 0
    }
}
