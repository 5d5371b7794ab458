/*
 * Tests for NGUI-based UI components run in a simulated scene. Each test builds GameObjects and
 * components in code, then advances time with Engine.Tick or Engine.Run, and checks colours,
 * active flags, positions and the messages received. MessageLog stands in as a receiver that
 * records every press, click and activate message it gets. The tests cover buttons tied to their
 * colliders, key bindings, button groups, category tabs, a paged grid and ranking rows.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Writes down the NGUI messages its object receives.</summary>
public class MessageLog : MonoBehaviour
{
	/// <summary>
	/// Messages are appended in the order they arrive, so tests compare the whole list against the
	/// exact expected sequence.
	/// </summary>
	public List<string> log = new List<string>();
	void OnPress(bool pressed) { log.Add("press " + pressed); }
	void OnClick() { log.Add("click"); }
	/// <summary>
	/// Only the passed name is stored, which is why the group test expects bare names like "a" and
	/// "b".
	/// </summary>
	void OnActivate(string name) { log.Add(name); }
}

public class ButtonTests : SceneTest
{
	[Fact]
	public void ButtonFollowsItsColliderAndTweensToTheStateColour()
	{
		var go = new GameObject("btn");
		var sprite = go.AddComponent<UISprite>();
		sprite.color = Color.red;
		go.AddComponent<BoxCollider>();
		var button = go.AddComponent<UIButton>();
		// One tick lets the button start and take the sprite's red as its normal colour before any
		// state change.
		Engine.Tick();

		button.isEnabled = false;
		Assert.False(go.GetComponent<BoxCollider>().enabled);
		// Disabling turns the collider off at once, but the colour reaches grey only after the
		// tween runs for 0.2 seconds.
		Engine.Run(0.2f);
		Assert.Equal(Color.grey, sprite.color);
		button.OnPress(true); // a disabled button ignores presses
		Engine.Run(0.3f);
		Assert.Equal(Color.grey, sprite.color);

		button.isEnabled = true;
		Engine.Run(0.2f);
		Assert.Equal(Color.red, sprite.color);
		button.OnHover(true);
		Engine.Run(0.3f);
		Assert.Equal(button.hover, sprite.color);

		// re-enabled while disabled, it shows the disabled colour at once
		button.isEnabled = false;
		go.SetActive(false);
		go.SetActive(true);
		Assert.Equal(Color.grey, sprite.color);
	}

	[Fact]
	public void ButtonWithoutColliderReadsDisabledAndIgnoresSetting()
	{
		var button = new GameObject("btn").AddComponent<UIButton>();
		button.isEnabled = true;
		// With no collider to follow, isEnabled has nothing to switch, so it reads false even
		// right after being set true.
		Assert.False(button.isEnabled);
	}

	[Fact]
	public void BoundKeyPressesAndClicksTheButtonUnlessTyping()
	{
		var target = new GameObject("panel");
		var go = new GameObject("close");
		go.AddComponent<UIButtonKeyBinding>().keyCode = KeyCode.Escape;
		var activate = go.AddComponent<UIButtonActivate>();
		activate.target = target;
		activate.state = false;
		var seen = go.AddComponent<MessageLog>().log;

		// While an input field has focus the binding sends nothing, so the log stays empty and the
		// target stays active.
		UICamera.inputHasFocus = true;
		Input.PressKey(KeyCode.Escape);
		Engine.Tick();
		Input.ReleaseKey(KeyCode.Escape);
		Engine.Tick();
		UICamera.inputHasFocus = false;
		Assert.Empty(seen);
		Assert.True(target.activeSelf);

		Input.PressKey(KeyCode.Escape);
		Engine.Tick();
		// Key-down sends only the press. Release adds the release and the click, and that click
		// makes UIButtonActivate set the target to its state, false.
		Assert.Equal(new[] { "press True" }, seen);
		Input.ReleaseKey(KeyCode.Escape);
		Engine.Tick();
		Assert.Equal(new[] { "press True", "press False", "click" }, seen);
		Assert.False(target.activeSelf);
	}

	[Fact]
	public void ButtonGroupChecksTheNamedTabAndReportsEveryCheckedOne()
	{
		var receiver = new GameObject("wnd");
		var seen = receiver.AddComponent<MessageLog>().log;
		var group = new GameObject("group").AddComponent<ButtonGroup>();
		group.eventReceiver = receiver;
		foreach (string name in new[] { "a", "b", "c" })
			group.buttons.Add(new GameObject(name).AddComponent<UITabCheckbox>());
		group.buttons[0].isChecked = true;

		// Setting selectedName checks and marks as start-checked only the matching tab, leaving
		// the others unchanged. The receiver then gets one message per checked tab, in list order.
		group.selectedName = "b";
		Assert.True(group.buttons[1].isChecked && group.buttons[1].startsChecked);
		Assert.True(group.buttons[0].isChecked); // the others are left as they are
		Assert.False(group.buttons[2].isChecked);
		Assert.Equal(new[] { "a", "b" }, seen);
	}
}

public class FuncTypeButtonTests : SceneTest
{
	[Fact]
	public void CategoryTabShowsItsNameAndSwapsLabelsWhenItsCheckboxChanges()
	{
		var go = new GameObject("tab");
		UICheckbox box = go.AddComponent<UICheckbox>();
		var tab = go.AddComponent<FuncTypeButtonUI>();
		var chosen = new List<int>();

		// With the last argument true, setItem fills both labels and passes the category to the
		// callback straight away.
		tab.setItem(AssistCategory.MONEY, chosen.Add, true);
		Assert.Equal("我要铜钱", tab.lblUP.text);
		Assert.Equal("我要铜钱", tab.lblDOWN.text);
		Assert.Equal(new[] { AssistCategory.MONEY }, chosen);
		// The checkbox reads as checked only after a tick.
		Engine.Tick();
		Assert.True(box.isChecked);

		go.SendMessage("OnClick"); // unchecks: labels swap back, no action
		Assert.True(tab.lblUP.gameObject.activeSelf);
		Assert.False(tab.lblDOWN.gameObject.activeSelf);
		// Selecting again hides the up label and passes the same category to the callback a second
		// time.
		tab.SetIsSelect(true);
		Assert.False(tab.lblUP.gameObject.activeSelf);
		Assert.Equal(new[] { AssistCategory.MONEY, AssistCategory.MONEY }, chosen);
	}
}

public class PageUIGridTests : SceneTest
{
	[Fact]
	public void GridLaysOutPagesOfCellsAndSizesItsCollider()
	{
		var grid = new GameObject("grid").AddComponent<PageUIGrid>();
		// Cells sit 200 apart in pages four wide and four high, so child 16 starts the second page
		// at x 800. Two pages then give a collider 1600 by 800 centred at (800, -400).
		for (int i = 0; i < 17; i++)
			new GameObject("item" + i).transform.parent = grid.transform;
		new GameObject("bg").transform.parent = grid.transform;
		new GameObject("hidden").transform.parent = grid.transform;
		grid.transform.GetChild(18).gameObject.SetActive(false);

		grid.Reposition(); // before Start: laid out on the first frame
		Assert.Equal(Vector3.zero, grid.transform.GetChild(5).localPosition);
		Engine.Tick();

		Assert.Equal(new Vector3(200, 0, 0), grid.transform.GetChild(1).localPosition);
		Assert.Equal(new Vector3(200, -200, 0), grid.transform.GetChild(5).localPosition);
		Assert.Equal(new Vector3(800, 0, 0), grid.transform.GetChild(16).localPosition);
		Assert.Equal(2, grid.totalPage);
		Assert.Equal(new Vector3(1600, 800, 0), grid.backGroundBoxCollider.size);
		Assert.Equal(new Vector3(800, -400, 0), grid.backGroundBoxCollider.center);
		Assert.Equal(1, grid.PageByIndex(16));
	}
}

public class CommonRankItemTests : SceneTest
{
	[Fact]
	public void RowShowsTextsInOneColourAndMissingColumnsAsDash()
	{
		var row = new GameObject("row").AddComponent<CommonRankItem>();
		// Removing the sixth label shows that Set and SetColor still work when a label is missing.
		Object.DestroyImmediate(row.lbl06.gameObject);

		// Three texts are given, so Set fills the remaining two of the five columns with a dash
		// and colours every column orange.
		row.Set(CommonRankItem.COLOR.ORANGE, "1", "name", "99");
		Assert.Equal(new[] { "1", "name", "99", "-", "-" }, new[] { row.lbl01.text, row.lbl02.text, row.lbl03.text, row.lbl04.text, row.lbl05.text });
		Assert.Equal(CommonRankItem.orange, row.lbl05.color);

		// The first label takes the first colour and later labels take the second, and an unknown
		// colour value falls back to white.
		row.SetColor(CommonRankItem.COLOR.GRAY_BLUE, (CommonRankItem.COLOR)99);
		Assert.Equal(CommonRankItem.grayBlue, row.lbl01.color);
		Assert.Equal(CommonRankItem.white, row.lbl02.color);
		Assert.Equal(CommonRankItem.white, row.lbl05.color);
	}
}
