// Stand-in for the parts of Prism that the project names: the active-aware contract, commands and modules.
using System;

namespace Microsoft.Practices.Prism
{
    /// <summary>
    /// A view that knows whether it is the active one, such as the selected tab.
    /// </summary>
    public interface IActiveAware
    {
        bool IsActive { get; set; }

        event EventHandler IsActiveChanged;
    }
}

namespace Microsoft.Practices.Prism.Commands
{
    /// <summary>
    /// A command whose parameter is of type T.
    /// </summary>
    public class DelegateCommand<T>
    {
    }
}

namespace Microsoft.Practices.Prism.Modularity
{
    /// <summary>
    /// A module that the program starts once it has been composed.
    /// </summary>
    public interface IModule
    {
        void Initialize();
    }

    /// <summary>
    /// Names a module that has to be loaded before the marked one.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ModuleDependencyAttribute : Attribute
    {
        public ModuleDependencyAttribute(string moduleName)
        {
            ModuleName = moduleName;
        }

        public string ModuleName { get; private set; }
    }
}
