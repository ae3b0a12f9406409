using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Puts players' photos on their UITextures: a photo name is fetched from the web once and kept
/// in AnyTexCache; with no photo the texture is left blank (the default picture of the sex).
/// A texture whose row is reused is broken off, so a late download does not land on it.
/// </summary>
public class AvtDownloader : MonoBehaviour
{
	public static AvtDownloader Instance;

	Dictionary<UITexture, string> pending = new Dictionary<UITexture, string>();

	void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// bDownload: the player has a photo at szPhoto. bNoCache: fetch it again even when cached
	/// (my own photo, which changes). The size is the texture's on screen.
	/// </summary>
	public void reqAvatar(bool bLocal, bool bDownload, bool bNoCache, string szPhoto, GameObject goEvent, UITexture utTarget,
		float fWidth, float fHeight, bool bGray, bool bRound, int nSex, bool bCache = true)
	{
		if (utTarget == null) return;
		pending.Remove(utTarget);
		utTarget.transform.localScale = new Vector3(fWidth, fHeight, 1);
		Texture tex;
		if (!bDownload || szPhoto.Length == 0)
		{
			utTarget.material.mainTexture = null;
			return;
		}
		if (!bNoCache && AnyTexCache.texList.TryGetValue(szPhoto, out tex))
		{
			utTarget.material.mainTexture = tex;
			return;
		}
		pending[utTarget] = szPhoto;
		StartCoroutine(Download(utTarget, szPhoto, bCache));
	}

	/// <summary>Another player's photo, kept in the cache; blank (the default of the sex) without one.</summary>
	public void set_OtherAvt(string szPhoto, UITexture utTarget, bool bDownload, int nSex)
	{
		reqAvatar(false, bDownload, false, szPhoto, null, utTarget, utTarget.transform.localScale.x, utTarget.transform.localScale.y, false, false, nSex);
	}

	IEnumerator Download(UITexture utTarget, string szPhoto, bool bCache)
	{
		WWW w = new WWW(szPhoto);
		yield return w;
		string szWant;
		if (w.error != null || !pending.TryGetValue(utTarget, out szWant) || szWant != szPhoto) yield break;
		pending.Remove(utTarget);
		utTarget.material.mainTexture = w.texture;
		if (bCache) AnyTexCache.texList[szPhoto] = w.texture;
	}

	public void SetBreakUITexture(UITexture utTarget)
	{
		if (utTarget != null) pending.Remove(utTarget);
	}
}
