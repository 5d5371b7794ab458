using System.Collections.Generic;
using System.IO;

/// <summary>
/// 聊天屏蔽字: the words of res/config/ChatBadWord.txt (one a line); each is shown as '*'s.
/// </summary>
public class ChatBadWord
{
	List<string> words_;

	List<string> Words
	{
		get
		{
			if (words_ == null)
			{
				words_ = new List<string>();
				foreach (string line in File.ReadAllLines(UnityEngine.Application.streamingAssetsPath + "/res/config/ChatBadWord.txt"))
					if (line.Trim().Length > 0)
						words_.Add(line.Trim());
			}
			return words_;
		}
	}

	public bool Match(string text)
	{
		return Words.Exists(w => text.Contains(w));
	}

	public string Replace(string text)
	{
		foreach (string w in Words)
			text = text.Replace(w, new string('*', w.Length));
		return text;
	}
}
