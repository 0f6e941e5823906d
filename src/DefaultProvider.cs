/*
 * Sets up the provider from its configuration. It keeps the application name, which scopes most
 * stored records, and creates an OdbDataProvider on the configured connection string.
 */
using System.Collections.Specialized;
using Nolics.ORMapper.Base;
using Telerik.Notifications.Data.Resources;

namespace Telerik.Notifications.Data
{
    public partial class DefaultProvider : Telerik.Notifications.Newsletters.Provider
    {
        private string app;
        private OdbDataProvider odbProvider;

        public override void Initialize(string name, NameValueCollection config)
        {
            // A missing or empty description is replaced with the resource default before the
            // config reaches base.Initialize.
            if (string.IsNullOrEmpty(config["description"]))
                config["description"] = Messages.DefaultProviderDescription;
            app = config["applicationName"];
            odbProvider = new OdbDataProvider(config["connectionString"]);
            base.Initialize(name, config);
        }
    }
}
