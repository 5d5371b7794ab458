using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 游戏提示: the prompts over every screen. A prompt shows on its line for its time and goes; a
/// queued one waits until the line is free, any other takes the line at once. Prompts take the
/// centre line, roll notices, game info and the treasure map's hint lines their own; the loading
/// mask covers the screen while the game waits.
/// </summary>
public class GameMessgeUI : MonoBehaviour
{
	public enum EnumGamePromptType
	{
		EnumGamePromptType_MilitrayOrder,
	}

	/// <summary>Prompt colours by colour id: 0 white, 1 red (errors), 2 green, 3 yellow.</summary>
	public static readonly Color[] colors = { Color.white, Color.red, Color.green, Color.yellow };
	const float RollTime = 5f;
	const float InfoTime = 2f;

	public UILabel promptLabel;	// 提示
	public UILabel rollLabel;	// 滚动公告
	public UILabel infoLabel;	// 游戏信息
	public GameObject loading;	// 加载遮罩
	public UILabel treasuryLabel;	// 藏宝图指引
	public UISprite treasuryArrow;	// 藏宝方向 (sprite named after the DirectOfRoleType)

	class Line
	{
		public UILabel label;
		public float hideAt;
		public readonly Queue<System.Action> waiting = new Queue<System.Action>();
	}

	static GameMessgeUI instance_;
	readonly List<Line> lines = new List<Line>();
	Line prompt, roll, info, treasury;

	static GameMessgeUI Instance
	{
		get
		{
			if (!instance_)
				Instantiate(Resources.Load("UI/GameMessgeUI"));
			return instance_;
		}
	}

	void Awake()
	{
		instance_ = this;
		name = "GameMessgeUI";
		lines.Add(prompt = new Line { label = promptLabel });
		lines.Add(roll = new Line { label = rollLabel });
		lines.Add(info = new Line { label = infoLabel });
		lines.Add(treasury = new Line { label = treasuryLabel });
		foreach (Line line in lines)
			line.label.gameObject.SetActive(false);
		loading.SetActive(false);
	}

	void Update()
	{
		foreach (Line line in lines)
		{
			if (!line.label.gameObject.activeSelf || Time.time < line.hideAt)
				continue;
			if (line.waiting.Count > 0)
				line.waiting.Dequeue()();
			else
				line.label.gameObject.SetActive(false);
		}
	}

	/// <summary>Shows on the line what show puts on its label, now or (queued) when the line is free.</summary>
	static void Show(Line line, bool queued, float time, System.Action show)
	{
		if (queued && line.label.gameObject.activeSelf)
		{
			line.waiting.Enqueue(() => Show(line, false, time, show));
			return;
		}
		show();
		line.label.gameObject.SetActive(true);
		line.hideAt = Time.time + time;
	}

	/// <summary>The prompt in colour colorId at fontSize (a label's scale is its font size) for time seconds.</summary>
	public static void ShowPrompt(string text, bool queued = false, int colorId = 0, int fontSize = 40, float time = 1.5f)
	{
		UILabel label = Instance.prompt.label;
		Show(Instance.prompt, queued, time, () =>
		{
			label.text = text;
			label.color = colorId >= 0 && colorId < colors.Length ? colors[colorId] : Color.white;
			label.transform.localScale = new Vector3(fontSize, fontSize, 1f);
		});
	}

	/// <summary>The text of an error code as a prompt.</summary>
	public static void ShowPrompt(int code, bool queued = false, int colorId = 0, int fontSize = 40, float time = 1.5f)
	{
		ShowPrompt(ErrorCodes.GetText(code), queued, colorId, fontSize, time);
	}

	/// <summary>Why using the item failed (its name fills the text's {0}); nothing when it worked.</summary>
	public static void ShowItemUseFailPrompt(int errorCode, ClientItem item)
	{
		if (ErrorCodes.IsError(errorCode))
			ShowPrompt(ErrorCodes.GetTextFormat(errorCode, item.reference.Name));
	}

	public static void ShowPromptRoll(string text, bool queued)
	{
		UILabel label = Instance.roll.label;
		Show(Instance.roll, queued, RollTime, () => label.text = text);
	}

	public static void ShowGamePromptInfo(string text, EnumGamePromptType type)
	{
		UILabel label = Instance.info.label;
		Show(Instance.info, false, InfoTime, () => label.text = text);
	}

	/// <summary>藏宝图指引: the map's text, and the arrow towards the spot.</summary>
	public static void showTreasuryDirect(DirectOfRoleType direct, string text)
	{
		GameMessgeUI ui = Instance;
		Show(ui.treasury, false, RollTime, () =>
		{
			ui.treasuryLabel.text = text;
			ui.treasuryArrow.spriteName = direct.ToString();
		});
	}

	/// <summary>Not enough 元宝: asks the player to recharge.</summary>
	public static void ShowAskRecharge()
	{
		ShowPrompt(ErrorCodes.COMMON_ASK_RECHARGE);
	}

	/// <summary>Shows or hides the loading mask; with autoHide it goes by itself after seconds.</summary>
	public static void DoLoading(bool show, bool autoHide, int seconds)
	{
		GameMessgeUI ui = Instance;
		ui.CancelInvoke("HideLoading");
		ui.loading.SetActive(show);
		if (show && autoHide)
			ui.Invoke("HideLoading", seconds);
	}

	void HideLoading()
	{
		loading.SetActive(false);
	}
}
