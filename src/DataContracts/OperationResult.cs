using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorvafen.ScriptExchange.DataContracts
{
    /// <summary>
    /// The outcome of an operation. A class, so that a change made through a copied reference
    /// shows on the message that holds it.
    /// </summary>
    [DataContract]
    public class OperationResult
    {
        #region PROPERTIES

        [DataMember]
        public OperationResultType Status { get; set; }
        [DataMember]
        public List<OperationError> ErrorList { get; set; }

        #endregion PROPERTIES
    }
}
