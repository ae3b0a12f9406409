// The stand-in's shop (shop.txt): its items and text-message offers, bought with the account's
// game money by web or by packet. Google orders are never confirmed here, so each one the
// client names stays pending.
using System;
using System.Collections.Generic;
using System.IO;

public static class Shop
{
	public static readonly List<stINFO_GAMEITEM> items = new List<stINFO_GAMEITEM>();
	public static readonly List<stINFO_SMSONCASH> sms = new List<stINFO_SMSONCASH>();
	public static readonly List<stINFO_PLAYITEM> playItems = new List<stINFO_PLAYITEM>();

	static Shop()
	{
		foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "shop.txt")))
		{
			if (line.StartsWith("#") || line.Trim().Length == 0) continue;
			string[] f = line.Split(',');
			if (f[0] == "play")
				playItems.Add(new stINFO_PLAYITEM { szCODE = f[1], szITEMNAME = f[2], szITEMFUNC = string.Empty, nCONSUMETYPE = (int)SHOP_ITEM.eCOIN, nCONSUMEVALUE = int.Parse(f[3]) });
			else if (f[0] == "sms")
				sms.Add(new stINFO_SMSONCASH { szSMSNUM = f[1], szSMSTEXT = f[2], nSALEVALUE = int.Parse(f[3]), nONCASH = int.Parse(f[4]),
					nHEARTVALUE = int.Parse(f[5]), nCOINVALUE = int.Parse(f[6]), szHEARTMSG = f[7], szCOINMSG = f[8] });
			else
				items.Add(new stINFO_GAMEITEM { szCODE = f[0], nITEMTYPE = int.Parse(f[1]), nITEMVALUE_L = int.Parse(f[2]), nPAYTYPE = int.Parse(f[3]), nPAYVALUE_L = int.Parse(f[4]) });
		}
	}

	/// <summary>Buys an item with game money: 100 bought, 101 too little money, 102 no such item.</summary>
	public static int Buy(Account a, string code)
	{
		stINFO_GAMEITEM item = items.Find(i => i.szCODE == code && (SHOP_ITEM)i.nPAYTYPE == SHOP_ITEM.eCASH);
		if (item == null) return 102;
		lock (a)
		{
			if (a.money < item.nPAYVALUE_L) return 101;
			a.money -= item.nPAYVALUE_L;
			if ((SHOP_ITEM)item.nITEMTYPE == SHOP_ITEM.eCOIN) a.coin += item.nITEMVALUE_L;
			else a.hearts += item.nITEMVALUE_L;
		}
		return 100;
	}
}

public partial class GameServer
{
	bool HandleShop(Session s, int protocol, ByteBuffer[] b)
	{
		IK k = (IK)protocol;
		if (k != IK.S_INFO_SHOPINFO && k != IK.S_INFO_REFRESHMINIUSERINFO && k != IK.S_INFO_ITEMBUYREQ_R && k != IK.S_INFO_SAVETRANSACTION && k != IK.S_INFO_IABPENDINGCHECK) return false;
		var reply = new ByteBuffer();
		string id = PKMAKER.get_String(b), sid = PKMAKER.get_String(b);
		Account a = accounts.BySession(sid);
		if (a == null || a.id != id) return false;
		PKMAKER.get_Byte(b);
		switch (k)
		{
		case IK.S_INFO_SHOPINFO:
			foreach (long v in new[] { a.money >> 32, a.money & 0xffffffff, a.coin >> 32, a.coin & 0xffffffff }) PKMAKER.make_Long(reply, (int)v);
			PKMAKER.make_Long(reply, Shop.items.Count);
			Shop.items.ForEach(i => i.get(reply));
			PKMAKER.make_Long(reply, Shop.sms.Count);
			Shop.sms.ForEach(i => i.get(reply));
			PKMAKER.make_Long(reply, 0);
			Send(s, IK.R_INFO_SHOPINFO, reply);
			return true;
		case IK.S_INFO_REFRESHMINIUSERINFO:
			new stINFO_MINIPROFILE { szNICK = a.nick, szPHOTO = string.Empty, nLEVEL = 1, nGAMEMONEY_H = (int)(a.money >> 32), nGAMEMONEY_L = (int)a.money,
				nCOIN_H = (int)(a.coin >> 32), nCOIN_L = (int)a.coin }.get(reply);
			foreach (long v in new[] { 5, a.hearts, a.hearts < 5 ? 600 : 0 }) PKMAKER.make_Long(reply, (int)v);
			Send(s, IK.R_INFO_REFRESHMINIUSERINFO, reply);
			return true;
		case IK.S_INFO_ITEMBUYREQ_R:
			PKMAKER.get_String(b);
			int result = Shop.Buy(a, PKMAKER.get_Long(b).ToString());
			if (result != 100)
			{
				PKMAKER.make_Long(reply, protocol);
				PKMAKER.make_Byte(reply, result);
				PKMAKER.make_String(reply, result == 101 ? "Not enough game money" : "No such item");
				Send(s, IK.R_INFO_REQERR, reply);
				return true;
			}
			PKMAKER.make_Long(reply, 0);
			PKMAKER.make_Long(reply, (int)(a.coin >> 32));
			PKMAKER.make_Long(reply, (int)a.coin);
			Send(s, IK.R_INFO_ITEMBUYREQ_R, reply);
			return true;
		case IK.S_INFO_SAVETRANSACTION:
			Console.WriteLine("[game] transaction " + PKMAKER.get_Byte(b) + " " + PKMAKER.get_String(b) + " of " + a.id);
			return true;
		case IK.S_INFO_IABPENDINGCHECK:
			PKMAKER.get_String(b);
			int n = PKMAKER.get_Long(b);
			PKMAKER.make_Long(reply, n);
			for (int i = 0; i < n; i++) PKMAKER.make_String(reply, PKMAKER.get_String(b));
			Send(s, IK.R_INFO_IABPENDINGCHECK, reply);
			return true;
		}
		return false;
	}
}
