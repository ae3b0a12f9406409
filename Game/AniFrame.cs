using UnityEngine;

/// <summary>
/// Plays a sprite's frames (prefix plus frame number) in turn: one cycle of frames nStart to nEnd
/// takes fCycleTime, then fWaitTime passes before the next cycle. nLoop -1 repeats for ever, 0
/// plays once, n plays n more times. AniTickMgr runs it once it is added with AddAni.
/// </summary>
public class AniFrame
{
	string _szPrefix = string.Empty;
	int _nFrames = 1;
	UISprite _spr;
	float _fCycleTime;
	float _fWaitTime;
	int _nLoop;
	bool _bReverse;
	bool _bHideEnd;
	float _fDelay;
	int _nStart;
	int _nEnd;
	bool _bHideWait;
	float _fElapsed;

	public void SetFrame(string szPrefix, int nFrames)
	{
		_szPrefix = szPrefix;
		_nFrames = nFrames;
	}

	public void Setting(UISprite spr, float fCycleTime, float fWaitTime, int nLoop, bool bReverse, bool bHideEnd = false)
	{
		_spr = spr;
		_fCycleTime = fCycleTime;
		_fWaitTime = fWaitTime;
		_nLoop = nLoop;
		_bReverse = bReverse;
		_bHideEnd = bHideEnd;
	}

	/// <summary>Starts after fDelay; nEnd past the last frame stops at the last frame.</summary>
	public void Start(float fDelay, int nStart, int nEnd, bool bHideDelay, bool bHideWait)
	{
		_fDelay = fDelay;
		_nStart = nStart;
		_nEnd = System.Math.Min(nEnd, _nFrames - 1);
		_bHideWait = bHideWait;
		_fElapsed = 0;
		if (bHideDelay && _spr != null)
			_spr.enabled = false;
	}

	/// <summary>Moves the animation on by fTime; false once it has ended.</summary>
	public bool Tick(float fTime)
	{
		if (_spr == null)
			return false;
		_fElapsed += fTime;
		float t = _fElapsed - _fDelay;
		if (t < 0)
			return true;
		float fPeriod = _fCycleTime + _fWaitTime;
		int nCycle = fPeriod > 0 ? (int)(t / fPeriod) : 0;
		if (_nLoop >= 0 && nCycle > _nLoop)
		{
			if (_bHideEnd)
				_spr.enabled = false;
			return false;
		}
		float tCycle = t - nCycle * fPeriod;
		if (tCycle >= _fCycleTime)
		{
			_spr.enabled = !_bHideWait;
			return true;
		}
		int nCount = _nEnd - _nStart + 1;
		int nFrame = System.Math.Min(nCount - 1, (int)(tCycle / _fCycleTime * nCount));
		_spr.spriteName = _szPrefix + (_bReverse ? _nEnd - nFrame : _nStart + nFrame);
		_spr.enabled = true;
		return true;
	}
}
