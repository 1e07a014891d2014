// Stand-in for Microsoft Enterprise Library's Data Access block (DatabaseFactory), which the
// package registry does not serve: only the members that this library's callers use.
using System.Configuration;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        /// <summary>
        /// Builds the database of the config's connectionStrings entry of that name, through the
        /// entry's provider.
        /// </summary>
        public static Database CreateDatabase(string name)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            if (settings == null)
            {
                throw new ConfigurationErrorsException(string.Format("The connection string '{0}' is not in the configuration.", name));
            }
            return new Database(settings.ConnectionString, DbProviderFactories.GetFactory(settings.ProviderName));
        }
    }
}
