/*
 * Callbacks return 0 to continue or 1 to abort, and PLAYBACK_OK and PLAYBACK_ERROR are aliases for
 * the same two values.
 */
namespace Playback
{
	public enum PLAYBACK_CALLBACK_RESULT
	{
		PBCR_CONTINUE = 0,
		PBCR_ABORT = 1,
		PLAYBACK_OK = PBCR_CONTINUE,
		PLAYBACK_ERROR = PBCR_ABORT,
	}
}
