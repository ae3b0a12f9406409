using UnityEngine;

/// <summary>
/// Keys of the settings kept on the device.
/// </summary>
public enum CONFIGIDX
{
	LANGUAGE,
	PHONEBOOK_DATA,
}

/// <summary>
/// Settings kept on the device between runs, stored through PlayerPrefs under the key's name.
/// </summary>
public class Config
{
	public static int getInt(CONFIGIDX idx)
	{
		return PlayerPrefs.GetInt(idx.ToString(), 0);
	}

	public static string getString(CONFIGIDX idx)
	{
		return PlayerPrefs.GetString(idx.ToString(), string.Empty);
	}

	public static void setString(CONFIGIDX idx, string value)
	{
		PlayerPrefs.SetString(idx.ToString(), value);
		PlayerPrefs.Save();
	}
}
