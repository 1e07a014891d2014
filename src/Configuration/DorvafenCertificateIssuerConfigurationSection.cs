/*
 * Reads the "certificateValidIssuerInformation" section of the application config into a static
 * field and exposes it through Settings. If that section is missing or of another type, Settings
 * substitutes an empty section with an empty issuer list. The section holds a default collection
 * of elements, each carrying a required issuerName, and the collection keys its elements by that
 * name.
 */
using System.Configuration;

namespace Dorvafen.ScriptExchange.Common.Configuration
{
    /// <summary>
    /// Valid certificate issuer configuration section. custom configuration section
    /// </summary>
    public class DorvafenCertificateIssuerConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// The `as` cast yields null when the section is absent or not this type, which is the case
        /// Settings handles.
        /// </summary>
        private static DorvafenCertificateIssuerConfigurationSection settings =
            ConfigurationManager.GetSection("certificateValidIssuerInformation") as
                DorvafenCertificateIssuerConfigurationSection;

        public static DorvafenCertificateIssuerConfigurationSection Settings
        {
            get
            {
                //This si to cater for when the app.config does not have the corresponding Application Settings.
                if (settings == null)
                {
                    // The fallback is stored in the static field, so later calls return this same
                    // empty instance.
                    settings = new DorvafenCertificateIssuerConfigurationSection();
                    settings.ValidIssuerList = new DorvafenCertificateIssuerElementCollection();
                }
                return settings;
            }
        }

        [ConfigurationProperty("validIssuerList", IsRequired = true, IsDefaultCollection = true)]
        public DorvafenCertificateIssuerElementCollection ValidIssuerList
        {
            get
            {
                // When the property is unset, a new collection that is not stored back is returned
                // rather than null.
                if (this["validIssuerList"] == null)
                {
                    return new DorvafenCertificateIssuerElementCollection();
                }
                return (DorvafenCertificateIssuerElementCollection)this["validIssuerList"];
            }
            set
            {
                this["validIssuerList"] = value;
            }
        }
    }

    public class DorvafenCertificateIssuerElementCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new DorvafenCertificateIssuerConfigurationElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // Elements are keyed by issuerName, so key-based lookups and removals on the
            // collection use that value.
            return ((DorvafenCertificateIssuerConfigurationElement)element).IssuerName;
        }
    }

    public class DorvafenCertificateIssuerConfigurationElement : ConfigurationElement
    {
        [ConfigurationProperty("issuerName", IsRequired = true)]
        public string IssuerName
        {
            get
            {
                return (string)this["issuerName"];
            }
            set
            {
                this["issuerName"] = value;
            }
        }
    }
}
