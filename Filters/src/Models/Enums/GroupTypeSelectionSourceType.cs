/*
 * Enumerates the two sources a group type selection can come from: ViewMenu and Buttons.
 */
namespace Filters.Models.Enums
{
    public enum GroupTypeSelectionSourceType
    {
        ViewMenu,
        Buttons
    }
}
