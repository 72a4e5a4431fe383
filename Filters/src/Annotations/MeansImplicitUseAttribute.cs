using System;

namespace Filters.Annotations
{
    /// <summary>
    /// Indicates that marked symbol is implicitly used.
    /// Symbol can be class, field, method, or property.
    /// </summary>
    /// <example>
    /// <code>
    /// public class FooBarAttribute : Attribute { }
    /// 
    /// [MeansImplicitUse]
    /// public class Foo {
    ///   [FooBarAttribute] // Pseudo-attribute
    ///   public string Name { get; set; }
    /// }	
    /// </code>
    /// </example>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class MeansImplicitUseAttribute : Attribute
    {
        /// <summary>
        /// Initializes new instance of MeansImplicitUseAttribute
        /// </summary>
        public MeansImplicitUseAttribute()
        {
        }

        /// <summary>
        /// Initializes new instance of MeansImplicitUseAttribute with specified parameter.
        /// </summary>
        /// <param name="useKindFlags">Use kinds that should be considered as implicit.</param>
        /// <param name="targetFlags">Targets that should be affected by usage.</param>
        public MeansImplicitUseAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags)
        {
            // Both flag values are kept as given; the parameterless constructor leaves them at
            // their enum defaults.
            UseKindFlags = useKindFlags;
            TargetFlags = targetFlags;
        }

        /// <summary>Gets value indicating what is meant to be used.</summary>
        [UsedImplicitly]
        public ImplicitUseKindFlags UseKindFlags { get; private set; }

        /// <summary>Gets value indicating what should be marked implicitly used.</summary>
        [UsedImplicitly]
        public ImplicitUseTargetFlags TargetFlags { get; private set; }
    }
}
