/*
 * Shows a spinning loading sprite where an app icon will appear. Start hides the icon and starts
 * the spinner, and Update turns it until utAppIcon is enabled, then hides it and stops.
 */
using UnityEngine;

public class APPInfoIcon : MonoBehaviour 
{
	public	string		gameCode;
	public	string		iconURL;
	public	string		identifier;
	public	string		marketURL;
	public	string		linkShareApp;
	public	string		iTuneURL;
	public	bool		bOpen;

	public	UISprite		usLoading;
	public	UITexture		utAppIcon;
	public	UILabel			ulMsg;

	private	int			actionMode;
	private	float		frameTick;
	
	private	void 	Awake () 
	{
		gameCode	= string.Empty;
		iconURL		= string.Empty;
		identifier	= string.Empty;
		marketURL	= string.Empty;
		linkShareApp= string.Empty;
		iTuneURL	= string.Empty;
		bOpen		= true;
	}
	
	void 	Start() 
	{
		utAppIcon.enabled = false;
		usLoading.enabled = true;
		actionMode = 1;
	}

	void 	Update () 
	{
		if(actionMode == 0)		return;

		frameTick += Time.deltaTime;
		// Allows one step per 0.05 s: 20 steps of 5 degrees, so about 100 degrees of spin per
		// second.
		if(frameTick < 0.05f)	return;
		frameTick = 0;

		if(utAppIcon.enabled) {
			usLoading.enabled = false;
			actionMode = 0;
		}else {
			usLoading.transform.Rotate(new Vector3(0, 0, 1)*-5);
		}
	}
}
