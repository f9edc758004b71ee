/*
 * Carries a two-character error code alongside the message so a token failure reports which
 * TokenManager code applies, and writes that code into the serialized data.
 */
using System;
using VelteLix.Protegrity;

namespace VelteLix.Managers
{
    [Serializable()]
    public class TokenException : System.ApplicationException
    {
        public string ErrorCode { 
            get; 
            private set; 
        }

        /// <summary>
        /// Wrapping any other exception keeps its message but marks the code as unknown.
        /// </summary>
        public TokenException(Exception ex) : base(ex.Message)
        {
            ErrorCode = TokenManager.ERR_UNKNOWN;
        }

        public TokenException(string errorCode, string errorDescription) : base(errorDescription)
        {
            ErrorCode = errorCode;
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ErrorCode", this.ErrorCode);
        }
    }
}
