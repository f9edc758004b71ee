/*
 * Names the direction of a token operation and the tokenisation provider.
 */
namespace ProcessTokenTracking
{
	public enum TokenMethod
	{
		Tokenise = 0,
		DeTokenise = 1
	}

	public enum TokenisationServiceProvider
	{
		Protegrity = 0,
		DataTrans = 1,
		ThreeC = 2
	}
}
