/*
 * Carries the outcome of a bulk tokenisation: a status code and description, plus one TokenItem
 * per card in Tokens.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VelteLix
{
    [DataContract]
    public class BulkTokenResponse
    {
        [DataMember]
        public string ErrorCode { get; set; }

        [DataMember]
        public string ErrorDescription { get; set; }

        [DataMember]
        public List<TokenItem> Tokens { get; set; }
    }
}
