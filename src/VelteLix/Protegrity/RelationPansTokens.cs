/*
 * Plain holders: a card row with Id and expiry date, and a detokenised PAN paired with the token
 * it was recovered from.
 */
namespace VelteLix.Protegrity
{
    public class RelationPansTokens
    {
        public int Id { get; set; }

        public string CreditCard { get; set; }

        public string ExpiryDate { get; set; }
    }

    public class DetokenisedPan
    {
        public string Pan { get; set; }
        public string OriginalToken { get; set; }
    }
}
