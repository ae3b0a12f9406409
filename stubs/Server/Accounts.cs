// The game-server stand-in's accounts, read from accounts.txt beside it.
using System.Collections.Generic;
using System.IO;

public class Account
{
	public string id, password, nick, sid = string.Empty;
	public long money, coin, hearts = 5, exp;
	public int gameIndex, bestScore;
	public byte[] photo;                    // the uploaded photo, waiting for approval        // the round under way (0: none) and the best score
	public string status = string.Empty, phone = string.Empty;
	public int syncBlocks, syncGot, syncFound;
	public bool synced;
	public int pushReceive = 1;
	public string lastActive = string.Empty;
	public int recMsg = 1, recInvite = 1, online;
	public readonly List<Account> friends = new List<Account>();
	public readonly List<stINFO_BLOCKFRIEND> blocks = new List<stINFO_BLOCKFRIEND>();
	public readonly List<stINFO_MESSAGE> inbox = new List<stINFO_MESSAGE>();
	public readonly List<stINFO_GIFTBOXMSG> gifts = new List<stINFO_GIFTBOXMSG>();
	public readonly Dictionary<Account, System.DateTime> heartSent = new Dictionary<Account, System.DateTime>();
}

public class Accounts
{
	readonly List<Account> list = new List<Account>();

	public Accounts(string file)
	{
		foreach (string line in File.ReadAllLines(file))
		{
			if (line.StartsWith("#") || line.Trim().Length == 0) continue;
			string[] f = line.Split(',');
			list.Add(new Account { id = f[0], password = f[1], nick = f[2], money = long.Parse(f[3]), phone = f.Length > 4 ? f[4] : string.Empty });
		}
	}

	/// <summary>Friends, a pair a line of friends.txt beside accounts.txt.</summary>
	public void LoadFriends(string file)
	{
		foreach (string line in File.ReadAllLines(file))
		{
			if (line.StartsWith("#") || line.Trim().Length == 0) continue;
			string[] f = line.Split(',');
			Find(f[0]).friends.Add(Find(f[1]));
			Find(f[1]).friends.Add(Find(f[0]));
		}
	}

	public List<Account> FindByNick(string nick) { return list.FindAll(a => a.nick.IndexOf(nick, System.StringComparison.OrdinalIgnoreCase) >= 0); }
	/// <summary>The member whose phone ends with these 9 digits, as the client cuts numbers.</summary>
	public Account ByPhone(string digits) { return list.Find(a => a.phone.Length >= 9 && digits.Length >= 9 && a.phone.EndsWith(digits)); }
	public Account Find(string id) { return list.Find(a => a.id == id); }
	public Account BySession(string sid) { return list.Find(a => a.sid.Length > 0 && a.sid == sid); }
	public void Add(Account a) { list.Add(a); }
}
