/*
 * Component storing a single channel index, which starts at -1.
 */
using UnityEngine;

public class ITEM_CHANNEL : MonoBehaviour {

	public	int		_nChannelIndex = -1;

}
