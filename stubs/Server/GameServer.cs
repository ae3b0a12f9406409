// Stand-in for the game server: TCP on this machine, reading the client's frames in the
// client's own format ([seed][length][AES(protocol + body)]) and answering each from its fields
// with the client's own packet classes.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public partial class GameServer
{
	readonly Accounts accounts;
	readonly string country;            // the web's country: text-message charging is open in the home market
	public GameServer(Accounts accounts, string country) { this.accounts = accounts; this.country = country; CryptAES.initialize(); }

	public void Run(int port)
	{
		var listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Console.WriteLine("game server on 127.0.0.1:" + port);
		while (true)
		{
			TcpClient client = listener.AcceptTcpClient();
			new Thread(() => Serve(client)) { IsBackground = true }.Start();
		}
	}

	void Serve(TcpClient client)
	{
		var session = new Session { stream = client.GetStream() };
		try
		{
			while (true)
			{
				byte[] head = ReadExactly(session.stream, 8);
				int length = BitConverter.ToInt32(head, 4);
				byte[] plain = CryptAES.decrypt(ReadExactly(session.stream, length));
				int protocol = BitConverter.ToInt32(plain, 0);
				var body = new ByteBuffer();
				body.allocate(plain.Length);
				body.addBytes(plain, 4, plain.Length - 4);
				Console.WriteLine("[game] packet " + protocol + " (" + (plain.Length - 4) + " bytes)");
				Handle(session, protocol, new[] { body });
			}
		}
		catch (Exception e) { Console.WriteLine("[game] connection closed: " + e.Message); }
		lock (rooms) lobby.Remove(session);
		if (session.account != null) Interlocked.Decrement(ref session.account.online);
		client.Close();
	}

	static byte[] ReadExactly(System.IO.Stream s, int n)
	{
		byte[] b = new byte[n];
		s.ReadExactly(b, 0, n);
		return b;
	}

	public class Session
	{
		public System.IO.Stream stream;
		public Account account;
		public bool inLobby;
		public stGAMEROOMINFO room;
	}

	/// <summary>Writes one frame as the client's GameSocket reads it.</summary>
	public static void Send(Session s, Enum protocol, ByteBuffer body)
	{
		byte[] data = body.array() ?? new byte[0];
		byte[] plain = new byte[4 + data.Length];
		BitConverter.GetBytes(Convert.ToInt32(protocol)).CopyTo(plain, 0);
		data.CopyTo(plain, 4);
		byte[] sealedBytes = CryptAES.encrypt(plain);
		var frame = new ByteBuffer();
		frame.allocate(8 + sealedBytes.Length);
		frame.putInt(0);
		frame.putInt(sealedBytes.Length);
		frame.put(sealedBytes);
		lock (s) s.stream.Write(frame.array(), 0, frame._nAddPos);
		Console.WriteLine("[game] reply " + protocol);
	}

	void Handle(Session s, int protocol, ByteBuffer[] b)
	{
		var reply = new ByteBuffer();
		switch (protocol)
		{
		case 4002: // S_INFO_CONNECTREQ: id, sid, language, device, game code, version, provider
			string id = PKMAKER.get_String(b), sid = PKMAKER.get_String(b);
			Account a = Bind(s, id, sid);
			if (a == null)
			{
				PKMAKER.make_String(reply, "Session is not valid; log in again");
				Send(s, IK.R_INFO_CONNECTREQERR, reply);
				return;
			}
			var profile = new stINFO_MINIPROFILE { szNICK = a.nick, szPHOTO = string.Empty, nLEVEL = 1,
				nGAMEMONEY_H = (int)(a.money >> 32), nGAMEMONEY_L = (int)a.money };
			profile.get(reply);
			Level(a).get(reply);
			Option(a).get(reply);
			Ranking(a, reply);
			lock (a)
			{
				PKMAKER.make_Long(reply, a.gifts.Count);
				a.gifts.ForEach(g => g.get(reply));
			}
			lock (a) new stINFO_NOTICEINFO { nMAXGAMECNT = 5, nCURGAMECNT = (int)a.hearts, nCHARGETIME = a.hearts < 5 ? 600 : 0, nRESETTIME = 600,
				nNEWMSGCNT = a.inbox.Count, nNEWNOTICE = News.items.Count > 0 ? 1 : 0, szUSERIP = "127.0.0.1", nGIFTDELAYTIME = GiftDelay,
				nSMSOPEN = country == gPTBuffer.NATIONAL_CODE ? 1 : 0 }.get(reply);
			Send(s, IK.R_INFO_CONNECTREQ, reply);
			return;
		}
		if (!HandleLobby(s, protocol, b) && !HandleShop(s, protocol, b) && !HandleFriends(s, protocol, b))
			Console.WriteLine("[game] no answer for packet " + protocol);
	}
}
