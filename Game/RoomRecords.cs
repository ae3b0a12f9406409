/*
 * What the make-room dialogs fill in and hand to gPTBuffer.req_MakeRoom: the room's rules,
 * stake, seats and password, the items the player may use on it, and the channel's stake table.
 */
using System.Collections.Generic;

// 방만들기에 쓸 수 있는 아이템 (1 잠금, 2/5/6 베팅 x2/x3/x5, 7 슈퍼방, 11 아이피 블록)
public class stITEM
{
	public int		nCode;
	public bool		bUse;
}

// 방만들기 정보
public class stMAKEROOM
{
	public ANTE				csANTE		= new ANTE();			// 채널의 베팅 금액 표
	public List<stITEM>		lItemList	= new List<stITEM>();
	public bool				bOpen;								// 공개방
	public bool				bIpblock;							// 아이피 블록
	public string			szPrivateNo	= string.Empty;			// 비밀번호
	public long				nMoney;								// 베팅 금액
	public int				nMaxUser;
	public int				nRule1, nRule2, nRule3, nRule4, nRule5;

	/// <summary>Back to a new room's values; with bItem the items are dropped too. The stake
	/// table stays, as it belongs to the channel.</summary>
	public void clear(bool bItem)
	{
		bOpen = true;
		bIpblock = false;
		szPrivateNo = string.Empty;
		nMoney = 0;
		nMaxUser = 0;
		nRule1 = nRule2 = nRule3 = nRule4 = nRule5 = 0;
		if (bItem)
			lItemList.Clear();
	}
}

// 방만들기 아이템 코드
public enum ITEM_IDX
{
	ANTE_LOCK		= 1,
	ANTE_X2			= 2,
	ANTE_X3			= 5,
	ANTE_X5			= 6,
	ANTE_SUPERROOM	= 7,
	ANTE_IPLESS		= 11,
}

// 방 규칙: 전통(0) / 미션(1)
public enum REG_METHOD
{
	REGULARIZATION	= 0,
	EXCEPTION		= 1,
}

// 미션 전체 적용
public enum REG_ATTACH
{
	OFF				= 0,
	INCLUDE_ALL		= 1,
}
