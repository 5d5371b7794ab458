// Stands in for NGUI's button widgets: UIButtonColor (the tween target's colour follows hover and
// press), UIImageButton (enabled with its collider), UIButtonMessage (a click sends functionName to
// target), and the press effects UIButtonScale and UIButtonOffset (nothing is drawn).
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	public Color hover = new Color(0.6f, 1f, 0.2f, 1f);
	public Color pressed = Color.grey;
	public float duration = 0.2f;
	[SerializeField] Object mTweenTarget;	// Object: kept empty by the placeholder filler; empty is this object
	protected Color mColor = Color.white;
	protected bool mStarted;

	public GameObject tweenTarget { get { return (mTweenTarget as GameObject) ?? gameObject; } set { mTweenTarget = value; } }

	/// <summary>The target's colour when the button started.</summary>
	public Color defaultColor { get { return mColor; } set { mColor = value; } }

	void Start()
	{
		if (!mStarted)
		{
			mStarted = true;
			Init();
		}
	}

	protected void Init()
	{
		UIWidget w = tweenTarget.GetComponent<UIWidget>();
		if (w != null)
			mColor = w.color;
	}

	protected virtual void OnEnable()
	{
		if (mStarted)
			TweenColor.Begin(tweenTarget, duration, mColor);
	}

	public virtual void OnHover(bool isOver)
	{
		if (enabled)
		{
			Start();
			TweenColor.Begin(tweenTarget, duration, isOver ? hover : mColor);
		}
	}

	public virtual void OnPress(bool isPressed)
	{
		if (enabled)
		{
			Start();
			TweenColor.Begin(tweenTarget, duration, isPressed ? pressed : mColor);
		}
	}
}

[RequireComponent(typeof(BoxCollider))]
public class UIImageButton : MonoBehaviour
{
	/// <summary>The collider's enabled flag: a disabled button takes no clicks.</summary>
	public bool isEnabled
	{
		get { Collider col = collider; return col && col.enabled; }
		set { Collider col = collider; if (col) col.enabled = value; }
	}
}

public class UIButtonMessage : MonoBehaviour
{
	public string functionName;
	[SerializeField] Object mTarget;	// Object: kept empty by the placeholder filler; empty is this object

	public GameObject target { get { return (mTarget as GameObject) ?? gameObject; } set { mTarget = value; } }

	void OnClick()
	{
		if (enabled && !string.IsNullOrEmpty(functionName))
			target.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}

public class UIButtonScale : MonoBehaviour { }
public class UIButtonOffset : MonoBehaviour { }
