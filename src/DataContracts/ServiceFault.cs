/*
 * Fault detail sent inside FaultException<ServiceFault>, holding an error code, an error message,
 * an exception message and the service name, all serialized.
 */
using System.Runtime.Serialization;

namespace Dorvafen.ScriptExchange.DataContracts
{
    /// <summary>
    /// The fault detail that a WCF caller reads.
    /// </summary>
    [DataContract]
    public class ServiceFault
    {
        #region PROPERTIES

        [DataMember]
        public string ErrorCode { get; set; }
        [DataMember]
        public string ErrorMessage { get; set; }
        [DataMember]
        public string ExceptionMessage { get; set; }
        [DataMember]
        public string ServiceName { get; set; }

        #endregion PROPERTIES

        /// <summary>
        /// All four arguments are strings, so swapping two still compiles; keep the order code,
        /// message, exception message, service name.
        /// </summary>
        public ServiceFault(string errorCode, string errorMessage, string exceptionMessage, string serviceName)
        {
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
            ExceptionMessage = exceptionMessage;
            ServiceName = serviceName;
        }
    }
}
