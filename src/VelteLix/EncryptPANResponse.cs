/*
 * Returns the result of encrypting a PAN: the cipher bytes on success, or an error code and
 * description taken from a TokenException. ErrorCode starts as TokenManager.SUCCESS and
 * EncryptedPAN as null, so an error response carries no bytes.
 */
using System.Runtime.Serialization;
using VelteLix.Managers;

namespace VelteLix
{
    [DataContract]
    public class EncryptPANResponse
    {
        private string _errorCode = TokenManager.SUCCESS;
        private string _errorDescription = "";
        private byte[] _encryptedPAN;

        /// <summary>
        /// Gets or sets the error code.
        /// </summary>
        /// <value>The error code.</value>
        [DataMember]
        public string ErrorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }

        [DataMember]
        public string ErrorDescription
        {
            get { return _errorDescription; }
            set { _errorDescription = value; }
        }

        [DataMember]
        public byte[] EncryptedPAN
        {
            get { return _encryptedPAN; }
            set { _encryptedPAN = value; }
        }

    }
}
