// Stand-in for the Android side of the app (the Java bridge): SMS, the web view, the camera and
// picture picker and the phone book. No phone here: each call is kept and printed, the camera and
// the album pick the file named by GAME_PICTURE, and the phone book answers with the contacts
// listed in GAME_CONTACTS.
using System;
using System.Collections.Generic;
using UnityEngine;

public class JavaCallTest
{
	public static JavaCallTest Instance = new JavaCallTest();

	public delegate void CallBackPhoneBookDB(string szData);
	public CallBackPhoneBookDB OnCallBackPhoneBookDB;
	public AndroidJavaObject activity;
	public string pictureLocalPath = string.Empty;
	public readonly List<string> sent = new List<string>();

	public JavaCallTest() { activity = new AndroidJavaObject(this); }

	void Do(string what) { sent.Add(what); Console.WriteLine("[phone] " + what); }

	public void JavaSMS(string msg) { Do("sms " + msg); }
	public void JavaOpenWeb(string url) { Do("open web " + url); }
	public void JavaWebShow(bool show) { Do("web view " + (show ? "shown" : "hidden")); }
	public void JavaWebPageClose(string value) { Do("web view closed"); }
	public void JavaCookieReset() { Do("cookies reset"); }
	public void JavaTakePhotoAction(string id) { Do("camera for " + id); Pick(); }
	public void JavaSelectPicture(string id) { Do("picture picker for " + id); Pick(); }

	/// <summary>The camera and the album give the picture file named by GAME_PICTURE; none set, none picked.</summary>
	void Pick() { pictureLocalPath = Environment.GetEnvironmentVariable("GAME_PICTURE") ?? string.Empty; }

	/// <summary>The Java activity: "GetContactDatas" hands the phone book (GAME_CONTACTS: contacts
	/// split by ';', each "N:name|P:number|E:email") to the callback, a contact a call.</summary>
	public class AndroidJavaObject
	{
		readonly JavaCallTest owner;
		public AndroidJavaObject(JavaCallTest owner) { this.owner = owner; }
		public void Call(string method, params object[] args)
		{
			owner.Do("activity " + method);
			if (method == "GetContactDatas" && owner.OnCallBackPhoneBookDB != null)
				foreach (string contact in (Environment.GetEnvironmentVariable("GAME_CONTACTS") ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
					owner.OnCallBackPhoneBookDB(contact);
		}
	}
}
