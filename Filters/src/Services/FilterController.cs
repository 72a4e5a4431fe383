namespace Filters.Services
{
    /// <summary>
    /// Names shared by the filters and the views that navigate them.
    /// </summary>
    public static class FilterController
    {
        /// <summary>
        /// The header under which client MAC addresses are grouped.
        /// </summary>
        public const string MacStringHeader = "MAC";
    }
}
