namespace Filters.Models
{
    /// <summary>
    /// Provides the contract for tab elements
    /// </summary>
    public interface ITabElement
    {
        /// <summary>
        /// Holds an arbitrary object attached to a tab; callers cast it back themselves.
        /// </summary>
        object ItsTag { get; set; }
    }
}
