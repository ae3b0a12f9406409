using UnityEngine;

/// <summary>
/// Entry for one recommended link; active -1 means not in use.
/// </summary>
public class LinkRecommendInfo {
	public int active = -1;	
	public RecommendListType itemType = RecommendListType.RLT_RULE_CLASSIC_PHOM;
	public string szName = string.Empty;
	public string szData = string.Empty;
	public bool isSelected = false;
	public GameObject linkObject = null;
	public bool bEnable = false;
	public bool bShow = false;
	public bool bReadyUpdate = false;
	public int tempFindIndex = -1;
	
	public LinkRecommendInfo() {
		Reset();
	}
	
	/// <summary>
	/// tempFindIndex and itemType keep their values across Reset.
	/// </summary>
	public void Reset() {
		active=-1;
		szName="";
		szData="";
		isSelected = false;
		linkObject = null;
		bEnable=false;
		bShow=false;
		bReadyUpdate=false;
	}
}
