
/*
 * Read-only settings that other components consume; the Protegrity REST client shown here reads
 * the credentials, the default client code, both REST addresses and the retry count.
 */
namespace ProcessAppConfiguration
{
	public interface IConfiguration
	{
		string ProtegrityUserName { get; }
		string ProtegrityPassword { get; }
		string ProtegrityNumericDataElement { get; }
		string ProtegrityNumericPolicyName { get; }
		string ProtegrityCardLuhnDataElement { get; }
		string ProtegrityCardLuhnPolicyName { get; }
		string ProtegrityNumericClientCodes { get; }
		/// <summary>
		/// Client code that bulk tokenisation always uses, because that call receives no client
		/// code of its own.
		/// </summary>
		string DefaultClientCode { get; }
		string SaveTokeniseRequestsClientCodes { get; }
		bool ProtegrityUseRESTWebService { get; }
		string ProtegrityBaseAddressForREST { get; }
		string ProtegritySecondaryAddressForREST { get; }
		/// <summary>
		/// Number of extra attempts on the base address; zero still allows one attempt before the
		/// call moves to the secondary address.
		/// </summary>
		int ProtegrityRetryCountForREST { get; }
		string EncryptionCertificatesPath { get; }
		string SendEmail { get; }
		long TimeInterval { get; }
		bool UseSecureHTTPWebService { get; }
		string TokenMessageQueueName { get; }
	}
}
