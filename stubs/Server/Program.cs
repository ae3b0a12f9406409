// Starts the stand-ins for the maker's web server and game server on this machine.
// Settings: GAME_WEB_PORT (8080), GAME_TCP_PORT (9000); --closed <message> reports the server
// closed; --min-version <v> requires at least that client version; --country <code> is the
// country the web reports for every IP (VN, the home market, by default).
using System;
using System.Threading;

public static class ServerProgram
{
	public static void Main(string[] args)
	{
		int webPort = int.Parse(Environment.GetEnvironmentVariable("GAME_WEB_PORT") ?? "8080");
		int tcpPort = int.Parse(Environment.GetEnvironmentVariable("GAME_TCP_PORT") ?? "9000");
		var accounts = new Accounts(System.IO.Path.Combine(AppContext.BaseDirectory, "accounts.txt"));
		accounts.LoadFriends(System.IO.Path.Combine(AppContext.BaseDirectory, "friends.txt"));
		var web = new WebServer(accounts, tcpPort);
		for (int i = 0; i < args.Length - 1; i++)
		{
			if (args[i] == "--closed") { web.state = 1; web.message = args[i + 1]; }
			if (args[i] == "--min-version") web.minVersion = args[i + 1];
			if (args[i] == "--country") web.country = args[i + 1];
		}
		new Thread(() => new GameServer(accounts, web.country).Run(tcpPort)) { IsBackground = true }.Start();
		web.Run("http://127.0.0.1:" + webPort + "/");
	}
}
