using System;

namespace Filters.Annotations
{
    /// <summary>
    /// Indicates that the marked method is a method that raises the property changed event for the containing object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of NotifyPropertyChangedInvocatorAttribute without any additional information.
        /// </summary>
        public NotifyPropertyChangedInvocatorAttribute()
        {
        }

        /// <summary>
        /// Initializes a new instance of NotifyPropertyChangedInvocatorAttribute with the parameter name indicating the property changed.
        /// </summary>
        /// <param name="parameterName"></param>
        public NotifyPropertyChangedInvocatorAttribute(string parameterName)
        {
            // Stored as given; a null or unmatched name is not checked here.
            ParameterName = parameterName;
        }

        /// <summary>
        /// Gets the parameter name identifying the property that was changed.
        /// </summary>
        [UsedImplicitly]
        public string ParameterName { get; private set; }
    }
}
