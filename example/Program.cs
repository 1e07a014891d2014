/*
 * Drives the library once from the command line with a key store path and its password. It lists
 * the store's certificates and loads the first one again by thumbprint, then prints the configured
 * valid issuers. It then records an error on a fresh operation result and turns a sample exception
 * into a WCF fault under the gateway policy, printing each result.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using Dorvafen.ScriptExchange.Common;
using Dorvafen.ScriptExchange.Common.Certificates;
using Dorvafen.ScriptExchange.Common.Configuration;
using Dorvafen.ScriptExchange.Common.Utilities;
using Dorvafen.ScriptExchange.DataContracts;

namespace Dorvafen.ScriptExchange.Example
{
    /// <summary>
    /// Uses the library the way a service does: Example.exe KEYSTORE PASSWORD
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Any other argument count prints usage and exits with 2.
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: Example.exe KEYSTORE PASSWORD");
                return 2;
            }

            X509Certificate2[] certificates = CertificateManager.GetPKICertificates(args[0], args[1]);
            Console.WriteLine("Key store certificates:");
            foreach (X509Certificate2 listed in certificates)
            {
                Console.WriteLine("  {0} {1}", listed.Subject, listed.Thumbprint);
            }
            // The store must hold at least one certificate, or certificates[0] throws.
            X509Certificate2 certificate = CertificateManager.GetCertificate(certificates[0].Thumbprint, args[0], args[1]);
            Console.WriteLine("Loaded by thumbprint: {0} {1}", certificate.Subject, certificate.Thumbprint);

            Console.WriteLine("Valid issuers:");
            foreach (DorvafenCertificateIssuerConfigurationElement issuer in DorvafenCertificateIssuerConfigurationSection.Settings.ValidIssuerList)
            {
                Console.WriteLine("  {0}", issuer.IssuerName);
            }

            OperationResult result = new OperationResult { Status = OperationResultType.Success };
            // The next line reads ErrorList[0], so it relies on this call filling the list, which
            // starts out null.
            ExceptionHelper.SetOperationError(ref result, "E00004", "Name", 50);
            Console.WriteLine("Operation error: {0} {1}", result.ErrorList[0].ErrorCode, result.ErrorList[0].ErrorMessage);

            // The fault is returned, not thrown, so here it is only printed.
            FaultException<ServiceFault> fault = ExceptionHelper.ExecuteExceptionPolicy(new TimeoutException("The dispenser did not answer."), "E00001", "The prescription could not be sent.", ServiceName.DorvafenGateway, ExceptionPolicyName.DorvafenGatewayPolicy, "SCID-1001", "ENTITY-42");
            Console.WriteLine("Fault reason: {0}", fault.Reason.GetMatchingTranslation().Text);
            Console.WriteLine("Fault detail: {0} | {1} | {2} | {3}", fault.Detail.ErrorCode, fault.Detail.ErrorMessage, fault.Detail.ExceptionMessage, fault.Detail.ServiceName);
            return 0;
        }
    }
}
