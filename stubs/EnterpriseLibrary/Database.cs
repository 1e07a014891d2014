// Stand-in for Microsoft Enterprise Library's Data Access block (Database), which the package
// registry does not serve: only the members that this library's callers use.
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    /// <summary>
    /// A database reached through one ADO.NET provider with one connection string.
    /// </summary>
    public class Database
    {
        private readonly DbProviderFactory _factory;
        private readonly string _connectionString;

        public Database(string connectionString, DbProviderFactory factory)
        {
            _connectionString = connectionString;
            _factory = factory;
        }

        /// <summary>
        /// A new, closed connection of the provider, set to the connection string.
        /// </summary>
        public DbConnection CreateConnection()
        {
            DbConnection connection = _factory.CreateConnection();
            connection.ConnectionString = _connectionString;
            return connection;
        }
    }
}
