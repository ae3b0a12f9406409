// The game-server stand-in's lobby: one channel, its stakes (antes.txt), and the rooms made in
// it. A room is made when the maker's money enters its stake, and every player in the lobby is
// told of it.
using System;
using System.Collections.Generic;
using System.IO;

public partial class GameServer
{
	static readonly List<Session> lobby = new List<Session>();
	static readonly List<stGAMEROOMINFO> rooms = new List<stGAMEROOMINFO>();
	static readonly List<long[]> antes = LoadAntes();

	static List<long[]> LoadAntes()
	{
		var list = new List<long[]>();
		foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "antes.txt")))
			if (!line.StartsWith("#") && line.Trim().Length > 0)
				list.Add(Array.ConvertAll(line.Split(','), long.Parse));
		return list;
	}

	bool HandleLobby(Session s, int protocol, ByteBuffer[] b)
	{
		var reply = new ByteBuffer();
		switch ((PK)protocol)
		{
		case PK.S_LOBBYCHANNELLISTINFO:
			int level = PKMAKER.get_Byte(b);
			PKMAKER.make_Long(reply, 1);
			new stCHANNELNAMELIST { nCHLVL = level, szCHNAME = "Free" }.get(ref reply);
			PKMAKER.make_Long(reply, 1);
			lock (rooms) new stCHANNELLISTINFO { szSERVERNAME = "Free 1", nCHNO = 1, nCURUSER = lobby.Count, nMAXUSER = 100, szSERVERIP = "127.0.0.1" }.get(ref reply);
			Send(s, PK.R_LOBBYCHANNELLISTINFO, reply);
			return true;
		case PK.S_CHECKINCHANNEL:
			int channel = PKMAKER.get_Byte(b);
			PKMAKER.make_Byte(reply, channel == 1 ? 1 : 0);
			PKMAKER.make_String(reply, "127.0.0.1");
			PKMAKER.make_Long(reply, 0);
			PKMAKER.make_Byte(reply, channel);
			Send(s, PK.R_CHECKINCHANNEL, reply);
			if (channel != 1) return true;
			reply = new ByteBuffer();
			PKMAKER.make_Long(reply, antes.Count);
			for (int i = 0; i < antes.Count; i++)
				new stANTE_INFO { nANTE_L = (int)antes[i][0], nINDEX = i + 1, nMIN_L = (int)antes[i][1], nMAX_L = (int)antes[i][2], nDEFAULT_ANTE = (int)antes[i][3] }.get(ref reply);
			Send(s, PK.R_ANTE, reply);
			reply = new ByteBuffer();
			lock (rooms)
			{
				lobby.Add(s);
				PKMAKER.make_Long(reply, rooms.Count);
				foreach (stGAMEROOMINFO r in rooms) r.get(ref reply);
			}
			Send(s, PK.R_LOBBYROOMLIST, reply);
			return true;
		case PK.S_GAMEROOMCREATE:
			var room = new stGAMEROOMINFO { szNAME = PKMAKER.get_String(b), szPWD = PKMAKER.get_String(b),
				nMAXCNT = PKMAKER.get_Byte(b), nOPEN = PKMAKER.get_Byte(b), nRULE1 = PKMAKER.get_Byte(b),
				nRULE2 = PKMAKER.get_Byte(b), nRULE3 = PKMAKER.get_Byte(b), nRULE4 = PKMAKER.get_Byte(b),
				nRULE5 = PKMAKER.get_Byte(b), nMIN_LIMIT_HI = PKMAKER.get_Long(b), nMIN_LIMIT_LO = PKMAKER.get_Long(b),
				nHIPANMONEY = PKMAKER.get_Long(b), nLOPANMONEY = PKMAKER.get_Long(b), nCURCNT = 1 };
			long ante = ((long)room.nHIPANMONEY << 32) | (uint)room.nLOPANMONEY;
			long[] stake = antes.Find(a => a[0] == ante);
			string error = !lobby.Contains(s) ? "Check into a channel first"
				: stake == null ? "There is no such stake"
				: (stake[1] != 1 && s.account.money < stake[1]) || (stake[2] != 1 && s.account.money >= stake[2]) ? "Your money does not fit this stake"
				: room.szPWD.Length > 4 ? "The password is too long"
				: room.nMAXCNT < 2 ? "A room needs two seats or more" : null;
			if (error != null)
			{
				PKMAKER.make_String(reply, error);
				Send(s, PK.R_GAMEROOMCREATEERROR, reply);
				return true;
			}
			List<Session> others;
			lock (rooms)
			{
				room.nNO = rooms.Count + 1;
				rooms.Add(room);
				others = lobby.FindAll(o => o != s);
			}
			Console.WriteLine("[game] room " + room.nNO + " '" + room.szNAME + "' ante " + ante + " seats " + room.nMAXCNT + (room.nOPEN == 1 ? " open" : " password " + room.szPWD) + " rules " + room.nRULE1 + room.nRULE2 + room.nRULE3 + room.nRULE4 + room.nRULE5);
			room.get(ref reply);
			Send(s, PK.R_GAMEROOMCREATE, reply);
			foreach (Session o in others) Send(o, PK.R_GAMEROOMONEINSERT, reply);
			return true;
		}
		return false;
	}
}
