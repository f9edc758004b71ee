/*
 * Holds one detokenisation result: an error code that defaults to TokenManager.SUCCESS, the
 * recovered PAN, and the token it came from.
 */
using System.Runtime.Serialization;
using VelteLix.Managers;

namespace VelteLix
{
    [DataContract]
    public class DetokenResponse
    {
        private string _pan = "";

        private string _errorCode = TokenManager.SUCCESS;
        private string _errorDescription = "";
        private string _originalToken = "";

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
        public string PAN
        {
            get { return _pan; }
            set { _pan = value; }
        }
        /// <summary>
        /// Echoes the token the caller sent, on success and on failure, so results in a bulk list
        /// can be matched to their inputs.
        /// </summary>
        [DataMember]
        public string OriginalToken
        {
            get { return _originalToken; }
            set { _originalToken = value; }
        }
    }
}
