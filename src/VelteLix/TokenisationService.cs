/*
 * Implements the unversioned, 1801 and 1806 tokenisation contracts by turning each request into
 * one TokenManager call and the outcome into a response object. The 1801 and 1806 methods pass the
 * request's client code where the unversioned ones pass an empty string; otherwise the variants of
 * an operation share their flow. Every method catches only TokenException, logs it, and, except in
 * bulk tokenisation, copies it into the response's ErrorCode and ErrorDescription; any other
 * exception propagates. The constructor sets process-wide HTTPS settings, then creates the logger
 * and the TokenManager that all methods share.
 */
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using PaymentsSystem.Utils.JSON;
using VelteLix.Managers;
using VelteLix.Protegrity;

namespace VelteLix
{
    /// <summary>
    /// One TokenManager and one logger per instance serve every contract, so the three interface
    /// variants differ only in request type and client code.
    /// </summary>
    public class TokenisationService : ITokenisationService, ITokenisationService_1801, ITokenisationService_1806
    {
        /// <summary>
        /// Validate on EncryptPANRequest, EncryptionTokenRequest, EncryptionKeyRequest and
        /// TokenRequest compares XMLVersion against this string exactly, so "1.00" or null is
        /// rejected.
        /// </summary>
        public const string XML_VERSION = "1.0";
        /// <summary>
        /// Every method writes its Info and Error entries here, and the same instance is handed to
        /// TokenManager, so both write to one log.
        /// </summary>
        private ProcessLogTargets.ProcessLogToLog4Net _log;
        private TokenManager _tokenManager;

        /// <summary>
        /// ServicePointManager members are static, so each construction reassigns settings that
        /// apply to every outgoing connection in the process, not just to this instance.
        /// </summary>
        public TokenisationService()
        {            
            // Installed before TokenManager is created, so any HTTPS call made through
            // ServicePointManager from then on is checked by ValidateRemoteCertificate.
            SetCertificatePolicy();
            // Requests with a body send an Expect: 100-continue header and wait for the server's
            // interim response before sending the body.
            ServicePointManager.Expect100Continue = true;
            // This is an assignment rather than a bitwise OR, so TLS 1.2 becomes the only protocol
            // offered and a server that supports only older versions fails the handshake.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // The logger is created first because TokenManager takes it in its constructor.
            _log = new ProcessLogTargets.ProcessLogToLog4Net();
            _tokenManager = new TokenManager(_log);
        }


        /// <summary>
        /// Tokenises a PAN.
        /// The Token can be detokenised back to the PAN by this service.
        /// </summary>
        /// <param name="request">The token request.</param>
        /// <returns></returns>
        public async Task<TokenResponse> TokenisePAN(TokenRequest request)
        {
            // This path makes no Validate call, so TerminalID and XMLVersion are not checked and
            // any check on the PAN is left to TokenManager.
            try
            {
                // The PAN goes into the log only after passing through
                // TokenManager.MaskCardNumber.
                _log.Update(ProcessLogTargets.MessageStatus.Info, $"Request to TokenisePAN (no encryption) PAN: {TokenManager.MaskCardNumber(request.PAN)}");
                // Leading zeros are stripped before tokenising: "0041111111" becomes "41111111",
                // and an all-zero PAN becomes "". A null PAN throws NullReferenceException here,
                // which the TokenException catch does not handle. The empty string is the client
                // code for the unversioned contract.
                var token =
                    await _tokenManager.TokenisePAN("", request.PAN.TrimStart(new[] {'0'}), request.ExpiryDate);
                
                // ErrorDescription keeps its empty initial value on success.
                return new TokenResponse{ ErrorCode = TokenManager.SUCCESS, Token = token};
            }
            catch (TokenException e){
                _log.Update(ProcessLogTargets.MessageStatus.Error, $"Unable to TokenisePAN: {e.Message} : {e.StackTrace}");
                return new TokenResponse {ErrorCode = e.ErrorCode, ErrorDescription = e.Message};
            }
        }

        /// <summary>
        ///     This is to enable to have separate tokens for the same card for different clients 1801
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public async Task<TokenResponse> TokenisePAN_1801(TokenRequest_1801 request)
        {
            // Same flow as TokenisePAN, with request.ClientCode passed to TokenManager instead of
            // an empty string.
            try
            {
                _log.Update(ProcessLogTargets.MessageStatus.Info,
                    $"Request to TokenisePAN (no encryption) Client: {request.ClientCode} PAN: {TokenManager.MaskCardNumber(request.PAN)}");
                var token =
                    await _tokenManager.TokenisePAN(request.ClientCode, request.PAN.TrimStart(new[] {'0'}), request.ExpiryDate);
                return new TokenResponse {ErrorCode = TokenManager.SUCCESS, Token = token};
            }
            catch (TokenException e)
            {
                // The client code is logged on failure as well, so errors can be traced per
                // client.
                _log.Update(ProcessLogTargets.MessageStatus.Error, $"Unable to TokenisePAN: {request.ClientCode} - {e.Message} : {e.StackTrace}");
                return new TokenResponse { ErrorCode = e.ErrorCode, ErrorDescription = e.Message };
            }
        }

        /// <summary>
        /// This is to match the XML_VERSION of the inbound request
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public async Task<TokenResponse> TokenisePAN_1806(TokenRequest_1806 request)
        {
            // Identical to TokenisePAN_1801 apart from the request type, including the
            // leading-zero trim and the absence of a Validate call.
            try
            {
                _log.Update(ProcessLogTargets.MessageStatus.Info,
                    $"Request to TokenisePAN (no encryption) Client: {request.ClientCode} PAN: {TokenManager.MaskCardNumber(request.PAN)}");
                var token =
                    await _tokenManager.TokenisePAN(request.ClientCode, request.PAN.TrimStart(new[] { '0' }), request.ExpiryDate);
                return new TokenResponse { ErrorCode = TokenManager.SUCCESS, Token = token };
            }
            catch (TokenException e)
            {
                _log.Update(ProcessLogTargets.MessageStatus.Error, $"Unable to TokenisePAN: {request.ClientCode} - {e.Message} : {e.StackTrace}");
                return new TokenResponse { ErrorCode = e.ErrorCode, ErrorDescription = e.Message };
            }
        }


        /// <summary>
        /// Detokenises the pan.
        /// </summary>
        /// <param name="request">The token.</param>
        /// <returns></returns>
        public async Task<DetokenResponse> DetokenisePAN_1801(DetokenRequest_1801 request)
        {
            // The token is logged unmasked, and only TokenException is turned into an error
            // response.
            try
            {
                _log.Update(ProcessLogTargets.MessageStatus.Info,
                    $"Request to DetokenisePAN (no encryption) Client: {request.ClientCode} Token: {request.Token}");
                // Only Pan is read from the result; the OriginalToken in the response comes from
                // the request.
                var detokenisePanResult = await _tokenManager.DetokenisePAN(request.ClientCode, request.Token);
                
                return new DetokenResponse
                {
                    ErrorCode = TokenManager.SUCCESS,
                    PAN = detokenisePanResult.Pan,
                    OriginalToken = request.Token
                };
            }
            catch (TokenException e)
            {
                _log.Update(ProcessLogTargets.MessageStatus.Error, $"Unable to DetokenisePAN: {request.ClientCode} - {e.Message} : {e.StackTrace}");
                // The failed response still carries OriginalToken, so the caller can tell which
                // token failed.
                return new DetokenResponse {ErrorCode = e.ErrorCode, ErrorDescription = e.Message, OriginalToken = request.Token};
            }
        }

        /// <summary>
        /// Detokenises the pan.        
        /// </summary>
        /// <param name="request">The token.</param>
        /// <returns></returns>
        public async Task<DetokenResponse> DetokenisePAN_1806(DetokenRequest_1806 request)
        {
         
            // Identical to DetokenisePAN_1801 apart from the request type.
            try
            {
                _log.Update(ProcessLogTargets.MessageStatus.Info,
                    $"Request to DetokenisePAN (no encryption) Client: {request.ClientCode} Token: {request.Token}");
                var detokenisePanResult = await _tokenManager.DetokenisePAN(request.ClientCode, request.Token);

                return new DetokenResponse
                {
                    ErrorCode = TokenManager.SUCCESS,
                    PAN = detokenisePanResult.Pan,
                    OriginalToken = request.Token
                };
            }
            catch (TokenException e)
            {
                _log.Update(ProcessLogTargets.MessageStatus.Error, $"Unable to DetokenisePAN: {request.ClientCode} - {e.Message} : {e.StackTrace}");
                return new DetokenResponse { ErrorCode = e.ErrorCode, ErrorDescription = e.Message, OriginalToken = request.Token };
            }
        }
        
        /// <summary>
        /// Gets the encryption key to use to encrypt card at this terminal
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public EncryptionKeyResponse GenerateEncryptionKey(EncryptionKeyRequest request)
        {
            try
            {
                // Logging comes before Validate, so rejected requests still leave an Info entry
                // with their terminal ID.
                _log.Update(ProcessLogTargets.MessageStatus.Info, $"Request to GenerateEncryptionKey for terminal: {request.TerminalID}");
                // An empty TerminalID or an XMLVersion other than XML_VERSION throws
                // TokenException here, and the catch below turns it into an error response without
                // calling TokenManager.
                request.Validate();
                int exponent;
                // The key bytes come back as the return value and the exponent through the out
                // parameter; both go into the response unchanged.
                var publicKey = _tokenManager.GenerateEncryptionKey("",request.TerminalID, out exponent);
                
                return new EncryptionKeyResponse
                {
                    ErrorCode = TokenManager.SUCCESS,
                    PublicKey = publicKey,
                    PublicKeyExponent = exponent
                };
            }
            catch (TokenException e)
            {
                // Key-generation failures log only the message, not the stack trace.
                _log.Update(ProcessLogTargets.MessageStatus.Error, "Unable to generate encryption key: " + e.Message);
                return new EncryptionKeyResponse { ErrorCode = e.ErrorCode, ErrorDescription = e.Message };
            }
        }

        /// <summary>
        /// Gets the encryption key to use to encrypt card at this terminal
        /// 1801 is client specific terminal id
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public EncryptionKeyResponse GenerateEncryptionKey_1801(EncryptionKeyRequest_1801 request)
        {
            try
            {
                _log.Update(ProcessLogTargets.MessageStatus.Info, $"Request to GenerateEncryptionKey for client: {request.ClientCode} terminal: {request.TerminalID}");
                request.Validate();
                int exponent;
                // Same as GenerateEncryptionKey except that request.ClientCode replaces the empty
                // client code.
                var publicKey = _tokenManager.GenerateEncryptionKey(request.ClientCode, request.TerminalID, out exponent);

                return new EncryptionKeyResponse
                {
                    ErrorCode = TokenManager.SUCCESS,
                    PublicKey = publicKey,
                    PublicKeyExponent = exponent
                };
            }
            catch (TokenException e)
            {
                _log.Update(ProcessLogTargets.MessageStatus.Error, "Unable to generate encryption key: " + e.Message);
                return new EncryptionKeyResponse { ErrorCode = e.ErrorCode, ErrorDescription = e.Message };
            }
        }
        /// <summary>
        /// 1806 matches inbound XML Version request
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public EncryptionKeyResponse GenerateEncryptionKey_1806(EncryptionKeyRequest_1806 request)
        {
            try
            {
                _log.Update(ProcessLogTargets.MessageStatus.Info, $"Request to GenerateEncryptionKey for client: {request.ClientCode} terminal: {request.TerminalID}");
                request.Validate();
                int exponent;
                // Identical to GenerateEncryptionKey_1801 apart from the request type.
                var publicKey = _tokenManager.GenerateEncryptionKey(request.ClientCode, request.TerminalID, out exponent);

                return new EncryptionKeyResponse
                {
                    ErrorCode = TokenManager.SUCCESS,
                    PublicKey = publicKey,
                    PublicKeyExponent = exponent
                };
            }
            catch (TokenException e)
            {
                _log.Update(ProcessLogTargets.MessageStatus.Error, "Unable to generate encryption key: " + e.Message);
                return new EncryptionKeyResponse { ErrorCode = e.ErrorCode, ErrorDescription = e.Message };
            }
        }

        /// <summary>
        /// Encrypts the PAN for tokenisation.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public EncryptPANResponse EncryptPAN(EncryptPANRequest request)
        {
            try
            {
                _log.Update(ProcessLogTargets.MessageStatus.Info, $"Request to EncryptPAN: {request.TerminalID} {TokenManager.MaskCardNumber(request.PAN)}");
                // Rejects an empty TerminalID or PAN, or a wrong XMLVersion, before TokenManager
                // sees the card.
                request.Validate();
                // The PAN loses its leading zeros as in TokenisePAN; ExpiryDate is optional in the
                // request and may be passed on as null.
                var encryptedPAN = _tokenManager.EncryptPAN("", request.TerminalID, request.PAN.TrimStart(new[] { '0' }), request.ExpiryDate);
                _log.Update(ProcessLogTargets.MessageStatus.Info, $"Response to EncryptPAN: {request.TerminalID} {TokenManager.MaskCardNumber(request.PAN)} {encryptedPAN}");

                // The encrypted bytes go back exactly as TokenManager returned them.
                return new EncryptPANResponse
                {
                    ErrorCode = TokenManager.SUCCESS,
                    EncryptedPAN = encryptedPAN
                };
            }
            catch (TokenException e)
            {
                // Terminal ID, message and stack trace are logged; the caller receives only the
                // code and the message.
                _log.Update(ProcessLogTargets.MessageStatus.Error, $"Unable to EncryptPAN: {request.TerminalID} - {e.Message} : {e.StackTrace}");
                return new EncryptPANResponse { ErrorCode = e.ErrorCode, ErrorDescription = e.Message };
            }
        }

        /// <summary>
        /// 1801 version
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public EncryptPANResponse EncryptPAN_1801(EncryptPANRequest_1801 request)
        {
            try
            {
                _log.Update(ProcessLogTargets.MessageStatus.Info,
                    $"Request to EncryptPAN 1801: {request.ClientCode} {request.TerminalID} {TokenManager.MaskCardNumber(request.PAN)}");
                request.Validate();
                // Same call as EncryptPAN, but with request.ClientCode in place of the empty
                // client code.
                var encryptedPAN = _tokenManager.EncryptPAN(request.ClientCode, request.TerminalID,
                    request.PAN.TrimStart(new[] {'0'}), request.ExpiryDate);
                _log.Update(ProcessLogTargets.MessageStatus.Info,
                    $"Response to EncryptPAN 1801: {request.ClientCode} {request.TerminalID} {TokenManager.MaskCardNumber(request.PAN)} {encryptedPAN}");

                return new EncryptPANResponse
                {
                    ErrorCode = TokenManager.SUCCESS,
                    EncryptedPAN = encryptedPAN
                };
            }
            catch (TokenException e)
            {
                _log.Update(ProcessLogTargets.MessageStatus.Error,
                    $"Unable to EncryptPAN: {request.ClientCode} {request.TerminalID} - {e.Message} : {e.StackTrace}");
                return new EncryptPANResponse {ErrorCode = e.ErrorCode, ErrorDescription = e.Message};
            }
        }

        /// <summary>
        /// 1806
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public EncryptPANResponse EncryptPAN_1806(EncryptPANRequest_1806 request)
        {
            try
            {
                _log.Update(ProcessLogTargets.MessageStatus.Info,
                    $"Request to EncryptPAN 1806: {request.ClientCode} {request.TerminalID} {TokenManager.MaskCardNumber(request.PAN)}");
                request.Validate();
                // Identical to EncryptPAN_1801 apart from the request type and the 1806 tag in the
                // log text.
                var encryptedPAN = _tokenManager.EncryptPAN(request.ClientCode, request.TerminalID,
                    request.PAN.TrimStart(new[] { '0' }), request.ExpiryDate);
                _log.Update(ProcessLogTargets.MessageStatus.Info,
                    $"Response to EncryptPAN 1806: {request.ClientCode} {request.TerminalID} {TokenManager.MaskCardNumber(request.PAN)} {encryptedPAN}");

                return new EncryptPANResponse
                {
                    ErrorCode = TokenManager.SUCCESS,
                    EncryptedPAN = encryptedPAN
                };
            }
            catch (TokenException e)
            {
                _log.Update(ProcessLogTargets.MessageStatus.Error,
                    $"Unable to EncryptPAN: {request.ClientCode} {request.TerminalID} - {e.Message} : {e.StackTrace}");
                return new EncryptPANResponse { ErrorCode = e.ErrorCode, ErrorDescription = e.Message };
            }
        }
        
        /// <summary>
        /// The Pan has been encypted the with public key of this service.
        /// This will decrypt the Pan and then tokenise it.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public async Task<EncryptionTokenResponse> TokeniseEncryptedPAN(EncryptionTokenRequest request)
        {
            try
            {
                // Validate runs before logging here, so a rejected request produces only the Error
                // entry from the catch.
                request.Validate();
                // Only the terminal ID and expiry date are logged; the encrypted PAN bytes are
                // not.
                _log.Update(ProcessLogTargets.MessageStatus.Info, $"Request to TokeniseEncryptedPAN: '{request.TerminalID}' '{request.ExpiryDate}'");
                // The cipher bytes go to TokenManager untouched, with no leading-zero trim,
                // because the PAN inside them cannot be seen here; decryption and tokenising
                // happen in TokenManager.
                var token = await _tokenManager.TokeniseEncryptedPAN("", request.TerminalID, request.EncryptedPAN, request.ExpiryDate);

                return new EncryptionTokenResponse
                {
                    ErrorCode = TokenManager.SUCCESS,
                    Token = token
                };
            }
            catch (TokenException e)
            {
                _log.Update(ProcessLogTargets.MessageStatus.Error, $"Unable to TokeniseEncryptedPAN: {request.TerminalID} - {e.Message} : {e.StackTrace}");
                return new EncryptionTokenResponse {ErrorCode = e.ErrorCode, ErrorDescription = e.Message};
            }
        }

        /// <summary>
        /// 1801 version
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public async Task<EncryptionTokenResponse> TokeniseEncryptedPAN_1801(EncryptionTokenRequest_1801 request)
        {
            try
            {
                request.Validate();
                _log.Update(ProcessLogTargets.MessageStatus.Info, $"Request to TokeniseEncryptedPAN: '{request.ClientCode}' '{request.TerminalID}' '{request.ExpiryDate}'");
                // Same as TokeniseEncryptedPAN, with request.ClientCode instead of the empty
                // client code.
                var token = await _tokenManager.TokeniseEncryptedPAN(request.ClientCode, request.TerminalID, request.EncryptedPAN, request.ExpiryDate);

                return new EncryptionTokenResponse
                {
                    ErrorCode = TokenManager.SUCCESS,
                    Token = token
                };
            }
            catch (TokenException e)
            {
                _log.Update(ProcessLogTargets.MessageStatus.Error, $"Unable to TokeniseEncryptedPAN: {request.ClientCode} {request.TerminalID} - {e.Message} : {e.StackTrace}");
                return new EncryptionTokenResponse { ErrorCode = e.ErrorCode, ErrorDescription = e.Message };
            }
        }

        /// <summary>
        /// 1806 version
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public async Task<EncryptionTokenResponse> TokeniseEncryptedPAN_1806(EncryptionTokenRequest_1806 request)
        {
            try
            {
                request.Validate();
                _log.Update(ProcessLogTargets.MessageStatus.Info, $"Request to TokeniseEncryptedPAN: '{request.ClientCode}' '{request.TerminalID}' '{request.ExpiryDate}'");
                // Identical to TokeniseEncryptedPAN_1801 apart from the request type.
                var token = await _tokenManager.TokeniseEncryptedPAN(request.ClientCode, request.TerminalID, request.EncryptedPAN, request.ExpiryDate);

                return new EncryptionTokenResponse
                {
                    ErrorCode = TokenManager.SUCCESS,
                    Token = token
                };
            }
            catch (TokenException e)
            {
                _log.Update(ProcessLogTargets.MessageStatus.Error, $"Unable to TokeniseEncryptedPAN: {request.ClientCode} {request.TerminalID} - {e.Message} : {e.StackTrace}");
                return new EncryptionTokenResponse { ErrorCode = e.ErrorCode, ErrorDescription = e.Message };
            }
        }

        /// <summary>
        /// Tokenises multiple cards
        /// </summary>
        /// <param name="request">The request with Client ID, CCs and expDate</param>
        /// <returns>BulkTokenResponse</returns>
        /// <exception cref="TokenException"></exception>
        public async Task<BulkTokenResponse> BulkTokenisation_1806(BulkTokenRequest_1806 request)
        {
            try
            {
                // Validate runs before any logging or copying of the card list.
                request.Validate();
                _log.Update(ProcessLogTargets.MessageStatus.Info, $"Request to BulkTokenisation: {request.ClientCode} {request.TerminalID}");
                // Each incoming entry is copied into a CreditCardItem with its PAN and expiry date
                // as received, without the leading-zero trim that the single-card methods apply;
                // the list keeps the request order.
                var pans = request.PANS.Select(pan => new CreditCardItem{PAN = pan.PAN, ExpiryDate = pan.ExpiryDate}).ToList();
                // The TokenItem list from TokenManager becomes Tokens without further mapping.
                var tokens = await _tokenManager.BulkTokenisePAN(request.ClientCode,pans);

                return new BulkTokenResponse
                {
                    ErrorCode = TokenManager.SUCCESS,
                    Tokens = tokens
                };
            }
            catch (TokenException e)
            {
                _log.Update(ProcessLogTargets.MessageStatus.Error, $"Unable to BulkTokenisation: {request.ClientCode} {request.TerminalID} - {e.Message} : {e.StackTrace}");
                // Rethrows instead of building a BulkTokenResponse, so the caller receives the
                // TokenException itself; throw without an argument keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Detokenises a list of tokens for one client in a single TokenManager call and maps each
        /// result into a DetokenResponse.
        /// </summary>
        public async Task<DetokenBulkResponse> BulkDetokenisation_1806(BulkDetokeniseRequest_1806 request)
        {
            try
            {
                // Validate runs first, and any TokenException it throws ends in the catch below.
                request.Validate();
                _log.Update(ProcessLogTargets.MessageStatus.Info, "Request to BulkDetokenisation_1806: " + request.ClientCode);
                // Each returned item carries the recovered Pan and the OriginalToken it came from.
                var pans = await _tokenManager.BulkDetokenisePAN(request.ClientCode, request.Tokens);

                // Per-item ErrorCode and ErrorDescription are set to empty strings, overriding the
                // SUCCESS default, while the response's own ErrorCode and ErrorDescription are
                // left unset and stay null on success. Results follow the order of the list that
                // TokenManager returns.
                return new DetokenBulkResponse
                {
                    Results = pans.Select(x => new DetokenResponse {PAN = x.Pan, ErrorCode = "", ErrorDescription = "" , OriginalToken = x.OriginalToken} )
                        .ToList()
                };
            }
            catch (TokenException tEx)
            {
                _log.Update(ProcessLogTargets.MessageStatus.Error, "Unable to BulkTokenisation: " + request.ClientCode + " " + tEx.Message + " - " + tEx.StackTrace);

                // Failure returns the error code and message with Results set to null, replacing
                // the empty list the response starts with, so reading Results on this path needs a
                // null check.
                return new DetokenBulkResponse
                {
                    ErrorCode = tEx.ErrorCode,
                    ErrorDescription = tEx.Message,
                    Results = null
                };
            }
            
        }

        /// <summary>
        /// The callback is a single static slot on ServicePointManager, and assigning it replaces
        /// any callback installed elsewhere in the process.
        /// </summary>
        private static void SetCertificatePolicy()
        {
            ServicePointManager.ServerCertificateValidationCallback
                = ValidateRemoteCertificate;
        }

        /// <summary>
        /// Validates the remote certificate.
        /// </summary>
        private static bool ValidateRemoteCertificate(
            object sender, X509Certificate cert,
            X509Chain chain, SslPolicyErrors error)
        {
            // Accepts a server certificate only when the framework found no policy errors; a name
            // mismatch, a chain error such as an untrusted self-signed certificate, or a missing
            // certificate returns false and the connection fails.
            return error == SslPolicyErrors.None;
        }

    }
}
