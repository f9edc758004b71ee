/*
 * Returns the token for a clear PAN, or an error code and description; the token and description
 * start empty and ErrorCode starts as TokenManager.SUCCESS for instances built with new.
 */
using System.Runtime.Serialization;
using VelteLix.Managers;

namespace VelteLix
{
    [DataContract]
    public class TokenResponse
    {
        private string token = "";
        private string _errorCode = TokenManager.SUCCESS;
        private string _errorDescription = "";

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
        public string Token
        {
            get { return token; }
            set { token = value; }
        }
    }
}
