namespace AnimationOrTween
{
	/// <summary>
	/// Direction in which an animation should play.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// The values -1, 0 and 1 let the sign stand for the play direction.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
