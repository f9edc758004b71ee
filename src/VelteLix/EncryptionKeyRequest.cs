using System.Runtime.Serialization;
using VelteLix.Managers;

namespace VelteLix
{
    /// <summary>
    /// The xml uses the base messages
    /// </summary>
    [DataContract]
    public class EncryptionKeyRequest
    {
        /// <summary>
        /// Both fields start empty and are set by the serializer. A message without TerminalID
        /// still fails Validate through IsNullOrEmpty.
        /// </summary>
        private string _terminalID = "";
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

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <exception cref="TokenException"></exception>
        public void Validate()
        {
            // A missing terminal reports ERR_MANDATORY_FIELDS like every other absent field. There
            // is no separate code for it.
            if (string.IsNullOrEmpty(TerminalID))
            {
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields: TerminalID = " + TerminalID);
            }

            // The version must equal TokenisationService.XML_VERSION exactly, case included. A
            // null or different version is also reported as a missing mandatory field.
            if (XMLVersion != TokenisationService.XML_VERSION)
            {
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields: XML_Version: " + XMLVersion);
            }
        }
    }
}
