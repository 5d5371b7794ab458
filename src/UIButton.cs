using UnityEngine;

/// <summary>
/// DEPRECATED: Attach this script to the button that you want to disable in certain situations.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button")]
public class UIButton : UIButtonColor
{
	public Color disabledColor = Color.grey;

	/// <summary>
	/// A disabled button snaps straight to disabledColor instead of tweening.
	/// </summary>
	protected override void OnEnable ()
	{
		if (isEnabled) base.OnEnable();
		else UpdateColor(false, true);
	}

	public override void OnHover (bool isOver) { if (isEnabled) base.OnHover(isOver); }
	public override void OnPress (bool isPressed) { if (isEnabled) base.OnPress(isPressed); }

	/// <summary>
	/// Whether this button is currently enabled.
	/// </summary>

	public bool isEnabled
	{
		// The enabled state is the collider's enabled flag. Without a collider the button reads as
		// disabled and setting is ignored.
		get
		{
			Collider col = collider;
			return col && col.enabled;
		}
		set
		{
			Collider col = collider;
			if (!col) return;

			// The colour tweens only when the state actually changes.
			if (col.enabled != value)
			{
				col.enabled = value;
				UpdateColor(value, false);
			}
		}
	}

	/// <summary>
	/// Update the button's color and state.
	/// </summary>

	public void UpdateColor (bool shouldBeEnabled, bool immediate)
	{
		if (tweenTarget)
		{
			// Runs Init once if it hasn't run yet, before defaultColor is used.
			if (!mStarted)
			{
				mStarted = true;
				Init();
			}

			Color c = shouldBeEnabled ? defaultColor : disabledColor;
			TweenColor tc = TweenColor.Begin(tweenTarget, 0.15f, c);
			// Immediate mode applies the final colour and stops the 0.15 s tween.
			if (immediate) { tc.color = c; tc.enabled = false; }
		}
	}
}
