/*
 * On Awake, keeps the screen awake, resets shared buffers and caches, loads the saved language and
 * starts Facebook.
 */
using UnityEngine;

public class SystemSetEnviroment : MonoBehaviour
{
	void Awake()
	{
		Screen.sleepTimeout = -1;

		gPTBuffer.Initialize();
		AnyTexCache.TexListReset();

		gPTBuffer.curLanguage = (LANGUAGE)Config.getInt(CONFIGIDX.LANGUAGE);
		
		FacebookAndroid.init( gPTBuffer.FacebookAppId );
	}
	
	void Start ()
	{
	}
}
