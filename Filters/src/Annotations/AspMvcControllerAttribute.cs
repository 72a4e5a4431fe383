using System;

namespace Filters.Annotations
{
    /// <summary>
    /// ASP.MVC attribute. Indicates that a parameter is an MVC controller.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Method)]
    public sealed class AspMvcControllerAttribute : Attribute
    {
        /// <summary>
        /// Gets a value indicating the name of the anonymous property used to resolve an MVC controller.
        /// </summary>
        [UsedImplicitly]
        public string AnonymousProperty { get; private set; }
    }
}
