/*
 * Loads a text asset from Resources into the static list ltext and serves its entries by
 * GAME_TEXT_IDX value. Reset and get both call Init with a file name built from
 * gPTBuffer.curLanguage.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using io.vec.util;


public  class GAMETEXT {	// 텍스트파일 로드.
	/// <summary>
	/// Entry n is the value of the nth kept line, so the order of lines in the file defines the
	/// index.
	/// </summary>
	public static List<string> ltext;

	public static bool bInit = false;

	public static bool Init(string szFile)
	{
		// check file exist.
		TextAsset txt = (TextAsset)(Resources.Load("TEXT/"+szFile, typeof(TextAsset)));
		// The list is cleared before the load result is known, so a missing file leaves an
		// existing list empty and Init returns false.
		if( ltext!= null && ltext.Count > 0 )	ltext.Clear();
		if( txt != null ) {
			if( ltext == null )		ltext = new List<string>();

		 	string content = txt.text;
			string[] lstr = content.Split ( new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries );
			foreach( string str in lstr ){
				// Splits only at the first comma or tab, so "A,Hi, you" stores "Hi, you". Lines
				// without a separator are skipped.
				string[] strVal = str.Split ( new[] { ',', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
				if( strVal.Length < 2 )	continue;

				string val = strVal[1].Trim();
				if( val!= string.Empty ){
					ltext.Add( val );
				}
			}
		} else {
			return false;
		}
		return true;
	}

	public static void Reset() {
		bInit =Init("GAME_TEXT_"+gPTBuffer.curLanguage);
	}

	public static string get( GAME_TEXT_IDX textidx ) {			// 표시된게 global문화에서 어떤 값인가
		// Reloads and reparses the file on every call. An index past the end returns null.
		bInit =Init("GAME_TEXT_"+gPTBuffer.curLanguage);
		int nIdx = (int)(textidx);
		
		if( ltext == null || ltext.Count <= nIdx )		return null;
		
		return ltext[nIdx];
	}
};
