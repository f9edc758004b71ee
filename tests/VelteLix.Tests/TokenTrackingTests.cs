/*
 * Checks what a tokenise or detokenise call records in the tracking rows: provider, client code,
 * masked card and expiry date. Rows are found through StandIns.Row by token and method, with 0
 * used for tokenise rows and 1 for detokenise rows.
 */
using System.Threading.Tasks;
using Xunit;

namespace VelteLix.Tests
{
    [Collection("Service")]
    public class TokenTrackingTests
    {
        private const string Card = "4111111111111111";

        [Fact]
        public async Task TokenisePAN_1806_records_the_masked_card_token_and_expiry_date()
        {
            var response = await new TokenisationService().TokenisePAN_1806(new TokenRequest_1806 { XMLVersion = "1.0", ClientCode = "VELTELIX01", TerminalID = "T0000001", PAN = Card, ExpiryDate = "1227" });

            var row = StandIns.Row(response.Token, 0);
            Assert.Equal(0, (int)row["Provider"]);
            Assert.Equal("VELTELIX01", (string)row["RequestData"]["C"]);
            // Masking keeps the first six and last four digits, so 4111111111111111 becomes
            // 411111******1111.
            Assert.Equal("411111******1111", (string)row["RequestData"]["MP"]);
            Assert.Equal("1227", (string)row["RequestData"]["ED"]);
        }

        [Fact]
        public async Task DetokenisePAN_1806_records_a_detokenise_request()
        {
            var service = new TokenisationService();
            var tokenised = await service.TokenisePAN_1806(new TokenRequest_1806 { XMLVersion = "1.0", ClientCode = "VELTELIX01", TerminalID = "T0000001", PAN = Card });

            await service.DetokenisePAN_1806(new DetokenRequest_1806 { XMLVersion = "1.0", ClientCode = "VELTELIX01", Token = tokenised.Token });

            // The detokenise row is found by the token that was sent, yet it records the masked
            // card rather than the token.
            Assert.Equal("411111******1111", (string)StandIns.Row(tokenised.Token, 1)["RequestData"]["MP"]);
        }

        /// <summary>
        /// The cases show the rule. Four characters pass unchanged even when they are not digits
        /// (ab12), 2712 in YYMM order becomes 1227, three characters get a leading zero, and a
        /// missing date is recorded as 0100.
        /// </summary>
        [Theory]
        [InlineData("1227", "1227")]
        [InlineData("2712", "1227")]
        [InlineData("127", "0127")]
        [InlineData("ab12", "ab12")]
        [InlineData(null, "0100")]
        public async Task The_recorded_expiry_date_is_normalised_to_MMYY(string expiryDate, string recorded)
        {
            var response = await new TokenisationService().TokenisePAN_1806(new TokenRequest_1806 { XMLVersion = "1.0", ClientCode = "VELTELIX01", TerminalID = "T0000001", PAN = Card, ExpiryDate = expiryDate });

            Assert.Equal(recorded, (string)StandIns.Row(response.Token, 0)["RequestData"]["ED"]);
        }
    }
}
