/*
 * Static holder for a single, read-only version text.
 */
namespace Filters.Services
{
    internal static class VersionInfo
    {
        private static readonly string _versionText;
    }
}
