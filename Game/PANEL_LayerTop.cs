/*
 * Drives the top bar, which shows cash, coin, level and experience. Cash comes from one of two
 * sources. When countryCode equals NATIONAL_CODE or the platform is not mobile, it is read from
 * the cash server through webShop and kept in gPTBuffer.myCashMoney. Otherwise it is built from
 * the login reply's two game-money fields. Update watches webShop's start and end flags, and
 * UpdateCashCheck then stores the balance or asks again. The buy buttons either switch the store
 * tab or open SCStore. When no country code is known yet, the store is opened only after a lookup,
 * which calls back ChangeShopScene or CallShopFailed by name.
 */
using UnityEngine;

public class PANEL_LayerTop : MonoBehaviour
{

    public static PANEL_LayerTop Instance;

    public UILabel ulCash;
    public UILabel ulCoin;
    public UILabel ulLevel;
    public UILabel ulExp;
    public UISlicedSprite ussExpBar;

    /// <summary>
    /// Store mode held while the country-code lookup runs; ChangeShopScene applies it.
    /// </summary>
    SHOP_ITEM reserveStoreMode;
    /// <summary>
    /// Failed cash replies in a row; RefreshOnCash and each success set it back to 0.
    /// </summary>
    private int nGetOnCashCnt = 0;
    private static long lCash;
    private static long lCoin;
    /// <summary>
    /// Static values start at level 1 and 1%, and Reset draws them before any SetLevel call.
    /// </summary>
    private static int iLevel = 1;
    private static int iLevelExp = 1;
    /// <summary>
    /// Becomes true after a successful cash read and then stops Start, CallShopScene and
    /// CallShopFailed from reading again.
    /// </summary>
    private static bool bRefreshOnCash = false;


    void Awake() {
        Instance = this;
    }

    void Start()
    {
        // Draws the cached values at once, before any lookup or cash reply comes in.
        Reset();

        if (gPTBuffer.countryCode.Length == 0) {
            // Callback names are passed as strings, so renaming CallShopScene or CallShopFailed
            // breaks the lookup; the branch below still runs at once with the current code.
            webContryCode.Instance.Get_ContryCode(gameObject, "CallShopScene", "CallShopFailed", gPTBuffer.stMyInfo.szIp, true);
        }

        // 한국 또는 안드로이드 일 때
        if (gPTBuffer.countryCode.Equals(gPTBuffer.NATIONAL_CODE) || (gPTBuffer.isPlatformMobile() == false))
        {
            string szSceneName = gPTBuffer.LastSceneName();
            // Coming from the store or login forces a new read even if one already succeeded.
            if (szSceneName.Equals("SCStore") || szSceneName.Equals("SCLogin")) bRefreshOnCash = false;

            // 오픈마켓의 캐쉬 잔액정보 가져옴
            if (bRefreshOnCash == false) RefreshOnCash();
        }
        // 해외 IOS 일 때
        else
        {
            // Combines the login reply's high and low game-money fields through __INT64.
            lCash = gPTBuffer.__INT64(gPTBuffer.INFO_CONNECT.stMYINFO.nGAMEMONEY_H, gPTBuffer.INFO_CONNECT.stMYINFO.nGAMEMONEY_L);
            ulCash.text = gPTBuffer.GetMoneyString(lCash);
        }
    }

    void Reset()
    {
        if (gPTBuffer.countryCode.Equals(gPTBuffer.NATIONAL_CODE) || (gPTBuffer.isPlatformMobile() == false))
        {
            ulCash.text = gPTBuffer.GetMoneyString(gPTBuffer.myCashMoney);
        }
        else
        {
            lCash = gPTBuffer.__INT64(gPTBuffer.INFO_CONNECT.stMYINFO.nGAMEMONEY_H, gPTBuffer.INFO_CONNECT.stMYINFO.nGAMEMONEY_L);
            ulCash.text = gPTBuffer.GetMoneyString(lCash);
        }

        ulCoin.text = gPTBuffer.GetMoneyString(lCoin);

        // SetLevel clamps the values again and rewrites the statics.
        SetLevel(iLevel, iLevelExp);
    }


    /// <summary>
    /// Success callback of the lookup started in Start; it repeats Start's cash branch now that the
    /// code may be set.
    /// </summary>
    void CallShopScene()
    {
        // 한국 또는 안드로이드 일 때
        if (gPTBuffer.countryCode.Equals(gPTBuffer.NATIONAL_CODE) || (gPTBuffer.isPlatformMobile() == false))
        {
            // 오픈마켓의 캐쉬 잔액정보 가져옴
            if (bRefreshOnCash == false) RefreshOnCash();
        }
        // 해외 IOS 일 때
        else
        {
            lCash = gPTBuffer.__INT64(gPTBuffer.INFO_CONNECT.stMYINFO.nGAMEMONEY_H, gPTBuffer.INFO_CONNECT.stMYINFO.nGAMEMONEY_L);
            ulCash.text = gPTBuffer.GetMoneyString(lCash);
        }
    }

    /// <summary>
    /// Success callback of ChangeStoreScene's lookup; it applies the reserved mode and then loads
    /// the store.
    /// </summary>
    void ChangeShopScene()
    {
        StoreInterface.StoreOpenMode = reserveStoreMode;
        gPTBuffer.SceneStore();
    }

    /// <summary>
    /// Failure callback for both lookups; it only refreshes cash, so a buy button pressed before
    /// the failure opens no store.
    /// </summary>
    void CallShopFailed()
    {
        // 한국 또는 안드로이드 일 때
        if (gPTBuffer.countryCode.Equals(gPTBuffer.NATIONAL_CODE) || (gPTBuffer.isPlatformMobile() == false))
        {
            // 오픈마켓의 캐쉬 잔액정보 가져옴
            if (bRefreshOnCash == false) RefreshOnCash();
        }
        // 해외 IOS 일 때
        else
        {
            lCash = gPTBuffer.__INT64(gPTBuffer.INFO_CONNECT.stMYINFO.nGAMEMONEY_H, gPTBuffer.INFO_CONNECT.stMYINFO.nGAMEMONEY_L);
            ulCash.text = gPTBuffer.GetMoneyString(lCash);
        }
    }

    void Update()
    {
        // Both flags are cleared before handling, so each reply is processed once.
        if (webShop.Instance.oncashStart && webShop.Instance.oncashEnd)
        {
            webShop.Instance.oncashStart = false;
            webShop.Instance.oncashEnd = false;
            UpdateCashCheck();
        }
    }

    private void UpdateCashCheck()
    {
        if (webShop.Instance.getOnCashOK == 1) { // okay
            nGetOnCashCnt = 0;
            bRefreshOnCash = true;
            gPTBuffer.bGetOncashFailed = false;
            // Stored before SetCash, because in this branch SetCash shows myCashMoney and ignores
            // its argument.
            gPTBuffer.myCashMoney = webShop.Instance.OnCash;
            // 한국 또는 안드로이드 일 때
            if (gPTBuffer.countryCode.Equals(gPTBuffer.NATIONAL_CODE) || (gPTBuffer.isPlatformMobile() == false))
            {
                SetCash(webShop.Instance.OnCash);
            }
        }
        else { // etc

            // Every failed reply asks again at once; after the fourth failure in a row (count 4 >
            // 3) bGetOncashFailed is set, but the requests go on.
            nGetOnCashCnt++;
            if (nGetOnCashCnt > 3) {
                gPTBuffer.bGetOncashFailed = true;
            }

            webShop.Instance.Get_OnCash();
        }
    }

    void OnBuyCash()
    {
        // 상점에 있을 경우
        if (Application.loadedLevelName.Equals("SCStore")) {
            // Already in the store: the tab is reset only when the mode really changes.
            if (StoreInterface.StoreOpenMode != SHOP_ITEM.eCASH) {
                StoreInterface.StoreOpenMode = SHOP_ITEM.eCASH;
                StoreInterface.Instance.ResetOpenMode();
            }
        }
        else
        {
            // Any active game socket is ended before leaving for the store.
            if (GameSocket.isActive) GameSocket.End();

            ChangeStoreScene(SHOP_ITEM.eCASH);
        }
    }

    void OnBuyCoin()
    {
        // 상점에 있을 경우
        if (Application.loadedLevelName.Equals("SCStore")) {
            if (StoreInterface.StoreOpenMode != SHOP_ITEM.eCOIN) {
                StoreInterface.StoreOpenMode = SHOP_ITEM.eCOIN;
                StoreInterface.Instance.ResetOpenMode();
            }
        }
        else
        {
            if (GameSocket.isActive) GameSocket.End();

            ChangeStoreScene(SHOP_ITEM.eCOIN);
        }
    }
	
	// giving fresh cash data to gPTBuffer from cash server
	public void RefreshOnCash()
	{		
        // Clears the flags before the request so Update cannot act on an old reply.
        nGetOnCashCnt = 0;
		webShop.Instance.oncashStart = false;
		webShop.Instance.oncashEnd = false;
		webShop.Instance.userID = gPTBuffer.szLoginID;
		webShop.Instance.sessionID = gPTBuffer.szLoginPW;
		webShop.Instance.Get_OnCash();
	}
	
    /// <summary>
    /// In the NATIONAL_CODE or non-mobile branch the argument is ignored and lCash is left as it
    /// was; only the other branch stores it.
    /// </summary>
    public void SetCash(long cash) {
        if (gPTBuffer.countryCode.Equals(gPTBuffer.NATIONAL_CODE) || (gPTBuffer.isPlatformMobile() == false))
        {
            ulCash.text = gPTBuffer.GetMoneyString(gPTBuffer.myCashMoney);
        }
        else
        {
            lCash = cash;
            ulCash.text = gPTBuffer.GetMoneyString(cash);
        }
    }

    public void SetCoin(long coin) {
        lCoin = coin;
        ulCoin.text = gPTBuffer.GetMoneyString(coin);
    }

    /// <summary>
    /// Example: level 0 and exp 150 become 1 and 100, so the bar is 120 wide and shows "100%"; exp
    /// 1 gives a width of 21.
    /// </summary>
    public void SetLevel(int level, int exp) {
        if (level < 1) level = 1; if (exp < 1) exp = 1; if (exp > 100) exp = 100;
        
        iLevel = level;
        iLevelExp = exp;

        ulLevel.text = level.ToString();
        ussExpBar.transform.localScale = new Vector3(20 + exp, 25, 1);
        ulExp.text = exp.ToString() + "%";
    }

    /// <summary>
    /// Returns lCash, which is set only on the non-national mobile paths.
    /// </summary>
    public long GetCash() { return lCash; }
    public long GetCoin() { return lCoin; }



    /// <summary>
    /// Opens the store at once when a country code is known; otherwise the mode is reserved and the
    /// store opens only if the lookup succeeds.
    /// </summary>
    public void ChangeStoreScene(SHOP_ITEM mode)
    {
        // 이미 주소를 구했을경우
        if (gPTBuffer.countryCode.Length > 0) {
            StoreInterface.StoreOpenMode = mode;
            gPTBuffer.SceneStore();
        }
        // 불러와야 할 경우
        else {
            // 일단 예약을 잡고
            reserveStoreMode = mode;
            webContryCode.Instance.Get_ContryCode(gameObject, "ChangeShopScene", "CallShopFailed", gPTBuffer.stMyInfo.szIp, true);
        }
    }
}
