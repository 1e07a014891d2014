// Stand-in for Microsoft Enterprise Library's Exception Handling block (ExceptionPolicy), which
// the package registry does not serve: a policy here only logs, as a notify-and-rethrow policy.
using System;
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    public static class ExceptionPolicy
    {
        /// <summary>
        /// Logs the exception through the TraceSource named after the policy, whose listeners the
        /// host's config sets, and returns true: the caller should rethrow.
        /// </summary>
        public static bool HandleException(Exception exceptionToHandle, string policyName)
        {
            TraceSource source = new TraceSource(policyName, SourceLevels.All);
            source.TraceData(TraceEventType.Error, 0, exceptionToHandle);
            source.Flush();
            return true;
        }
    }
}
