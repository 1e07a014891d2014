/*
 * One code and message pair, set together by the constructor; both are data members, so both are
 * serialized.
 */
using System.Runtime.Serialization;

namespace Dorvafen.ScriptExchange.DataContracts
{
    /// <summary>
    /// One error recorded on an operation result.
    /// </summary>
    [DataContract]
    public class OperationError
    {
        #region PROPERTIES

        [DataMember]
        public string ErrorCode { get; set; }
        [DataMember]
        public string ErrorMessage { get; set; }

        #endregion PROPERTIES

        /// <summary>
        /// The data contract serializer builds instances without running this constructor.
        /// </summary>
        public OperationError(string errorCode, string errorMessage)
        {
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }
    }
}
