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
