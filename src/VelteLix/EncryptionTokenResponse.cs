using System.Runtime.Serialization;

namespace VelteLix
{
    [DataContract]
    public class EncryptionTokenResponse
    {
        private string _errorCode = "00";
        private string _errorDescription = "";
        private string _token;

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
            get { return _token; }
            set { _token = value; }
        }
    }
}
