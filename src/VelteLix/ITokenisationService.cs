/*
 * Declares the WCF service contracts for tokenising, detokenising and encrypting card numbers, and
 * for generating encryption keys. Three contract interfaces expose parallel sets of operations,
 * and each set takes request types with a matching suffix. The suffixed contracts add single-PAN
 * detokenisation, and only the 1806 contract adds bulk tokenisation and detokenisation. Tokenise,
 * detokenise and bulk calls return tasks, so they can run asynchronously, while key generation and
 * PAN encryption return their results directly.
 */
using System.ServiceModel;
using System.Threading.Tasks;
using VelteLix.Protegrity;

namespace VelteLix
{
	/// <summary>
	/// WCF exposes only interfaces marked ServiceContract, and only their methods marked
	/// OperationContract, so a method added without the attribute cannot be called by clients.
	/// </summary>
	[ServiceContract]
	public interface ITokenisationService
	{
		[OperationContract]
		Task<TokenResponse> TokenisePAN(TokenRequest request);
		[OperationContract]
		EncryptionKeyResponse GenerateEncryptionKey(EncryptionKeyRequest request);
		[OperationContract]
		EncryptPANResponse EncryptPAN(EncryptPANRequest request);
		[OperationContract]
		Task<EncryptionTokenResponse> TokeniseEncryptedPAN(EncryptionTokenRequest request);
	}

	[ServiceContract]
	public interface ITokenisationService_1801
	{
		[OperationContract]
		EncryptPANResponse EncryptPAN_1801(EncryptPANRequest_1801 request);
		[OperationContract]
		Task<EncryptionTokenResponse> TokeniseEncryptedPAN_1801(EncryptionTokenRequest_1801 request);
		[OperationContract]
		Task<TokenResponse> TokenisePAN_1801(TokenRequest_1801 request);
		[OperationContract]
		Task<DetokenResponse> DetokenisePAN_1801(DetokenRequest_1801 request);
		[OperationContract]
		EncryptionKeyResponse GenerateEncryptionKey_1801(EncryptionKeyRequest_1801 request);
	}

	[ServiceContract]
	public interface ITokenisationService_1806
	{
		[OperationContract]
		EncryptPANResponse EncryptPAN_1806(EncryptPANRequest_1806 request);
		[OperationContract]
		Task<EncryptionTokenResponse> TokeniseEncryptedPAN_1806(EncryptionTokenRequest_1806 request);
		[OperationContract]
		Task<TokenResponse> TokenisePAN_1806(TokenRequest_1806 request);
		[OperationContract]
		Task<DetokenResponse> DetokenisePAN_1806(DetokenRequest_1806 request);
		[OperationContract]
		EncryptionKeyResponse GenerateEncryptionKey_1806(EncryptionKeyRequest_1806 request);
		[OperationContract]
		Task<BulkTokenResponse> BulkTokenisation_1806(BulkTokenRequest_1806 request);
		[OperationContract]
		Task<DetokenBulkResponse> BulkDetokenisation_1806(BulkDetokeniseRequest_1806 request);
	}
}
