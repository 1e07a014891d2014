/*
 * Writes a small config with one app setting and one connection string over the executable's own
 * config file. It then runs ConfigurationHelper's Encrypt twice and Decrypt once, and after each
 * step checks the file text and a fresh read of both values. Whatever the outcome, the original
 * file is put back, or the written one is deleted if none existed.
 */
using System.Configuration;
using System.IO;
using Dorvafen.ScriptExchange.Common.Utilities;
using Xunit;

namespace Dorvafen.ScriptExchange.Common.Tests
{
    /// <summary>
    /// Runs on .NET 10 alone: Mono cannot protect config sections. The stand-in for the Windows DPAPI
    /// provider is registered under the name that ConfigurationHelper uses.
    /// </summary>
    public class ConfigurationHelperTests
    {
        const string SettingValue = "portal-secret-4711";
        const string ConnectionValue = "Data Source=scriptexchange.db;Password=conn-secret-0815";
        /// <summary>
        /// The provider is removed and added again under the same name, replacing any inherited
        /// provider registered with that name.
        /// </summary>
        const string Config = @"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <configProtectedData>
    <providers>
      <remove name=""DataProtectionConfigurationProvider"" />
      <add name=""DataProtectionConfigurationProvider"" type=""Stubs.DataProtection.DataProtectionConfigurationProvider, Stubs"" />
    </providers>
  </configProtectedData>
  <appSettings>
    <add key=""PrescriberPortalKey"" value=""" + SettingValue + @""" />
  </appSettings>
  <connectionStrings>
    <add name=""ScriptExchange"" connectionString=""" + ConnectionValue + @""" />
  </connectionStrings>
</configuration>
";

        [Fact]
        public void EncryptAndDecrypt_ProtectTheConfigsSections_AndKeepTheirValuesReadable()
        {
            string path = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath;
            string original = File.Exists(path) ? File.ReadAllText(path) : null;
            File.WriteAllText(path, Config);
            try
            {
                ConfigurationHelper.Encrypt();
                string encrypted = File.ReadAllText(path);
                // Neither plain value may remain in the file once its sections are protected.
                Assert.DoesNotContain(SettingValue, encrypted);
                Assert.DoesNotContain(ConnectionValue, encrypted);
                AssertValuesRead();

                ConfigurationHelper.Encrypt();
                // A second Encrypt must leave the file exactly as it was, so sections that are
                // already protected are not protected again.
                Assert.Equal(encrypted, File.ReadAllText(path));

                ConfigurationHelper.Decrypt();
                string decrypted = File.ReadAllText(path);
                Assert.Contains(SettingValue, decrypted);
                Assert.Contains(ConnectionValue, decrypted);
                AssertValuesRead();
            }
            finally
            {
                if (original == null)
                {
                    File.Delete(path);
                }
                else
                {
                    File.WriteAllText(path, original);
                }
            }
        }

        /// <summary>
        /// A fresh read of the config gives both values, protected or not.
        /// </summary>
        static void AssertValuesRead()
        {
            // Opened anew each time so the values are decrypted from the file on disk, not taken
            // from an earlier read.
            System.Configuration.Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            Assert.Equal(SettingValue, configuration.AppSettings.Settings["PrescriberPortalKey"].Value);
            Assert.Equal(ConnectionValue, configuration.ConnectionStrings.ConnectionStrings["ScriptExchange"].ConnectionString);
        }
    }
}
