/*
 * One ante button in the make-room grid: it holds the ante amount and its text, and set_Default
 * gives it either a blue selected look or a grey, darkened unselected one.
 */
using UnityEngine;

public class ITEM_ANTI : MonoBehaviour {
	public	UISlicedSprite		ussBtnSkin;
	public	UILabel				ulMoney;
	public	UISprite			usGoldMark;
	public	long				_nAntiMoney = 0;
	public	string				_szAntiMoney = string.Empty;

	public	void		set_Default(bool bSet){
		if(bSet) {
			ussBtnSkin.spriteName = "b_makeblue";
			ulMoney.color = new Color(1, 1, 1, 200.0f/255.0f);
			usGoldMark.color = new Color(1, 1, 1, 255.0f/255.0f);
		}else {
			ussBtnSkin.spriteName = "b_blue_off";
			ulMoney.color = new Color(0.1f, 0.1f, 0.1f, 255.0f/255.0f);
			usGoldMark.color = new Color(0.5f, 0.5f, 0.5f, 255.0f/255.0f);
		}
	}
}
