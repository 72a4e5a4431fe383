using System;

namespace Filters.Annotations
{
    /// <summary>
    /// Indicates that the marked type must be derived from a specified type.
    /// </summary>
    /// <example><code>
    /// [BaseTypeRequired(typeof(IComponent))] // Specify requirement
    /// public class ComponentComparer : IComparer
    /// { . . . }
    /// </code></example>
    [BaseTypeRequired(typeof (Attribute))]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class BaseTypeRequiredAttribute : Attribute
    {
        /// <summary>
        /// Initializes new instance of BaseTypeRequiredAttribute.
        /// </summary>
        /// <param name="baseTypes">Specifies which types are required.</param>
        public BaseTypeRequiredAttribute(params Type[] baseTypes)
        {
            // The params array is kept as passed; with no arguments it holds an empty array, not
            // null.
            BaseTypes = baseTypes;
        }

        /// <summary>
        /// Gets which types are required.
        /// </summary>
        public Type[] BaseTypes { get; private set; }
    }
}
