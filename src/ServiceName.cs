namespace Dorvafen.ScriptExchange.Common
{
    /// <summary>
    /// The services this library has exceptions for; the name appears in faults.
    /// </summary>
    public enum ServiceName
    {
        DorvafenGateway,
        DistributionService
    }
}
