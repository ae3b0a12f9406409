/*
 * Component storing an avatar index, a current-avatar flag and code.
 */
using UnityEngine;

public class ITEM_AVT : MonoBehaviour {
	public 	int			_nAvtIndex;
	public	bool		_bCurMyAvt  = false;
	public	string		_szAvtCode = string.Empty;
}
