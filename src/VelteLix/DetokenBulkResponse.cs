/*
 * Carries the outcome of a bulk detokenisation; Results starts as an empty list, and the service's
 * failure path replaces it with null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VelteLix
{
    [DataContract]
    public class DetokenBulkResponse
    {
        [DataMember]
        public string ErrorCode { get; set; }

        [DataMember]
        public string ErrorDescription { get; set; }

        [DataMember]
        public List<DetokenResponse> Results { get; set; } = new List<DetokenResponse>();
    }
}
