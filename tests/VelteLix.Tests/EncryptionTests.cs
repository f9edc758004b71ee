/*
 * Checks the terminal-key encryption path of TokenisationService. A PAN encrypted with a generated
 * terminal key must give the same token as the plain PAN, a terminal without a key gets 09, and a
 * key request with another XMLVersion gets 06. The class is in the Service collection, so the
 * StandIns fixture starts before these tests run.
 */
using System.Threading.Tasks;
using Xunit;

namespace VelteLix.Tests
{
    [Collection("Service")]
    public class EncryptionTests
    {
        private const string Card = "4111111111111111";

        [Fact]
        public async Task A_PAN_encrypted_with_the_terminal_key_tokenises_as_the_plain_PAN()
        {
            var service = new TokenisationService();

            // The key is generated first for the same client and terminal. The next test shows
            // that EncryptPAN_1806 answers 09 for a terminal that has none.
            var key = service.GenerateEncryptionKey_1806(new EncryptionKeyRequest_1806 { XMLVersion = "1.0", ClientCode = "VELTELIX01", TerminalID = "TERMINAL01" });
            var encrypted = service.EncryptPAN_1806(new EncryptPANRequest_1806 { XMLVersion = "1.0", ClientCode = "VELTELIX01", TerminalID = "TERMINAL01", PAN = Card, ExpiryDate = "1227" });
            var fromEncrypted = await service.TokeniseEncryptedPAN_1806(new EncryptionTokenRequest_1806 { XMLVersion = "1.0", ClientCode = "VELTELIX01", TerminalID = "TERMINAL01", EncryptedPAN = encrypted.EncryptedPAN, ExpiryDate = "1227" });
            var fromPlain = await service.TokenisePAN_1806(new TokenRequest_1806 { XMLVersion = "1.0", ClientCode = "VELTELIX01", TerminalID = "TERMINAL01", PAN = Card });

            Assert.Equal("00", key.ErrorCode);
            Assert.Equal(256, key.PublicKey.Length);
            Assert.Equal(65537, key.PublicKeyExponent);
            Assert.Equal("00", encrypted.ErrorCode);
            Assert.Equal(256, encrypted.EncryptedPAN.Length);
            Assert.Equal("00", fromEncrypted.ErrorCode);
            // The tokens can only match if the encrypted path decrypts to exactly Card, since the
            // same card gets the same token again.
            Assert.Equal(fromPlain.Token, fromEncrypted.Token);
        }

        [Fact]
        public void EncryptPAN_for_a_terminal_without_a_key_answers_09()
        {
            var response = new TokenisationService().EncryptPAN_1806(new EncryptPANRequest_1806 { XMLVersion = "1.0", ClientCode = "VELTELIX01", TerminalID = "NOKEY00001", PAN = Card });

            Assert.Equal("09", response.ErrorCode);
            Assert.Equal("Unable to read the public key for the terminal", response.ErrorDescription);
        }

        [Fact]
        public void GenerateEncryptionKey_with_another_XMLVersion_answers_06()
        {
            // This calls the non-1806 GenerateEncryptionKey, whose request carries no ClientCode,
            // unlike the 1806 calls above.
            var response = new TokenisationService().GenerateEncryptionKey(new EncryptionKeyRequest { XMLVersion = "2.0", TerminalID = "TERMINAL01" });

            Assert.Equal("06", response.ErrorCode);
        }
    }
}
