namespace Dorvafen.ScriptExchange.Common
{
    /// <summary>
    /// The names of the exception policies that a host's config defines.
    /// </summary>
    public enum ExceptionPolicyName
    {
        DorvafenGatewayPolicy,
        DistributionServicePolicy
    }
}
