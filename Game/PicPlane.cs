using UnityEngine;
using System.Collections;

/// <summary>
/// Loads a remote image into mapObject's material.
/// </summary>
public class PicPlane : MonoBehaviour {

	public static PicPlane Instance = null;
	public UITexture mapObject;
	// Use this for initialization
	void Awake() {
		Instance = this;
	}
	void Start () {
	
	}

	public void SetTexImage(string path) {		
		StartCoroutine(wwwTexImage(path));
	}

	/// <summary>
	/// Waits for the download; on error only logs, leaving the old texture.
	/// </summary>
	private IEnumerator wwwTexImage(string path) {
		WWW www = new WWW(path);
		yield return www;

		if(www.error != null) {
			Debug.Log("wwwTexImage Load ERROR : path = " + path);			
			Debug.Log(www.error);
		}
		else
		{			
			if(mapObject != null)
			{
				mapObject.material.mainTexture = www.texture;
				// Made fully opaque once a texture is in place.
				mapObject.color = new Color(1,1,1,1);
			}
		}
	}

	public void FileDownload()
	{
		string url = string.Format("http://assets.sample.example/_upload/avatar_img/mobile/b/B0000009.png");
		StartCoroutine(FileDownloadProcess(url));
	}

	public IEnumerator FileDownloadProcess(string url) {
		WWW www = new WWW(url);
		
		yield return www;
		
		if(www.error != null) {
			Debug.Log("FileDownloadProcess Load ERROR : path = " + url);			
			Debug.Log(www.error);
		}
		else {
			if(mapObject != null)
			{
				mapObject.material.mainTexture = www.texture;
			}
		}
	}
}
