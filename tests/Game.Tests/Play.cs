using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the server stand-ins on free ports and the program's login scene, as a user would.</summary>
public class Play
{
	public readonly WebServer web;

	public Play(Action<WebServer> settings = null)
	{
		int webPort = FreePort(), tcpPort = FreePort();
		var accounts = new Accounts(System.IO.Path.Combine(AppContext.BaseDirectory, "accounts.txt"));
		accounts.LoadFriends(System.IO.Path.Combine(AppContext.BaseDirectory, "friends.txt"));
		web = new WebServer(accounts, tcpPort);
		WWW.server = "http://127.0.0.1:" + webPort;
		settings?.Invoke(web);
		new Thread(() => new GameServer(accounts, web.country).Run(tcpPort)) { IsBackground = true }.Start();
		HttpListener listener = web.Listen("http://127.0.0.1:" + webPort + "/");
		new Thread(() => web.Run(listener)) { IsBackground = true }.Start();

		Host.Reset();
		ServerSetProcess.bChecked = false;
		webServerSet.runCount = 0;
		GameSocket.End();
		Application.loadedLevelName = "SCLogin";
		Application.sceneLoader = Program.LoadScene;
		Program.LoadScene("SCLogin");
	}

	public static int FreePort()
	{
		var l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}

	/// <summary>Another player's own link to the game server, for what only unshipped scenes send.</summary>
	public TcpClient Connect(string id)
	{
		web.accounts.Find(id).sid = "sid-" + id;
		var tcp = new TcpClient("127.0.0.1", web.tcpPort);
		Send(tcp, IK.S_INFO_CONNECTREQ, id, "sid-" + id);
		return tcp;
	}

	/// <summary>One packet of strings, bytes and longs, framed as the client frames it.</summary>
	public static void Send(TcpClient tcp, Enum protocol, params object[] fields)
	{
		var body = new ByteBuffer();
		foreach (object f in fields)
			if (f is string t) PKMAKER.make_String(body, t);
			else if (f is byte y) PKMAKER.make_Byte(body, y);
			else PKMAKER.make_Long(body, (int)f);
		GameServer.Send(new GameServer.Session { stream = tcp.GetStream() }, protocol, body);
	}

	public bool Until(Func<bool> done, float seconds = 10f) { return Host.RunUntil(done, seconds); }
	public void Act(string line) { Program.Act(line); Host.Frame(0.02f); }

	/// <summary>True when the message box shows this text.</summary>
	public static bool MessageShows(string text)
	{
		return PANMsgBox.Instance.isEnable() && PANMsgBox.Instance._scMsg.text == text;
	}

	public void LogIn(string id, string pwd)
	{
		Until(() => ServerSetProcess.bChecked && !PANLoading.Instance.gameObject.activeSelf);
		Act("type PANLogin/_scEditID " + id);
		Act("type PANLogin/_scEditPWD " + pwd);
		Act("click PANLogin OnOK");
	}
}
