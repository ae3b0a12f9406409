/*
 * Holds one linked shop entry: what is bought and for how much, what is paid and how much, a store
 * code, a Unity object, and enable, show and pending-update flags.
 */
using UnityEngine;

public class LinkShopItemInfo
{
    public int active = -1;    //! CashShopInfo 참고
    public SHOP_ITEM buyItem = SHOP_ITEM.eHEART;
    public long buyMoney = 0;
    public SHOP_ITEM payItem = SHOP_ITEM.eCASH;
    public long payMoney = 0;
    public string szCode;      //! 스토어 인덱스
    
    public GameObject linkObject = null;

    public bool bEnable = false;
    public bool bShow = false;
    public bool bReadyUpdate = false;

    /// <summary>
    /// The constructor calls Reset, so a new entry starts with the same defaults as a reset one.
    /// </summary>
    public LinkShopItemInfo() { Reset(); }

    /// <summary>
    /// Reset leaves szCode and tempFindIndex unchanged.
    /// </summary>
    public void Reset()
    {
        active = -1;
        buyItem = SHOP_ITEM.eHEART;
        buyMoney = 0;
        payItem = SHOP_ITEM.eCASH;
        payMoney = 0;
        linkObject = null;

        bEnable = false;
        bShow = false;
        bReadyUpdate = false;
    }

    public int tempFindIndex;
}
