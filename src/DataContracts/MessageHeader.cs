/*
 * Message header that serializes just an OperationResult: the status and errors of the call.
 */
using System.Runtime.Serialization;

namespace Dorvafen.ScriptExchange.DataContracts
{
    [DataContract]
    public class MessageHeader
    {
        #region PROPERTIES

        [DataMember]
        public OperationResult OperationResult { get; set; }

        #endregion PROPERTIES
    }
}
