// Stands in for NGUI's widgets (UIWidget, UILabel, UISprite, UITexture) and UIAtlas: they keep what the
// game sets and reads (colour, text, sprite, texture); nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	[SerializeField] Color mColor = Color.white;
	public Pivot pivot = Pivot.Center;

	public Color color { get { return mColor; } set { mColor = value; } }

	/// <summary>The widget's size in its own units (the transform's scale turns it into pixels).</summary>
	public virtual Vector2 relativeSize { get { return Vector2.one; } }
}

public class UILabel : UIWidget
{
	[SerializeField] string mText = "";
	public Color effectColor = Color.black;
	public int lineWidth;
	public int maxLineCount;

	public string text { get { return mText; } set { mText = value ?? ""; } }

	/// <summary>Characters of the longest line by lines (at most maxLineCount when set): one unit a character.</summary>
	public override Vector2 relativeSize
	{
		get
		{
			string[] lines = mText.Split('\n');
			int n = maxLineCount > 0 && lines.Length > maxLineCount ? maxLineCount : lines.Length;
			int w = 0;
			for (int i = 0; i < n; i++)
				w = Mathf.Max(w, lines[i].Length);
			return new Vector2(w, n);
		}
	}
}

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName = "";
}

public class UITexture : UIWidget
{
	[SerializeField] Texture mTexture;
	[SerializeField] Shader mShader;

	public Texture mainTexture { get { return mTexture; } set { mTexture = value; } }
	public Shader shader { get { return mShader; } set { mShader = value; } }
}

/// <summary>A sprite atlas: its name is what the game looks up.</summary>
public class UIAtlas : MonoBehaviour { }
