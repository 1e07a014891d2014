namespace Dorvafen.ScriptExchange.Common.Utilities {
    using System.Configuration;

    public static class ConfigurationHelper {
        /// <summary>
        /// Section names residing in config to encrypt
        /// </summary>
        private static readonly string[] sectionNames = { "appSettings", "connectionStrings" };

        /// <summary>
        ///Encrypts given sections of the given node 
        /// </summary>
        public static void Encrypt() {
            Configuration objConfiguration = GetConfiguration();

            foreach (string sectionName in sectionNames) {
                ConfigurationSection section = objConfiguration.GetSection(sectionName);
                // Sections that are absent or already protected are skipped, so a repeated call
                // leaves the file unchanged.
                if (section != null && !section.SectionInformation.IsProtected) {
                    // Protects the section with the Windows DPAPI provider, so the encrypted file
                    // can only be decrypted on the machine that encrypted it.
                    section.SectionInformation.ProtectSection("DataProtectionConfigurationProvider");
                    // ForceSave makes Save write this section even when its settings are
                    // unchanged, so the new protection state reaches the file.
                    section.SectionInformation.ForceSave = true;
                    objConfiguration.Save();
                }
            }
        }

        /// <summary>
        ///Decrypts given sections of the given node 
        /// </summary>
        public static void Decrypt() {
            Configuration objConfiguration = GetConfiguration();

            foreach (string sectionName in sectionNames) {
                ConfigurationSection section = objConfiguration.GetSection(sectionName);
                // Only protected sections are unprotected; running this twice in a row has no
                // further effect.
                if (section != null && section.SectionInformation.IsProtected) {
                    section.SectionInformation.UnprotectSection();
                    section.SectionInformation.ForceSave = true;
                    objConfiguration.Save();
                }
            }
        }

        /// <summary>
        /// Gets the configuration object.
        /// </summary>
        /// <returns> Configuration object for the solution.</returns>
        private static Configuration GetConfiguration() {
            // Opens the running executable's own config file, not a user-level one.
            return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        }
    }
}
