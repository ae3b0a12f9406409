/*
 * Runs in-app purchases as two state machines that Update advances once per frame: one for iOS,
 * driven by eIAPStep, and one for Android, driven by eIABStep. Each step waits for an event field
 * set on a listener (StoreKitEventListener.IAPEvent or GoogleIABEventListener.IABEvent), resets
 * that field to none when it handles it, and moves to another step, so each event is handled once.
 * On Android, a purchase result leads to a hidden web request for server receipt confirmation and
 * then to consuming the product. Purchases left unconfirmed stay in the listener's purchasesList,
 * and the pending-billing check retries them. Progress and failures go to PANEL_BuyProgress, while
 * ulIAPState keeps a rolling log of status lines.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class StoreAppleIAP : MonoBehaviour 
{
	/// <summary>
	/// Awake sets this to the last instance that awoke, and other code reaches the store through
	/// it.
	/// </summary>
	public static StoreAppleIAP Instance = null;


	public UILabel ulIAPState;

	bool bIsIAPStart = false;
	/// <summary>
	/// Rolling buffer behind ulIAPState, which SetIAPState caps at nine lines.
	/// </summary>
	List<string> lIAPStatemsg = new List<string>();

	/// <summary>
	/// Static and public, so any class can change the iOS step; while it is NONE, processIAP does
	/// nothing.
	/// </summary>
	public static IAP_STEP eIAPStep = IAP_STEP.NONE;
	
	/// <summary>
	/// A deadline measured in fSysTime at which Update blanks the label; 0 means no clear is
	/// pending.
	/// </summary>
	float fIAPStateClearTime = 0.0f;

	int[] moneyIconIndex;


	bool bIsSandBox = true;

	/// <summary>
	/// A deadline for the server receipt confirmation, set to fSysTime plus 60 seconds; 0 turns off
	/// the timeout check.
	/// </summary>
	float fEvtaniaConfirmTime = 0.0f;

	/// <summary>
	/// Rebuilds the label text from scratch on each call. Below nine stored lines the message is
	/// just appended; at nine, the oldest line is dropped first, so the label shows at most the
	/// nine newest lines, each ending in a newline. With no label assigned, the message is not even
	/// stored.
	/// </summary>
	public void SetIAPState(string msg)
	{
		if(ulIAPState != null)
		{
			ulIAPState.text = string.Empty;

			if(lIAPStatemsg.Count < 9)
			{
				lIAPStatemsg.Add(msg);
				for(int i=0; i<lIAPStatemsg.Count; i++)
				{
					ulIAPState.text += ( lIAPStatemsg[i] + "\n");
				}
			}
			else
			{
				lIAPStatemsg.RemoveAt(0);
				lIAPStatemsg.Add(msg);
				for(int i=0; i<lIAPStatemsg.Count; i++)
				{
					ulIAPState.text += ( lIAPStatemsg[i] + "\n");
				}
			}
		}
	}

	public void SetIAPStateClear()
	{
		// Empties the buffer now, but Update blanks the label only five seconds later; for
		// example, called at fSysTime 12.0, the label clears on the first frame after 17.0.
		lIAPStatemsg.Clear();
		fIAPStateClearTime = fSysTime + 5.0f;
	}

	public void SendTransactionId(string id)
	{
		// Hands the id to the store socket layer to be saved and changes no local state.
		StoreSocketProcess.Instance.PP_SaveTransaction(1, id);
	}

	public void SetReadyIAPPayment(bool onOff)
	{
		// Only this method sets bReadyIAPPayment, and OnBuyCashIAP refuses to buy while it is
		// false.
		bReadyIAPPayment = onOff;
	}
	
	
	void Awake()
	{
		Instance = this;


		moneyIconIndex = new int[8];
		moneyIconIndex[0]= 50;
		moneyIconIndex[1]= 100;
		moneyIconIndex[2]= 200;
		moneyIconIndex[3]= 500;
		moneyIconIndex[4]= 600;
		moneyIconIndex[5]= 1000;
		moneyIconIndex[6]= 2000;
		moneyIconIndex[7]= 5000;
	}
	
	// Use this for initialization
	void Start () 
	{
		//IAP 대상 국가거나 테스트 국가일 경우 IAP시작..
		if(gPTBuffer.isPlatformIOS() == true
		   && gPTBuffer.countryCode.Equals(gPTBuffer.NATIONAL_CODE) == false)
		{
			// Each platform flag needs both the matching platform and a country code other than
			// NATIONAL_CODE; if either is missing, that machine's process method returns at once
			// on every frame.
			bIsIAPStart = true;
		}


		//IAB 대상 국가거나 테스트 국가일 경우 IAB시작..
		if(gPTBuffer.isPlatformAndroid() == true
		   && gPTBuffer.countryCode.Equals(gPTBuffer.NATIONAL_CODE) == false)
		{
			bIsIABStart = true;
		}
		
		
		StoreInterface.Instance.ResetOpenMode();


		ulIAPState.text = string.Empty;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Time.deltaTime is scaled time, so every deadline measured against fSysTime pauses while
		// Time.timeScale is 0.
		fSysTime += Time.deltaTime;

		// The nonzero test stops a cleared deadline of 0 from firing on every frame.
		if(fIAPStateClearTime != 0.0f && fIAPStateClearTime < fSysTime)
		{
			if(ulIAPState != null)
			{
				ulIAPState.text = string.Empty;
			}

			fIAPStateClearTime = 0.0f;
		}

		// Both machines run every frame, and each returns at once unless its platform flag is set
		// and its step is not NONE.
		processIAP();
		processIAB();
	}

	/// <summary>
	/// Product loading ends in PENDING_TRANSACTION_CHECK, which has no action here, and a purchase
	/// result ends in NONE. The confirmation step ends either on a listener event or when its
	/// deadline passes.
	/// </summary>
	void processIAP()
	{
		if(bIsIAPStart == false)
		{
			return;
		}


		if(eIAPStep == IAP_STEP.NONE)
		{
			return;
		}

		if(eIAPStep == IAP_STEP.IAP_PRODUCT_DATA_WAIT)
		{
			// At most one of the two product events can match per frame, because a match resets
			// IAPEvent before the next test.
			if(StoreKitEventListener.IAPEvent == IAP_EVENT.IAP_PRODUCT_IDENTIFIERS_FAILED)
			{
				StoreKitEventListener.IAPEvent = IAP_EVENT.IAP_EVENT_NONE;

				eIAPStep = IAP_STEP.NONE;

				// Show, AddMsg and Hide all run in the same frame just to post the failure
				// message.
				PANEL_BuyProgress.Instance.Show();
				PANEL_BuyProgress.Instance.AddMsg(LTEXTMSG.get(LTEXTMSGIDX.IAP_FAILED_REC_ITEMLIST));
				PANEL_BuyProgress.Instance.Hide();

				// Leaves OnBuyCashIAP refusing purchases until products load.
				bReadyIAPProduct = false;

				PANLoading.Instance.EnableWindow(false);
			}





			if(StoreKitEventListener.IAPEvent == IAP_EVENT.IAP_PRODUCT_IDENTIFIERS_SUCCESS)
			{
				StoreKitEventListener.IAPEvent = IAP_EVENT.IAP_EVENT_NONE;


				// The step stays here until some code outside this branch changes eIAPStep.
				eIAPStep = IAP_STEP.PENDING_TRANSACTION_CHECK;


				bReadyIAPProduct = true;

				PANLoading.Instance.EnableWindow(false);
			}
		}
		else//인앱 시스템이 초기화가 되었으므로, IAP 결과처리 가능...
		if(eIAPStep == IAP_STEP.PENDING_TRANSACTION_CHECK)
		{
		}
		else
		if(eIAPStep == IAP_STEP.IAP_PURCHASE_RESULT_WAIT)//IAP 결과 체크
		{
			// Success leaves the progress panel open, while failure and cancel hide it.
			if(StoreKitEventListener.IAPEvent == IAP_EVENT.IAP_PURCHASE_SUCCESS)//구입 단계에서 성공 했을 경우...
			{
				StoreKitEventListener.IAPEvent = IAP_EVENT.IAP_EVENT_NONE;
				eIAPStep = IAP_STEP.NONE;

				PANEL_BuyProgress.Instance.AddMsg(LTEXTMSG.get(LTEXTMSGIDX.IAP_SUCCESS_PURCHASE));
			}
			if(StoreKitEventListener.IAPEvent == IAP_EVENT.IAP_PURCHASE_FAILED)
			{
				StoreKitEventListener.IAPEvent = IAP_EVENT.IAP_EVENT_NONE;
				eIAPStep = IAP_STEP.NONE;
				PANEL_BuyProgress.Instance.AddMsg(LTEXTMSG.get(LTEXTMSGIDX.IAP_FAILED_PURCHASE));
				PANEL_BuyProgress.Instance.Hide();
			}
			if(StoreKitEventListener.IAPEvent == IAP_EVENT.IAP_PURCHASE_USER_CANCELLED)
			{
				StoreKitEventListener.IAPEvent = IAP_EVENT.IAP_EVENT_NONE;
				eIAPStep = IAP_STEP.NONE;
				PANEL_BuyProgress.Instance.AddMsg(LTEXTMSG.get(LTEXTMSGIDX.IAP_CANCELLED_PURCHASE));
				PANEL_BuyProgress.Instance.Hide();
			}
		}
		else if(eIAPStep == IAP_STEP.EVTANIA_RECEIPT_VALID_WAIT)
		{
			// The timeout is checked before the events, so a confirmation that arrives in the same
			// frame the deadline passes is thrown away when IAPEvent is reset.
			if(fEvtaniaConfirmTime != 0.0f && fEvtaniaConfirmTime < fSysTime)
			{
				fEvtaniaConfirmTime = 0.0f;
				
				StoreKitEventListener.IAPEvent = IAP_EVENT.IAP_EVENT_NONE;
				
				eIAPStep = IAP_STEP.NONE;
				
				PANEL_BuyProgress.Instance.Hide();
				
				JavaCallTest.Instance.JavaWebPageClose(string.Empty);
			}



			if(StoreKitEventListener.IAPEvent == IAP_EVENT.IAP_CONFIRM_SUCCESS)
			{
				fEvtaniaConfirmTime = 0.0f;

				PANEL_BuyProgress.Instance.AddMsg(LTEXTMSG.get(LTEXTMSGIDX.IAP_SUCCESS_CONFIRM_RECEIPT_EVTANIA));
				PANEL_BuyProgress.Instance.Hide();
				
				StoreKitEventListener.IAPEvent = IAP_EVENT.IAP_EVENT_NONE;
				eIAPStep = IAP_STEP.NONE;
				
				StoreSocketProcess.Instance.PP_RefreshMiniUserInfo();
				
				// The NONE set just above is replaced at once by PENDING_TRANSACTION_CHECK, the
				// same step a successful product load reaches.
				eIAPStep = IAP_STEP.PENDING_TRANSACTION_CHECK;
			}
			if(StoreKitEventListener.IAPEvent == IAP_EVENT.IAP_CONFIRM_FAILED)
			{
				fEvtaniaConfirmTime = 0.0f;
				StoreKitEventListener.IAPEvent = IAP_EVENT.IAP_EVENT_NONE;
				eIAPStep = IAP_STEP.NONE;
				PANEL_BuyProgress.Instance.AddMsg(LTEXTMSG.get(LTEXTMSGIDX.IAP_FAILED_CONFIRM_RECEIPT));
				PANEL_BuyProgress.Instance.Hide();
			}

			if(StoreKitEventListener.IAPEvent == IAP_EVENT.IAP_CONFIRM_ALREADY_DONE)
			{
				fEvtaniaConfirmTime = 0.0f;
				PANEL_BuyProgress.Instance.AddMsg(LTEXTMSG.get(LTEXTMSGIDX.IAP_ALREADY_CONFIRM_RECEIPT));
				PANEL_BuyProgress.Instance.Hide();
				
				StoreKitEventListener.IAPEvent = IAP_EVENT.IAP_EVENT_NONE;
				eIAPStep = IAP_STEP.NONE;
				
				eIAPStep = IAP_STEP.PENDING_TRANSACTION_CHECK;
			}

			if(StoreKitEventListener.IAPEvent == IAP_EVENT.IAP_CONFIRM_ERROR)
			{
				fEvtaniaConfirmTime = 0.0f;
				PANEL_BuyProgress.Instance.AddMsg(LTEXTMSG.get(LTEXTMSGIDX.IAP_ALREADY_CONFIRM_RECEIPT));
				PANEL_BuyProgress.Instance.Hide();

				StoreKitEventListener.IAPEvent = IAP_EVENT.IAP_EVENT_NONE;
				eIAPStep = IAP_STEP.NONE;
			}
		}
	}

	/// <summary>
	/// Walks the Android steps: init, inventory query, consuming leftover purchases, checking
	/// unconfirmed purchases, purchase result, server confirmation and final consume. CONSUME_REQ
	/// and CONSUME_WAIT alternate until lNeedConsumePurchase is empty. After a final consume
	/// succeeds, the machine goes back to PENDING_BILLING_CHECK to take the next unconfirmed
	/// purchase.
	/// </summary>
	void processIAB()
	{
		if(bIsIABStart == false)
		{
			return;
		}
		
		
		if(eIABStep == IAB_STEP.NONE)
		{
			return;
		}

		if(eIABStep == IAB_STEP.IAB_INIT_WAIT)
		{
			if(GoogleIABEventListener.IABEvent == IAB_EVENT.IAB_INIT_SUCCESS)//인앱이 성공적으로 만들어졌다!
			{
				GoogleIABEventListener.IABEvent = IAB_EVENT.NONE;
				eIABStep = IAB_STEP.NONE;

				bReadyIABBilling = true;

				// A successful init immediately queries inventory for every id in
				// lIABProductIdList.
				eIABStep = IAB_STEP.IAB_QUERY_INVENTORY_WAIT;

				string[] productIdArr = lIABProductIdList.ToArray();
				GoogleIAB.queryInventory(productIdArr);

				PANLoading.Instance.EnableWindow(false);
			}



			if(GoogleIABEventListener.IABEvent == IAB_EVENT.IAB_INIT_FAIL)//인앱 빌링을 사용할 수 없단다.ㅠㅠ-.-ㅋ
			{
				GoogleIABEventListener.IABEvent = IAB_EVENT.NONE;
				eIABStep = IAB_STEP.NONE;

				// bReadyIABBilling stays false after an init failure, so OnBuyCashIAB keeps
				// refusing.
				PANLoading.Instance.EnableIAPShow(false);

				bReadyIABBilling = false;
				PANEL_BuyProgress.Instance.Show();
				PANEL_BuyProgress.Instance.AddMsg("Failed to initialize In App Billing.");
				PANEL_BuyProgress.Instance.Hide();
			}
		}
		else
		if(eIABStep == IAB_STEP.IAB_QUERY_INVENTORY_WAIT)
		{
			if(GoogleIABEventListener.IABEvent == IAB_EVENT.IAB_INVENTORY_SUCCESS)//보유한 상품 리스트를 받았다.
			{
				GoogleIABEventListener.IABEvent = IAB_EVENT.NONE;
				eIABStep = IAB_STEP.NONE;
				
				if(GoogleIABEventListener.purchasesList.Count > 0)//영수증 서버 검증을 하지 못한 구매내역이 존재...
				{
					// processIAB has no branch for this step, so it stays idle here until eIABStep
					// is set from outside this method.
					eIABStep = IAB_STEP.IAB_PENDING_BILLING_REQ_WAIT;

					lIABPendingOrderid.Clear();

					for(int i=0; i<GoogleIABEventListener.purchasesList.Count; i++)
					{
						string tOrderid =  GoogleIABEventListener.purchasesList[i].orderId;
				
						// Only the part after the first dot is kept; for example, the order id
						// "A.B.C" stores "B", and an id with no dot is skipped.
						string[] vals = tOrderid.Split('.');
						if(vals.Length > 1)
						{
							stINFO_STRING p = new stINFO_STRING();
							p.szVALUE = vals[1];
							lIABPendingOrderid.Add(p);
						}
					}

					// The server check runs on the collected order-id parts.
					StoreSocketProcess.Instance.PP_IABPendingCheck();
				}
				else//다 처리된 단계...
				{

				}

			}

			if(GoogleIABEventListener.IABEvent == IAB_EVENT.IAB_INVENTORY_FAIL)
			{
				GoogleIABEventListener.IABEvent = IAB_EVENT.NONE;
				eIABStep = IAB_STEP.NONE;
				
				bReadyIABBilling = false;
				PANEL_BuyProgress.Instance.Show();
				PANEL_BuyProgress.Instance.AddMsg("Failed to load inventory.");	//보유한 상품 리스트 불러오기에 실패
				PANEL_BuyProgress.Instance.Hide();
			}
		}
		else
		if(eIABStep == IAB_STEP.IAB_PENDING_BILLING_CONSUME_REQ)
		{
			// This step does not wait for an event: it shows a spinner if none is shown and then
			// either starts the next consume or moves on.
			if(!PANLoading.Instance.gameObject.activeSelf)
				PANLoading.Instance.EnableShow(LOADING_TYPE.ONLY_CIRCLE, true);

			GoogleIABEventListener.IABEvent = IAB_EVENT.NONE;
			eIABStep = IAB_STEP.NONE;

			// With nothing left to consume, it goes to PENDING_BILLING_CHECK if unconfirmed
			// purchases remain, and otherwise closes the loading window.
			if(lNeedConsumePurchase.Count <= 0)
			{
				if(GoogleIABEventListener.purchasesList.Count > 0)//영수증 서버 검증을 하지 못한 구매내역이 존재...
				{
					eIABStep = IAB_STEP.IAB_PENDING_BILLING_CHECK;
					PANEL_BuyProgress.Instance.Show();
					PANEL_BuyProgress.Instance.AddMsg(LTEXTMSG.get(LTEXTMSGIDX.IAP_START_PENDING_PUR));
				}
				else//다 처리된 단계...
				{
					PANLoading.Instance.EnableWindow(false);
				}
			}
			else
			{
				eIABStep = IAB_STEP.IAB_PENDING_BILLING_CONSUME_WAIT;
				// Consumes one purchase per round, always the head of the list; with three
				// entries, this takes three REQ/WAIT rounds.
				GoogleIAB.consumeProduct(lNeedConsumePurchase[0].productId);
			}
		}
		else
		if(eIABStep == IAB_STEP.IAB_PENDING_BILLING_CONSUME_WAIT)
		{
			// Success and failure are treated alike: the head is dropped either way, so a failed
			// consume is not retried here.
			if(GoogleIABEventListener.IABEvent == IAB_EVENT.IAB_PURCHASE_SUCCESS || GoogleIABEventListener.IABEvent == IAB_EVENT.IAB_PURCHASE_FAILED)
			{
				GoogleIABEventListener.IABEvent = IAB_EVENT.NONE;
				eIABStep = IAB_STEP.NONE;

				if(lNeedConsumePurchase.Count > 0)
				{
					lNeedConsumePurchase.RemoveAt(0);
				}

				// CONSUME_REQ runs on the next frame, because the branches form a single else-if
				// chain.
				eIABStep = IAB_STEP.IAB_PENDING_BILLING_CONSUME_REQ;
			}
		}
		else
		if(eIABStep == IAB_STEP.IAB_PENDING_BILLING_CHECK)
		{
			if(GoogleIABEventListener.purchasesList.Count > 0)//영수증 서버 검증을 하지 못한 구매내역이 존재...
			{
				// Takes the first unconfirmed purchase and sets the success event itself, so on
				// the next frame PURCHASE_RESULT_WAIT runs the same confirmation path used for a
				// new purchase.
				curIABpurchase = GoogleIABEventListener.purchasesList[0];
				GoogleIABEventListener.curPurchase = curIABpurchase;

				PANEL_BuyProgress.Instance.Show();
				PANEL_BuyProgress.Instance.AddMsg(LTEXTMSG.get(LTEXTMSGIDX.IAP_START_PENDING_PUR));

				eIABStep = IAB_STEP.IAB_PURCHASE_RESULT_WAIT;
				GoogleIABEventListener.IABEvent = IAB_EVENT.IAB_PURCHASE_SUCCESS;
			}
			else//다 처리된 단계...
			{
				// Nothing is left, so the pending cycle ends and the panel is hidden.
				eIABStep = IAB_STEP.NONE;
				GoogleIABEventListener.IABEvent = IAB_EVENT.NONE;
				PANEL_BuyProgress.Instance.Hide();
			}
		}
		else
		if(eIABStep == IAB_STEP.IAB_PURCHASE_RESULT_WAIT)
		{
			if(GoogleIABEventListener.IABEvent == IAB_EVENT.IAB_PURCHASE_SUCCESS)
			{
				GoogleIABEventListener.IABEvent = IAB_EVENT.NONE;
				eIABStep = IAB_STEP.NONE;

				// For a pending retry, curPurchase is the entry that PENDING_BILLING_CHECK stored.
				curIABpurchase = GoogleIABEventListener.curPurchase;
				
				PANEL_BuyProgress.Instance.AddMsg(LTEXTMSG.get(LTEXTMSGIDX.IAP_SUCCESS_PURCHASE));

				eIABStep = IAB_STEP.EVTANIA_RECEIPT_VALID_WAIT;
				PANEL_BuyProgress.Instance.AddMsg(LTEXTMSG.get(LTEXTMSGIDX.IAP_START_CONFIRM_FOR_EVTANIA));




				string szValue;
				// EscapeQueryValue percent-encodes each value, and null or empty values become
				// empty parameters; sid comes from gPTBuffer.szLoginPW.
				szValue = string.Format(webServerSet.Instance.Get_Url(WEBURL.REQ_IAB_CONFIRM) + "?orderId={0}&package={1}&productid={2}&product_token={3}&sid={4}", EscapeQueryValue(curIABpurchase.orderId), EscapeQueryValue(curIABpurchase.packageName), EscapeQueryValue(curIABpurchase.productId), EscapeQueryValue(curIABpurchase.purchaseToken), EscapeQueryValue(gPTBuffer.szLoginPW));


				// The page opens hidden. Its outcome arrives as an IAB_CONFIRM_* event, and the
				// 60-second deadline set below limits how long the wait lasts.
				JavaCallTest.Instance.JavaOpenWeb(szValue);
				JavaCallTest.Instance.JavaWebShow(false);
				
				fEvtaniaConfirmTime = fSysTime + 60.0f;
			}
			
			if(GoogleIABEventListener.IABEvent == IAB_EVENT.IAB_PURCHASE_FAILED)
			{
				GoogleIABEventListener.IABEvent = IAB_EVENT.NONE;
				eIABStep = IAB_STEP.NONE;
				PANEL_BuyProgress.Instance.AddMsg(LTEXTMSG.get(LTEXTMSGIDX.IAP_FAILED_PURCHASE));
				PANEL_BuyProgress.Instance.Hide();
			}
		}
		else if(eIABStep == IAB_STEP.EVTANIA_RECEIPT_VALID_WAIT)
		{
			// On timeout, it gives up the wait, closes the page and makes sure the purchase is in
			// purchasesList, so a later pending check retries it.
			if(fEvtaniaConfirmTime != 0.0f && fEvtaniaConfirmTime < fSysTime)
			{
				fEvtaniaConfirmTime = 0.0f;
				
				GoogleIABEventListener.IABEvent = IAB_EVENT.NONE;
				
				eIABStep = IAB_STEP.NONE;
				
				PANEL_BuyProgress.Instance.AddMsg(LTEXTMSG.get(LTEXTMSGIDX.IAP_CONFIRM_REQTIME_DELAYED));
				PANEL_BuyProgress.Instance.Hide();
				
				JavaCallTest.Instance.JavaWebPageClose(string.Empty);

				GooglePurchase delPurchase = null;
				// Matches on orderId and adds the purchase only when no entry with that id exists,
				// so repeated failures do not duplicate it.
				for(int i=0; i<GoogleIABEventListener.purchasesList.Count; i++)
				{
					if(GoogleIABEventListener.purchasesList[i].orderId.Equals(curIABpurchase.orderId))
					{
						delPurchase = GoogleIABEventListener.purchasesList[i];
					}
				}
				if(delPurchase == null)
				{
					GoogleIABEventListener.purchasesList.Add(curIABpurchase);					
				}
			}






			// Success and already-done both go on to consume the product; CONSUME_RESULT_WAIT then
			// takes IAB_PURCHASE_SUCCESS or FAILED as the consume outcome.
			if(GoogleIABEventListener.IABEvent == IAB_EVENT.IAB_CONFIRM_SUCCESS)
			{
				fEvtaniaConfirmTime = 0.0f;
				
				GoogleIABEventListener.IABEvent = IAB_EVENT.NONE;
				eIABStep = IAB_STEP.NONE;

				
				//서버 확인했으면 소비해보자....
				eIABStep = IAB_STEP.IAB_CONSUME_RESULT_WAIT;
				GoogleIAB.consumeProduct (curIABpurchase.productId);
			}
			
			// A failure keeps the purchase for a later retry, the same as a timeout.
			if(GoogleIABEventListener.IABEvent == IAB_EVENT.IAB_CONFIRM_FAILED)
			{
				fEvtaniaConfirmTime = 0.0f;
				GoogleIABEventListener.IABEvent = IAB_EVENT.NONE;
				eIABStep = IAB_STEP.NONE;
				PANEL_BuyProgress.Instance.AddMsg(LTEXTMSG.get(LTEXTMSGIDX.IAP_FAILED_CONFIRM_RECEIPT));
				PANEL_BuyProgress.Instance.Hide();

				GooglePurchase delPurchase = null;
				for(int i=0; i<GoogleIABEventListener.purchasesList.Count; i++)
				{
					if(GoogleIABEventListener.purchasesList[i].orderId.Equals(curIABpurchase.orderId))
					{
						delPurchase = GoogleIABEventListener.purchasesList[i];
					}
				}
				if(delPurchase == null)
				{
					GoogleIABEventListener.purchasesList.Add(curIABpurchase);					
				}
			}
			
			if(GoogleIABEventListener.IABEvent == IAB_EVENT.IAB_CONFIRM_ALREADY_DONE)
			{
				fEvtaniaConfirmTime = 0.0f;
				PANEL_BuyProgress.Instance.AddMsg(LTEXTMSG.get(LTEXTMSGIDX.IAP_ALREADY_CONFIRM_RECEIPT));
				
				GoogleIABEventListener.IABEvent = IAB_EVENT.NONE;
				eIABStep = IAB_STEP.NONE;
				
				//서버 확인했으면 소비해보자....
				eIABStep = IAB_STEP.IAB_CONSUME_RESULT_WAIT;
				GoogleIAB.consumeProduct (curIABpurchase.productId);
			}
			
			
			
			// Keeps the purchase the same way as a failure does, but posts the user-info error
			// message.
			if(GoogleIABEventListener.IABEvent == IAB_EVENT.IAB_CONFIRM_ERROR)
			{
				fEvtaniaConfirmTime = 0.0f;
				PANEL_BuyProgress.Instance.AddMsg(LTEXTMSG.get(LTEXTMSGIDX.IAP_ERR_USERINFO));
				PANEL_BuyProgress.Instance.Hide();
				
				GoogleIABEventListener.IABEvent = IAB_EVENT.NONE;
				eIABStep = IAB_STEP.NONE;

				GooglePurchase delPurchase = null;
				for(int i=0; i<GoogleIABEventListener.purchasesList.Count; i++)
				{
					if(GoogleIABEventListener.purchasesList[i].orderId.Equals(curIABpurchase.orderId))
					{
						delPurchase = GoogleIABEventListener.purchasesList[i];
					}
				}
				if(delPurchase == null)
				{
					GoogleIABEventListener.purchasesList.Add(curIABpurchase);					
				}
			}
		}
		else if(eIABStep == IAB_STEP.IAB_CONSUME_RESULT_WAIT)
		{
			if(GoogleIABEventListener.IABEvent == IAB_EVENT.IAB_PURCHASE_SUCCESS)
			{
				GoogleIABEventListener.IABEvent = IAB_EVENT.NONE;
				eIABStep = IAB_STEP.NONE;

				PANEL_BuyProgress.Instance.AddMsg(LTEXTMSG.get(LTEXTMSGIDX.IAP_SUCCESS_CONFIRM_RECEIPT_EVTANIA));

				// Reloads the current purchase from the listener before looking it up by orderId.
				curIABpurchase = GoogleIABEventListener.curPurchase;

				GooglePurchase delPurchase = null;
				for(int i=0; i<GoogleIABEventListener.purchasesList.Count; i++)
				{
					if(GoogleIABEventListener.purchasesList[i].orderId.Equals(curIABpurchase.orderId))
					{
						delPurchase = GoogleIABEventListener.purchasesList[i];
					}
				}
				// Removes the last matching entry, so this purchase no longer starts a pending
				// check.
				if(delPurchase != null)
				{
					GoogleIABEventListener.purchasesList.Remove(delPurchase);					
				}

				StoreSocketProcess.Instance.PP_RefreshMiniUserInfo();
				
				// On the next frame, PENDING_BILLING_CHECK takes the next remaining purchase or
				// ends the cycle.
				eIABStep = IAB_STEP.IAB_PENDING_BILLING_CHECK;
			}
			
			// A consume failure leaves the purchase in purchasesList.
			if(GoogleIABEventListener.IABEvent == IAB_EVENT.IAB_PURCHASE_FAILED)
			{
				GoogleIABEventListener.IABEvent = IAB_EVENT.NONE;
				eIABStep = IAB_STEP.NONE;
				PANEL_BuyProgress.Instance.AddMsg(LTEXTMSG.get(LTEXTMSGIDX.IAP_FAILED_CONFIRM_RECEIPT));
				PANEL_BuyProgress.Instance.Hide();
			}
		}
	}

	/// <summary>
	/// Running clock in seconds, advanced only by Update.
	/// </summary>
	float fSysTime = 0.0f;

	bool bIsIABStart = false;

	bool bReadyIAPPayment = false;
	bool bReadyIAPProduct = false;

	/// <summary>
	/// Static and public like eIAPStep; NONE stops processIAB, and OnBuyCashIAB also writes it.
	/// </summary>
	public static IAB_STEP eIABStep = IAB_STEP.NONE;

	/// <summary>
	/// Set true only when billing init succeeds; OnBuyCashIAB refuses purchases while it is false.
	/// </summary>
	bool bReadyIABBilling = false;
	int nReceiptValidationTryCnt = 0;
	bool bIsConfirmForReal = false;
	/// <summary>
	/// The purchase now going through confirmation and consumption; the orderId lookups in
	/// processIAB dereference it.
	/// </summary>
	GooglePurchase curIABpurchase = null;

	string szIABPurchaseData = string.Empty;
	string szIABsignature = string.Empty;

	List<string> lIABProductIdList = new List<string>();
	/// <summary>
	/// Cleared and refilled from inventory order ids just before PP_IABPendingCheck.
	/// </summary>
	public List<stINFO_STRING> lIABPendingOrderid = new List<stINFO_STRING>();
	/// <summary>
	/// Drained from the front by the consume steps; nothing in this class adds to it.
	/// </summary>
	public List<GooglePurchase> lNeedConsumePurchase = new List<GooglePurchase>();

	public List<string> GetIABProductIdList() { return lIABProductIdList; }

	static string EscapeQueryValue(string value)
	{
		// Uri.EscapeDataString percent-encodes the value; for example, "a b&c" becomes
		// "a%20b%26c".
		return string.IsNullOrEmpty(value) ? string.Empty : Uri.EscapeDataString(value);
	}

	public bool isIAPMode()
	{
		return bIsIAPStart;
	}

	public bool isIABMode()
	{
		return bIsIABStart;
	}

	public string GetIABPublicKey()
	{
		// Any game code other than 30 or 31 gets an empty string.
		string szKey = string.Empty;

		switch(gPTBuffer.GAMECODE)
		{
		case 30:
			szKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY_30";
			break;
		case 31:
			szKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY_31";
			break;
		}
		
		return szKey;
	}

	public void OnBuyCashIAP(GameObject obj)
	{
		// Both flags must be set: payment readiness comes from SetReadyIAPPayment, and product
		// readiness from a successful product load in processIAP.
		if(bReadyIAPPayment == false)
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.IAP_NOT_READY_IAP));
			return;
		}

		if(bReadyIAPProduct == false)
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.IAP_NOT_READY_PRODUCT));
			return;
		}


		// OnBuyCashIAB passes the two boolean arguments in the opposite order.
		PANConfirm.Instance.SetBuying(obj, true, false, "Cash");
		PANConfirm.Instance.EnableWindow(true);
	}

	public void OnBuyCashIAB(GameObject obj)
	{
		if(bReadyIABBilling == false)
		{
			PANMsgBox.Instance.MessageBox(string.Empty, LTEXTMSG.get(LTEXTMSGIDX.IAP_NOT_READY_IAP));
			return;
		}

		//구매 가능한 상태이나, 아직 서버검증을 받지 못한 구매가 남아있는 경우...
		if(GoogleIABEventListener.purchasesList.Count > 0)
		{
			// Unconfirmed purchases come first: instead of opening the buy window, the machine
			// goes to PENDING_BILLING_CHECK, and a new purchase can start only once purchasesList
			// is empty.
			GoogleIABEventListener.IABEvent = IAB_EVENT.NONE;
			eIABStep = IAB_STEP.IAB_PENDING_BILLING_CHECK;
		}
		else
		{
			PANConfirm.Instance.SetBuying(obj, false, true, "Cash");
			PANConfirm.Instance.EnableWindow(true);
		}
	}

	
}
