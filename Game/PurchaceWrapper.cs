/// <summary>
/// iab event.
/// </summary>
public enum IAB_EVENT
{
    /// <summary>
    /// Members take implicit sequential values after NONE, so inserting or reordering entries
    /// shifts every later number; append new codes at the end if values are stored or sent
    /// elsewhere.
    /// </summary>
    NONE = 0,
    IAB_INIT_SUCCESS,
    IAB_INIT_FAIL,
    IAB_INVENTORY_SUCCESS,
    IAB_INVENTORY_FAIL,
    IAB_PURCHASE_SUCCESS,
    IAB_PURCHASE_FAILED,
    IAB_GET_ACCESSKEY_SUCCESS,
    IAB_GET_ACCESSKEY_FAILED,
    IAB_CONFIRM_SUCCESS,
    IAB_CONFIRM_FAILED,
    IAB_CONFIRM_ALREADY_DONE,
    IAB_CONFIRM_ERROR,
};

/// <summary>
/// iap event.
/// </summary>
public enum IAP_EVENT
{
    IAP_EVENT_NONE = 0,
    IAP_PRODUCT_IDENTIFIERS_FAILED,
    IAP_PRODUCT_IDENTIFIERS_SUCCESS,
    RECEIPT_VALID_FAILED,
    RECEIPT_VALID_SUCCESS,
    IAP_PURCHASE_FAILED,
    IAP_PURCHASE_SUCCESS,
    IAP_PURCHASE_USER_CANCELLED,
    RESTORE_TRANJACTION_FAILED,
    RESTORE_TRANJACTION_SUCEESS,
    /// <summary>
    /// These four mirror the IAB_EVENT confirm names but hold different numeric values, so convert between the
    /// enums by name, never by casting.
    /// </summary>
    IAP_CONFIRM_SUCCESS,
    IAP_CONFIRM_FAILED,
    IAP_CONFIRM_ALREADY_DONE,
    IAP_CONFIRM_ERROR
};

/// <summary>
/// Where the Google billing flow stands; StoreAppleIAP advances it a frame at a time.
/// </summary>
public enum IAB_STEP
{
    NONE = 0,
    IAB_INIT_WAIT,
    IAB_QUERY_INVENTORY_WAIT,
    IAB_PENDING_BILLING_REQ_WAIT,
    IAB_PENDING_BILLING_CONSUME_REQ,
    IAB_PENDING_BILLING_CONSUME_WAIT,
    IAB_PENDING_BILLING_CHECK,
    IAB_PURCHASE_RESULT_WAIT,
    EVTANIA_RECEIPT_VALID_WAIT,
    IAB_CONSUME_RESULT_WAIT,
};

/// <summary>
/// Where the StoreKit flow stands.
/// </summary>
public enum IAP_STEP
{
    NONE = 0,
    IAP_PRODUCT_DATA_WAIT,
    PENDING_TRANSACTION_CHECK,
    IAP_PURCHASE_RESULT_WAIT,
    EVTANIA_RECEIPT_VALID_WAIT,
};
