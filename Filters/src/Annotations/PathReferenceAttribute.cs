using System;

namespace Filters.Annotations
{
    /// <summary>
    /// Indicates that the marked parameter is a path reference.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class PathReferenceAttribute : Attribute
    {
        /// <summary>
        /// Gets the base path used to resolve the path reference.
        /// </summary>
        [UsedImplicitly]
        public string BasePath { get; private set; }
    }
}
