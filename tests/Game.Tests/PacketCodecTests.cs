using System.Linq;
using Xunit;

public class PacketCodecTests
{
	[Fact]
	public void ByteBufferWritesAndReadsBackInOrder()
	{
		var buf = new ByteBuffer();
		buf.putInt(0x12345678);
		buf.putShort(-2);
		buf.put((byte)7);
		Assert.Equal(7, buf.GetDataSize());
		Assert.Equal(0x12345678, buf.getInt());
		Assert.Equal(-2, buf.getShort());
		Assert.Equal(7, buf.getByte());
		// Reading past the written end gives zero and does not move.
		Assert.Equal(0, buf.getInt());
		Assert.Equal(7, buf.GetCurrentPos());

		// Bytes read into an array land at the offset given.
		byte[] dst = { 9, 9, 9 };
		buf = new ByteBuffer();
		buf.put((byte)1);
		buf.put((byte)2);
		buf.get(dst, 1, 2);
		Assert.Equal(new byte[] { 9, 1, 2 }, dst);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static System.Collections.Generic.List<stGAMEROOMINFO> RoomsOf(ByteBuffer body)
	{
		ByteBuffer[] b = { body };
		return new R_LOBBYROOMLIST(ref b).lROOMS;
	}

	[Fact]
	public void RecordsKeptFromAReplyStayWholeAfterTheReplyIsCollected()
	{
		var body = new ByteBuffer();
		PKMAKER.make_Long(body, 1);
		new stGAMEROOMINFO { nNO = 7, szNAME = "room7" }.get(ref body);
		var rooms = RoomsOf(body);
		System.GC.Collect();
		System.GC.WaitForPendingFinalizers();
		Assert.Equal("room7", Assert.Single(rooms).szNAME);
	}

	[Fact]
	public void CryptAESRoundTripsAPacketBody()
	{
		CryptAES.initialize();
		byte[] plain = System.Text.Encoding.UTF8.GetBytes("login packet body");
		byte[] sealedBytes = CryptAES.encrypt(plain);
		Assert.Equal(0, sealedBytes.Length % 16);
		Assert.NotEqual(plain, sealedBytes);
		Assert.Equal(plain, CryptAES.decrypt(sealedBytes));
	}
}

public class FramingTests
{
	static byte[] Frame(int protocol, string text)
	{
		var body = new ByteBuffer();
		PKMAKER.make_String(body, text);
		var ms = new System.IO.MemoryStream();
		var s = new GameServer.Session { stream = ms };
		GameServer.Send(s, (IK)protocol, body);
		return ms.ToArray();
	}

	[Fact]
	public void FramesSplitOrJoinedAcrossReadsComeOutWhole()
	{
		var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
		listener.Start();
		Assert.True(GameSocket.Connect("127.0.0.1", ((System.Net.IPEndPoint)listener.LocalEndpoint).Port));
		byte[] a = Frame(4003, "first"), b = Frame(4004, "second");
		byte[] both = new byte[a.Length + b.Length];
		a.CopyTo(both, 0); b.CopyTo(both, a.Length);

		// 5 bytes (under the 8-byte head), then the rest with the whole second frame.
		GameSocket.receive(both[..5], 5);
		GameSocket.receive(both[5..], both.Length - 5);

		int[] data = new int[2];
		var buf = new[] { new ByteBuffer() };
		Assert.True(GameSocket.GetPacket(data, buf));
		Assert.Equal(4003, data[0]);
		Assert.Equal("first", PKMAKER.get_String(buf));
		Assert.True(GameSocket.GetPacket(data, buf));
		Assert.Equal(4004, data[0]);
		Assert.Equal("second", PKMAKER.get_String(buf));
		Assert.False(GameSocket.GetPacket(data, buf));
		GameSocket.End();
		listener.Stop();
	}

	[Fact]
	public void PacketsBeyondTheQueueWaitForTheGameLoopAndNoneIsLost()
	{
		var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
		listener.Start();
		Assert.True(GameSocket.Connect("127.0.0.1", ((System.Net.IPEndPoint)listener.LocalEndpoint).Port));
		var all = new System.IO.MemoryStream();
		for (int i = 0; i < 150; i++) all.Write(Frame(4003, "p" + i));
		byte[] bytes = all.ToArray();
		var reader = new System.Threading.Thread(() => GameSocket.receive(bytes, bytes.Length)) { IsBackground = true };
		reader.Start();
		reader.Join(500);

		int[] data = new int[2];
		var buf = new[] { new ByteBuffer() };
		var got = new System.Collections.Generic.List<string>();
		var until = System.DateTime.Now.AddSeconds(10);
		while (got.Count < 150 && System.DateTime.Now < until)
			if (GameSocket.GetPacket(data, buf)) got.Add(PKMAKER.get_String(buf));
		Assert.Equal(System.Linq.Enumerable.Range(0, 150).Select(i => "p" + i), got);
		GameSocket.End();
		listener.Stop();
	}

	[Fact]
	public void NestedRecordsReadBackInTheOrderWritten()
	{
		var part = new stRESULTPART();
		part.szBASISID = "player1";
		part.nSPECIAL = 3;
		part.lCARD.Add(new stCARDINFO { nCARD = 12 });
		part.lCARD.Add(new stCARDINFO { nCARD = 40 });
		part.lWINLOSE.Add(new stRESULTPARTINFO { szID = "player2", nWINLOSE = 1, nMONEY_L = 500 });
		var buf = new ByteBuffer();
		part.get(buf);

		var back = new stRESULTPART();
		back.set(new[] { buf });
		Assert.Equal("player1", back.szBASISID);
		Assert.Equal(new[] { 12, 40 }, back.lCARD.ConvertAll(c => c.nCARD));
		Assert.Equal("player2", back.lWINLOSE[0].szID);
		Assert.Equal(500, back.lWINLOSE[0].nMONEY_L);
		Assert.Equal(0, buf.GetDataSize());
	}
}
