using UnityEngine;

/// <summary>
/// Sound effects of the block game, by index. Values 31 and 32 are the two voices of a new cross
/// bomb. The last one played is kept.
/// </summary>
public enum GAME_SOUNDIDX
{
	NS_BLOCK_PLACEMENT,
	NS_FEVER_BOMB,
	NS_CHANGE_BOMB,
	NS_CROSS_BOMB,
	NS_TYPE_BOMB,
	VS_CLICK_MISS,
	VS_HURRYUP,
}

public class GameSound : MonoBehaviour
{
	public static GameSound Instance;

	public GAME_SOUNDIDX lastPlayed;

	void Awake()
	{
		Instance = this;
	}

	/// <summary>Plays idx on channel nChannel after fDelay seconds, looping if bLoop.</summary>
	public void play(GAME_SOUNDIDX idx, float fDelay, bool bLoop, int nChannel)
	{
		lastPlayed = idx;
		Debug.Log("GameSound " + idx);
	}
}
