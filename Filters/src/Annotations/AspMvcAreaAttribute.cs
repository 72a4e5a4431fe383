using System;

namespace Filters.Annotations
{
    /// <summary>
    /// ASP.MVC attribute. Indicates that a parameter is an MVC area.
    /// Use this attribute for custom wrappers similar to <c>Html.ActionLink(⁠)</c>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcAreaAttribute : PathReferenceAttribute
    {
        /// <summary>
        /// Gets a value indicating the name of the anonymous property used to resolve MVC area.
        /// </summary>
        [UsedImplicitly]
        public string AnonymousProperty { get; private set; }
    }
}
