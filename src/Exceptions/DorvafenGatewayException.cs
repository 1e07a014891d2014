/*
 * An ApplicationException that carries SCID and EntityId beside the message; each constructor sets
 * both through InitialiseInternaProperties, and the parameterless one sets them to empty strings.
 */
using System;

namespace Dorvafen.ScriptExchange.Common.Exceptions
{
    public class DorvafenGatewayException : ApplicationException
    {
        #region PROPERTIES

        public string SCID { get; set; }
        public string EntityId { get; set; }

        #endregion PROPERTIES

        public DorvafenGatewayException() : base()
        {
            InitialiseInternaProperties("", "");
        }

        public DorvafenGatewayException(string message, string scid, string entityid) : base(message)
        {
            InitialiseInternaProperties(scid, entityid);
        }

        public DorvafenGatewayException(string message, Exception innerexception, string scid, string entityid) : base(message, innerexception)
        {
            InitialiseInternaProperties(scid, entityid);
        }

        /// <summary>
        /// Protected, so subclasses can call it; both properties also have public setters and can
        /// change after construction.
        /// </summary>
        protected void InitialiseInternaProperties(string scid, string entityid)
        {
            SCID = scid;
            EntityId = entityid;
        }
    }
}
