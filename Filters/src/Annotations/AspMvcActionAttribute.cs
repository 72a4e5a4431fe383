using System;

namespace Filters.Annotations
{
    /// <summary>
    /// ASP.MVC attribute. Indicates that a parameter is an MVC action.
    /// If applied to a method, the MVC action name is calculated implicitly from the context.
    /// Use this attribute for custom wrappers similar to <c>Html.ActionLink(⁠)</c>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
    public sealed class AspMvcActionAttribute : Attribute
    {
        /// <summary>
        /// Gets a value indicating the name of the anonymous property used to resolve an MVC action.
        /// </summary>
        [UsedImplicitly]
        public string AnonymousProperty { get; private set; }
    }
}
