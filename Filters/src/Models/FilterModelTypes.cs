namespace Filters.Models
{
    /// <summary>
    /// The kind of filter that a filter element stands for.
    /// </summary>
    public enum FilterElementType
    {
    }

    /// <summary>
    /// Handles the tabs that show the applied filters.
    /// </summary>
    public interface IFilterTabHandler
    {
    }

    /// <summary>
    /// An element shown in the header tabs.
    /// </summary>
    public interface IHeaderTabElement
    {
    }
}
