/*
 * Defines the data contracts for the 1806 message version. The first five classes match the 1801
 * ones field for field and rule for rule. Two bulk requests are added, one tokenising a list of
 * CreditCardItem entries and one detokenising a list of token strings, together with the
 * CreditCardItem type itself. Each Validate throws TokenException at the first broken rule, in the
 * same order throughout: mandatory fields, then the optional 10-character ClientCode, then an
 * exact match of XMLVersion against TokenisationService.XML_VERSION. The bulk classes use
 * auto-properties with no initial values.
 */
namespace VelteLix
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Data.SqlClient;
    using System.Runtime.Serialization;
    using VelteLix.Managers;

    /// <summary>
    /// Same required fields as TokenRequest_1801: TerminalID and PAN. ExpiryDate and
    /// TransactionDateTime are not checked.
    /// </summary>
    [DataContract]
    public class TokenRequest_1806
    {
        private string _xmlVersion;      
        [DataMember]
        public string XMLVersion
        {
            get { return _xmlVersion; }
            set { _xmlVersion = value; }
        }

        private string _clientCode = "";
        [DataMember]
        public string ClientCode
        {
            get { return _clientCode; }
            set { _clientCode = value; }
        }

        private string _terminalID = "";
        [DataMember]
        public string TerminalID
        {
            get { return _terminalID; }
            set { _terminalID = value; }
        }

        private string _pan = "";
        [DataMember]
        public string PAN
        {
            get { return _pan; }
            set { _pan = value; }
        }

        private string _expiryDate = "";
        [DataMember]
        public string ExpiryDate
        {
            get { return _expiryDate; }
            set { _expiryDate = value; }
        }

        private DateTime _transactionDateTime;
        [DataMember]
        public DateTime TransactionDateTime
        {
            get { return _transactionDateTime; }
            set { _transactionDateTime = value; }
        }

        /// <summary>
        /// The order matters for callers. A request that is missing TerminalID and also has a wrong
        /// version reports only the missing field.
        /// </summary>
        public void Validate()
        {
            if (String.IsNullOrEmpty(TerminalID) || String.IsNullOrEmpty(PAN))
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields");
            // For example, a 12-character ClientCode throws ERR_BAD_CLIENT_CODE, while null or ""
            // is accepted.
            if (!String.IsNullOrEmpty(ClientCode) && ClientCode.Length != 10)
                throw new TokenException(TokenManager.ERR_BAD_CLIENT_CODE, "Client code must be 10 characters");
            // A version mismatch reuses ERR_MANDATORY_FIELDS and the same message as a missing
            // field.
            if (XMLVersion != TokenisationService.XML_VERSION)
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields");
        }
    }

    /// <summary>
    /// Needs only Token. There is no TerminalID member.
    /// </summary>
    [DataContract]
    public class DetokenRequest_1806
    {
        private string _xmlVersion;
        [DataMember]
        public string XMLVersion
        {
            get { return _xmlVersion; }
            set { _xmlVersion = value; }
        }

        private string _clientCode = "";
        [DataMember]
        public string ClientCode
        {
            get { return _clientCode; }
            set { _clientCode = value; }
        }

        private string _token = "";
        [DataMember]
        public string Token
        {
            get { return _token; }
            set { _token = value; }
        }

        public void Validate()
        {
            // Rejects both null and "", but not whitespace.
            if (String.IsNullOrEmpty(Token))
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields");
            if (!String.IsNullOrEmpty(ClientCode) && ClientCode.Length != 10)
                throw new TokenException(TokenManager.ERR_BAD_CLIENT_CODE, "Client code must be 10 characters");
            if (XMLVersion != TokenisationService.XML_VERSION)
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields");

        }
    }
 

    /// <summary>
    /// Validates only TerminalID, ClientCode and the version. Its messages append the values that
    /// were received.
    /// </summary>
    [DataContract]
    public class EncryptionKeyRequest_1806
    {
        private string xmlVersion;
        [DataMember]
        public string XMLVersion
        {
            get { return xmlVersion; }
            set { xmlVersion = value; }
        }

        private string _terminalID = "";
        [DataMember]
        public string TerminalID
        {
            get { return _terminalID; }
            set { _terminalID = value; }
        }

        private string _clientCode = "";
        [DataMember]
        public string ClientCode
        {
            get { return _clientCode; }
            set { _clientCode = value; }
        }

        public void Validate()
        {
            // This branch runs only when TerminalID is null or empty, so the appended text is
            // always empty.
            if (String.IsNullOrEmpty(TerminalID))
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields: TerminalID = " + TerminalID);
            if (!String.IsNullOrEmpty(ClientCode) && ClientCode.Length != 10)
                throw new TokenException(TokenManager.ERR_BAD_CLIENT_CODE, "Client code must be 10 characters");
            // Appends the received version, for example so a message built on an older version
            // shows which one was sent.
            if (XMLVersion != TokenisationService.XML_VERSION)
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields: XML_Version: " + XMLVersion);
        }
    }

    /// <summary>
    /// PAN and ExpiryDate start null on a new instance because their fields have no initializer.
    /// Only TerminalID and PAN are required.
    /// </summary>
    [DataContract]
    public class EncryptPANRequest_1806
    {
        private string xmlVersion;
        [DataMember]
        public string XMLVersion
        {
            get { return xmlVersion; }
            set { xmlVersion = value; }
        }

        string _clientCode = "";
        [DataMember]
        public string ClientCode
        {
            get { return _clientCode; }
            set { _clientCode = value; }
        }

        string _terminalID = "";
        [DataMember]
        public string TerminalID
        {
            get { return _terminalID; }
            set { _terminalID = value; }
        }

        private string _pan;
        [DataMember]
        public string PAN
        {
            get { return _pan; }
            set { _pan = value; }
        }

        private string _expiryDate;
        [DataMember]
        public string ExpiryDate
        {
            get { return _expiryDate; }
            set { _expiryDate = value; }
        }

        public void Validate()
        {
            // Either check failing throws the same exception, so the message does not say which
            // field was missing.
            if (String.IsNullOrEmpty(TerminalID) || String.IsNullOrEmpty(PAN))
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields");
            if (!String.IsNullOrEmpty(ClientCode) && ClientCode.Length != 10)
                throw new TokenException(TokenManager.ERR_BAD_CLIENT_CODE, "Client code must be 10 characters");
            if (XMLVersion != TokenisationService.XML_VERSION)
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields");
        }

    }

    /// <summary>
    /// Carries the PAN as bytes. ExpiryDate is passed along without being checked.
    /// </summary>
    [DataContract]
    public class EncryptionTokenRequest_1806
    {
        private string _clientCode = "";
        [DataMember]
        public string ClientCode
        {
            get { return _clientCode; }
            set { _clientCode = value; }
        }

        private string _terminalID = "";
        [DataMember]
        public string TerminalID
        {
            get { return _terminalID; }
            set { _terminalID = value; }
        }

        private byte[] _encryptedPAN;
        private string xmlVersion;
        [DataMember]
        public string XMLVersion
        {
            get { return xmlVersion; }
            set { xmlVersion = value; }
        }

        [DataMember]
        public byte[] EncryptedPAN
        {
            get { return _encryptedPAN; }
            set { _encryptedPAN = value; }
        }

        private string _expiryDate="";
        [DataMember]
        public string ExpiryDate
        {
            get { return _expiryDate; }
            set { _expiryDate = value; }
        }

        public void Validate()
        {
            // The first check that matches short-circuits the rest, so a null array is never
            // dereferenced by the Length test.
            if (String.IsNullOrEmpty(TerminalID) || EncryptedPAN == null || EncryptedPAN.Length == 0)
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields");
            if (!String.IsNullOrEmpty(ClientCode) && ClientCode.Length != 10)
                throw new TokenException(TokenManager.ERR_BAD_CLIENT_CODE, "Client code must be 10 characters");
            if (XMLVersion != TokenisationService.XML_VERSION)
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields");
        }
    }

    /// <summary>
    /// Every member starts null, or default(DateTime) for TransactionDateTime, until it is set,
    /// because auto-properties have no initializer here.
    /// </summary>
    [DataContract]
    public class BulkTokenRequest_1806
    {
        [DataMember]
        public String XMLVersion { get; set; }

        [DataMember]
        public String ClientCode { get; set; }

        [DataMember]
        public String TerminalID { get; set; }

        [DataMember]
        public List<CreditCardItem> PANS { get; set; }

        [DataMember]
        public DateTime TransactionDateTime { get; set; }

        /// <summary>
        /// Only the list itself is checked, not its entries. A list holding one CreditCardItem
        /// whose PAN is null passes.
        /// </summary>
        public void Validate()
        {
            // Count < 1 rejects an empty list. The null test comes first so that Count is never
            // read on null.
            if (String.IsNullOrEmpty(TerminalID) || PANS == null || PANS.Count < 1)
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields");
            // ClientCode can be null here because no initializer is present. IsNullOrEmpty treats
            // null as absent, so the request still passes this check.
            if (!String.IsNullOrEmpty(ClientCode) && ClientCode.Length != 10)
                throw new TokenException(TokenManager.ERR_BAD_CLIENT_CODE, "Client code must be 10 characters");
            if (XMLVersion != TokenisationService.XML_VERSION)
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields");
        }
    }

    /// <summary>
    /// Unlike BulkTokenRequest_1806, this request has no TerminalID to check.
    /// </summary>
    [DataContract]
    public class BulkDetokeniseRequest_1806
    {
        [DataMember]
        public String XMLVersion { get; set; }

        [DataMember]
        public String ClientCode { get; set; }

        [DataMember]
        public List<String> Tokens { get; set; }

        public void Validate()
        {
            // Rejects a null list and an empty one. Individual tokens, including null or empty
            // strings, are not checked.
            if (Tokens == null || Tokens.Count < 1)
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields");
            if (!String.IsNullOrEmpty(ClientCode) && ClientCode.Length != 10)
                throw new TokenException(TokenManager.ERR_BAD_CLIENT_CODE, "Client code must be 10 characters");
            // Checked last, so a request with no tokens and a wrong version reports the missing
            // tokens.
            if (XMLVersion != TokenisationService.XML_VERSION)
                throw new TokenException(TokenManager.ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields");
        }
    }

    /// <summary>
    /// The element type of BulkTokenRequest_1806.PANS, pairing a PAN with its ExpiryDate. It has no
    /// Validate of its own.
    /// </summary>
    public class CreditCardItem
    {
        public string PAN { get; set; }
        public string ExpiryDate { get; set; }
    }
}
