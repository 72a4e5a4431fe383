using System;

namespace Filters.Annotations
{
    /// <summary>
    /// Indicates that marked element should be localized or not
    /// </summary>
    /// <example>
    /// <code>
    /// [LocalizationRequiredAttribute(true)]
    /// public class Foo {
    ///   private string str = "my string"; // Warning: Localizable string is not marked with [Localizable]
    /// }	
    /// </code>
    /// </example>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class LocalizationRequiredAttribute : Attribute
    {
        /// <summary>
        /// Initializes new instance of LocalizationRequiredAttribute.
        /// </summary>
        /// <param name="required">Indicates whether string should be localized.</param>
        public LocalizationRequiredAttribute(bool required)
        {
            // Stored unchanged; true means the marked strings should be localized, false means
            // they need not be.
            Required = required;
        }

        /// <summary>Gets if string should be localized.</summary>
        [UsedImplicitly]
        public bool Required { get; private set; }
    }
}
