/*
 * Component that only stores a checked flag and name, phone and email strings.
 */
using UnityEngine;

public class ITEM_ADDNAME : MonoBehaviour 
{
	public	bool		_bIsChecked = false;
	public	string		_szName = string.Empty;
	public	string		_szPhoneNumber = string.Empty;
	public	string		_szEmail = string.Empty;
}
