/*
 * Component pairing a stGAMEROOMINFO value with a room index starting at -1.
 */
using UnityEngine;

public class ITEM_ROOM : MonoBehaviour {
	public	stGAMEROOMINFO	_stRoom;
	public	int				_nRoomIndex = -1;
}
