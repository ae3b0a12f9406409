using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

public class StartUpTests
{
	[Fact]
	public void ChainReachesTheLoginPanelWithTextsFetched()
	{
		var play = new Play();
		Assert.True(play.Until(() => gPTBuffer.FACEBOOKmsg.Length > 0 && !PANLoading.Instance.gameObject.activeSelf));
		Assert.True(ServerSetProcess.bChecked);
		Assert.Equal("Come and play with me! (SMS)", gPTBuffer.SMSmsg);
		Assert.Contains("8000", gPTBuffer.SMS_for_Signup);
		Assert.Equal(2, webAppInfos.appList.Count);
		Assert.False(PANMsgBox.Instance.isEnable());
		Assert.True(PANLogin.Instance.gameObject.activeInHierarchy);
	}

	/// <summary>A web server of the test's own on this machine, for pages the stand-in does not
	/// send: each request's path and query to the reply's status and text.</summary>
	static string Serve(Func<string, NameValueCollection, (int, string)> answer)
	{
		string prefix = "http://127.0.0.1:" + Play.FreePort() + "/";
		var listener = new HttpListener();
		listener.Prefixes.Add(prefix);
		listener.Start();
		new Thread(() =>
		{
			while (true)
			{
				HttpListenerContext ctx = listener.GetContext();
				(int status, string text) = answer(ctx.Request.Url.AbsolutePath, ctx.Request.QueryString);
				ctx.Response.StatusCode = status;
				ctx.Response.OutputStream.Write(Encoding.UTF8.GetBytes(text));
				ctx.Response.Close();
			}
		}) { IsBackground = true }.Start();
		return prefix.TrimEnd('/');
	}

	[Fact]
	public void AStatusPageWithoutBodyTagsIsCantJoinAndAFailedInviteTextEndsTheLoading()
	{
		new Play(w => WWW.server = Serve((path, q) => (200, "Service Unavailable")));
		Assert.True(Host.RunUntil(() => Play.MessageShows(LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR)), 10f));

		var play = new Play(w => WWW.server = Serve((path, q) => path == "/req/REQ_INVITE_MSG" ? (500, "") : (200, "<html><body>" + w.Answer(path, q) + "</body></html>")));
		Assert.True(play.Until(() => Play.MessageShows(LTEXTMSG.get(LTEXTMSGIDX.ALL_ERR_CANTJOIN_SVR))));
		Assert.False(PANLoading.Instance.gameObject.activeSelf);
	}

	[Fact]
	public void ClosedServerShowsItsOwnMessageAndOkQuits()
	{
		var play = new Play(w => { w.state = 1; w.message = "Closed for maintenance"; });
		Assert.True(play.Until(() => Play.MessageShows("Closed for maintenance")));
		play.Act("click PANMsgBox OnOk");
		Assert.True(Application.quitting);
	}

	[Fact]
	public void OldVersionShowsTheVersionMessageAndOkOpensTheStore()
	{
		var play = new Play(w => w.minVersion = "2.0");
		Assert.True(play.Until(() => Play.MessageShows(LTEXTMSG.get(LTEXTMSGIDX.T_DIS_VERSION))));
		play.Act("click PANMsgBox OnOk");
		Assert.True(play.Until(() => Application.quitting, 1f));
	}
}
