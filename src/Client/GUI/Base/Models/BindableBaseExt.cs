using System.Runtime.CompilerServices;
using Microsoft.Practices.Prism.Mvvm;
using NLog;

namespace Client.GUI.Base.Models
{
    /// <summary>
    /// A BindableBase that logs each change of a property.
    /// </summary>
    public abstract class BindableBaseExt : BindableBase
    {
        protected BindableBaseExt()
        {
            Logger = LogManager.GetLogger("GUI." + GetType().Name);
        }

        protected Logger Logger { get; private set; }

        protected override bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            var oldValue = storage;
            if (!base.SetProperty(ref storage, value, propertyName))
                return false;

            Logger.Info("{0}: {1} -> {2}", propertyName, oldValue, value);
            return true;
        }

        /// <summary>
        /// For properties that change too often to log.
        /// </summary>
        protected bool SetPropertyWithoutLogging<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            return base.SetProperty(ref storage, value, propertyName);
        }
    }
}
