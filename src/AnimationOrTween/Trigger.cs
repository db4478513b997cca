namespace AnimationOrTween
{
	/// <summary>
	/// Trigger used by Animation Tween.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// Input events that can trigger an animation or tween.
		/// </summary>
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
}
