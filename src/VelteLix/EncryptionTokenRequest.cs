/*
 * Describes a request to tokenise a PAN that the terminal has already encrypted, sent as bytes
 * together with its terminal ID, expiry date and message version. Validate throws TokenException
 * with ERR_MANDATORY_FIELDS when the terminal ID is null or empty, when EncryptedPAN is null or
 * has zero length, or when XMLVersion is not exactly TokenisationService.XML_VERSION.
 */
using System.Runtime.Serialization;
using VelteLix.Managers;

namespace VelteLix
{
    /// <summary>
    /// RSA encypted card versioned.
    /// </summary>
    [DataContract]
    public class EncryptionTokenRequest
    {
        private string _terminalID = "";
        private byte[] _encryptedPAN;
        private string xmlVersion;
        /// <summary>
        /// Validate never checks the expiry date, so it may be empty or null.
        /// </summary>
        private string _expiryDate = "";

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
        public byte[] EncryptedPAN
        {
            get { return _encryptedPAN; }
            set { _encryptedPAN = value; }
        }

        [DataMember]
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
            // Both the null check and the zero-length check are needed: an empty byte array is not
            // null, yet it holds nothing to decrypt.
            if (string.IsNullOrEmpty(TerminalID) || EncryptedPAN == null || EncryptedPAN.Length == 0)
            {
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields");
            }
            if (XMLVersion != TokenisationService.XML_VERSION)
            {
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields");
            }
        }
    }
}
