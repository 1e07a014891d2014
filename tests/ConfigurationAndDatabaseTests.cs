/*
 * Checks the configuration-backed parts of the library: the issuer list and the private key
 * password read from the test config, database access through the default and through a named
 * connection string, and the transaction scope's isolation level and joining.
 */
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Transactions;
using Dorvafen.ScriptExchange.Common.Configuration;
using Dorvafen.ScriptExchange.Common.Utilities;
using Xunit;

namespace Dorvafen.ScriptExchange.Common.Tests
{
    public class ConfigurationAndDatabaseTests
    {
        [Fact]
        public void Settings_ReadsTheValidIssuersThatAppConfigLists()
        {
            string[] issuers = DorvafenCertificateIssuerConfigurationSection.Settings.ValidIssuerList
                .Cast<DorvafenCertificateIssuerConfigurationElement>().Select(e => e.IssuerName).ToArray();

            // Issuers come back in the order the config lists them.
            Assert.Equal(new[] { "CN=Dorvafen Test A", "CN=Dorvafen Test B" }, issuers);
        }

        [Fact]
        public void PrivateKeyPassword_ComesFromAppSettings_AndNotFromTheAssembly()
        {
            Assert.Equal("password-from-config", GlobalConstants.CertificateVersioningService_PrivateKeyPassword);
            // A null from the resources shows the password is not compiled into the assembly.
            Assert.Null(GlobalConstants.ResourceManager.GetString("CertificateVersioningService_PrivateKeyPassword"));
        }

        [Fact]
        public void GetDatabase_RunsParameterisedStatementsOnTheConfiguredDatabase()
        {
            // Deleted first so CREATE TABLE succeeds even when an earlier run failed before its
            // final delete.
            File.Delete("scriptexchange-tests.db");

            using (DbConnection connection = DatabaseHelper.GetDatabase().CreateConnection())
            {
                connection.Open();
                DbCommand create = connection.CreateCommand();
                create.CommandText = "CREATE TABLE Prescription (Id INTEGER, Drug TEXT)";
                create.ExecuteNonQuery();
                DbCommand insert = connection.CreateCommand();
                insert.CommandText = "INSERT INTO Prescription (Id, Drug) VALUES (@id, @drug)";
                AddParameter(insert, "@id", 7);
                AddParameter(insert, "@drug", "Amoxicillin 500mg");
                Assert.Equal(1, insert.ExecuteNonQuery());
            }

            // Reading the row back through the named entry shows it reaches the same database as
            // the default.
            using (DbConnection connection = DatabaseHelper.GetDatabase("ScriptExchange").CreateConnection())
            {
                connection.Open();
                DbCommand command = connection.CreateCommand();
                command.CommandText = "SELECT Drug FROM Prescription WHERE Id = @id";
                AddParameter(command, "@id", 7);
                Assert.Equal("Amoxicillin 500mg", command.ExecuteScalar());
            }
            File.Delete("scriptexchange-tests.db");
        }

        [Fact]
        public void GetTransactionScope_IsReadCommitted_AndJoinsAnAmbientTransaction()
        {
            using (TransactionScope scope = DatabaseHelper.GetTransactionScope())
            {
                Assert.Equal(System.Transactions.IsolationLevel.ReadCommitted, Transaction.Current.IsolationLevel);
            }

            // The outer scope uses ReadCommitted too, because a nested Required scope that asks
            // for a different isolation level than the ambient transaction throws.
            TransactionOptions options = new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted };
            using (TransactionScope outer = new TransactionScope(TransactionScopeOption.Required, options))
            {
                string ambient = Transaction.Current.TransactionInformation.LocalIdentifier;
                using (TransactionScope inner = DatabaseHelper.GetTransactionScope())
                {
                    // The same local identifier means the helper's scope joined the outer
                    // transaction instead of starting its own.
                    Assert.Equal(ambient, Transaction.Current.TransactionInformation.LocalIdentifier);
                }
            }
        }

        /// <summary>
        /// Parameters are built by the provider's own CreateParameter, so the tests need no
        /// provider-specific types.
        /// </summary>
        static void AddParameter(DbCommand command, string name, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }
    }
}
