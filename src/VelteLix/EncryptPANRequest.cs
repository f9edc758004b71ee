/*
 * Describes a request to encrypt a clear PAN for a terminal, and checks it through Validate before
 * the service uses it. Validate throws TokenException with ERR_MANDATORY_FIELDS when TerminalID or
 * PAN is null or empty, or when XMLVersion differs from TokenisationService.XML_VERSION.
 */
using System.Runtime.Serialization;
using VelteLix.Managers;

namespace VelteLix
{
    [DataContract]
    public class EncryptPANRequest
    {
        private string _terminalID = "";
        private string _pan;
        private string _expiryDate;
        private string xmlVersion;

        /// <summary>
        /// Gets or sets the xml version.
        /// </summary>
        /// <value>The xml version.</value>
        [DataMember]
        public string XMLVersion
        {
            get { return xmlVersion; }
            set { xmlVersion = value; }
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

        /// <summary>
        /// IsRequired=false matches the DataMember default; Validate does not check ExpiryDate, so
        /// it may arrive null.
        /// </summary>
        [DataMember(IsRequired=false)]
        public string ExpiryDate
        {
            get { return _expiryDate; }
            set { _expiryDate = value; }
        }

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <exception cref="TokenException"></exception>
        public void Validate()
        {
            // IsNullOrEmpty covers both an empty member and a missing one, which a data-contract
            // serializer leaves null because it skips field initializers.
            if (string.IsNullOrEmpty(TerminalID) || string.IsNullOrEmpty(PAN))
            {
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields");
            }

            // An exact, case-sensitive string comparison: a null version or "1.00" fails the same
            // way as "2.0".
            if (XMLVersion != TokenisationService.XML_VERSION)
            {
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields");
            }
        }
    }
}
