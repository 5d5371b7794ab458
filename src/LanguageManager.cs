/*
 * Keeps localized text in tab-separated files (ErrorCodes.txt, StrDef.txt, UI.txt) under streaming
 * assets and applies that text to the game. Export methods use reflection to find fields that
 * carry description attributes and write one "key<TAB>text" line per field. Static dictionaries
 * record keys already written, and append-mode exports import the file first so existing keys are
 * skipped. Import methods read a file and hand its content to the IO callbacks. In play mode the
 * callbacks push text into ErrorCodes or describe types through reflection; outside play mode they
 * fill the dictionaries used by GetText and GetStrDefText.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

internal static partial class ErrorCodes
{
	/// <summary>
	/// The attribute text is what ExportErrorCodes writes out as the default text for this code.
	/// </summary>
	[EditorEnum("无")]
	public static int NONE;
	
	/// <summary>
	/// Maps an error code's int value to its display text; OnErrorCodesFile fills it through
	/// SetText while playing.
	/// </summary>
	private static Dictionary<int, string> hints_;
	
	/// <summary>
	/// Only overwrites codes that already have an entry; a code not yet in hints_ is silently
	/// ignored, so SetText never adds new codes.
	/// </summary>
	public static void SetText(int errorCode, string value)
	{
		if (hints_.ContainsKey(errorCode))
		{
			hints_[errorCode] = value;
		}
	}
	
	/// <summary>
	/// Falls back to "Undefined：#&lt;code&gt;" with a full-width colon, e.g. "Undefined：#42", which
	/// differs from the "Undefined #name" form LanguageManager uses.
	/// </summary>
	public static string GetText(int errorCode)
	{
		string value;
		if (hints_.TryGetValue(errorCode, out value))
		{
			return value;
		}
        return string.Format("Undefined：#{0}", errorCode);
	}
	
	/// <summary>
	/// The stored text is used as a string.Format pattern, so "{0} left" with args 3 gives "3
	/// left"; an unknown code ignores args and returns the undefined marker.
	/// </summary>
	public static string GetTextFormat(int errorCode, params object[] args)
	{
		string value;
		if (hints_.TryGetValue(errorCode, out value))
		{
			return string.Format(value, args);
		}
        return string.Format("Undefined：#{0}", errorCode);
	}
	
	/// <summary>
	/// Success means exactly equal to NONE; IsError is its exact negation.
	/// </summary>
	public static bool IsOK(int errorCode)
	{
		return errorCode == NONE;
	}
	
	public static bool IsError(int errorCode)
	{
		return errorCode != NONE;
	}
}

/// <summary>
/// All state is static and shared by every export, import and lookup, so calls act on the same
/// dictionaries and paths.
/// </summary>
public class LanguageManager
{
    public const string Font_ArtWord = "UI/Atlas/Font_ArtWord";
    
    /// <summary>
    /// 导表时，是否需要添加特殊标识符？
    /// </summary>
	public static bool debug = false;
	
	/// <summary>
	/// Header caption written in the second column of the "ID" row that starts a freshly created
	/// text file.
	/// </summary>
	private static string langCaption;
	private static string errorCodesTxtPath;
	private static string strdefTxtPath;
    private static string fixUILabelTxtPath;
	/// <summary>
	/// Edit-mode mirror of ErrorCodes.txt keyed by field name or "Type_Field" name; exports consult
	/// it to avoid duplicate lines and outside play mode GetText reads from it.
	/// </summary>
	private static Dictionary<string, string> codesTxtDic = new Dictionary<string, string>();
	/// <summary>
	/// Edit-mode mirror of StrDef.txt, filled by OnStrDefFile and ExportStrDef and read by
	/// GetStrDefText.
	/// </summary>
	private static Dictionary<string, string> strdefTxtDic = new Dictionary<string, string>();
    /// <summary>
    /// Set only after ImportUITxt reads UI.txt without throwing.
    /// </summary>
    private static bool mImportUITxt = false;
    /// <summary>
    /// Maps a GameObject hierarchy path such as "Root/Panel/Label" to the label text that GetUIText
    /// returns.
    /// </summary>
    private static Dictionary<string, string> fixUILabelDic = new Dictionary<string, string>();
    /// <summary>
    /// Collects hierarchy-to-text pairs found by CheckFixLabel; Add throws if the same path is
    /// recorded twice.
    /// </summary>
    private static Dictionary<string, string> fixUILabelTmpDic = new Dictionary<string, string>();
    /// <summary>
    /// Matches any single character in the CJK unified ideograph range U+4E00–U+9FA5; it is used to
    /// decide whether a display text or font symbol contains Chinese characters.
    /// </summary>
    private static string artWordReg = @"[\u4e00-\u9fa5]";
    private static Dictionary<string, string> oldArtWordKeys = new Dictionary<string, string>();
	/// <summary>
	/// Runs Init before the first static member is used, so every path is set before any export or
	/// import.
	/// </summary>
	static LanguageManager()
	{
		Init();
	}
	
	/// <summary>
	/// Only builds the three file paths and the caption; it reads no file, so texts stay empty
	/// until an Import method or IO callback runs.
	/// </summary>
	public static void Init()
	{
        //加载外部语言包
        string path = Application.streamingAssetsPath + "/res/language/";
        errorCodesTxtPath = path + "ErrorCodes.txt";
        strdefTxtPath = path + "StrDef.txt";
        fixUILabelTxtPath = path + "UI.txt";
        
        langCaption = "简体中文";
        
        LOG.Trace("已启用外部语言包");
        LOG.Trace("ErrorCodes Path={0}", errorCodesTxtPath);
        LOG.Trace("StrDef Path={0}", strdefTxtPath);
        LOG.Trace("UI Path={0}", fixUILabelTxtPath);
	}
	
	public static bool IsDefinedLang
	{
		get
		{
			return true;
		}
	}
    public static string StrDefLangPath
    {
        get
        {
            return strdefTxtPath;
        }
    }

	public static bool ExistsErrorCodesTxt
	{
		get
		{
			return System.IO.File.Exists(errorCodesTxtPath);
		}
	}
	
	/// <summary>
	/// With append=false the file is overwritten with a header and every attributed ErrorCodes
	/// field; with append=true the existing file is loaded first and only fields missing from it
	/// are added.
	/// </summary>
	public static void ExportErrorCodes(bool append = false)
	{
		MyDebug.Log(errorCodesTxtPath);
		MyDebug.Log(">>Begin Export ErrorCodes, Please wait...");
		
		int cnt = 0;
		try
		{
			// Loading the current file fills codesTxtDic, and the skip check below depends on it.
			if(append)
			{
				ImportErrorCodesTxt();
			}
			System.IO.StreamWriter sw = new System.IO.StreamWriter(errorCodesTxtPath, append, System.Text.Encoding.UTF8);
			System.Type type = typeof(ErrorCodes);
			// The header row is written only when starting a new file, so appending never inserts
			// a second "ID" row.
			if(!append)
			{
                sw.WriteLine("{0}\t{1}", "ID", langCaption);
			}
			System.Reflection.FieldInfo[] fields = type.GetFields();
			foreach(System.Reflection.FieldInfo fieldInfo in fields)
			{
				EditorEnumAttribute edit = System.Attribute.GetCustomAttribute(fieldInfo, typeof(EditorEnumAttribute)) as EditorEnumAttribute;
				if(edit == null)
				{
					continue;
				}
				// In append mode a field already in the file keeps its existing (possibly
				// translated) text.
				if(append && codesTxtDic.ContainsKey(fieldInfo.Name))
				{
					continue;
				}
				string key = edit.Name;
				// The debug prefix contains "*", which CheckFixLabel uses to skip labels already
				// filled from exported text.
				if(debug)
				{
					key = "[ffff00]*[-]" + key;
				}
				// Real newlines are escaped as the two characters \n so each entry stays on one
				// line; OnErrorCodesFile turns them back.
				key = key.Replace("\n", "\\n");
				// Without append, codesTxtDic is not cleared, so entries loaded earlier are
				// overwritten with the freshly exported text.
				if(!codesTxtDic.ContainsKey(fieldInfo.Name))
				{
					codesTxtDic.Add(fieldInfo.Name, key);
				}
				else
				{
					codesTxtDic[fieldInfo.Name] = key;
				}
                sw.WriteLine("{0}\t{1}", fieldInfo.Name, key);
				++cnt;
			}
			
			sw.Close();
			MyDebug.Log(">>Export ErrorCodes Completed!");
			MyDebug.Log(">>The total number of " + cnt);
		}
		catch(System.Exception e)
		{
			LOG.Trace(e.StackTrace);
		}
	}
	
	/// <summary>
	/// 重新加载错误码
	/// </summary>
	public static void ImportErrorCodesTxt()
	{
		// Cleared before the existence check, so a missing file leaves the table empty rather than
		// stale.
		codesTxtDic.Clear();
		try
		{
			if(!System.IO.File.Exists(errorCodesTxtPath))
			{
				LOG.Trace("Language file not find: {0}", errorCodesTxtPath);
				return;
			}
			System.IO.StreamReader sr = System.IO.File.OpenText(errorCodesTxtPath);
			string content = sr.ReadToEnd();
			sr.Close();
			// Parsing is shared with external loaders through OnErrorCodesFile, whose play/edit
			// split decides where the text goes.
			OnErrorCodesFile(content);
			
		}
		catch(System.Exception e)
		{
			LOG.Trace(e.StackTrace);
		}
	}
	
	public static void ReloadErrorCodesTxt()
	{
		MyDebug.Log(">>Start Reload ErrorCodes.txt");
		ImportErrorCodesTxt();
		MyDebug.Log(">>Reload ErrorCodes.txt Completed!");
	}

	/// <summary>
	/// While playing, a name that is an ErrorCodes field is resolved to its int value and looked up
	/// in the runtime hint table; any other name goes to GetDefText as a "Type_Field" key.
	/// </summary>
	public static string GetText(string errorCodeName)
	{
		if(Application.isPlaying)
		{
			//方式一:不需要导表
			System.Type type = typeof(ErrorCodes);
			System.Reflection.FieldInfo field = type.GetField(errorCodeName);
			if(field != null)
			{
				return ErrorCodes.GetText((int)field.GetValue(null));
			}
			else
			{
				return GetDefText(errorCodeName);
			}
		}
		else
		{
			// Outside play mode the lookup uses only codesTxtDic, so ImportErrorCodesTxt or an
			// export must have run first.
			string value;
			if(codesTxtDic.TryGetValue(errorCodeName, out value))
			{
				return value;
			}
            return string.Format("Undefined #{0}", errorCodeName);
		}
	}
	
	public static bool HasKey(string key)
	{
		return codesTxtDic.ContainsKey(key);
	}

	public static bool ExistsStrDefTxt
	{
		get
		{
			return System.IO.File.Exists(strdefTxtPath);
		}
	}
	
	/// <summary>
	/// 重新加载StrDef.txt
	/// </summary>
	public static void ImportStrDefTxt()
	{
		// Same flow as ImportErrorCodesTxt: cleared first, then the file content goes to
		// OnStrDefFile.
		strdefTxtDic.Clear();
		try
		{
			if(!System.IO.File.Exists(strdefTxtPath))
			{
				LOG.Trace("Language file not find: {0}", strdefTxtPath);
				return;
			}
			System.IO.StreamReader sr = System.IO.File.OpenText(strdefTxtPath);
			string content = sr.ReadToEnd();
			sr.Close();
			OnStrDefFile(content);
		}
		catch(System.Exception e)
		{
			LOG.Trace(e.StackTrace);
		}
	}
	
	/// <summary>
	/// Mirrors ExportErrorCodes for StrDef fields; unlike it, the debug prefix is never applied
	/// here.
	/// </summary>
	public static void ExportStrDef(bool append = false)
	{
		MyDebug.Log(strdefTxtPath);
		MyDebug.Log(">>Begin Export StrDef, Please wait...");
		
		int cnt = 0;
		try
		{
			// Loading StrDef.txt first lets the check below skip fields that already have a line.
			if(append)
			{
				ImportStrDefTxt();
			}
			System.IO.StreamWriter sw = new System.IO.StreamWriter(strdefTxtPath, append, System.Text.Encoding.UTF8);
			System.Type type = typeof(StrDef);
			if(!append)
			{
                sw.WriteLine("{0}\t{1}", "ID", langCaption);
			}
			System.Reflection.FieldInfo[] fields = type.GetFields();
			foreach(System.Reflection.FieldInfo fieldInfo in fields)
			{
				EditorEnumAttribute edit = System.Attribute.GetCustomAttribute(fieldInfo, typeof(EditorEnumAttribute)) as EditorEnumAttribute;
				if(edit == null)
				{
					continue;
				}
				// Appending keeps any existing translation for a field already in the file.
				if(append && strdefTxtDic.ContainsKey(fieldInfo.Name))
				{
					continue;
				}
				string key = fieldInfo.Name;
				string value = edit.Name;
				value = value.Replace("\n", "\\n");

				if(!strdefTxtDic.ContainsKey(key))
				{
					strdefTxtDic.Add(key, value);
				}
				else
				{
					strdefTxtDic[key] = value;
				}
                sw.WriteLine("{0}\t{1}", key, value);
				++cnt;
			}
			
			sw.Close();
			MyDebug.Log(">>Export StrDef Completed!");
			MyDebug.Log(">>The total number of " + cnt);
		}
		catch(System.Exception e)
		{
			LOG.Trace(e.StackTrace);
		}
	}

	/// <summary>
	/// Always appends to ErrorCodes.txt, prefixing keys with the type name, e.g. StrDef field Title
	/// becomes "StrDef_Title", which GetDefText can later split back into type and field.
	/// </summary>
	public static void ExportStrDefToErrorCodes()
	{
		MyDebug.Log(errorCodesTxtPath);
		MyDebug.Log(">>Begin Export StrDef To ErrorCodes.txt, Please wait...");
		
		int cnt = 0;
		try
		{
			// Reloads only when the table is empty, so entries already in memory are trusted as
			// the file's current content.
			if(codesTxtDic.Count <= 0)
			{
				ImportErrorCodesTxt();
			}
			System.IO.StreamWriter sw = new System.IO.StreamWriter(errorCodesTxtPath, true, System.Text.Encoding.UTF8);
			System.Type type = typeof(StrDef);
			// Checked after the reload, so the header is written only when ErrorCodes.txt was
			// missing or held no readable lines.
			if(codesTxtDic.Count <= 0)
			{
                sw.WriteLine("{0}\t{1}", "ID", langCaption);
			}
			System.Reflection.FieldInfo[] fields = type.GetFields();
			foreach(System.Reflection.FieldInfo fieldInfo in fields)
			{
				EditorEnumAttribute edit = System.Attribute.GetCustomAttribute(fieldInfo, typeof(EditorEnumAttribute)) as EditorEnumAttribute;
				if(edit == null)
				{
					continue;
				}
				// Keys already present in ErrorCodes.txt are not written again.
				if(codesTxtDic.ContainsKey(type.Name + "_" + fieldInfo.Name))
				{
					continue;
				}
				string key = string.Format("{0}_{1}", type.Name, fieldInfo.Name);
				string value = edit.Name;
				value = value.Replace("\n", "\\n");
				
				if(!codesTxtDic.ContainsKey(key))
				{
					codesTxtDic.Add(key, value);
				}
				else
				{
					codesTxtDic[key] = value;
				}
                sw.WriteLine("{0}\t{1}", key, value);
				++cnt;
			}
			
			sw.Close();
			MyDebug.Log(">>Export StrDef To ErrorCodes.txt Completed!");
			MyDebug.Log(">>The total number of " + cnt);
		}
		catch(System.Exception e)
		{
			LOG.Trace(e.StackTrace);
		}
	}

	public static string GetStrDefText(string key)
	{
		string value;
		if(strdefTxtDic.TryGetValue(key, out value))
		{
			return value;
		}
        return string.Format("Undefined #{0}", key);
	}

	/// <summary>
	/// Needs an existing ErrorCodes.txt, which it reloads, and appends text for every public field
	/// of the listed types, keyed "FullTypeName_Field".
	/// </summary>
	public static void ExportOther()
	{
		if(!ExistsErrorCodesTxt)
		{
			MyDebug.Log("Not Found: " + errorCodesTxtPath);
			return;
		}
		MyDebug.Log(errorCodesTxtPath);
		MyDebug.Log(">>Begin Export Other, Please wait...");
		
		int cnt = 0;
		try
		{
			// A full reload, unlike the Count check in other exports, so duplicate detection
			// matches the file on disk.
			ImportErrorCodesTxt();
			System.IO.StreamWriter sw = new System.IO.StreamWriter(errorCodesTxtPath, true, System.Text.Encoding.UTF8);
            System.Type type;
            List<System.Type> types = new List<System.Type>();
            types.Add(typeof(AutoMove.PathFinderResult));
            types.Add(typeof(AcceptQuestResult));
            types.Add(typeof(SubmitQuestResult));
            types.Add(typeof(CancelQuestResult));
            types.Add(typeof(QuestGroup));
            types.Add(typeof(FuncOpenDefine));
            types.Add(typeof(HoldEffectType));
            types.Add(typeof(ActiveOptionType));
            types.Add(typeof(AssistCategory));
            types.Add(typeof(ItemKind1));
            types.Add(typeof(ItemKind2));
            types.Add(typeof(ItemKind3));
            types.Add(typeof(Relation.ErrorCode));
            types.Add(typeof(AchieveKind1));
            types.Add(typeof(AchieveKind2));

            for (int n = 0; n < types.Count; n++)
            {
                type = types[n];
                MyDebug.Log("Export Type Name=" + type.FullName);
                foreach (System.Reflection.FieldInfo fieldInfo in type.GetFields())
                {
                    // FullName includes any namespace, and OnErrorCodesFile and GetDefText split
                    // the key at its first underscore, so the type part must contain no
                    // underscore.
                    string key = (string.Format("{0}_{1}", type.FullName, fieldInfo.Name));
                    string value = null;

                    DescribeAttribute describe = System.Attribute.GetCustomAttribute(fieldInfo, typeof(DescribeAttribute)) as DescribeAttribute;
                    EditorEnumAttribute edit = System.Attribute.GetCustomAttribute(fieldInfo, typeof(EditorEnumAttribute)) as EditorEnumAttribute;
                    DefineFuncOpenAttribute defineFuncOpen = System.Attribute.GetCustomAttribute(fieldInfo, typeof(DefineFuncOpenAttribute)) as DefineFuncOpenAttribute;
                    // Attribute priority is Describe, then EditorEnum, then DefineFuncOpen; fields
                    // with none of these or an empty name are skipped.
                    if (describe != null)
                    {
                        value = describe.Name;
                    }
                    else if (edit != null)
                    {
                        value = edit.Name;
                    }
                    else if (defineFuncOpen != null)
                    {
                        value = defineFuncOpen.Name;
                    }
                    if(string.IsNullOrEmpty(value))
                    {
                        continue;
                    }
                    if (!codesTxtDic.ContainsKey(key))
                    {
                        value = value.Replace("\n", "\\n");
                        codesTxtDic.Add(key, value);
                        sw.WriteLine("{0}\t{1}", key, value);
                        ++cnt;
                    }

                    // A second entry is written for EditorEnum display text, keyed
                    // "<key>.SetDisplay"; OnErrorCodesFile later calls the SetDisplay method of
                    // EditorEnumDescribe for it.
                    if (edit != null)
                    {
                        value = edit.Display;
                        // Display text with no Chinese character is not exported; this continue
                        // only skips the display entry, because it is the last step of the loop.
                        if (string.IsNullOrEmpty(value) || !System.Text.RegularExpressions.Regex.IsMatch(value, artWordReg))
                        {
                            continue;
                        }
                        // For example, "X_Y" becomes "X_Y.SetDisplay", which OnErrorCodesFile
                        // splits at the dot into field Y and method SetDisplay.
                        key += ".SetDisplay";
                        value = value.Replace("\n", "\\n");
                        if (!codesTxtDic.ContainsKey(key))
                        {
                            codesTxtDic.Add(key, value);
                            sw.WriteLine("{0}\t{1}", key, value);
                            ++cnt;
                        }
                    }
                }
            }

			sw.Close();
			MyDebug.Log(">>Export Other Completed!");
			MyDebug.Log(">>The total number of " + cnt);
		}
		catch(System.Exception e)
		{
			LOG.Trace(e.StackTrace);
		}
	}
	
	public static bool ExistsUITxt
	{
		get
		{
			return System.IO.File.Exists(fixUILabelTxtPath);
		}
	}
	
	public static void ExportSelectionUILabel()
	{
	}
	
	public static void ExportHierarchyUILabel()
	{
	}

    public static void ImportSelectionUILabel()
    {

    }
	
	public static void ImportHierarchyUILabel()
	{
		
	}
	
	/// <summary>
	/// 重新加载UI.txt
	/// </summary>
	public static void ImportUITxt()
	{
		// Unlike the other imports, UI.txt is read line by line here instead of through OnUIFile.
		fixUILabelDic.Clear();
		if(!System.IO.File.Exists(fixUILabelTxtPath))
		{
			LOG.Trace("Language file not find: {0}", fixUILabelTxtPath);
            return;
		}
		try
		{
            string str;
            string[] splitsItem = new string[] { "\t" };
            using (System.IO.StreamReader sr = System.IO.File.OpenText(fixUILabelTxtPath))
            {
                while((str = sr.ReadLine()) != null) {
                    string[] arr = str.Split(splitsItem, StringSplitOptions.None);
                    // Only the first two tab-separated columns are used; rows with an empty key or
                    // value are skipped, and for a repeated key the first row wins.
                    if (arr != null && arr.Length >= 2 && !string.IsNullOrEmpty(arr[0]) && !string.IsNullOrEmpty(arr[1]) && !fixUILabelDic.ContainsKey (arr [0]))
                    {
                        fixUILabelDic.Add(arr[0], arr[1]);
                    }
                }
                sr.Close();
            }
			mImportUITxt = true;
		}
		catch(System.Exception e)
		{
			LOG.Trace(e.StackTrace);
		}
	}
	
	/// <summary>
	/// Looks up the label's full hierarchy path, so renaming or moving any ancestor changes the
	/// key; returns null when no text is defined.
	/// </summary>
	public static string GetUIText(UILabel label)
	{
		string str = GetHierarchy(label.gameObject);
		if(fixUILabelDic.ContainsKey(str))
		{
			return fixUILabelDic[str];
		}
		return null;
	}
	
	public static void ReloadUItxt()
	{
		MyDebug.Log(">>Start Reload UI.txt");
		ImportUITxt();
		MyDebug.Log(">>Reload UI.txt Completed!");
	}

    /// <summary>
    /// Checks the given transform and its direct children only; deeper descendants are not visited.
    /// </summary>
    private static void ExportFixLabel(Transform tran)
    {
        CheckFixLabel(tran);

        Transform child;
        int count = tran.transform.childCount;
        for (int i = 0; i < count; i++)
        {
            child = tran.GetChild(i);
            CheckFixLabel(child);
        }
    }
	
	/// <summary>
	/// 导出与游戏无关的文本
	/// </summary>
	/// <param name="tran">Tran.</param>
	private static bool CheckFixLabel(Transform tran)
	{
		// Labels whose text contains "*" are skipped; this includes text exported with the debug
		// marker.
		bool result = false;
		UILabel label = tran.GetComponent<UILabel>();
		if(null != label && label.text.IndexOf("*") == -1)
		{
			string hierarchy = GetHierarchy(tran.gameObject);
			string content = label.text;
            fixUILabelTmpDic.Add(hierarchy, content);
			result = true;
		}
		return result;
	}
	
	/// <summary>
	/// 获得当前游戏物体的层次结构
	/// </summary>
	/// <returns>The hierarchy.</returns>
	/// <param name="obj">Object.</param>
	public static string GetHierarchy(GameObject obj)
	{
		// Builds the path from the root down, e.g. Label under Panel under Root gives
		// "Root/Panel/Label".
		string res = obj.name;
		while(obj.transform.parent != null)
		{
			obj = obj.transform.parent.gameObject;
			res = obj.name + "/" + res;
		}
        // Removes carriage returns from names so keys match the UI.txt lines split on "\r\n".
        res = res.Replace("\r", string.Empty);
		return res;
	}


    /// <summary>
    /// Each font symbol whose sequence has a Chinese character gets a line with key and value both
    /// set to that sequence, so a translator can replace only the value.
    /// </summary>
    public static void ExportFontArtWord()
    {
        MyDebug.Log(errorCodesTxtPath);
        MyDebug.Log(">>Begin Export Font_ArtWord To ErrorCodes.txt, Please wait...");

        int cnt = 0;
        try
        {
            if (codesTxtDic.Count <= 0)
            {
                ImportErrorCodesTxt();
            }
            GameObject prefab = Resources.Load(Font_ArtWord) as GameObject;
            if (null == prefab)
            {
                MyDebug.Log("Not Found Font_ArtWord");
                return;
            }
            UIFont font = prefab.GetComponent<UIFont>();
            List<BMSymbol> arrSymbol = font.symbols;
            System.IO.StreamWriter sw = new System.IO.StreamWriter(errorCodesTxtPath, true, System.Text.Encoding.UTF8);
            // The header is written only when ErrorCodes.txt had no readable lines before this
            // export.
            if (codesTxtDic.Count <= 0)
            {
                sw.WriteLine("{0}\t{1}", "ID", langCaption);
            }
            int length = arrSymbol.Count;
            for (int i = 0; i < length; i ++)
            {
                BMSymbol world = arrSymbol[i];
                string key = world.sequence;
                string value = world.sequence;
                MyDebug.Log("key=" + key + ", " + System.Text.RegularExpressions.Regex.IsMatch(key, artWordReg));
                // Empty sequences, sequences already in the table and sequences without Chinese
                // characters are skipped.
                if (string.IsNullOrEmpty(key) || codesTxtDic.ContainsKey(key) || !System.Text.RegularExpressions.Regex.IsMatch(key, artWordReg))
                {
                    continue;
                }
                codesTxtDic.Add(key, value);
                sw.WriteLine("{0}\t{1}", key, value);
                ++cnt;
            }
            sw.Close();
            MyDebug.Log(">>Export Font_ArtWord To ErrorCodes.txt Completed!");
            MyDebug.Log(">>The total number of " + cnt);
        }
        catch(System.Exception e)
        {
            LOG.Trace(e.StackTrace);
        }
    }

    /// <summary>
    /// Uses translated values from ErrorCodes.txt to register additional symbols on the art-word
    /// font that point to the same sprites.
    /// </summary>
    public static void ImportFontArtWord()
    {
        MyDebug.Log(">>Begin Import Font_ArtWord, Please wait...");
        GameObject prefab = Resources.Load(Font_ArtWord) as GameObject;
        if (null == prefab)
        {
            MyDebug.Log("Not Found Font_ArtWord");
            return;
        }
        if (codesTxtDic.Count <= 0)
        {
            ImportErrorCodesTxt();
        }
        int cnt = 0;
        UIFont font = prefab.GetComponent<UIFont>();
        List<BMSymbol> arrSymbol = font.symbols;
        BMSymbol world;
        string key;
        string new_key;
        for (int j = 0; j < arrSymbol.Count; j++)
        {
            world = arrSymbol[j];
            key = world.sequence;
            // Only symbols exported by ExportFontArtWord, with a Chinese character and a key in
            // codesTxtDic, are considered.
            if (!string.IsNullOrEmpty(key) && System.Text.RegularExpressions.Regex.IsMatch(key, artWordReg) && HasKey(key))
            {
                // Outside play mode GetText returns the codesTxtDic value, i.e. the translated
                // sequence for this symbol.
                new_key = GetText(key);
                if (!string.IsNullOrEmpty(new_key))
                {
                    MyDebug.Log("Import new_sequence=" + new_key + ", spriteName=" + world.spriteName);
                    font.AddSymbol(new_key, world.spriteName);
                    font.MarkAsDirty();
                    ++cnt;
                }
            }
        }
        MyDebug.Log(">>Import Font_ArtWord Completed!");
        MyDebug.Log(">>The total number of " + cnt);
    }


    #region IO Callback
	/// <summary>
	/// Each line must be exactly "key&lt;TAB&gt;text"; lines with one column or more than two tabs
	/// are skipped.
	/// </summary>
	public static void OnErrorCodesFile(string content)
    {
        if (string.IsNullOrEmpty(content)) {return;}
		System.Type type = typeof(ErrorCodes);
		ByteReader br = new ByteReader(content);
		string val;
		while((val = br.ReadLine()) != null)
        {
			string[] tmp = val.Split(new char[]{'\t'});
            if (tmp == null || tmp.Length != 2) {continue;}
            // Turns the escaped \n from the exporters back into real newlines.
            tmp[1] = tmp[1].Replace("\\n", "\n");
			// While playing, a key naming an ErrorCodes field sets that code's runtime text
			// through SetText; other keys are treated as "Type_Field" or "Type_Field.Method".
			if(Application.isPlaying)
            {
                System.Reflection.FieldInfo field = type.GetField(tmp[0]);
                if(field != null){
                    int errorCodeID = (int)field.GetValue(null);
                    ErrorCodes.SetText(errorCodeID, tmp[1]);
                }
                else
                {
                    // Splits at the first underscore, e.g. "StrDef_Title" gives type "StrDef" and
                    // field "Title".
                    int index = tmp[0].IndexOf("_");
                    if (index == -1) { continue; }
                    string typeName = tmp[0].Substring(0, index);
                    string fieldName = tmp[0].Substring(index + 1);
                    System.Type ownerType = System.Type.GetType(typeName);
                    if (ownerType == null) { continue; }
                    // For enum types the field part is parsed as an enum member and the text goes
                    // to EnumDescribe<T>.SetName; unknown members are skipped.
                    if (ownerType.IsEnum)
                    {
                        object enumValue = null;
                        try
                        {
                            enumValue = System.Enum.Parse(ownerType, fieldName);
                        }
                        catch (System.Exception)
                        {
                            continue;
                        }
                        System.Type describeType = typeof(EnumDescribe<>).MakeGenericType(ownerType);
                        System.Reflection.MethodInfo setName = describeType.GetMethod("SetName", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
                        if (setName != null)
                        {
                            setName.Invoke(null, new object[] { enumValue, tmp[1] });
                        }
                    }
                    else
                    {
                        // A field part without a dot names an int constant whose text goes to
                        // EditorEnumDescribe<T>.SetName.
                        int dot = fieldName.IndexOf(".");
                        if (dot == -1)
                        {
                            field = ownerType.GetField(fieldName);
                            if (field == null) { continue; }
                            int constValue = (int)field.GetValue(null);
                            System.Type describeType = typeof(EditorEnumDescribe<>).MakeGenericType(ownerType);
                            System.Reflection.MethodInfo setName = describeType.GetMethod("SetName", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
                            if (setName != null)
                            {
                                setName.Invoke(null, new object[] { constValue, tmp[1] });
                            }
                        }
                        else
                        {
                            // "Field.Method" selects a public static method on
                            // EditorEnumDescribe<T> by name, e.g. SetDisplay for the keys written
                            // by ExportOther.
                            string firstFieldName = fieldName.Substring(0, dot);
                            string secondFieldName = fieldName.Substring(dot + 1);
                            field = ownerType.GetField(firstFieldName);
                            if (field == null) { continue; }
                            int constValue = (int)field.GetValue(null);
                            System.Type describeType = typeof(EditorEnumDescribe<>).MakeGenericType(ownerType);
                            System.Reflection.MethodInfo setter = describeType.GetMethod(secondFieldName, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
                            if (setter != null)
                            {
                                setter.Invoke(null, new object[] { constValue, tmp[1] });
                            }
                        }
                    }
                }
            }
            else
            {
                // Outside play mode the first occurrence of a key wins; the header row is stored
                // under the key "ID".
                if (!codesTxtDic.ContainsKey(tmp[0]))
                {
                    codesTxtDic.Add(tmp[0], tmp[1]);
                }
            }
		}
	}
	
	/// <summary>
	/// While playing, only keys that name a StrDef field are used, and their text goes to
	/// EditorEnumDescribe&lt;StrDef&gt;.SetName; in this branch escaped \n is not unescaped.
	/// </summary>
	public static void OnStrDefFile(string content)
    {
        if (string.IsNullOrEmpty(content)) {return;}
		System.Type type = typeof(StrDef);
		ByteReader br = new ByteReader(content);
		string val;
		while((val = br.ReadLine()) != null)
        {
			string[] tmp = val.Split(new char[]{'\t'});
            if (tmp == null || tmp.Length != 2) {continue;}
			string key = tmp[0];
			string value = tmp[1];
            if (Application.isPlaying)
            {
                System.Reflection.FieldInfo field = type.GetField(key);
                if (field != null)
                {
                    System.Type describeType = typeof(EditorEnumDescribe<>).MakeGenericType(type);
                    System.Reflection.MethodInfo setName = describeType.GetMethod("SetName", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
                    if (setName != null)
                    {
                        setName.Invoke(null, new object[] { (int)field.GetValue(null), value });
                    }
                }
            }
            else
            {
                // The first occurrence of a key wins, as in OnErrorCodesFile.
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value) && !strdefTxtDic.ContainsKey(key))
                {
                    strdefTxtDic.Add(key, value);
                }
			}
		}
	}
	
	/// <summary>
	/// Lines must end with "\r\n"; content using bare "\n" is read as one line, and only its first
	/// two tab-separated columns are used.
	/// </summary>
	public static void OnUIFile(string content)
	{
        if (string.IsNullOrEmpty(content)) {return;}
        string val;
        string[] tmp;
        string[] splitsItem = new string[]{ "\t" };
        string[] splitsLine = new string[]{ "\r\n" };
        string[] tmpAll = content.Split(splitsLine, StringSplitOptions.None);
        for(int j = 0, nLength = tmpAll.Length; j < nLength; j++)
        {
            val = tmpAll[j];
            if(string.IsNullOrEmpty(val)) { continue;}
            tmp = val.Split(splitsItem, StringSplitOptions.None);
            if (tmp == null || tmp.Length < 2) { continue; }

            string key = tmp[0];
            string value = tmp[1];
            if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value) && !fixUILabelDic.ContainsKey(key))
            {
                fixUILabelDic.Add(key, value);
            }
        }
	}
    #endregion

    /// <summary>
    /// 获得未定义的错误码文本
    /// </summary>
    /// <returns>The def text.</returns>
    /// <param name="errorCodeName">Error code name.</param>
    public static string GetDefText(string errorCodeName)
    {
        // Fallback for play-mode GetText: for a "Type_Field" key such as "StrDef_Title" it returns
        // EditorEnumDescribe<Type>.GetName for that field's int value; each failed step returns
        // "Undefined #<name>".
        int index = errorCodeName.IndexOf("_");
        if (index == -1) { return string.Format("Undefined #{0}", errorCodeName); }
        string typeName = errorCodeName.Substring(0, index);
        string fieldName = errorCodeName.Substring(index + 1);
        // Type.GetType with a plain name resolves only types it can find without an
        // assembly-qualified name.
        System.Type ownerType = System.Type.GetType(typeName);
        if (ownerType == null) { return string.Format("Undefined #{0}", errorCodeName); }
        System.Reflection.FieldInfo field = ownerType.GetField(fieldName);
        if (field == null) { return string.Format("Undefined #{0}", errorCodeName); }
        int enumValue = (int)field.GetValue(null);
        System.Type describeType = typeof(EditorEnumDescribe<>).MakeGenericType(ownerType);
        if (describeType == null) { return string.Format("Undefined #{0}", errorCodeName); }
        System.Reflection.MethodInfo getName = describeType.GetMethod("GetName", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
        
        if (getName == null) { return string.Format("Undefined #{0}", errorCodeName); }
        // The result is null if GetName returns something other than a string.
        return getName.Invoke(null, new object[] { enumValue }) as string;
    }
}
