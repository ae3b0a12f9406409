using UnityEngine;

/// <summary>
/// Background music of the lobby. PlayBGM starts it, to loop for the given milliseconds.
/// </summary>
public class SoundBGM : MonoBehaviour
{
	public static SoundBGM Instance;

	public bool bPlaying;
	public float fRemain;

	void Awake()
	{
		Instance = this;
	}

	public void PlayBGM(ulong ulPlayTime)
	{
		bPlaying = true;
		fRemain = ulPlayTime / 1000.0f;
		Debug.Log("BGM " + SOUNDIDX.NS_LOBBY_BGM);
	}

	void Update()
	{
		if (!bPlaying)
			return;
		fRemain -= Time.deltaTime;
		if (fRemain <= 0)
			bPlaying = false;
	}
}
