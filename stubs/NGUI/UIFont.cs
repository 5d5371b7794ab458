// Stands in for NGUI's UIFont, BMSymbol and ByteReader: a font's symbols (a character sequence drawn
// as a sprite), and reading a text line by line.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class UIFont : MonoBehaviour
{
	public List<BMSymbol> symbols = new List<BMSymbol>();

	/// <summary>Adds the symbol, or gives the sequence a new sprite.</summary>
	public void AddSymbol(string sequence, string spriteName)
	{
		BMSymbol s = symbols.Find(x => x.sequence == sequence);
		if (s == null)
			symbols.Add(s = new BMSymbol { sequence = sequence });
		s.spriteName = spriteName;
	}

	/// <summary>Labels using the font would be drawn again: nothing is drawn here.</summary>
	public void MarkAsDirty() { }
}

[System.Serializable]
public class BMSymbol
{
	public string sequence;
	public string spriteName;
}

public class ByteReader
{
	readonly StringReader reader;

	public ByteReader(string text) { reader = new StringReader(text ?? ""); }

	/// <summary>The next line, or null at the end.</summary>
	public string ReadLine() { return reader.ReadLine(); }
}

/// <summary>Stands in for NGUI's Localization: the language files and the language chosen.</summary>
public class Localization : MonoBehaviour
{
	public static Localization instance;
	public TextAsset[] languages;
	public string currentLanguage;

	void Awake() { instance = this; }
}
