/*
 * Carries an e-prescription message's OperationResult as its only serialized member.
 */
using System.Runtime.Serialization;

namespace Dorvafen.ScriptExchange.DataContracts
{
    [DataContract]
    public class EPrescription
    {
        #region PROPERTIES

        [DataMember]
        public OperationResult OperationResult { get; set; }

        #endregion PROPERTIES
    }
}
