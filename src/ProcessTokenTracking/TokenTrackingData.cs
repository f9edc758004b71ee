/*
 * Carries public string fields plus provider and method values, converted to and from JSON through
 * the JSONObject base.
 */
namespace ProcessTokenTracking
{
    using PaymentsSystem.Utils.JSON;
    using Newtonsoft.Json;

    public class TokenTrackingData : JSONObject<TokenTrackingData>
    {
        public string C;
        public string MP;
        public string T;
        public string TID;
        public string ED;

        public TokenisationServiceProvider P;
        public TokenMethod M;

        public string CD;

        /// <summary>
        /// Empty override: a failed parse of the source text takes no action here.
        /// </summary>
        protected override void DeserialisationFailure(string source)
        {
        }
    }
}
