/*
 * Checks the ExceptionHelper methods that turn errors into WCF faults and error results by looking
 * at the fault each call returns and at what the named exception policy was given. The policies'
 * trace sources write to RecordingTraceListener, and its static Received list is the only shared
 * state here, so each test first empties it and then reads its entries by policy name. The
 * SetOperationError tests check the Status and ErrorList that are written back through the ref
 * argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dorvafen.ScriptExchange.Common.Exceptions;
using Dorvafen.ScriptExchange.Common.Utilities;
using Dorvafen.ScriptExchange.DataContracts;
using Xunit;

namespace Dorvafen.ScriptExchange.Common.Tests
{
    /// <summary>
    /// The policies log to RecordingTraceListener, which App.config gives their trace sources.
    /// </summary>
    public class ExceptionHelperTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this clearing runs before every test and
        /// stops earlier entries in the static list from breaking Single or Assert.Empty. The lock
        /// matches the one the listener takes when it adds.
        /// </summary>
        public ExceptionHelperTests()
        {
            lock (RecordingTraceListener.Received)
            {
                RecordingTraceListener.Received.Clear();
            }
        }

        #region EXECUTE EXCEPTION POLICY

        [Fact]
        public void ExecuteExceptionPolicy_WithIdentifiers_WrapsTheErrorForThePolicy_AndReturnsAFault()
        {
            // The error's own message, not the friendly message, is the one that should appear as
            // the fault detail's ExceptionMessage.
            Exception error = new InvalidOperationException("timeout reading script");

            FaultException<ServiceFault> fault = ExceptionHelper.ExecuteExceptionPolicy(error, "E00002", "The script could not be read.", ServiceName.DistributionService, ExceptionPolicyName.DistributionServicePolicy, "SC-17", "ENT-9");

            AssertFault(fault, "E00002", "The script could not be read.", "timeout reading script", "DistributionService");
            // With identifiers, the policy gets a DorvafenGatewayException that carries SCID and
            // EntityId and has the original error as its InnerException. The message is built from
            // the service name, so here it is "An error occurred at the DistributionService."
            AssertWrapped(Single("DistributionServicePolicy"), "An error occurred at the DistributionService.", error, "SC-17", "ENT-9");
        }

        [Fact]
        public void ExecuteExceptionPolicy_WithIdentifiersAndNoFault_HandsThePolicyTheMessageAndInnerError()
        {
            Exception inner = new TimeoutException("no answer");
            // The outer error has its own inner error, so the test can show which of the two
            // becomes the inner error of the wrapper.
            Exception error = new ApplicationException("gateway down", inner);

            Assert.Same(error, ExceptionHelper.ExecuteExceptionPolicy(error, ExceptionPolicyName.DorvafenGatewayPolicy, "SC-1", "ENT-2"));

            // The wrapper takes the outer error's message "gateway down", but its InnerException
            // is the TimeoutException and not the outer error.
            AssertWrapped(Single("DorvafenGatewayPolicy"), "gateway down", inner, "SC-1", "ENT-2");
        }

        [Fact]
        public void ExecuteExceptionPolicy_PassesAnExistingServiceFaultBackUnchanged()
        {
            FaultException<ServiceFault> existing = ExceptionHelper.ExecuteExceptionPolicy("E00003", "Missing parameter.");

            Assert.Same(existing, ExceptionHelper.ExecuteExceptionPolicy(existing, "E00001", "other", ServiceName.DorvafenGateway, ExceptionPolicyName.DorvafenGatewayPolicy, "SC", "ENT"));
            Assert.Same(existing, ExceptionHelper.ExecuteExceptionPolicy(existing, "E00001", "other", ServiceName.DorvafenGateway, ExceptionPolicyName.DorvafenGatewayPolicy));
            // An existing ServiceFault is returned with no policy run, so nothing reaches the
            // listener.
            Assert.Empty(RecordingTraceListener.Received);
            AssertFault(existing, "E00003", "Missing parameter.", "", "");
        }

        [Fact]
        public void ExecuteExceptionPolicy_WithoutIdentifiers_HandsThePolicyTheErrorItself()
        {
            Exception error = new ArgumentException("bad prescriber");

            Assert.Same(error, ExceptionHelper.ExecuteExceptionPolicy(error, ExceptionPolicyName.DorvafenGatewayPolicy));
            // Without identifiers, the policy is given the same error object and no wrapper.
            Assert.Same(error, Single("DorvafenGatewayPolicy"));

            FaultException<ServiceFault> fault = ExceptionHelper.ExecuteExceptionPolicy(error, ServiceName.DorvafenGateway, ExceptionPolicyName.DistributionServicePolicy);
            // When no code is passed, ErrorCode stays empty and the error's own message is used as
            // both the reason and the detail message.
            AssertFault(fault, "", "bad prescriber", "bad prescriber", "DorvafenGateway");
            Assert.Same(error, Single("DistributionServicePolicy"));

            fault = ExceptionHelper.ExecuteExceptionPolicy(error, "E00005", "Prescriber rejected.", ServiceName.DistributionService, ExceptionPolicyName.DorvafenGatewayPolicy);
            AssertFault(fault, "E00005", "Prescriber rejected.", "bad prescriber", "DistributionService");
            Assert.Equal(2, RecordingTraceListener.Received.Count(r => r.Value == error && r.Key == "DorvafenGatewayPolicy"));
        }

        [Fact]
        public void ExecuteExceptionPolicy_FromAMessage_RunsThePolicyOnAPlainException()
        {
            FaultException<ServiceFault> fault = ExceptionHelper.ExecuteExceptionPolicy("E00006", "Script expired.", ServiceName.DorvafenGateway, ExceptionPolicyName.DorvafenGatewayPolicy);

            AssertFault(fault, "E00006", "Script expired.", "Script expired.", "DorvafenGateway");
            Exception logged = Single("DorvafenGatewayPolicy");
            // The policy gets a plain System.Exception built from the message, and not a subtype.
            Assert.Equal(typeof(Exception), logged.GetType());
            Assert.Equal("Script expired.", logged.Message);
        }

        #endregion EXECUTE EXCEPTION POLICY

        #region SET OPERATION ERROR

        [Fact]
        public void SetOperationError_FormatsTheCodesMessage_AndKeepsOnlyTheLatestError()
        {
            // The list starts with one old error, so Assert.Single below shows that the list is
            // replaced and not added to.
            OperationResult result = new OperationResult { Status = OperationResultType.Success, ErrorList = new List<OperationError> { new OperationError("E00002", "old") } };

            ExceptionHelper.SetOperationError(ref result, "E00004", "Name", 50);

            Assert.Equal(OperationResultType.Error, result.Status);
            OperationError error = Assert.Single(result.ErrorList);
            Assert.Equal("E00004", error.ErrorCode);
            // The arguments "Name" and 50 fill the two placeholders in the E00004 template.
            Assert.Equal("Field 'Name' exceeds maximum size of 50 characters.", error.ErrorMessage);
        }

        [Fact]
        public void SetOperationError_FallsBackToE00001ForAnUnknownCode()
        {
            OperationResult result = new OperationResult();

            ExceptionHelper.SetOperationError(ref result, "E99999", "Name");

            OperationError error = Assert.Single(result.ErrorList);
            Assert.Equal("E00001", error.ErrorCode);
            // The fallback message still holds its {0}, even though "Name" was passed.
            Assert.Equal("Invalid value was provided for parameter '{0}'.", error.ErrorMessage);
        }

        [Fact]
        public void SetOperationError_SetsTheErrorOnEachMessagesOperationResult()
        {
            MessageHeader header = new MessageHeader { OperationResult = new OperationResult() };
            EPrescription prescription = new EPrescription { OperationResult = new OperationResult() };
            EPrescriptionNotificationResponse notification = new EPrescriptionNotificationResponse { OperationResult = new OperationResult() };
            EPrescriptionThirdPartyResponse thirdParty = new EPrescriptionThirdPartyResponse { OperationResult = new OperationResult() };

            ExceptionHelper.SetOperationError(ref header, "E00004");
            ExceptionHelper.SetOperationError(ref prescription, "E00004");
            ExceptionHelper.SetOperationError(ref notification, "E00004");
            ExceptionHelper.SetOperationError(ref thirdParty, "E00004");

            foreach (OperationResult result in new[] { header.OperationResult, prescription.OperationResult, notification.OperationResult, thirdParty.OperationResult })
            {
                Assert.Equal(OperationResultType.Error, result.Status);
                OperationError error = Assert.Single(result.ErrorList);
                Assert.Equal("E00004", error.ErrorCode);
                Assert.Equal("Field '{0}' exceeds maximum size of {1} characters.", error.ErrorMessage);
            }
        }

        #endregion SET OPERATION ERROR

        #region PRIVATE METHODS

        /// <summary>
        /// The fault's Reason text, read for the current culture, has to match the detail's
        /// ErrorMessage.
        /// </summary>
        static void AssertFault(FaultException<ServiceFault> fault, string errorCode, string errorMessage, string exceptionMessage, string serviceName)
        {
            Assert.Equal(errorMessage, fault.Reason.GetMatchingTranslation().Text);
            Assert.Equal(errorCode, fault.Detail.ErrorCode);
            Assert.Equal(errorMessage, fault.Detail.ErrorMessage);
            Assert.Equal(exceptionMessage, fault.Detail.ExceptionMessage);
            Assert.Equal(serviceName, fault.Detail.ServiceName);
        }

        static void AssertWrapped(Exception logged, string message, Exception inner, string scid, string entityId)
        {
            // Assert.IsType needs the exact type, so a subclass of DorvafenGatewayException would
            // fail here.
            DorvafenGatewayException wrapped = Assert.IsType<DorvafenGatewayException>(logged);
            Assert.Equal(message, wrapped.Message);
            Assert.Same(inner, wrapped.InnerException);
            Assert.Equal(scid, wrapped.SCID);
            Assert.Equal(entityId, wrapped.EntityId);
        }

        /// <summary>
        /// The one exception that the named policy received.
        /// </summary>
        static Exception Single(string policyName)
        {
            // Assert.Single with a filter fails unless exactly one entry has this policy as its
            // source. The cast is needed because the listener stores the data as object.
            return (Exception)Assert.Single(RecordingTraceListener.Received, r => r.Key == policyName).Value;
        }

        #endregion PRIVATE METHODS
    }
}
