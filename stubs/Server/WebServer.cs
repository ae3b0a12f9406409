// Stand-in for the maker's web server: answers each request the client makes from its query
// fields. Server state, version and account data are this stand-in's own settings.
using System;
using System.Net;
using System.Text;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Net.Http.Headers;

public class WebServer
{
	public int state = 0;                   // 0 open; anything else closed, with message
	public string message = "Server is open";
	public string minVersion = "1.0";
	public string country = "VN";           // the country every IP is in
	public readonly Accounts accounts;
	public readonly int tcpPort;

	public WebServer(Accounts accounts, int tcpPort) { this.accounts = accounts; this.tcpPort = tcpPort; }

	public void Run(string prefix) { Run(Listen(prefix)); }

	/// <summary>Listens before any client asks: HttpListener's start fails on a connection
	/// already waiting.</summary>
	public HttpListener Listen(string prefix)
	{
		var listener = new HttpListener();
		listener.Prefixes.Add(prefix);
		listener.Start();
		Console.WriteLine("web server on " + prefix);
		return listener;
	}

	public void Run(HttpListener listener)
	{
		while (true)
		{
			HttpListenerContext ctx = listener.GetContext();
			string body;
			byte[] bytes = null;
			try
			{
				string path = ctx.Request.Url.AbsolutePath;
				if (path.StartsWith("/photo/")) bytes = accounts.Find(path.Substring(7).Replace(".png", string.Empty))?.photo ?? new byte[0];
				body = bytes != null ? bytes.Length + " bytes" : path == "/req/" + WEBURL.REQ_UPLOAD_PHOTO ? Upload(ctx.Request) : Answer(path, ctx.Request.QueryString);
			}
			catch (Exception e) { body = "-1|" + e.Message; }
			Console.WriteLine("[web] " + ctx.Request.Url.PathAndQuery + " -> " + (body.Length > 80 ? body.Substring(0, 80) + "..." : body));
			bytes = bytes ?? Encoding.UTF8.GetBytes("<html><body>" + body + "</body></html>");
			ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
			ctx.Response.Close();
		}
	}

	/// <summary>A photo posted as the file "<id>.png" is kept for that account, to be served at /photo/.</summary>
	string Upload(HttpListenerRequest request)
	{
		var reader = new MultipartReader(HeaderUtilities.RemoveQuotes(MediaTypeHeaderValue.Parse(request.ContentType).Boundary).Value, request.InputStream);
		for (MultipartSection part = reader.ReadNextSectionAsync().Result; part != null; part = reader.ReadNextSectionAsync().Result)
		{
			FileMultipartSection file = part.AsFileSection();
			Account a = file == null ? null : accounts.Find(System.IO.Path.GetFileNameWithoutExtension(file.FileName));
			if (a == null) continue;
			var data = new System.IO.MemoryStream();
			file.FileStream.CopyTo(data);
			a.photo = data.ToArray();
			return "0";
		}
		return "1";
	}

	/// <summary>The body of the reply to one request.</summary>
	public string Answer(string path, System.Collections.Specialized.NameValueCollection q)
	{
		if (path == "/index.html")
		{
			var sb = new StringBuilder(state + "|" + message);
			foreach (string name in Enum.GetNames(typeof(WEBURL))) sb.Append("|http://web.example/req/" + name);
			return sb.ToString();
		}
		WEBURL req;
		if (!path.StartsWith("/req/") || !Enum.TryParse(path.Substring(5), out req)) throw new Exception("unknown request " + path);
		switch (req)
		{
		case WEBURL.REQ_APP_INFOS:
			return "01,Card game,market://details?id=card01,|02,Block game,market://details?id=block02,";
		case WEBURL.REQ_SMS_SIGNUP:
			return "#D:8000#B:join &lt;U&gt; &lt;P&gt; &lt;E&gt;";    // the client puts its ID, password and e-mail for U, P and E
		case WEBURL.REQ_CHECK_VERSION:
			// "S01.1.0": Y when the client's version is at least the required one, so it may play.
			string ver = (q["gversion"] ?? string.Empty);
			ver = ver.Substring(ver.IndexOf('.') + 1);
			return new Version(ver) >= new Version(minVersion) ? "Y" : "N";
		case WEBURL.REQ_INVITE_MSG:
			return "Come and play with me! (" + (WEB_MSG)int.Parse(q["type"]) + ")";
		case WEBURL.REQ_LOGIN:
			Account a = accounts.Find(q["userid"]);
			if (a == null) return "1|||";
			if (a.password != q["pwd"]) return "2|||";
			a.sid = Guid.NewGuid().ToString("N");
			return "0|" + a.sid + "|127.0.0.1|" + tcpPort + "|" + a.nick;
		case WEBURL.REQ_REGISTER:
			if (accounts.Find(q["userid"]) != null) return "102";
			accounts.Add(new Account { id = q["userid"], password = q["pwd"], nick = q["userid"], money = 10000 });
			return "0";
		case WEBURL.REQ_CHANGE_PASS:
			Account me = accounts.BySession(q["sid"]);
			if (me == null || me.id != q["userid"] || me.password != q["pwd"]) return "1";
			me.password = q["newpwd"];
			return "0";
		case WEBURL.REQ_GET_CONTRYCODE:
			return country;
		case WEBURL.REQ_USER_ONCASH:
			Account c = accounts.BySession(q["sid"]);
			return c == null || c.id != q["userid"] ? "error" : c.money.ToString();
		case WEBURL.REQ_GOLDITEM_BUY:
			Account b = accounts.BySession(q["sid"]);
			return b == null || b.id != q["userid"] ? "106" : Shop.Buy(b, q["p_bi"]).ToString();
		case WEBURL.REQ_PPCARD_MULTI:
			return "1";                     // no card service here: no card is taken
		}
		throw new Exception("no answer for " + req);
	}
}
