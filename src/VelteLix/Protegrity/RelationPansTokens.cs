namespace VelteLix.Protegrity
{
    public class RelationPansTokens
    {
        public int Id { get; set; }

        public string CreditCards { get; set; }

        public string expiryDate { get; set; }
    }

    public class DetokenisedPan
    {
        public string Pan { get; set; }
        public string OriginalToken { get; set; }
    }
}
