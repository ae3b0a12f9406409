using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The text-message offers for hearts or coins, a StoreSmsItem row each.
/// </summary>
public class PANEL_SmsPop : MonoBehaviour
{
	public static PANEL_SmsPop Instance;

	public UIGrid ugItem;

	void Awake()
	{
		Instance = this;
		gameObject.SetActive(false);
	}

	public void Set_Info(List<stINFO_SMSONCASH> list, SHOP_ITEM eItem)
	{
		gameObject.SetActive(true);
		LogicHelper.DestroyChildren(ugItem.transform);
		for (int i = 0; i < list.Count; i++)
		{
			GameObject obj = NGUITools.AddChild(ugItem.gameObject, null);
			obj.name = "ITEM_SMS" + i;
			obj.AddComponent<StoreSmsItem>().Set_Info(list[i], eItem == SHOP_ITEM.eHEART ? "HEART" : "COIN");
		}
		ugItem.Reposition();
	}

	void OnClose()
	{
		gameObject.SetActive(false);
	}
}
