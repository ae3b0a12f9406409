// 정적 배치 방식의 텍스트 테이블 
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// UI-label table built the same way as the message table, with a separate static list and flag and
/// the L_TEXT_UI_ resource for the current language.
/// </summary>
public class LTEXTUI
{
    public static List<string> ltext;

    public static bool bInit = false;


    /// <summary>
    /// Clears the old entries before checking the resource, so a missing file empties the table and
    /// makes get return null until a later load succeeds.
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

            string[] szLine = file.text.Split("\r\n".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < szLine.Length; i++)
            {
                // The split has a limit of two, so "5\tOK, go" keeps "OK, go" whole; an entry that
                // is blank after trimming is dropped and shifts the later indices.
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
        bInit = Init("L_TEXT_UI_" + gPTBuffer.curLanguage.ToString());
    }


    /// <summary>
    /// Loads lazily through Reset on first use, then maps the enum value straight to a list
    /// position; an index past the end returns null.
    /// </summary>
    public static string get(LTEXTUIIDX textidx)
    {
        if (!bInit)
            Reset();

        int nTextidx = (int)textidx;

        if (ltext == null || ltext.Count <= nTextidx)
            return null;

        return ltext[nTextidx];
    }

}
