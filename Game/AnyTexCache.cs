using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Textures downloaded once and kept by their address, such as user photos.
/// </summary>
public class AnyTexCache
{
	public static Dictionary<string, Texture> texList = new Dictionary<string, Texture>();

	public static void TexListReset()
	{
		texList.Clear();
	}

	public static void TexListDelete(string url)
	{
		if (url != null)
			texList.Remove(url);
	}
}
