/*
 * Creates Enterprise Library Database objects from named connection settings, "ScriptExchange" by
 * default, and a ReadCommitted TransactionScope.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Transactions;

namespace Dorvafen.ScriptExchange.Common.Utilities
{
    public static class DatabaseHelper
    {
        public static Database GetDatabase()
        {
            return DatabaseFactory.CreateDatabase("ScriptExchange");
        }

        public static Database GetDatabase(string connectionName)
        {
            return DatabaseFactory.CreateDatabase(connectionName);
        }

        public static TransactionScope GetTransactionScope()
        {
            TransactionOptions to = new TransactionOptions { IsolationLevel = IsolationLevel.ReadCommitted };
            // Required joins an ambient transaction if one exists; an ambient one with a different
            // isolation level makes this constructor throw ArgumentException.
            return new TransactionScope(TransactionScopeOption.Required, to);
        }
    }
}
