/*
 * Covers ErrorCodes lookups and LanguageManager's import and export of the tab-separated files
 * under res/language. It also covers label lookup by hierarchy path and the language popup.
 * TempLanguage points the manager at a temporary folder through an environment variable and reruns
 * Init so the paths are read again. ErrorCodes texts are process-wide, so a test that imports in
 * play mode puts back the texts it overwrote in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Points LanguageManager's paths at a temp StreamingAssets folder, and back (and to play mode) on Dispose.
/// </summary>
sealed class TempLanguage : IDisposable
{
	/// <summary>
	/// A new GUID-named folder for each instance keeps repeated or parallel runs from sharing
	/// files.
	/// </summary>
	public readonly string Dir = Path.Combine(Path.GetTempPath(), "lang" + Guid.NewGuid().ToString("N"));
	/// <summary>
	/// Captured before the constructor changes it, so Dispose can restore the earlier value,
	/// including null when it was unset.
	/// </summary>
	readonly string old = Environment.GetEnvironmentVariable("GAME_STREAMING_ASSETS");

	public TempLanguage(bool playing)
	{
		Directory.CreateDirectory(Dir + "/res/language");
		Environment.SetEnvironmentVariable("GAME_STREAMING_ASSETS", Dir);
		// Init must run after the variable is set so the manager reads the temporary folder;
		// Dispose repeats this order when restoring.
		LanguageManager.Init();
		Application.isPlaying = playing;
	}

	public string FilePath(string file) { return Dir + "/res/language/" + file; }
	public void Write(string file, string text) { File.WriteAllText(FilePath(file), text); }
	public string[] Lines(string file) { return File.ReadAllLines(FilePath(file)); }

	public void Dispose()
	{
		// Other tests expect play mode, so Dispose sets it back to true whatever the constructor
		// chose.
		Application.isPlaying = true;
		Environment.SetEnvironmentVariable("GAME_STREAMING_ASSETS", old);
		LanguageManager.Init();
		Directory.Delete(Dir, true);
	}
}

public class LanguageTests : SceneTest
{
	[Fact]
	public void ErrorCodesGiveTheirTextsAndUndefinedOtherwise()
	{
		Assert.Equal("帮众", ErrorCodes.GetText(ErrorCodes.GROUP_MEMBER));
		Assert.Equal("生命：5", ErrorCodes.GetTextFormat(ErrorCodes.COMMON_PROPERTY_HP_LABEL, 5));
		// An unknown code yields Undefined with its number, and SetText on an unknown code changes
		// nothing, as the following assert shows.
		Assert.Equal("Undefined：#99999", ErrorCodes.GetText(99999));
		Assert.Equal("Undefined：#99999", ErrorCodes.GetTextFormat(99999, 5));
		ErrorCodes.SetText(99999, "x");
		Assert.Equal("Undefined：#99999", ErrorCodes.GetText(99999));
		Assert.True(ErrorCodes.IsOK(ErrorCodes.NONE) && !ErrorCodes.IsError(ErrorCodes.NONE));
		Assert.True(ErrorCodes.IsError(ErrorCodes.ITEM_NOT_IS_MAP) && !ErrorCodes.IsOK(ErrorCodes.ITEM_NOT_IS_MAP));

		// every code has its own value, and only NONE is 0
		var values = typeof(ErrorCodes).GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => (int)f.GetValue(null)).ToList();
		// Any two fields with the same value make the distinct count smaller; for example, 40
		// fields with 39 distinct values fail.
		Assert.Equal(values.Count, values.Distinct().Count());
		Assert.Single(values, 0);
	}

	[Fact]
	public void ImportingErrorCodesInPlayModeSetsTheTextsTheGameShows()
	{
		using (var lang = new TempLanguage(true))
		{
			// One import meets mixed \n and \r\n endings, an escaped \\n that becomes a real
			// newline, an enum-name row, a name that matches no code, and a line with no tab.
			lang.Write("ErrorCodes.txt", "ID\t简体中文\nGROUP_MEMBER\t会员\r\nCOMMON_OK\t好\\n的\nItemKind3_EQUIP_PROTECTION_HEAD\t帽子\nNOPE_X\t?\nbad line\n");
			try
			{
				LanguageManager.ImportErrorCodesTxt();
				Assert.Equal("会员", GroupMemberType.ToString(GroupMemberType.MEMBER));
				Assert.Equal("好\n的", LanguageManager.GetText("COMMON_OK"));
				Assert.Equal("帽子", LanguageManager.GetText("ItemKind3_EQUIP_PROTECTION_HEAD"));
				Assert.Equal("Undefined #NOPE", LanguageManager.GetText("NOPE"));
			}
			finally
			{
				// These texts are shared by every test, so they are reset to the values the other
				// tests assert.
				ErrorCodes.SetText(ErrorCodes.GROUP_MEMBER, "帮众");
				ErrorCodes.SetText(ErrorCodes.COMMON_OK, "确定");
				EditorEnumDescribe<ItemKind3>.SetName(ItemKind3.EQUIP_PROTECTION_HEAD, "头盔");
			}
		}
	}

	[Fact]
	public void OutsidePlayModeTheFilesAreReadIntoTheirTables()
	{
		using (var lang = new TempLanguage(false))
		{
			// A_B appears twice, and the first value is kept; the header's ID column also becomes
			// a key.
			lang.Write("ErrorCodes.txt", "ID\t简体中文\nA_B\t一\nA_B\t二\n");
			lang.Write("StrDef.txt", "ID\t简体中文\nHELLO\t你好\n");
			lang.Write("UI.txt", "ID\t简体中文\nUIRoot/Panel/Label\t标签\nUIRoot/Panel/Label\t别的\n");
			LanguageManager.ImportErrorCodesTxt();
			LanguageManager.ImportStrDefTxt();
			LanguageManager.ImportUITxt();
			Assert.Equal("一", LanguageManager.GetText("A_B"));
			Assert.True(LanguageManager.HasKey("ID"));
			Assert.Equal("Undefined #C", LanguageManager.GetText("C"));
			Assert.Equal("你好", LanguageManager.GetStrDefText("HELLO"));
			Assert.Equal("Undefined #BYE", LanguageManager.GetStrDefText("BYE"));

			var root = new GameObject("UIRoot");
			var panel = new GameObject("Panel");
			panel.transform.parent = root.transform;
			var label = new GameObject("Label").AddComponent<UILabel>();
			label.transform.parent = panel.transform;
			// The path joins object names from the root down with slashes, which is the key format
			// of UI.txt.
			Assert.Equal("UIRoot/Panel/Label", LanguageManager.GetHierarchy(label.gameObject));
			Assert.Equal("标签", LanguageManager.GetUIText(label));
			// The label on the root has the path UIRoot, which has no row, so the lookup gives
			// null and not the Undefined text.
			Assert.Null(LanguageManager.GetUIText(root.AddComponent<UILabel>()));
		}
	}

	[Fact]
	public void ExportsWriteEachNameOnceAndAppendOnlyWhatIsMissing()
	{
		using (var lang = new TempLanguage(false))
		{
			// The file holds one line per public field plus the header, so the expected length is
			// codes + 1.
			int codes = typeof(ErrorCodes).GetFields().Length;
			LanguageManager.ExportErrorCodes();
			string[] lines = lang.Lines("ErrorCodes.txt");
			Assert.Equal("ID\t简体中文", lines[0]);
			Assert.Contains("GROUP_NLEADER\t帮主", lines);
			Assert.Equal(codes + 1, lines.Length);

			lang.Write("ErrorCodes.txt", "ID\t简体中文\nGROUP_NLEADER\t老大\n");
			// With true, existing rows keep their text and only missing names are appended, so the
			// length stays codes + 1 and the default text for GROUP_NLEADER is not written.
			LanguageManager.ExportErrorCodes(true);
			lines = lang.Lines("ErrorCodes.txt");
			Assert.Equal(codes + 1, lines.Length);
			Assert.DoesNotContain("GROUP_NLEADER\t帮主", lines);

			LanguageManager.ExportOther();
			// Exporting twice shows that names already in the file are not appended again.
			LanguageManager.ExportOther();
			lines = lang.Lines("ErrorCodes.txt");
			Assert.Single(lines, "AssistCategory_MONEY\t我要铜钱");
			Assert.Single(lines, "ItemKind3_EQUIP_PROTECTION_HEAD.SetDisplay\t头盔");

			LanguageManager.ExportStrDef();
			Assert.Equal(new[] { "ID\t简体中文" }, lang.Lines("StrDef.txt"));
		}
	}

	[Fact]
	public void LanguageSelectionListsTheLanguagesAndSwitchesTheChosenOne()
	{
		var loc = new GameObject("Localization").AddComponent<Localization>();
		// The null entry shows that empty slots are left out of the popup's items.
		loc.languages = new[] { new TextAsset { name = "简体中文" }, null, new TextAsset { name = "English" } };
		loc.currentLanguage = "English";
		var go = new GameObject("Language");
		go.AddComponent<LanguageSelection>();
		// One tick lets LanguageSelection start and fill the popup.
		Engine.Tick();

		UIPopupList list = go.GetComponent<UIPopupList>();
		Assert.Equal(new[] { "简体中文", "English" }, list.items);
		Assert.Equal("English", list.selection);
		// Setting the popup selection switches Localization's current language.
		list.selection = "简体中文";
		Assert.Equal("简体中文", Localization.instance.currentLanguage);
	}
}
