/*
 * On first use, loads a one-line-per-entry English string table from Resources, turning each
 * literal backslash-n into a newline. Entries are fetched by one-based index, anything from a '#'
 * onward is dropped, and out-of-range indexes give "Unknown".
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;

public class StringTable{
    protected static string[] m_stringTable;

    protected static List<string> m_Strings;

    static public void Init() 
	{
		m_Strings = new List<string>();
		TextAsset textAsset = Resources.Load("Languages/en/stringtable") as TextAsset;
      
        StringReader sReader = new StringReader(textAsset.text);
        string str = null;
        while (true)
        {
            str = sReader.ReadLine();
            if (str != null && str != string.Empty)
            {
                m_Strings.Add(str.Replace("\\n", "\n"));
            }
            else
            {
                // Reading stops at the first empty line, so no entry after a blank line is ever
                // loaded.
                break;
            }
        }
        sReader.Close();

        Debug.Log("StringTable Count: " + m_Strings.Count);
	}

	public static string GetString(int index)
	{
        if (m_Strings == null)
        {
            Init();
        }
		// Index 1 is the first line, and 0 or a negative index gives "Unknown".
		if (index > 0 && index <= m_Strings.Count)
		{
            string content = m_Strings[index - 1];
            int commentIndex  = content.IndexOf("#");
            // A '#' at position 0 is kept, so such a line comes back whole; for example,
            // "Play#menu" gives "Play".
            if (commentIndex > 0)
            {
                content = content.Substring(0, content.IndexOf("#"));
            }
			return content;
		}
		else
		{
			return "Unknown";
		}
	}
}
