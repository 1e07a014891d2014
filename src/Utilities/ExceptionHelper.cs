/*
 * Turns caught exceptions into Enterprise Library exception-policy calls and WCF
 * FaultException<ServiceFault> results, and marks an OperationResult as failed with a message
 * taken from the ErrorMessages resources. Every policy call names its policy by the
 * ExceptionPolicyName member's ToString. The fault-returning overloads build a ServiceFault from
 * an error code, a message, the exception's message and the service name. The SetOperationError
 * wrappers take OperationResult out of a contract object and hand it to the one overload that
 * fills it in.
 */
using System;
using System.Collections.Generic;
using Dorvafen.ScriptExchange.Common.Exceptions;
using System.ServiceModel;
using Dorvafen.ScriptExchange.DataContracts;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;


namespace Dorvafen.ScriptExchange.Common.Utilities
{
    public static class ExceptionHelper
    {
        public static Exception ExecuteExceptionPolicy(Exception ex, ExceptionPolicyName exceptionPolicy, string scid, string entityid)
        {
            // The wrapper gets ex's message and ex's inner exception but not ex itself, so ex's
            // own stack trace is not attached to it; the caller gets back the original ex.
            DorvafenGatewayException tempException = new DorvafenGatewayException(ex.Message, ex.InnerException, scid, entityid);

            ExceptionPolicy.HandleException(tempException, exceptionPolicy.ToString());
            return ex;
        }

        public static FaultException<ServiceFault> ExecuteExceptionPolicy(Exception ex, string errorCode, string errorMessage, ServiceName serviceName, ExceptionPolicyName exceptionPolicy, string scid, string entityid)
        {
            // This is an exact type comparison: a fault of precisely this type is passed back
            // without running the policy, while a subclass would be wrapped again.
            if (ex.GetType() == typeof(FaultException<ServiceFault>))
            {
                return (FaultException<ServiceFault>)ex;
            }

            // With serviceName X, the message given to the policy reads "An error occurred at the
            // X.", and the original ex becomes its inner exception.
            string exceptionMessage = string.Format("An error occurred at the {0}.", serviceName.ToString());

            DorvafenGatewayException tempException = new DorvafenGatewayException(exceptionMessage, ex, scid, entityid);

            ExceptionPolicy.HandleException(tempException, exceptionPolicy.ToString());

            // errorMessage also becomes the FaultReason on the next line; ex.Message goes only
            // into the ServiceFault.
            ServiceFault serviceFault = new ServiceFault(errorCode, errorMessage, ex.Message, serviceName.ToString());

            return new FaultException<ServiceFault>(serviceFault, new FaultReason(errorMessage));
        }

        public static Exception ExecuteExceptionPolicy(Exception ex, ExceptionPolicyName exceptionPolicy)
        {
            ExceptionPolicy.HandleException(ex, exceptionPolicy.ToString());
            return ex;
        }

        public static FaultException<ServiceFault> ExecuteExceptionPolicy(Exception ex, ServiceName serviceName, ExceptionPolicyName exceptionPolicy)
        {
            ExceptionPolicy.HandleException(ex, exceptionPolicy.ToString());

            // There is no pass-through check here, so a fault that is passed in is wrapped again;
            // the code is empty, and ex.Message fills both message fields and the reason.
            ServiceFault serviceFault = new ServiceFault("", ex.Message, ex.Message, serviceName.ToString());
            return new FaultException<ServiceFault>(serviceFault, new FaultReason(ex.Message));
        }

        public static FaultException<ServiceFault> ExecuteExceptionPolicy(Exception ex, string errorCode, string errorMessage, ServiceName serviceName, ExceptionPolicyName exceptionPolicy)
        {
            if (ex.GetType() == typeof(FaultException<ServiceFault>))
            {
                return (FaultException<ServiceFault>)ex;
            }

            ExceptionPolicy.HandleException(ex, exceptionPolicy.ToString());

            ServiceFault serviceFault = new ServiceFault(errorCode, errorMessage, ex.Message, serviceName.ToString());

            return new FaultException<ServiceFault>(serviceFault, new FaultReason(errorMessage));
        }

        public static FaultException<ServiceFault> ExecuteExceptionPolicy(string errorCode, string errorMessage)
        {
            // Runs no exception policy; the last two ServiceFault fields are empty strings.
            ServiceFault serviceFault = new ServiceFault(errorCode, errorMessage, string.Empty, string.Empty);
            return new FaultException<ServiceFault>(serviceFault, new FaultReason(errorMessage));
        }

        public static FaultException<ServiceFault> ExecuteExceptionPolicy(string errorCode, string errorMessage, ServiceName serviceName, ExceptionPolicyName exceptionPolicy)
        {
            // A plain Exception never matches the pass-through check, so the policy always runs
            // for it.
            Exception exception = new Exception(errorMessage);
            return ExecuteExceptionPolicy(exception, errorCode, errorMessage, serviceName, exceptionPolicy);
        }

        public static void SetOperationError(ref MessageHeader messageHeader, string errorCode)
        {
            // The inner overload changes members of the value it receives and never reassigns it;
            // these wrappers pass no errorInfo, so the resource text is used unformatted.
            OperationResult operationResult = messageHeader.OperationResult;

            SetOperationError(ref operationResult, errorCode);
        }

        public static void SetOperationError(ref EPrescription prescription, string errorCode)
        {
            OperationResult operationResult = prescription.OperationResult;

            SetOperationError(ref operationResult, errorCode);
        }

        public static void SetOperationError(ref EPrescriptionNotificationResponse prescriptionNotificationResponse, string errorCode)
        {
            OperationResult operationResult = prescriptionNotificationResponse.OperationResult;

            SetOperationError(ref operationResult, errorCode);
        }
        public static void SetOperationError(ref EPrescriptionThirdPartyResponse prescriptionThirdPartyResponse, string errorCode)
        {
            OperationResult operationResult = prescriptionThirdPartyResponse.OperationResult;

            SetOperationError(ref operationResult, errorCode);
        }

        public static void SetOperationError(ref OperationResult operationResult, string errorCode, params object[] errorInfo)
        {
            // GetString returns null for a code with no resource entry; such a code, or one with
            // an empty entry, is replaced by E00001 and its message.
            string errorMessage = ErrorMessages.ResourceManager.GetString(errorCode);

            if (string.IsNullOrEmpty(errorMessage))
            {
                errorCode = ErrorCodes.E00001;
                errorMessage = ErrorMessages.E00001;
            }
            else
            {
                if (errorInfo != null && errorInfo.Length > 0)
                {
                    // When values are given, the resource text is formatted with them. A
                    // placeholder index beyond errorInfo makes string.Format throw a
                    // FormatException; without values the text is kept as it stands.
                    errorMessage = string.Format(errorMessage, errorInfo);
                }
            }

            // A new list replaces any earlier one, so after this call the result holds exactly one
            // error and has Error status.
            operationResult.ErrorList = new List<OperationError>();
            operationResult.Status = OperationResultType.Error;
            operationResult.ErrorList.Add(new OperationError(errorCode, errorMessage));
        }
    }
}
