// The game-server stand-in's lobby: one channel, its stakes (antes.txt), and the rooms made in
// it. A room is made when the maker's money enters its stake, and every player in the lobby is
// told of it. A player in a room invites one in the lobby by id; a room is joined while it has a
// free seat, with its password when it is closed.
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
				s.room = room;
				others = lobby.FindAll(o => o != s);
			}
			Console.WriteLine("[game] room " + room.nNO + " '" + room.szNAME + "' ante " + ante + " seats " + room.nMAXCNT + (room.nOPEN == 1 ? " open" : " password " + room.szPWD) + " rules " + room.nRULE1 + room.nRULE2 + room.nRULE3 + room.nRULE4 + room.nRULE5);
			room.get(ref reply);
			Send(s, PK.R_GAMEROOMCREATE, reply);
			foreach (Session o in others) Send(o, PK.R_GAMEROOMONEINSERT, reply);
			return true;
		case PK.S_SESSIONINVITE:
			string invited = PKMAKER.get_String(b);
			Session to;
			lock (rooms) to = lobby.Find(o => o.account?.id == invited && o.account.recInvite == 1);
			if (s.room == null || to == null)
			{
				PKMAKER.make_String(reply, s.room == null ? "Sit in a room first" : "That player can not be invited now");
				Send(s, PK.R_SESSIONINVITEERROR, reply);
				return true;
			}
			PKMAKER.make_String(reply, s.account.id);
			PKMAKER.make_Byte(reply, 0);
			new stLEVEL { nLEVEL = 1 }.get(ref reply);
			new stPHOTO_INFO().get(reply);
			foreach (int n in new[] { 0, 0, 0, (int)(s.account.money >> 32), (int)s.account.money, s.room.nNO }) PKMAKER.make_Long(reply, n);
			PKMAKER.make_String(reply, s.room.szPWD);
			foreach (int n in new[] { 0, s.room.nRULE1, s.room.nRULE2, s.room.nRULE3, s.room.nRULE4, s.room.nRULE5 }) PKMAKER.make_Byte(reply, n);
			foreach (int n in new[] { s.room.nHIPANMONEY, s.room.nLOPANMONEY, s.room.nMIN_LIMIT_HI, s.room.nMIN_LIMIT_LO, 0, 0 }) PKMAKER.make_Long(reply, n);
			PKMAKER.make_Byte(reply, 0);
			Send(to, PK.R_GAMEROOMINVITE, reply);
			return true;
		case PK.S_INTOSESSIONROOM:
			int no = PKMAKER.get_Long(b);
			string pwd = PKMAKER.get_String(b);
			stGAMEROOMINFO into;
			lock (rooms)
			{
				into = rooms.Find(r => r.nNO == no);
				error = into == null ? "There is no such room" : into.nOPEN == 0 && into.szPWD != pwd ? "The password is wrong"
					: into.nCURCNT >= into.nMAXCNT ? "The room is full" : null;
				if (error == null) { into.nCURCNT++; s.room = into; }
			}
			if (error != null)
			{
				PKMAKER.make_String(reply, error);
				Send(s, PK.R_INTOSESSIONROOMERROR, reply);
				return true;
			}
			PKMAKER.make_Long(reply, into.nNO);
			PKMAKER.make_String(reply, into.szNAME);
			PKMAKER.make_String(reply, into.szPWD);
			foreach (int n in new[] { into.nCURCNT, into.nMAXCNT, into.nOPEN, 0 }) PKMAKER.make_Byte(reply, n);
			PKMAKER.make_Long(reply, 0);
			foreach (int n in new[] { 0, into.nRULE1, into.nRULE2, into.nRULE3, into.nRULE4, into.nRULE5 }) PKMAKER.make_Byte(reply, n);
			foreach (int n in new[] { into.nMIN_LIMIT_HI, into.nMIN_LIMIT_LO, into.nHIPANMONEY, into.nLOPANMONEY }) PKMAKER.make_Long(reply, n);
			PKMAKER.make_Byte(reply, 0);
			PKMAKER.make_Byte(reply, 0);
			PKMAKER.make_Long(reply, 0);
			PKMAKER.make_Long(reply, 0);
			Send(s, PK.R_INTOSESSIONROOMOK, reply);
			return true;
		}
		return false;
	}
}
