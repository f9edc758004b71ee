/*
 * Fronts tokenisation, detokenisation and terminal PAN encryption. Each public method fills in the
 * configured default client code when none is given, checks its mandatory inputs, then delegates
 * to the Protegrity tokenisation object or the PAN encryption manager built in the constructor.
 * After each successful tokenise or detokenise call it records a tracking entry with the masked
 * card number, the token, the terminal and a normalised expiry date. Failures leave as
 * TokenException carrying one of the two-digit codes declared at the top, with encryption errors
 * mapped to ERR_ENCRYPTION_FAILED and unexpected ones to ERR_UNKNOWN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ProcessAppConfiguration;
using ProcessLogTargets;
using ProcessTokenTracking;
using VelteLix.Protegrity;

namespace VelteLix.Managers
{
    public class TokenManager
    {
        /// <summary>
        /// Callers read these two-digit codes from TokenException.ErrorCode to tell failure kinds
        /// apart.
        /// </summary>
        public const string SUCCESS                     = "00";
        public const string ERR_UNKNOWN                 = "01";
        public const string ERR_TIMEOUT                 = "02";
        public const string ERR_BAD_PAN                 = "03";
        public const string ERR_BAD_EXPIRY_DATE         = "04";
        public const string ERR_BAD_TRANSACTION_DATE    = "05";
        public const string ERR_MANDATORY_FIELDS        = "06";
        public const string ERR_BAD_DATA                = "07";
        public const string ERR_BAD_CLIENT_CODE         = "08";
        public const string ERR_ENCRYPTION_FAILED       = "09";
        public const string ERR_BAD_TOKEN = "10";

        private IConfiguration                                      _config;
        private IProtegrityTokenisation                             _protegrity;
        private PanEncryptionManager                                _encryption;
        private ProcessLogToLog4Net                                 _log;
        private ProcessTokenTrackingData                            _tokenTracking;
        /// <summary>
        /// Builds all collaborators itself; _config must be set before the factory and the
        /// encryption manager are constructed, because both receive it.
        /// </summary>
        public TokenManager(ProcessLogToLog4Net log)
        {
            _log = log;
            _config     = new ConfigurationData();
            _protegrity = new ProtegrityFactory(_log, _config).CreateProtegrity();
            _encryption = new PanEncryptionManager(_log, _config);
            _tokenTracking = new ProcessTokenTrackingData(log);
        }

        public async Task<string> TokenisePAN(string clientCode, string pan, string expiryDate)
        {
            try
            {                
                // A null or empty client code becomes the configured DefaultClientCode, which is
                // itself an empty string when the setting is absent.
                clientCode = string.IsNullOrEmpty(clientCode) ? _config.DefaultClientCode : clientCode;

                if (string.IsNullOrEmpty(pan))
                {
                    throw new TokenException(ERR_BAD_PAN, "PAN is null or empty");
                }

                string token = await _protegrity.TokenisePAN(clientCode, pan);
                // Tracking runs only after tokenisation returns, so a failed call records nothing;
                // no terminal is involved, so terminalID is passed as null.
                this.TrackTokenRequestData(clientCode, pan, token, null, expiryDate);
                return token;
            }
            catch (TokenException)
            {
                // Rethrown unchanged so the validation code survives; without this clause the
                // general catch below would rewrap it as ERR_UNKNOWN.
                throw;
            }
            catch(Exception ex)
            {
                throw new TokenException(ex);
            }
        }

        public async Task<DetokenisedPan> DetokenisePAN(string clientCode, string token)
        {
            try
            {
                clientCode = string.IsNullOrEmpty(clientCode) ? _config.DefaultClientCode : clientCode;

                if (string.IsNullOrEmpty(token))
                {
                    throw new TokenException(ERR_BAD_TOKEN, "Token is null or empty");
                }

                DetokenisedPan pan = await _protegrity.DetokenisePAN(clientCode, token);
                // Detokenise entries carry no expiry date, so the tracked expiry keeps its fixed
                // default.
                this.TrackTokenRequestData(clientCode, pan.Pan, token, null, null, TokenisationServiceProvider.Protegrity, TokenMethod.DeTokenise);
                return pan;
            }
            catch (TokenException)
            {
                throw;
            }
            catch(Exception ex)
            {
                throw new TokenException(ex);
            }
        }
        public async Task<List<DetokenisedPan>> BulkDetokenisePAN(string clientCode, List<String> tokens)
        {
            try
            {
                clientCode = string.IsNullOrEmpty(clientCode) ? _config.DefaultClientCode : clientCode;
                // The whole list goes to the service in one call, and each returned result is
                // tracked under its own OriginalToken rather than by its position in the input
                // list.
                var pans = (await _protegrity.BulkDetokenisePAN(clientCode, tokens)).ToList();
                foreach (var dtResult in pans)
                {
                    this.TrackTokenRequestData(clientCode, dtResult.Pan, dtResult.OriginalToken, null, null, TokenisationServiceProvider.Protegrity, TokenMethod.DeTokenise);
                }
                return pans;
            }
            catch (Exception ex)
            {
                throw new TokenException(ex);
            }
        }
        /// <summary>
        /// Validates the terminal ID, then delegates key generation to the encryption manager,
        /// which fills exponent; a PanEncryptionException keeps its message but takes
        /// ERR_ENCRYPTION_FAILED.
        /// </summary>
        public byte[] GenerateEncryptionKey(string clientCode, string terminalID, out int exponent)
        {
            try
            {
                clientCode = string.IsNullOrEmpty(clientCode) ? _config.DefaultClientCode : clientCode;

                if (string.IsNullOrEmpty(terminalID))
                {
                    throw new TokenException(ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields");
                }

                return _encryption.GenerateEncryptionKey(clientCode, terminalID, out exponent);
            }
            catch(PanEncryptionException pex)
            {
                throw new TokenException(ERR_ENCRYPTION_FAILED, pex.Message);
            }
            catch(TokenException)
            {
                throw;
            }            
            catch(Exception ex)
            {
                throw new TokenException(ex);
            }
        }

        public byte[] EncryptPAN(string clientCode, string terminalID, string pan, string expiryDate)
        {
            try
            {
                clientCode = string.IsNullOrEmpty(clientCode) ? _config.DefaultClientCode : clientCode;

                if (string.IsNullOrEmpty(terminalID) || string.IsNullOrEmpty(pan))
                {
                    throw new TokenException(ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields");
                }

                return _encryption.EncryptPAN(clientCode, terminalID, pan);
            }
            catch(PanEncryptionException pex)
            {
                throw new TokenException(ERR_ENCRYPTION_FAILED, pex.Message);
            }
            catch (TokenException)
            {
                throw;
            }            
            catch(Exception ex)
            {
                throw new TokenException(ex);
            }
        }

        /// <summary>
        /// Decrypts a PAN sent by a terminal using the client code's key, then tokenises the clear
        /// PAN as TokenisePAN does, recording the terminal ID in tracking.
        /// </summary>
        public async Task<string> TokeniseEncryptedPAN(string clientCode, string terminalID, byte[] encryptedPAN, string expiryDate)
        {
            try
            {
                clientCode = string.IsNullOrEmpty(clientCode) ? _config.DefaultClientCode : clientCode;

                if (string.IsNullOrEmpty(terminalID) || encryptedPAN == null || encryptedPAN.Length == 0)
                {
                    throw new TokenException(ERR_MANDATORY_FIELDS, "Incoming message does not contain all the mandatory fields");
                }

                // provide the clientcode to the decryption so the relevant clientcode private key is used
                string pan = _encryption.DecryptPAN(clientCode, terminalID, encryptedPAN);

                // An empty decryption result is reported as a bad PAN rather than an encryption
                // failure, since no exception was raised.
                if (string.IsNullOrEmpty(pan))
                {
                    throw new TokenException(ERR_BAD_PAN, "Unable to decrypt encrypted PAN");
                }

                string token = await _protegrity.TokenisePAN(clientCode, pan);
                this.TrackTokenRequestData(clientCode, pan, token, terminalID, expiryDate);
                return token;
            }
            catch (PanEncryptionException ex)
            {
                _log.Update(ProcessLogTargets.MessageStatus.Error, string.Format("Unable to decrypt PAN = '{0}' '{1}'", encryptedPAN, ex.Message));
                throw new TokenException(ERR_ENCRYPTION_FAILED, ex.Message);
            }
            catch (TokenException)
            {
                throw;
            }
            catch(Exception ex)
            {
                throw new TokenException(ex);
            }
        }

        /// <summary>
        /// Numbers the incoming cards from 1 in list order, sends them in one bulk request, and
        /// uses each returned id to find its card again, so matching does not depend on the order
        /// of the results.
        /// </summary>
        public async Task<List<TokenItem>> BulkTokenisePAN(string clientCode, List<CreditCardItem> pans)
        {
            try
            {
                Dictionary<int, RelationPansTokens> pansById = new Dictionary<int, RelationPansTokens>();
                clientCode = string.IsNullOrEmpty(clientCode) ? _config.DefaultClientCode : clientCode;

                var pansList = new List<RelationPansTokens>();
                int count = 1;
                foreach (var pan in pans)
                {
                    // One empty PAN aborts the whole batch before anything is sent.
                    if (string.IsNullOrEmpty(pan.PAN))
                    {
                        throw new TokenException(ERR_BAD_PAN, "PAN is null or empty");
                    }
                    RelationPansTokens panRequest = new RelationPansTokens()
                    {
                        Id = count,
                        CreditCard = pan.PAN,
                        ExpiryDate = pan.ExpiryDate
                    };
                    pansList.Add(panRequest);
                    pansById[count] = panRequest;
                    count++;
                }

                var tokens = await _protegrity.BulkTokenisePAN(pansList);
                List<TokenItem> tokenWithRelation = new List<TokenItem>();

                foreach (var token in tokens)
                {
                    // Example: the second card sent has Id 2, so a result with id 2 maps back to
                    // it. An id that was never sent throws KeyNotFoundException, which the catch
                    // below wraps.
                    var pan = pansById[(int)token.id].CreditCard;
                    this.TrackTokenRequestData(clientCode, pan, token.content, null, pansById[(int)token.id].ExpiryDate);
                    tokenWithRelation.Add(new TokenItem()
                    {
                        Id = (int)token.id,
                        ReturnCode = token.returncode,
                        ReturnType = token.returntype,
                        Token = token.content,
                        CreditCard = pan
                    });
                }
                return tokenWithRelation;
            }
            catch (Exception ex)
            {
                throw new TokenException(ex);
            }
        }

        /// <summary>
        /// Builds one tracking record, replacing null or empty fields with empty strings and
        /// storing only the masked PAN, then normalises the expiry date before saving the record.
        /// </summary>
        private void TrackTokenRequestData(string clientCode, string pan, string token, string terminalID, string expiryDate, TokenisationServiceProvider provider =
            TokenisationServiceProvider.Protegrity, TokenMethod method = TokenMethod.Tokenise)
        {
            var props = new TokenTrackingData()
            {
                C = string.IsNullOrEmpty(clientCode) ? "" : clientCode,
                MP = string.IsNullOrEmpty(pan) ? "" : MaskCardNumber(pan),
                T = string.IsNullOrEmpty(token) ? "" : token,
                TID = string.IsNullOrEmpty(terminalID) ? "" : terminalID,
                P = provider,
                M = method
            };
            // This fixed value is what gets stored whenever expiryDate is empty or does not end up
            // four characters long.
            props.ED = "0100";
            if (!string.IsNullOrEmpty(expiryDate))
            {
                // A three-character date gets a leading zero, so "125" becomes "0125", and then
                // goes through the four-character handling.
                if (expiryDate.Length == 3)
                {
                    expiryDate = "0" + expiryDate;
                }
                if (expiryDate.Length == 4)
                {

                    var firstTwoGuess = expiryDate.Substring(0, 2);
                    var lastTwoGuess = expiryDate.Substring(2, 2);
                    // assume last 2 digits were the year 
                    // more reliable then assuming a month
                    if (Int32.TryParse(firstTwoGuess, out int firstTwo) && firstTwo > 12)
                    {
                        // Only a leading pair above 12, which cannot be a month, swaps the halves:
                        // "2512" becomes "1225", while "0125" and "1225" stay as they are. A
                        // non-numeric leading pair is left unswapped.
                        expiryDate = lastTwoGuess + firstTwoGuess;
                    }
                    // Four-character values are stored without further checks, so a non-numeric
                    // one such as "ab12" is saved as it is.
                    props.ED = expiryDate;
                }
            }

            this._tokenTracking.Update(props);
        }

        /// <summary>
        /// Replaces digits from index start onward with maskChar, up to Length minus (start plus
        /// end) of them, leaving the tail visible. Example: "4111111111111111" (16 digits) gives a
        /// count of 6 starting at index 6, so the result is "411111******1111".
        /// </summary>
        public static string MaskCardNumber(string str, int start = 6, int end = 4, string maskChar = "*")
        {
            int maskStartAndEndLength = start + end;
            // Null or empty strings, and strings of 10 or fewer characters with the default
            // lengths, are returned unmasked.
            if (!string.IsNullOrEmpty(str) && str.Length > maskStartAndEndLength)
            { 
              Regex rgx = new Regex("\\d");
              // Only digits are replaced, but the count is derived from the full length, including
              // any non-digit characters.
              str = rgx.Replace(
                                 str, 
                                 maskChar, 
                                 str.Length - maskStartAndEndLength, 
                                 start
                              );
            }
            return str;
        }
    }
}
