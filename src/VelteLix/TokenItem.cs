/*
 * Per-card result of bulk tokenisation, carried in BulkTokenResponse.Tokens with the card number
 * and its token.
 */
namespace VelteLix
{
    public class TokenItem
    {
        public int Id { get; set; }

        public string ReturnType { get; set; }

        public string ReturnCode { get; set; }

        public string Token { get; set; }

        public string CreditCard { get; set; }
    }
}
