using UnityEngine;

/// <summary>
/// Sound effects by index. The last one played is kept.
/// </summary>
public class SOUND : MonoBehaviour
{
	public static SOUND Instance;

	public SOUNDIDX lastPlayed = SOUNDIDX.NS_MAX;

	void Awake()
	{
		Instance = this;
	}

	public void play(SOUNDIDX idx)
	{
		lastPlayed = idx;
		Debug.Log("SOUND " + idx);
	}
}
