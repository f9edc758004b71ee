/*
 * Runs TokenisationService calls against the servers the fixture starts, with App.config as it
 * stands unless a test changes it. The tests cover single and bulk round trips, input error codes
 * 03 and 08, falling over to the secondary address, and a raw SOAP request to the hosted service.
 * The tokens returned are always checked to be 16 digits, the length of the cards sent.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace VelteLix.Tests
{
    [Collection("Service")]
    public class TokenisationTests
    {
        private const string Card = "4111111111111111";
        private const string OtherCard = "5500000000000004";

        [Fact]
        public async Task TokenisePAN_1806_then_DetokenisePAN_1806_gives_the_card_back()
        {
            var service = new TokenisationService();

            var tokenised = await service.TokenisePAN_1806(new TokenRequest_1806 { XMLVersion = "1.0", ClientCode = "VELTELIX01", TerminalID = "T0000001", PAN = Card, ExpiryDate = "1227" });
            var detokenised = await service.DetokenisePAN_1806(new DetokenRequest_1806 { XMLVersion = "1.0", ClientCode = "VELTELIX01", Token = tokenised.Token });

            Assert.Equal("00", tokenised.ErrorCode);
            Assert.Matches("^[0-9]{16}$", tokenised.Token);
            // The token has the card's length and digits-only form but must not be the card
            // itself.
            Assert.NotEqual(Card, tokenised.Token);
            Assert.Equal("00", detokenised.ErrorCode);
            Assert.Equal(Card, detokenised.PAN);
        }

        [Fact]
        public async Task Bulk_tokenisation_pairs_tokens_with_cards_and_bulk_detokenisation_gives_them_back()
        {
            var service = new TokenisationService();

            // The two items are numbered 1 and 2 in list order, and that order holds through the
            // tokens and through bulk detokenisation.
            var tokenised = await service.BulkTokenisation_1806(new BulkTokenRequest_1806
            {
                XMLVersion = "1.0", ClientCode = "VELTELIX01", TerminalID = "T0000001",
                PANS = new List<CreditCardItem> { new CreditCardItem { PAN = Card, ExpiryDate = "1227" }, new CreditCardItem { PAN = OtherCard, ExpiryDate = "0128" } }
            });
            var tokens = tokenised.Tokens.Select(item => item.Token).ToList();
            var detokenised = await service.BulkDetokenisation_1806(new BulkDetokeniseRequest_1806 { XMLVersion = "1.0", ClientCode = "VELTELIX01", Tokens = tokens });

            Assert.Equal(new[] { Card, OtherCard }, tokenised.Tokens.Select(item => item.CreditCard));
            Assert.Equal(new[] { 1, 2 }, tokenised.Tokens.Select(item => item.Id));
            Assert.Equal(new[] { Card, OtherCard }, detokenised.Results.Select(result => result.PAN));
            // OriginalToken is checked as well, so each PAN is tied to the token sent in the same
            // position.
            Assert.Equal(tokens, detokenised.Results.Select(result => result.OriginalToken));
        }

        [Fact]
        public async Task An_empty_PAN_answers_03()
        {
            var response = await new TokenisationService().TokenisePAN_1806(new TokenRequest_1806 { XMLVersion = "1.0", ClientCode = "VELTELIX01", TerminalID = "T0000001", PAN = "" });

            Assert.Equal("03", response.ErrorCode);
        }

        [Fact]
        public async Task A_client_code_of_9_characters_answers_08()
        {
            // VELTELIX0 is one character short of the ten in VELTELIX01, and that length alone
            // makes the call answer 08 here.
            var response = await new TokenisationService().BulkDetokenisation_1806(new BulkDetokeniseRequest_1806 { XMLVersion = "1.0", ClientCode = "VELTELIX0", Tokens = new List<string> { "1234567890123456" } });

            Assert.Equal("08", response.ErrorCode);
        }

        [Fact]
        public async Task The_secondary_address_answers_when_the_primary_does_not()
        {
            // Only the primary address changes, to port 18089. The secondary keeps its App.config
            // value, whose port the fixture serves, so a 00 here needs the secondary to answer.
            using (new AppSettings("ProtegrityBaseAddressForREST", "http://127.0.0.1:18089/rest-v1/protect"))
            {
                var response = await new TokenisationService().TokenisePAN_1806(new TokenRequest_1806 { XMLVersion = "1.0", ClientCode = "VELTELIX01", TerminalID = "T0000001", PAN = Card });

                Assert.Equal("00", response.ErrorCode);
                Assert.Matches("^[0-9]{16}$", response.Token);
            }
        }

        [Fact]
        public async Task The_started_host_answers_a_SOAP_TokenisePAN_1806_with_a_token()
        {
            // CreateHost builds the service host the program runs. Open starts its endpoints, and
            // the finally block closes it even when an assertion fails.
            var host = Program.CreateHost();
            host.Open();
            try
            {
                // DataContractSerializer reads members in alphabetical order by default, and the
                // elements here follow that order. ExpiryDate is left out.
                var request = new StringContent(
                    "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><TokenisePAN_1806 xmlns=\"http://tempuri.org/\">" +
                    "<request xmlns:a=\"http://schemas.datacontract.org/2004/07/VelteLix\"><a:ClientCode>VELTELIX01</a:ClientCode><a:PAN>" + Card + "</a:PAN>" +
                    "<a:TerminalID>T0000001</a:TerminalID><a:XMLVersion>1.0</a:XMLVersion></request></TokenisePAN_1806></s:Body></s:Envelope>",
                    Encoding.UTF8, "text/xml");
                // The quoted action names the ITokenisationService_1806 contract and its
                // TokenisePAN_1806 operation.
                request.Headers.Add("SOAPAction", "\"http://tempuri.org/ITokenisationService_1806/TokenisePAN_1806\"");

                // The address is read from the host's ITokenisationService_1806 endpoint, so the
                // port follows configuration. Single throws unless there is exactly one such
                // endpoint.
                var response = await new HttpClient().PostAsync(host.Description.Endpoints.Single(endpoint => endpoint.Contract.Name == "ITokenisationService_1806").Address.Uri, request);
                string answer = await response.Content.ReadAsStringAsync();

                // The answer is matched as text, so these checks depend on the d4p1 prefix as well
                // as on the values.
                Assert.Contains("<d4p1:ErrorCode>00</d4p1:ErrorCode>", answer);
                Assert.Matches("<d4p1:Token>[0-9]{16}</d4p1:Token>", answer);
            }
            finally
            {
                host.Close();
            }
        }
    }
}
