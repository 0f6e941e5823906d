using Nolics.ORMapper.Base;
namespace Telerik.Notifications.Data
{
    /// <summary>
    /// Класа асоциирана със заявка към базата данни. Приспособена е да работи с <see cref="ModuleEvent"/> обекти.
    /// </summary>
    public class ModuleEvents : Query<ModuleEvent>
    {
        /// <summary>
        /// Query over ModuleEvent records; it adds nothing to the base Query.
        /// </summary>
        public ModuleEvents()
        {
        }
    }
}
