/*
 * Rewrites ProtegrityUseRESTWebService and both REST addresses for the length of each test, then
 * checks that a card comes back from its token and that a bulk request returns tokens in card
 * order that match single-call tokens.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace VelteLix.Tests
{
    /// <summary>
    /// With ProtegrityUseRESTWebService "No" and no REST server answering, the jobs run through the SOAP backend.
    /// </summary>
    [Collection("Service")]
    public class ProtegritySoapTests
    {
        private const string Card = "4111111111111111";
        private const string OtherCard = "5500000000000004";

        /// <summary>
        /// The three settings change together and are restored when the returned object is
        /// disposed. Each key must already appear in App.config with its current value, or the
        /// AppSettings constructor's Assert.Contains fails.
        /// </summary>
        private static AppSettings Soap()
        {
            return new AppSettings("ProtegrityUseRESTWebService", "No",
                "ProtegrityBaseAddressForREST", "http://127.0.0.1:18089/rest-v1/protect",
                "ProtegritySecondaryAddressForREST", "http://127.0.0.1:18089/rest-v1/protect");
        }

        [Fact]
        public async Task A_card_tokenised_over_SOAP_detokenises_back()
        {
            // Every call that must take the SOAP route stays inside this using, because Dispose
            // writes the original App.config back.
            using (Soap())
            {
                var service = new TokenisationService();

                var tokenised = await service.TokenisePAN_1806(new TokenRequest_1806 { XMLVersion = "1.0", ClientCode = "VELTELIX01", TerminalID = "T0000001", PAN = Card });
                var detokenised = await service.DetokenisePAN_1806(new DetokenRequest_1806 { XMLVersion = "1.0", ClientCode = "VELTELIX01", Token = tokenised.Token });

                Assert.Equal("00", tokenised.ErrorCode);
                Assert.Matches("^[0-9]{16}$", tokenised.Token);
                Assert.Equal(Card, detokenised.PAN);
            }
        }

        [Fact]
        public async Task Bulk_tokenisation_over_SOAP_pairs_tokens_with_cards()
        {
            using (Soap())
            {
                var service = new TokenisationService();

                var tokenised = await service.BulkTokenisation_1806(new BulkTokenRequest_1806
                {
                    XMLVersion = "1.0", ClientCode = "VELTELIX01", TerminalID = "T0000001",
                    PANS = new List<CreditCardItem> { new CreditCardItem { PAN = Card }, new CreditCardItem { PAN = OtherCard } }
                });
                // The single call comes after the bulk one, so it looks up a card that bulk
                // tokenisation has already seen.
                var first = await service.TokenisePAN_1806(new TokenRequest_1806 { XMLVersion = "1.0", ClientCode = "VELTELIX01", TerminalID = "T0000001", PAN = Card });

                Assert.Equal(new[] { Card, OtherCard }, tokenised.Tokens.Select(item => item.CreditCard));
                // Bulk tokenisation picks its data element by DefaultClientCode, while single
                // calls use the request's client code. This equality holds only while both pick
                // the same element.
                Assert.Equal(first.Token, tokenised.Tokens[0].Token);
                Assert.NotEqual(tokenised.Tokens[0].Token, tokenised.Tokens[1].Token);
            }
        }
    }
}
