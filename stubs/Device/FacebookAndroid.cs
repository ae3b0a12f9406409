// Stand-in for the Facebook plug-in on the phone: no Facebook here, so it only keeps whether it
// was set up and logged in.
public class FacebookAndroid
{
	public static string appId;
	public static bool loggedIn;

	public static void init(string facebookAppId) { appId = facebookAppId; }
	public static void logout() { loggedIn = false; }
}
