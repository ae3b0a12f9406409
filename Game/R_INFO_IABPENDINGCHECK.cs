/*
 * Parses the server's reply to the pending-order check: a count read with get_Long, then that many
 * stINFO_STRING entries, each filled by set from the same buffers.
 */
using UnityEngine;

public class R_INFO_IABPENDINGCHECK{
    public System.Collections.Generic.List<stINFO_STRING> lPENDINGORDERID;	

    public R_INFO_IABPENDINGCHECK(ByteBuffer[] bBuffer)
    {
        int cnt_lPENDINGORDERID = 0;
lPENDINGORDERID = new System.Collections.Generic.List<stINFO_STRING>();
cnt_lPENDINGORDERID = PKMAKER.get_Long(bBuffer);
// A count of 0 or less skips the loop and leaves the list empty; a count of 2 reads two entries in
// order.
for(int i = 0 ; i < cnt_lPENDINGORDERID ; ++i){
	stINFO_STRING element = new stINFO_STRING();
	element.set(bBuffer);
	lPENDINGORDERID.Add(element);
}
}

    ~R_INFO_IABPENDINGCHECK() { }

    public void clear()
    {
        for( int i =  0 ; i <lPENDINGORDERID.Count ; ++i){
			stINFO_STRING element  = lPENDINGORDERID[i];
			element .clear();
		}
		lPENDINGORDERID.Clear();
}
}
