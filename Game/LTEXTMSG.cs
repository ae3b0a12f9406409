// 정적 배치 방식의 텍스트 테이블 
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// Static text table for messages: one list shared by every caller, filled from the resource for
/// the current language and read back by the position of an enum value.
/// </summary>
public class LTEXTMSG
{
    /// <summary>
    /// Entries are stored in the order their lines were kept, so a skipped line moves every later
    /// entry down one index.
    /// </summary>
    public static List<string> ltext;

    public static bool bInit = false;


    /// <summary>
    /// Loads the named TextAsset and parses one entry per line; returns false when the resource is
    /// missing, after the old entries have already been cleared, so get then returns null for every
    /// index.
    /// </summary>
    public static bool Init(string szFile)
    { 
        TextAsset file = Resources.Load(szFile,typeof(TextAsset)) as TextAsset;

        if (ltext != null && ltext.Count > 0)
            ltext.Clear();

        if (file != null)
        {
            if (ltext == null)
                ltext = new List<string>();

            // Splitting on both CR and LF with empty entries removed drops blank lines, whatever
            // the line ending.
            string[] szLine = file.text.Split("\r\n".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < szLine.Length; i++)
            {
                // Only the first comma or tab splits the line, so the text itself may hold commas:
                // "3,Hello, world" gives "Hello, world"; a line with no separator is skipped.
                string[] szValues = szLine[i].Split(",\t".ToCharArray(), 2, System.StringSplitOptions.RemoveEmptyEntries);
                if (szValues.Length < 2)
                    continue;
                string szText = szValues[1].Trim();
                if (szText != string.Empty)
                    ltext.Add(szText);
            }
        }
        else
            return false;


        return true;
    }


    public static void Reset()
    {
        bInit = Init("L_TEXT_MSG_" + gPTBuffer.curLanguage.ToString());
    }


    public static string get(LTEXTMSGIDX textidx)
    {
        // A failed load leaves bInit false, so every later call tries the load again.
        if (!bInit)
            bInit = Init("L_TEXT_MSG_" + gPTBuffer.curLanguage.ToString());

        int nTextidx = (int)textidx;

        if (ltext == null || ltext.Count <= nTextidx)
            return null;

        return ltext[nTextidx];
    }

}
