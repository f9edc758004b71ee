/*
 * Returns a terminal's public key as raw bytes together with its exponent, or an error code and
 * description. Defaults are TokenManager.SUCCESS, an empty description, a null key and exponent 0,
 * so a failed response holds no key material.
 */
using System.Runtime.Serialization;
using VelteLix.Managers;

namespace VelteLix
{
    [DataContract]
    public class EncryptionKeyResponse
    {
        private string _errorCode = TokenManager.SUCCESS;
        private string _errorDescription = "";
        private byte[] _rsaPublicKey;
        private int _rsaPublicKeyExponent;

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
        public byte[] PublicKey
        {
            get { return _rsaPublicKey; }
            set { _rsaPublicKey = value; }
        }

        [DataMember]
        public int PublicKeyExponent
        {
            get { return _rsaPublicKeyExponent; }
            set { _rsaPublicKeyExponent = value; }
        }

    }

}
