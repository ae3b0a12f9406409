// The stand-in's news (news.txt beside it): a line an item, its fields split by '|'.
using System;
using System.Collections.Generic;
using System.IO;

public static class News
{
	public static readonly List<stINFO_NEWS> items = new List<stINFO_NEWS>();

	static News()
	{
		int index = 0;
		foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "news.txt")))
		{
			if (line.StartsWith("#") || line.Trim().Length == 0) continue;
			string[] f = line.Split('|');
			items.Add(new stINFO_NEWS { nNEWSTYPE = int.Parse(f[0]), nLNEWSIDX = ++index, szNEWSTITLE = f[1], szSTARTDATE = f[2], szENDDATE = f[3],
				szNEWSCONTENT = f[4], szNEWSIMGURL = f[5], szNEWSLINKURL = f[6] });
		}
	}
}
