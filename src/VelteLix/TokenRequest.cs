/*
 * Describes a clear-PAN tokenisation request with terminal ID, expiry date, transaction time and
 * message version. Validate throws TokenException with ERR_MANDATORY_FIELDS when TerminalID or PAN
 * is null or empty, or when XMLVersion is not exactly TokenisationService.XML_VERSION; expiry date
 * and transaction time are not checked.
 */
using System.Runtime.Serialization;
using VelteLix.Managers;

namespace VelteLix
{
    [DataContract]
    public class TokenRequest
    {
        private string _terminalID = "";
        private string _pan = "";
        private string _expiryDate = "";
        /// <summary>
        /// A struct, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        private System.DateTime _transactionDateTime;
        private string _xmlVersion;

        [DataMember]
        public string XMLVersion
        {
            get { return _xmlVersion; }
            set { _xmlVersion = value; }
        }

        /// <summary>
        /// Gets or sets the terminal ID.
        /// </summary>
        /// <value>The terminal ID.</value>
        [DataMember]
        public string TerminalID
        {
            get { return _terminalID; }
            set { _terminalID = value; }
        }

        [DataMember]
        public string PAN
        {
            get { return _pan; }
            set { _pan = value; }
        }

        [DataMember]
        public string ExpiryDate
        {
            get { return _expiryDate; }
            set { _expiryDate = value; }
        }

        [DataMember]
        public System.DateTime TransactionDateTime
        {
            get { return _transactionDateTime; }
            set { _transactionDateTime = value; }
        }


        public void Validate()
        {
            if (string.IsNullOrEmpty(TerminalID) || string.IsNullOrEmpty(PAN))
            {
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields");
            }

            // The comparison is ordinal and exact: null, "1" or "1.0 " all fail here and share the
            // mandatory-fields message with the check above.
            if (XMLVersion != TokenisationService.XML_VERSION)
            {
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields");
            }
        }
    }
}
