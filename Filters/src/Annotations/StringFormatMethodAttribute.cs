/*
 * Attribute that can mark a method or constructor as taking a format string, with
 * FormatParameterName holding that parameter's name.
 */
using System;

namespace Filters.Annotations
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class StringFormatMethodAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of StringFormatMethodAttribute.
        /// </summary>
        public StringFormatMethodAttribute()
        {
        }

        [UsedImplicitly]
        public string FormatParameterName { get; private set; }
    }
}
