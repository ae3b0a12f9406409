using UnityEngine;
using System.Linq;

/// <summary>
/// Small helpers the panels share for positions, scales, item strings and emptying lists.
/// </summary>
public class LogicHelper
{
	public static float[] ConvertToFloatArray(Vector3 v)
	{
		return new float[] { v.x, v.y, v.z };
	}

	/// <summary>Sets the width and height of a widget's scale, keeping its depth.</summary>
	public static void SetXYtoLocalScale(Transform t, float x, float y)
	{
		t.localScale = new Vector3(x, y, t.localScale.z);
	}

	/// <summary>Moves a widget across, keeping its height and depth.</summary>
	public static void SetXtoLocalPosition(Transform t, float x)
	{
		t.localPosition = new Vector3(x, t.localPosition.y, t.localPosition.z);
	}

	/// <summary>The values tagged so in a record of "tag:value" items split by '|', as the phone's
	/// contact records come (N name, P phone, E email).</summary>
	public static string[] GetItemsFormStringData(char tag, string data)
	{
		return System.Array.FindAll(data.Split('|'), item => item.Length > 1 && item[0] == tag && item[1] == ':')
			.Select(item => item.Substring(2)).ToArray();
	}

	/// <summary>The text between body tags of a web reply, without line breaks; empty when there is none.</summary>
	public static string GetWebBody(string result)
	{
		string[] token = result.Replace("\r", string.Empty).Replace("\n", string.Empty).Split(new string[] { "<body>", "</body>", "<BODY>", "</BODY>" }, System.StringSplitOptions.None);
		return token.Length > 2 ? token[1].Trim() : string.Empty;
	}

	/// <summary>Empties a list's root: every object under it goes, last first, the root stays.</summary>
	public static void DestroyChildren(Transform root)
	{
		Transform[] children = root.GetComponentsInChildren<Transform>(true);
		for (int j = children.Length - 1; j > 0; --j)
			Object.DestroyImmediate(children[j].gameObject);
	}
}
