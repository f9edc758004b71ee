/*
 * Severity levels passed with each message to the logging target.
 */
namespace ProcessLogTargets
{
	public enum MessageStatus
	{
		Info = 1,
		Debug = 2,
		Warn = 3,
		Error = 4
	}
}
