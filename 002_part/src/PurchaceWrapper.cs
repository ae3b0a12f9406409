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
    IAB_INTI_FAILED,
    IAB_QUERY_SUCCESS,
    IAB_QUERY_FAILED,
    IAB_PURCHACE_SUCCESS,
    IAB_PURCHACE_FAILED,
    IAB_GET_ACCESSKEY_SUCCESS,
    IAB_GET_ACCESSKEY_FAILED,
    EVTANIA_RECEIPT_CONFIRM_SUCCESS,
    EVTANIA_RECEIPT_CONFIRM_FAILED,
    EVTANIA_RECEIPT_CONFIRM_ALREADY,
    EVTANIA_RECEIPT_SESSIONID_ERR,
};

/// <summary>
/// iap event.
/// </summary>
public enum IAP_EVENT
{
    NONE = 0,
    REC_PRODUCTLIST_FAILED,
    REC_PRODUCTLIST_SUCCESS,
    RECEIPT_VALID_FAILED,
    RECEIPT_VALID_SUCCESS,
    PURCHASE_FAILED,
    PURCHASE_SUCCESS,
    PURCHASE_CANCELLED,
    RESTORE_TRANJACTION_FAILED,
    RESTORE_TRANJACTION_SUCEESS,
    /// <summary>
    /// These four mirror IAB_EVENT names but hold different numeric values, so convert between the
    /// enums by name, never by casting.
    /// </summary>
    EVTANIA_RECEIPT_CONFIRM_SUCCESS,
    EVTANIA_RECEIPT_CONFIRM_FAILED,
    EVTANIA_RECEIPT_CONFIRM_ALREADY,
    EVTANIA_RECEIPT_SESSIONID_ERR
};
