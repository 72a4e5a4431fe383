using System;

namespace Filters.Annotations
{
    /// <summary>
    /// Describes dependency between method input and output.
    /// </summary>
    /// <remarks>
    /// <para>Usage: <c>[ContractAnnotation("argument => returnValueAnnotation")]</c></para>
    /// <para>
    /// If method has single input parameter, its name could be omitted.
    /// </para>
    /// <para>Depending on value of returnValueAnnotation output could be:</para>
    /// <list type="number">
    /// <item>null		(meaning null, or "value is null")</item>
    /// <item>notnull		(meaning not null, or "value is not null")</item>
    /// <item>false/true	(for boolean values)</item>
    /// <item>canbenull	(special, placed for readability, equals to null)</item>
    /// </list>
    /// <para>If method has multiple input parameters, they are separated by comma.</para>
    /// <para>Using notnull in output is short-cut for [NotNull] attribute.</para>
    /// <example>
    /// Examples:
    /// <code>
    /// [ContractAnnotation("=> halt")]               // method terminates program execution if it returns
    /// [ContractAnnotation("s:null => true")]        // method returns true, if string argument "s" is null, and false otherwise
    /// [ContractAnnotation("b:true => false")]       // method returns false, if boolean argument is true, and true otherwise
    /// [ContractAnnotation("s:null => null; s:notnull => notnull")] // method returns null if s is null, and notnull if s is not null
    /// </code>
    /// </example>
    /// </remarks>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContractAnnotationAttribute : Attribute
    {
        /// <summary>
        /// Delegates with ForceFullStates false, so the contract covers only some input
        /// combinations unless stated otherwise.
        /// </summary>
        public ContractAnnotationAttribute(string contract) : this(contract, false)
        {
        }

        /// <summary>
        /// Both values are stored unchecked; the contract text is not parsed here.
        /// </summary>
        public ContractAnnotationAttribute(string contract, bool forceFullStates)
        {
            // The contract text is kept verbatim, for example "s:null => true".
            Contract = contract;
            ForceFullStates = forceFullStates;
        }
        /// <summary>
        /// Contract text.
        /// </summary>
        public string Contract { get; private set; }

        /// <summary>
        /// Indicates whether every input value combination regarded or not.
        /// By default we assume that contract defines behaviour of method for some but not all input value combinations.
        /// </summary>
        public bool ForceFullStates { get; private set; }
    }
}
