using ProcessAppConfiguration;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using PaymentsSystem.Utils.Extensions;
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
}
