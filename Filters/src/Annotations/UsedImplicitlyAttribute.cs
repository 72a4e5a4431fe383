using System;

namespace Filters.Annotations
{
    /// <summary>
    /// Indicates that marked symbol is used implicitly
    /// (e.g. via reflection, in external library), so this symbol
    /// will be ignored by usage-checking inspections.<br />
    /// You can use <see cref="ImplicitUseKindFlags"/> and <see cref="ImplicitUseTargetFlags"/>
    /// to configure how this attribute is applied.
    /// </summary>
    /// <example>
    /// <code>
    /// [UsedImplicitly(ImplicitUseKindFlags.Default, ImplicitUseTargetFlags.WithMembers)]
    /// public class TypeConverter {}
    /// 
    /// public class SummaryData
    /// {
    ///   [UsedImplicitly]
    ///   public SummaryData() {}
    /// }
    /// 
    /// [UsedImplicitly(ImplicitUseKindFlags.InstantiatedNoFixedConstructorSignature)]
    /// public interface IService {}
    /// </code>
    /// </example>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
        /// <summary>
        /// Initializes new instance of the class
        /// with <see cref="Filters.Annotations.ImplicitUseTargetFlags.Default"/><br/>.
        /// </summary>
        public UsedImplicitlyAttribute()
            : this(ImplicitUseTargetFlags.Default)
        {
        }

        /// <summary>
        /// Initializes new instance of the class
        /// with specified target value.
        /// </summary>
        /// <param name="targetFlags">Target flags</param>
        /// <seealso cref="Filters.Annotations.ImplicitUseTargetFlags"/>
        public UsedImplicitlyAttribute(ImplicitUseTargetFlags targetFlags)
            : this(ImplicitUseKindFlags.Default, targetFlags)
        {
        }

        /// <summary>
        /// Initializes new instance of the class
        /// with specified use value.
        /// </summary>
        /// <param name="useKindFlags">Use kinds</param>
        public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags)
            : this(useKindFlags, ImplicitUseTargetFlags.Default)
        {
        }

        /// <summary>
        /// Initializes new instance of the class
        /// with specified use and target values.
        /// </summary>
        /// <param name="useKindFlags">Use kinds</param>
        /// <param name="targetFlags">Target flags</param>
        /// <seealso cref="Filters.Annotations.ImplicitUseKindFlags"/>
        /// <seealso cref="Filters.Annotations.ImplicitUseTargetFlags"/>
        public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags)
        {
            // Every other constructor chains to this one, so this is the only place the two flags
            // are assigned.
            UseKindFlags = useKindFlags;
            TargetFlags = targetFlags;
        }

        /// <summary>
        /// Gets value indicating what is meant to be used.
        /// </summary>
        /// <seealso cref="Filters.Annotations.ImplicitUseKindFlags"/>
        [UsedImplicitly]
        public ImplicitUseKindFlags UseKindFlags { get; private set; }

        /// <summary>
        /// Gets value indicating what should be marked implicitly used.
        /// </summary>
        /// <seealso cref="Filters.Annotations.ImplicitUseTargetFlags"/>
        [UsedImplicitly]
        public ImplicitUseTargetFlags TargetFlags { get; private set; }
    }
}
