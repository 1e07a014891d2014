/*
 * Status of an operation; each member is serialized by its name.
 */
using System.Runtime.Serialization;

namespace Dorvafen.ScriptExchange.DataContracts
{
    [DataContract]
    public enum OperationResultType
    {
        [EnumMember]
        Success,
        [EnumMember]
        Error
    }
}
