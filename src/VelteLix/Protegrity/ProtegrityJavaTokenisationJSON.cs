/*
 * Calls a Protegrity REST endpoint to protect (tokenise) or unprotect (detokenise) card numbers,
 * one value at a time or in bulk. Each public method turns its inputs into numbered entries and
 * hands them to Send. Send gets a policy user and data element from ProtegrityFactory, builds a
 * JSON body with base64-encoded content, posts it and decodes each returned entry. Post retries
 * the base address and then falls back once to the secondary address. One HttpClient, with a Basic
 * authorisation header built in the constructor, is shared by every call.
 */
using System;
using ProcessAppConfiguration;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using VelteLix;
using Newtonsoft.Json;
using log4net;

namespace VelteLix.Protegrity
{
	public interface IProtegrityTokenisation
	{
		Task<string> TokenisePAN(string clientCode, string pan);
		Task<DetokenisedPan> DetokenisePAN(string clientCode, string token);
		Task<IEnumerable<PTokenProtectResponse.Item>> BulkTokenisePAN(List<RelationPansTokens> pans);
		Task<IEnumerable<DetokenisedPan>> BulkDetokenisePAN(string clientCode, List<string> tokens);
	}

	public class ProtegrityJavaTokenisationJSON : IProtegrityTokenisation
	{
		private ProcessLogTargets.ProcessLogToLog4Net _log;
		private IConfiguration _config;
		private HttpClient _client;

		public ProtegrityJavaTokenisationJSON(ProcessLogTargets.ProcessLogToLog4Net log, IConfiguration config)
		{
			_log = log;
			_config = config;
			_client = new HttpClient();
			// The credentials are read from configuration only here and then sent as a default
			// header on every request.
			_client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic",
				Convert.ToBase64String(Encoding.UTF8.GetBytes(_config.ProtegrityUserName + ":" + _config.ProtegrityPassword)));
		}

		public async Task<string> TokenisePAN(string clientCode, string pan)
		{
			var items = await Send("protect", clientCode, new[] { new KeyValuePair<int, string>(1, pan) });
			// Single throws unless the response holds exactly one entry.
			return items.Single().content;
		}

		public async Task<DetokenisedPan> DetokenisePAN(string clientCode, string token)
		{
			var items = await Send("unprotect", clientCode, new[] { new KeyValuePair<int, string>(1, token) });
			return new DetokenisedPan { Pan = items.Single().content, OriginalToken = token };
		}

		public async Task<IEnumerable<PTokenProtectResponse.Item>> BulkTokenisePAN(List<RelationPansTokens> pans)
		{
			// Each entry keeps its RelationPansTokens Id, and the items are returned exactly as
			// Send produced them, so callers match results by that id.
			return await Send("protect", _config.DefaultClientCode, pans.Select(pan => new KeyValuePair<int, string>(pan.Id, pan.CreditCard)));
		}

		public async Task<IEnumerable<DetokenisedPan>> BulkDetokenisePAN(string clientCode, List<string> tokens)
		{
			// Ids are 1-based positions: tokens [a, b] become ids 1 and 2, and the mapping back
			// uses id - 1, so id 2 returns to tokens[1], which is b.
			var items = await Send("unprotect", clientCode, tokens.Select((token, index) => new KeyValuePair<int, string>(index + 1, token)));
			return items.Select(item => new DetokenisedPan { Pan = item.content, OriginalToken = tokens[(int)item.id - 1] });
		}

		private async Task<List<PTokenProtectResponse.Item>> Send(string operation, string clientCode, IEnumerable<KeyValuePair<int, string>> values)
		{
			string policyUser, dataElement;
			ProtegrityFactory.SelectDataElement(_config, clientCode, out policyUser, out dataElement);

			// The body is nested under the operation name, as in
			// {"protect":{"policyusername":...,"dataelementname":...,"bulk":{"id":1,"data":[{"id":1,"content":...}]}}},
			// and the response is read back under the same key.
			var request = new Dictionary<string, object>
			{
				[operation] = new
				{
					policyusername = policyUser,
					dataelementname = dataElement,
					bulk = new
					{
						id = 1,
						data = values.Select(value => new { id = value.Key, content = Convert.ToBase64String(Encoding.UTF8.GetBytes(value.Value)) })
					}
				}
			};
			string answer = await Post(JsonConvert.SerializeObject(request));

			var items = JsonConvert.DeserializeObject<Dictionary<string, PTokenProtectResponse>>(answer)[operation].bulk.data;
			foreach (var item in items)
			{
				// Any entry that does not report success aborts the whole batch with an exception
				// naming that entry, so no partial results are returned.
				if (item.returntype != "success")
				{
					throw new Exception($"Protegrity {operation} failed for entry {item.id}: {item.returntype} {item.returncode}");
				}
				// Content is decoded in place from base64 back to UTF-8 text, reversing the
				// encoding applied to the request.
				item.content = Encoding.UTF8.GetString(Convert.FromBase64String(item.content));
			}
			return items;
		}

		private async Task<string> Post(string json)
		{
			// The loop makes ProtegrityRetryCountForREST + 1 attempts; a count of 2 gives attempts
			// 1 to 3. Each failure, including a non-success status, is logged as a warning and
			// swallowed.
			for (int attempt = 0; attempt <= _config.ProtegrityRetryCountForREST; attempt++)
			{
				try
				{
					return await Post(_config.ProtegrityBaseAddressForREST, json);
				}
				catch (Exception ex)
				{
					_log.Update(ProcessLogTargets.MessageStatus.Warn, $"Protegrity REST call {attempt + 1} to {_config.ProtegrityBaseAddressForREST} failed: {ex.Message}");
				}
			}
			_log.Update(ProcessLogTargets.MessageStatus.Warn, $"Sending the Protegrity REST call to the secondary address {_config.ProtegritySecondaryAddressForREST}");
			// The secondary address gets a single attempt with no catch, so its exception reaches
			// the caller.
			return await Post(_config.ProtegritySecondaryAddressForREST, json);
		}

		private async Task<string> Post(string address, string json)
		{
			var response = await _client.PostAsync(address, new StringContent(json, Encoding.UTF8, "application/json"));
			// A non-2xx status throws here, and the retry loop counts that as a failed attempt.
			response.EnsureSuccessStatusCode();
			return await response.Content.ReadAsStringAsync();
		}
	}
}
