// The stand-in's friends, blocks, messages and my page, kept on the accounts while it runs
// (friends.txt gives the first friends). A friend request (message type 1) makes the two friends
// at once; the phone's address book befriends the members whose numbers it holds
// (accounts.txt's fifth field); a message goes to the receiver's inbox unless they take none, and answering one
// takes it out of the answerer's inbox. A heart sent to a friend lands in the friend's gift box, and
// the sender waits GiftDelay before sending that friend another; taking a gift adds its hearts.
using System;
using System.Collections.Generic;
using System.Threading;

public partial class GameServer
{
	static int messageIndex, blockIndex, gameIndex, giftIndex;
	/// <summary>The wait before the same friend may be sent another heart.</summary>
	public const int GiftDelay = 3600;

	static readonly IK[] friendPackets = { IK.S_INFO_FRIENDLISTREQ, IK.S_INFO_BLOCKLISTREQ, IK.S_INFO_MSGLISTREQ, IK.S_INFO_FINDFRIEND,
		IK.S_INFO_USERINFOREQ, IK.S_INFO_SENDMESSAGE, IK.S_INFO_BLOCKFRIEND, IK.S_INFO_MYPAGEREQ, IK.S_INFO_OPTIONCHANGE, IK.S_INFO_PHOTOINFOREQ,
		IK.S_INFO_SYNCADDRESSREADY, IK.S_INFO_SYNCADDRESSDATA, IK.S_INFO_ACTIVITYCHECK,
		IK.S_INFO_PLAYITEMREQ, IK.S_INFO_GAMESTARTREQ, IK.S_INFO_GAMERESULTREQ, IK.S_INFO_NEWSREQ, IK.S_INFO_SENDGIFTREQ, IK.S_INFO_GIFTBOXRECREQ };

	static stINFO_LISTPROFILE ListProfile(Account a) { return new stINFO_LISTPROFILE { szID = a.id, szNICK = a.nick, szPHOTO = string.Empty }; }

	static stINFO_FRIENDINFO FriendInfo(Account f)
	{
		var info = new stINFO_FRIENDINFO { stFRIENDPROFILE = ListProfile(f), szSTATUSMSG = f.status };
		info.stCONNECTINFO.nISCONNECTED = f.online > 0 ? 1 : 0;
		info.stTYPE.nISONGAME = 1;
		return info;
	}

	static stINFO_USERINFO UserInfo(Account u, Account asker)
	{
		var info = new stINFO_USERINFO();
		info.stPROFILE = new stINFO_PROFILEINFO { szID = u.id, szNICK = u.nick, nLEVEL = 1, szSTATUSMSG = u.status,
			nGAMEMONEY_H = (int)(u.money >> 32), nGAMEMONEY_L = (int)u.money, nCOIN_H = (int)(u.coin >> 32), nCOIN_L = (int)u.coin };
		info.stRECORD.nBESTSCORE_L = u.bestScore;
		info.stCONNECTINFO.nISCONNECTED = u.online > 0 ? 1 : 0;
		lock (asker) info.nISFRIEND = asker.friends.Contains(u) ? 1 : 0;
		return info;
	}

	/// <summary>The player and friends, ranked by game money; a friend may be sent a heart once
	/// the wait since the last one is over.</summary>
	static void Ranking(Account a, ByteBuffer reply)
	{
		var ranked = new List<Account> { a };
		lock (a) ranked.AddRange(a.friends);
		ranked.Sort((x, y) => y.money.CompareTo(x.money));
		PKMAKER.make_Long(reply, ranked.Count);
		for (int i = 0; i < ranked.Count; i++)
		{
			int wait = HeartWait(a, ranked[i]);
			new stINFO_RANKINFO { szID = ranked[i].id, szNICK = ranked[i].nick, szPHOTO = string.Empty, nRANK = i + 1,
				nPOINT_H = (int)(ranked[i].money >> 32), nPOINT_L = (int)ranked[i].money, nISPHONEAUTH = ranked[i].phone.Length > 0 ? 1 : 0,
				nISSENDGAMECNT = ranked[i] != a && wait == 0 ? 1 : 0, nREMAININGTIME = wait }.get(reply);
		}
	}

	/// <summary>Seconds until a may send f another heart.</summary>
	static int HeartWait(Account a, Account f)
	{
		System.DateTime sent;
		lock (a) if (!a.heartSent.TryGetValue(f, out sent)) return 0;
		return System.Math.Max(0, (int)System.Math.Ceiling(GiftDelay - (System.DateTime.Now - sent).TotalSeconds));
	}

	/// <summary>The uploaded photo at the web stand-in's address, waiting for approval (2).</summary>
	static stINFO_PHOTOINFO Photo(Account a)
	{
		return a.photo == null ? new stINFO_PHOTOINFO() : new stINFO_PHOTOINFO { szPHOTO = "http://web.example/photo/" + a.id + ".png", nWAITSTATE = 2 };
	}

	static stINFO_USEROPTION Option(Account a) { return new stINFO_USEROPTION { nRECMSG = a.recMsg, nRECINVITEFRIEND = a.recInvite, szSTATUSMSG = a.status, nISSYNCADDRESS = a.synced ? 1 : 0 }; }

	/// <summary>The id, session and language every request here opens with; the link is bound to
	/// the account, which then counts as on line.</summary>
	Account Caller(Session s, ByteBuffer[] b)
	{
		string id = PKMAKER.get_String(b), sid = PKMAKER.get_String(b);
		PKMAKER.get_Byte(b);
		return Bind(s, id, sid);
	}

	/// <summary>The account logged in under this id and session, or null; the link is bound to it.</summary>
	Account Bind(Session s, string id, string sid)
	{
		Account a = accounts.BySession(sid);
		if (a == null || a.id != id) return null;
		if (s.account == null) Interlocked.Increment(ref a.online);
		s.account = a;
		return a;
	}

	bool HandleFriends(Session s, int protocol, ByteBuffer[] b)
	{
		IK k = (IK)protocol;
		if (k == IK.S_INFO_SETPUSHMESSAGE) return SetPushMessage(s, b);
		if (Array.IndexOf(friendPackets, k) < 0) return false;
		Account a = Caller(s, b);
		if (a == null) return false;
		var reply = new ByteBuffer();
		switch (k)
		{
		case IK.S_INFO_SENDGIFTREQ:
			Account to = accounts.Find(PKMAKER.get_String(b));
			bool sent = false;
			lock (a)
				if (to != null && a.friends.Contains(to) && HeartWait(a, to) == 0)
				{
					a.heartSent[to] = DateTime.Now;
					sent = true;
				}
			if (sent)
				lock (to) to.gifts.Add(new stINFO_GIFTBOXMSG { nLMSGIDX = Interlocked.Increment(ref giftIndex), szFROMID = a.id, szFROMNICK = a.nick,
					szMSG = "A heart from " + a.nick, nRECVALUE = 1 });
			PKMAKER.make_Byte(reply, sent ? 1 : 0);
			PKMAKER.make_String(reply, to == null ? string.Empty : to.nick);
			PKMAKER.make_String(reply, sent ? "A heart is on its way to " + to.nick : to == null || !a.friends.Contains(to) ? "Hearts go to friends only" : "Wait before sending this friend another heart");
			PKMAKER.make_Long(reply, 0);
			Send(s, IK.R_INFO_SENDGIFTREQ, reply);
			break;
		case IK.S_INFO_GIFTBOXRECREQ:
			int gh = PKMAKER.get_Long(b), gl = PKMAKER.get_Long(b), recType = PKMAKER.get_Byte(b);
			stINFO_GIFTBOXMSG gift;
			lock (a)
			{
				gift = a.gifts.Find(g => g.nHMSGIDX == gh && g.nLMSGIDX == gl);
				if (gift != null) { a.gifts.Remove(gift); a.hearts += gift.nRECVALUE; }
			}
			PKMAKER.make_Byte(reply, gift != null ? 1 : 0);
			PKMAKER.make_String(reply, gift != null ? gift.nRECVALUE + " heart(s) taken; you have " + a.hearts : "No such gift");
			PKMAKER.make_Long(reply, gh);
			PKMAKER.make_Long(reply, gl);
			PKMAKER.make_Byte(reply, recType);
			PKMAKER.make_Long(reply, gift != null ? 1 : 0);
			if (gift != null) new stINFO_GIFTIDX { nIDX_H = gh, nIDX_L = gl }.get(reply);
			Send(s, IK.R_INFO_GIFTBOXRECREQ, reply);
			break;
		case IK.S_INFO_NEWSREQ:
			PKMAKER.make_Long(reply, News.items.Count);
			News.items.ForEach(n => n.get(reply));
			Send(s, IK.R_INFO_NEWSREQ, reply);
			break;
		case IK.S_INFO_FRIENDLISTREQ:
			lock (a)
			{
				PKMAKER.make_Long(reply, a.friends.Count);
				a.friends.ForEach(f => FriendInfo(f).get(reply));
			}
			Send(s, IK.R_INFO_FRIENDLISTREQ, reply);
			break;
		case IK.S_INFO_BLOCKLISTREQ:
			lock (a)
			{
				PKMAKER.make_Long(reply, a.blocks.Count);
				a.blocks.ForEach(x => x.get(reply));
			}
			Send(s, IK.R_INFO_BLOCKLISTREQ, reply);
			break;
		case IK.S_INFO_MSGLISTREQ:
			lock (a)
			{
				PKMAKER.make_Byte(reply, 1);
				PKMAKER.make_Byte(reply, a.inbox.Count);
				PKMAKER.make_Long(reply, a.inbox.Count);
				a.inbox.ForEach(m => m.get(reply));
			}
			Send(s, IK.R_INFO_MSGLISTREQ, reply);
			break;
		case IK.S_INFO_FINDFRIEND:
			string nick = PKMAKER.get_String(b);
			List<Account> found = nick.Length == 0 ? new List<Account>() : accounts.FindByNick(nick);
			found.Remove(a);
			PKMAKER.make_Byte(reply, found.Count);
			PKMAKER.make_String(reply, found.Count == 0 ? "No player goes by that nickname" : string.Empty);
			PKMAKER.make_Long(reply, found.Count);
			found.ForEach(f => ListProfile(f).get(reply));
			lock (a) new stINFO_FRIENDTYPE { nISONGAME = found.Count > 0 && found.TrueForAll(a.friends.Contains) ? 1 : 0 }.get(reply);
			Send(s, IK.R_INFO_FINDFRIEND, reply);
			break;
		case IK.S_INFO_USERINFOREQ:
			Account u = accounts.Find(PKMAKER.get_String(b));
			if (u == null) return Refuse(s, protocol, "No such player");
			UserInfo(u, a).get(reply);
			Send(s, IK.R_INFO_USERINFOREQ, reply);
			break;
		case IK.S_INFO_SENDMESSAGE:
			return SendMessage(s, a, protocol, b);
		case IK.S_INFO_BLOCKFRIEND:
			PKMAKER.get_Byte(b);
			var block = new stINFO_BLOCKFRIEND();
			block.set(b);
			int type = PKMAKER.get_Byte(b);
			Account t = accounts.Find(block.stPROFILE.szID);
			lock (a)
			{
				stINFO_BLOCKFRIEND held = a.blocks.Find(x => type == 0 ? x.stPROFILE.szID == block.stPROFILE.szID : x.nHIDX == block.nHIDX && x.nLIDX == block.nLIDX);
				bool ok = type == 0 ? t != null && held == null : held != null;
				if (ok && type == 0)
				{
					block.nLIDX = Interlocked.Increment(ref blockIndex);
					a.blocks.Add(block);
					a.friends.Remove(t);
					lock (t) t.friends.Remove(a);
				}
				if (ok && type != 0) a.blocks.Remove(block = held);
				PKMAKER.make_Byte(reply, type);
				PKMAKER.make_Byte(reply, ok ? 1 : 0);
				PKMAKER.make_String(reply, ok ? string.Empty : type == 0 ? "This player cannot be blocked" : "This player is not blocked");
				block.get(reply);
			}
			Send(s, IK.R_INFO_BLOCKFRIEND, reply);
			break;
		case IK.S_INFO_MYPAGEREQ:
			UserInfo(a, a).get(reply);
			Level(a).get(reply);
			Option(a).get(reply);
			Photo(a).get(reply);
			Send(s, IK.R_INFO_MYPAGEREQ, reply);
			break;
		case IK.S_INFO_OPTIONCHANGE:
			a.recMsg = PKMAKER.get_Byte(b);
			a.recInvite = PKMAKER.get_Byte(b);
			a.status = PKMAKER.get_String(b);
			Option(a).get(reply);
			Send(s, IK.R_INFO_OPTIONCHANGE, reply);
			break;
		case IK.S_INFO_SYNCADDRESSREADY:
			a.syncBlocks = PKMAKER.get_Byte(b);
			a.syncGot = a.syncFound = 0;
			if (a.syncBlocks > 0) Send(s, IK.R_INFO_SYNCADDRESSREADY, reply);
			else SyncAddressOk(s, a);
			break;
		case IK.S_INFO_SYNCADDRESSDATA:
			PKMAKER.get_Byte(b);
			foreach (string number in System.Text.Encoding.UTF8.GetString(PKMAKER.get_ByteArray(b)).Split(','))
			{
				Account f = accounts.ByPhone(number);
				if (f == null || f == a) continue;
				lock (a) { if (a.friends.Contains(f)) continue; a.friends.Add(f); }
				lock (f) f.friends.Add(a);
				a.syncFound++;
			}
			a.syncGot++;
			SyncAddressOk(s, a);
			break;
		case IK.S_INFO_ACTIVITYCHECK:
			PKMAKER.get_String(b);
			string provider = PKMAKER.get_String(b);
			a.lastActive = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " on device type " + PKMAKER.get_Byte(b);
			Console.WriteLine("[game] " + a.id + " (" + provider + ") active " + a.lastActive);
			break;
		case IK.S_INFO_PLAYITEMREQ:
			PKMAKER.make_Long(reply, Shop.playItems.Count);
			Shop.playItems.ForEach(i => i.get(reply));
			Send(s, IK.R_INFO_PLAYITEMREQ, reply);
			break;
		case IK.S_INFO_GAMESTARTREQ:
			return GameStart(s, a, protocol, b);
		case IK.S_INFO_GAMERESULTREQ:
			return GameResult(s, a, protocol, b);
		case IK.S_INFO_PHOTOINFOREQ:
			Photo(a).get(reply);
			Send(s, IK.R_INFO_PHOTOINFOREQ, reply);
			break;
		}
		return true;
	}

	bool SendMessage(Session s, Account a, int protocol, ByteBuffer[] b)
	{
		Account t = accounts.Find(PKMAKER.get_String(b));
		string toNick = PKMAKER.get_String(b);
		int type = PKMAKER.get_Byte(b);
		string text = System.Text.Encoding.UTF8.GetString(PKMAKER.get_ByteArray(b));
		int h = PKMAKER.get_Long(b), l = PKMAKER.get_Long(b);
		if (t == null) return Refuse(s, protocol, "No such player");
		var reply = new ByteBuffer();
		string result;
		lock (t)
		{
			bool friends = t.friends.Contains(a);
			if (t.blocks.Exists(x => x.stPROFILE.szID == a.id)) result = toNick + " does not take your messages";
			else if (type == 1 && friends) result = toNick + " is your friend already";
			else if (type == 1)
			{
				t.friends.Add(a);
				lock (a) a.friends.Add(t);
				FriendInfo(t).get(reply);
				Send(s, IK.R_INFO_FRIENDLISTADD, reply);
				reply = new ByteBuffer();
				result = toNick + " is now your friend";
			}
			else if (t.recMsg == 0 || (t.recMsg == 2 && !friends)) result = toNick + " does not take messages";
			else
			{
				var m = new stINFO_MESSAGE { stFROMPROFILE = ListProfile(a), szDATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm"), szMSG = text };
				m.nLMSGIDX = Interlocked.Increment(ref messageIndex);
				t.inbox.Add(m);
				result = "Message sent";
			}
		}
		if (l != 0 && a.inbox.RemoveAll(m => m.nHMSGIDX == h && m.nLMSGIDX == l) > 0)
		{
			var del = new ByteBuffer();
			PKMAKER.make_Long(del, h);
			PKMAKER.make_Long(del, l);
			Send(s, IK.R_INFO_DELMESSAGE, del);
		}
		PKMAKER.make_String(reply, toNick);
		PKMAKER.make_String(reply, result);
		Send(s, IK.R_INFO_SENDMESSAGE, reply);
		return true;
	}

	/// <summary>A game costs a heart, and its items their coins; the reply gives what is left.</summary>
	bool GameStart(Session s, Account a, int protocol, ByteBuffer[] b)
	{
		PKMAKER.get_String(b);
		var equip = new List<stINFO_EQUIPPLAYITEM>();
		for (int n = PKMAKER.get_Long(b); n > 0; n--)
		{
			var e = new stINFO_EQUIPPLAYITEM();
			e.set(b);
			equip.Add(e);
		}
		long cost = 0;
		foreach (stINFO_EQUIPPLAYITEM e in equip)
		{
			stINFO_PLAYITEM item = Shop.playItems.Find(i => i.szCODE == e.szCODE);
			if (item == null) return Refuse(s, protocol, "No such item");
			cost += item.nCONSUMEVALUE;
		}
		lock (a)
		{
			if (a.hearts <= 0) return Refuse(s, protocol, "No heart left to play");
			if (a.coin < cost) return Refuse(s, protocol, "Not enough coins for these items");
			a.hearts--;
			a.coin -= cost;
		}
		var reply = new ByteBuffer();
		foreach (long v in new[] { a.coin >> 32, a.coin & 0xffffffff, a.hearts, 0, a.gameIndex = Interlocked.Increment(ref gameIndex), 0, 0, 0, 0, 0, 0 })
			PKMAKER.make_Long(reply, (int)v);
		PKMAKER.make_Long(reply, equip.Count);
		equip.ForEach(e => e.get(reply));
		for (int i = 0; i < 5; i++) PKMAKER.make_Long(reply, 0);
		PKMAKER.make_String(reply, DateTime.Now.ToString("yyyyMM"));
		Send(s, IK.R_INFO_GAMESTARTREQ, reply);
		return true;
	}

	/// <summary>The block game's level: a level every 100 points of experience.</summary>
	static stINFO_CASUALLEVEL Level(Account a)
	{
		int level = 1 + (int)(a.exp / 100);
		return new stINFO_CASUALLEVEL { nCURLEVEL = level, nCURLVPOINT_L = (int)a.exp, nCURLVSTARTPOINT_L = (level - 1) * 100, nNEXTLVPOINT_L = level * 100 };
	}

	/// <summary>Ends the round the player started: a tenth of the score in coins, the score in game
	/// money and a hundredth in experience; the best score is kept.</summary>
	bool GameResult(Session s, Account a, int protocol, ByteBuffer[] b)
	{
		PKMAKER.get_String(b);
		int score = PKMAKER.get_Long(b), indexH = PKMAKER.get_Long(b), indexL = PKMAKER.get_Long(b);
		stINFO_CASUALLEVEL level;
		lock (a)
		{
			if (indexL == 0 || indexH != 0 || indexL != a.gameIndex) return Refuse(s, protocol, "No such game to end");
			a.gameIndex = 0;
			a.bestScore = Math.Max(a.bestScore, score);
			a.coin += score / 10;
			a.money += score;
			int before = Level(a).nCURLEVEL;
			a.exp += score / 100;
			level = Level(a);
			level.nISLEVELUP = level.nCURLEVEL > before ? 1 : 0;
		}
		var reply = new ByteBuffer();
		foreach (long v in new[] { a.coin >> 32, a.coin & 0xffffffff, a.money >> 32, a.money & 0xffffffff, 5, a.hearts, a.hearts < 5 ? 600 : 0,
			a.bestScore, score, 0, score / 100, score / 10, score })
			PKMAKER.make_Long(reply, (int)v);
		PKMAKER.make_Byte(reply, 0);
		level.get(reply);
		for (int i = 0; i < 3; i++) PKMAKER.make_Long(reply, 0);
		Send(s, IK.R_INFO_GAMERESULTREQ, reply);
		return true;
	}

	/// <summary>Push messages on (1) or off (0) for the caller; its fields come in their own order.</summary>
	bool SetPushMessage(Session s, ByteBuffer[] b)
	{
		string id = PKMAKER.get_String(b), sid = PKMAKER.get_String(b);
		PKMAKER.get_String(b);
		PKMAKER.get_Byte(b);
		PKMAKER.get_Byte(b);
		int receive = PKMAKER.get_Byte(b);
		string device = System.Text.Encoding.UTF8.GetString(PKMAKER.get_ByteArray(b));
		Account a = Bind(s, id, sid);
		if (a == null) return false;
		bool ok = (receive == 0 || receive == 1) && device.Length > 0;
		if (ok) a.pushReceive = receive;
		var reply = new ByteBuffer();
		PKMAKER.make_Byte(reply, ok ? 1 : 0);
		PKMAKER.make_Byte(reply, a.pushReceive);
		PKMAKER.make_String(reply, ok ? (receive == 1 ? "Push messages are on" : "Push messages are off") : "Push setting refused");
		Send(s, IK.R_INFO_SETPUSHMESSAGE, reply);
		return true;
	}

	static void SyncAddressOk(Session s, Account a)
	{
		if (a.syncGot >= a.syncBlocks) a.synced = true;
		var reply = new ByteBuffer();
		PKMAKER.make_String(reply, a.syncFound + " friends found in your address book");
		PKMAKER.make_Byte(reply, a.syncGot);
		Option(a).get(reply);
		Send(s, IK.R_INFO_SYNCADDRESSOK, reply);
	}

	static bool Refuse(Session s, int protocol, string message)
	{
		var reply = new ByteBuffer();
		PKMAKER.make_Long(reply, protocol);
		PKMAKER.make_Byte(reply, 1);
		PKMAKER.make_String(reply, message);
		Send(s, IK.R_INFO_REQERR, reply);
		return true;
	}
}
