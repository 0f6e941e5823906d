using Nolics.ORMapper.Base;

namespace Telerik.Notifications.Data
{
    public partial class DefaultProvider : Telerik.Notifications.Newsletters.Provider
    {
        /// <summary>
        /// Every record this provider creates or looks up is stamped with this value, so it scopes
        /// all queries to one application.
        /// </summary>
        private string app;
        /// <summary>
        /// Ownership checks compare an item's Provider against this instance, so items loaded
        /// through another provider are rejected on save or delete.
        /// </summary>
        private OdbDataProvider odbProvider;
    }
}
