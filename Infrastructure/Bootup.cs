using System;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Modularity;

namespace RalnoVan.Infrastructure.Windows.Bootup
{
    /// <summary>
    /// Marks a module definition and exports it as an IModule, so the program finds and starts it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class RalnoVanModuleAttribute : ExportAttribute
    {
        public RalnoVanModuleAttribute(Type moduleType) : base(typeof(IModule))
        {
            ModuleType = moduleType;
        }

        public Type ModuleType { get; private set; }

        /// <summary>
        /// The module's fixed identity.
        /// </summary>
        public string Guid { get; set; }
    }
}
