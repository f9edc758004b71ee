/*
 * Tokenises and detokenises values through the ApplicationProtectorWS SOAP client, one value or a
 * list per request. Each public method makes a synchronous call and wraps its result in a
 * completed Task. Single calls go through Send and bulk calls through SendBulk. Both pick the
 * policy user and data element with ProtegrityFactory.SelectDataElement, send UTF-8 bytes and
 * decode the UTF-8 reply, opening and disposing a new client for each request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using ProcessAppConfiguration;

namespace VelteLix.Protegrity
{
    /// <summary>
    /// Tokenises through Protegrity's SOAP web service (ApplicationProtectorWS), its endpoint from App.config.
    /// </summary>
    public class ProtegrityTokenisationSOAP : IProtegrityTokenisation
    {
        private IConfiguration _config;

        public ProtegrityTokenisationSOAP(IConfiguration config)
        {
            _config = config;
        }

        public Task<string> TokenisePAN(string clientCode, string pan)
        {
            return Task.FromResult(Send(clientCode, pan, (client, request) => client.xcProtect(request)));
        }

        public Task<DetokenisedPan> DetokenisePAN(string clientCode, string token)
        {
            return Task.FromResult(new DetokenisedPan { Pan = Send(clientCode, token, (client, request) => client.xcUnProtect(request)), OriginalToken = token });
        }

        public Task<IEnumerable<PTokenProtectResponse.Item>> BulkTokenisePAN(List<RelationPansTokens> pans)
        {
            // Bulk tokenisation takes no client code, so the data element is always chosen for
            // DefaultClientCode. Each pan's CreditCard is sent in list order.
            var items = SendBulk(_config.DefaultClientCode, pans.Select(pan => pan.CreditCard), (client, request) => client.xcBulkProtect(request));
            // Zip pairs each input with the reply item at the same position and stops at the
            // shorter list, so Id comes from the input and content from the reply. returncode is
            // the reply's numeric error code as text, and returntype is always success because
            // SendBulk throws for any item without data.
            return Task.FromResult(pans.Zip(items, (pan, item) => new PTokenProtectResponse.Item
            {
                id = pan.Id,
                returncode = item.Value.ToString(),
                returntype = "success",
                content = item.Key
            }));
        }

        public Task<IEnumerable<DetokenisedPan>> BulkDetokenisePAN(string clientCode, List<string> tokens)
        {
            var items = SendBulk(clientCode, tokens, (client, request) => client.xcBulkUnProtect(request));
            // Tokens and reply items are paired by position, so each PAN keeps the token that was
            // sent in its place.
            return Task.FromResult(tokens.Zip(items, (token, item) => new DetokenisedPan { Pan = item.Key, OriginalToken = token }));
        }

        /// <summary>
        /// operation is the SOAP call to make. The length field carries the UTF-8 byte count rather
        /// than the character count, for example 16 for a 16-digit PAN.
        /// </summary>
        private string Send(string clientCode, string value, Func<ApplicationProtectorWSPortTypeClient, xcProtectionRequestParams, xcProtectionResponseParams> operation)
        {
            string policyUser, dataElement;
            ProtegrityFactory.SelectDataElement(_config, clientCode, out policyUser, out dataElement);
            byte[] data = Encoding.UTF8.GetBytes(value);

            using (var client = new ApplicationProtectorWSPortTypeClient())
            {
                var response = operation(client, new xcProtectionRequestParams { policyUser = policyUser, dataElement = dataElement, length = (ulong)data.Length, data = data });
                return Encoding.UTF8.GetString(response.data);
            }
        }

        /// <summary>
        /// Sends the values in one bulk request and answers each item's result with its error code, in the order of the values.
        /// </summary>
        private List<KeyValuePair<string, ulong>> SendBulk(string clientCode, IEnumerable<string> values, Func<ApplicationProtectorWSPortTypeClient, xcBulkProtectionRequestParams, xcBulkProtectionResponseParams> operation)
        {
            string policyUser, dataElement;
            ProtegrityFactory.SelectDataElement(_config, clientCode, out policyUser, out dataElement);
            // Each value becomes one xcDataItem holding its own UTF-8 length, kept in the order
            // given. The outer length is the item count.
            var items = values.Select(value => Encoding.UTF8.GetBytes(value)).Select(data => new xcDataItem { length = (ulong)data.Length, data = data }).ToArray();

            using (var client = new ApplicationProtectorWSPortTypeClient())
            {
                var response = operation(client, new xcBulkProtectionRequestParams { policyUser = policyUser, dataElement = dataElement, length = (ulong)items.Length, dataArray = items });
                // Select's index is zero-based, so the message counts from 1: if the third item
                // fails, it reports item 3. ToList runs the whole projection before the client is
                // disposed, so the first item without data throws and no partial list is returned.
                return response.dataArray.Select((item, index) => item.data == null
                    ? throw new Exception($"Protegrity bulk item {index + 1} failed with error code {item.errorCode}")
                    : new KeyValuePair<string, ulong>(Encoding.UTF8.GetString(item.data), item.errorCode)).ToList();
            }
        }
    }
}
