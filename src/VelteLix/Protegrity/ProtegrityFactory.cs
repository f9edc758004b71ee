/*
 * Chooses the tokenisation backend from configuration, and for each client code picks the
 * Protegrity policy user and data element to use. CreateProtegrity returns the JSON client, which
 * gets both the logger and the config, when ProtegrityUseRESTWebService is set, and otherwise the
 * SOAP client, which gets only the config.
 */
using System.Linq;
using ProcessAppConfiguration;

namespace VelteLix.Protegrity
{
	public class ProtegrityFactory
	{
		private ProcessLogTargets.ProcessLogToLog4Net _log;
		private IConfiguration _config;

		public ProtegrityFactory(ProcessLogTargets.ProcessLogToLog4Net log, IConfiguration config)
		{
			_log = log;
			_config = config;
		}

		public IProtegrityTokenisation CreateProtegrity()
		{
			if (_config.ProtegrityUseRESTWebService)
			{
				return new ProtegrityJavaTokenisationJSON(_log, _config);
			}
			return new ProtegrityTokenisationSOAP(_config);
		}

		/// <summary>
		/// Numeric client codes use the numeric data element, every other client code the card (Luhn) one.
		/// </summary>
		public static void SelectDataElement(IConfiguration config, string clientCode, out string policyUser, out string dataElement)
		{
			// The list is comma separated and each entry is trimmed, so "A1, B2" matches B2. The
			// match is exact and case-sensitive, and an empty client code matches only an empty
			// entry, such as one left by a trailing comma.
			bool numeric = config.ProtegrityNumericClientCodes.Split(',').Select(code => code.Trim()).Contains(clientCode);
			policyUser = numeric ? config.ProtegrityNumericPolicyName : config.ProtegrityCardLuhnPolicyName;
			dataElement = numeric ? config.ProtegrityNumericDataElement : config.ProtegrityCardLuhnDataElement;
		}
	}
}
