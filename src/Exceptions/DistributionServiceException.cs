using System;

namespace Dorvafen.ScriptExchange.Common.Exceptions
{
    /// <summary>
    /// Same shape as DorvafenGatewayException, with SCID and EntityId carried alongside the
    /// message. It is a separate type, so a catch on one does not catch the other.
    /// </summary>
    public class DistributionServiceException : ApplicationException
    {
        #region PROPERTIES

        public string SCID { get; set; }
        public string EntityId { get; set; }

        #endregion PROPERTIES

        /// <summary>
        /// The parameterless constructor sets both identifiers to empty strings, not null.
        /// </summary>
        public DistributionServiceException() : base()
        {
            InitialiseInternaProperties("", "");
        }

        public DistributionServiceException(string message, string scid, string entityid) : base(message)
        {
            InitialiseInternaProperties(scid, entityid);
        }

        public DistributionServiceException(string message, Exception innerexception, string scid, string entityid) : base(message, innerexception)
        {
            InitialiseInternaProperties(scid, entityid);
        }

        /// <summary>
        /// Shared by all constructors so the two identifiers are always assigned together.
        /// </summary>
        protected void InitialiseInternaProperties(string scid, string entityid)
        {
            SCID = scid;
            EntityId = entityid;
        }
    }
}
