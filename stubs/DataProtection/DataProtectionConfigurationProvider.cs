// Stand-in for the Windows DPAPI configuration provider (DpapiProtectedConfigurationProvider),
// which does not exist on Linux. A config selects it under the name that the code uses:
// <remove name="DataProtectionConfigurationProvider" /> then
// <add name="DataProtectionConfigurationProvider" type="Stubs.DataProtection.DataProtectionConfigurationProvider, Stubs" />
// in configProtectedData/providers. The protection itself is ASP.NET Core Data Protection's, whose
// keys stay on this machine.
using System;
using System.Configuration;
using System.Text;
using System.Xml;
using Microsoft.AspNetCore.DataProtection;

namespace Stubs.DataProtection
{
    public class DataProtectionConfigurationProvider : ProtectedConfigurationProvider
    {
        /// <summary>
        /// One protector a process, so that what one instance protects another can unprotect.
        /// </summary>
        private static readonly Lazy<IDataProtector> Protector = new Lazy<IDataProtector>(() =>
            DataProtectionProvider.Create("Dorvafen.ScriptExchange").CreateProtector("DataProtectionConfigurationProvider"));

        /// <summary>
        /// Gives an EncryptedData/CipherData/CipherValue element that holds the protected node.
        /// </summary>
        public override XmlNode Encrypt(XmlNode node)
        {
            byte[] cipher = Protector.Value.Protect(Encoding.UTF8.GetBytes(node.OuterXml));

            XmlDocument document = new XmlDocument();
            XmlElement encryptedData = document.CreateElement("EncryptedData");
            XmlElement cipherData = document.CreateElement("CipherData");
            XmlElement cipherValue = document.CreateElement("CipherValue");
            cipherValue.InnerText = Convert.ToBase64String(cipher);
            cipherData.AppendChild(cipherValue);
            encryptedData.AppendChild(cipherData);
            document.AppendChild(encryptedData);
            return document.DocumentElement;
        }

        /// <summary>
        /// Gives back the node that Encrypt protected.
        /// </summary>
        public override XmlNode Decrypt(XmlNode encryptedNode)
        {
            XmlNode cipherValue = encryptedNode.SelectSingleNode("CipherData/CipherValue");
            byte[] plain = Protector.Value.Unprotect(Convert.FromBase64String(cipherValue.InnerText));

            XmlDocument document = new XmlDocument { PreserveWhitespace = true };
            document.LoadXml(Encoding.UTF8.GetString(plain));
            return document.DocumentElement;
        }
    }
}
