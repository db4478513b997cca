/*
 * Two options for a target when playing starts: do nothing, or enable it then play.
 */
namespace AnimationOrTween
{
	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
	}
}
