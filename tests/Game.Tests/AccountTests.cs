using System.Linq;
using UnityEngine;
using Xunit;

public class AccountTests
{
	[Fact]
	public void TwoAccountsLogInAndTheirMoneyArrives()
	{
		var play = new Play();
		play.LogIn("player1", "pass1");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCMainHome"));
		Assert.Equal("Player One", gPTBuffer.INFO_CONNECT.stMYINFO.szNICK);
		Assert.Equal(150000, gPTBuffer.stMyInfo.n64Money);

		play = new Play();
		play.LogIn("player2", "pass2");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCMainHome"));
		Assert.Equal("Player Two", gPTBuffer.INFO_CONNECT.stMYINFO.szNICK);
		Assert.Equal(2500, gPTBuffer.stMyInfo.n64Money);
	}

	[Fact]
	public void EmptyPasswordIsRefusedBeforeAnyRequest()
	{
		var play = new Play();
		play.LogIn("player1", "");
		Assert.True(Play.MessageShows(LTEXTMSG.get(LTEXTMSGIDX.LOGIN_ERR_INPUT_PW)));
		Assert.False(GameSocket.isActive);
	}

	[Fact]
	public void WrongPasswordShowsTheServersResult()
	{
		var play = new Play();
		play.LogIn("player1", "nope");
		Assert.True(play.Until(() => Play.MessageShows(LTEXTMSG.get(LTEXTMSGIDX.LOGIN_ERR_RESULT_2))));
		Assert.Equal("SCLogin", Application.loadedLevelName);
	}

	[Fact]
	public void RegisterThenLogInWithTheNewAccount()
	{
		var play = new Play();
		play.Until(() => ServerSetProcess.bChecked && !PANLoading.Instance.gameObject.activeSelf);
		play.Act("click PANLogin OnJoin");
		play.Act("type PANRegister/_scEditID newbie1");
		play.Act("type PANRegister/_scEditPWD secret1");
		play.Act("type PANRegister/_scEditPWDConfirm secret2");
		play.Act("type PANRegister/_scEditEMAIL newbie@example.com");
		play.Act("click PANRegister OnRegister");
		Assert.True(Play.MessageShows(LTEXTMSG.get(LTEXTMSGIDX.REGISTER_ERR_INPUT_PWDCONFIRM)));
		Assert.Null(play.web.accounts.Find("newbie1"));
		play.Act("click PANMsgBox OnOk");
		play.Act("type PANRegister/_scEditPWDConfirm secret1");
		play.Act("click PANRegister OnRegister");
		Assert.True(play.Until(() => Play.MessageShows(LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_0))));
		Assert.False(PANRegister.Instance.gameObject.activeSelf);
		Assert.Equal("newbie1", PANLogin.Instance._scEditID.text);

		play.Act("click PANMsgBox OnOk");
		play.Act("click PANLogin OnOK");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCMainHome"));
	}

	[Fact]
	public void RegisteringATakenIdShowsTheDuplicateMessage()
	{
		var play = new Play();
		play.Until(() => ServerSetProcess.bChecked && !PANLoading.Instance.gameObject.activeSelf);
		play.Act("click PANLogin OnJoin");
		play.Act("type PANRegister/_scEditID player1");
		play.Act("type PANRegister/_scEditPWD secret1");
		play.Act("type PANRegister/_scEditPWDConfirm secret1");
		play.Act("type PANRegister/_scEditEMAIL p1@example.com");
		play.Act("click PANRegister OnRegister");
		Assert.True(play.Until(() => Play.MessageShows(LTEXTMSG.get(LTEXTMSGIDX.REGISTER_MSG_REGRESULT_102))));
		Assert.True(PANRegister.Instance.gameObject.activeSelf);
	}

	[Fact]
	public void RegisteringBySmsTextsTheIdAndPasswordInTheWebsTemplate()
	{
		var play = new Play();
		play.Until(() => ServerSetProcess.bChecked && !PANLoading.Instance.gameObject.activeSelf);
		JavaCallTest.Instance.sent.Clear();
		play.Act("click PANLogin OnJoin");
		play.Act("type PANRegister/_scEditID smsuser1");
		play.Act("type PANRegister/_scEditPWD abc123");
		play.Act("type PANRegister/_scEditPWDConfirm abc123");
		play.Act("type PANRegister/_scEditEMAIL sms@example.com");
		play.Act("click PANRegister OnRegisterSMS");
		Assert.Contains("sms #D:8000#B:join smsuser1 abc123 sms@example.com", JavaCallTest.Instance.sent);
	}

	[Fact]
	public void HomeReportsTheActivityOfThePlayer()
	{
		var play = new Play();
		play.LogIn("player1", "pass1");
		Assert.True(play.Until(() => play.web.accounts.Find("player1").lastActive.Length > 0));
	}

	[Fact]
	public void OptionTurnsPushMessagesOffOnTheServer()
	{
		var play = new Play();
		play.LogIn("player1", "pass1");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCMainHome"));
		play.Act("click PANEL_LayerBottom OnOption");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCOption"));
		play.Act("click OptionSocketProcess OnPUSHMESSAGE");
		Assert.True(play.Until(() => Play.MessageShows("Push messages are off")));
		Assert.Equal(0, play.web.accounts.Find("player1").pushReceive);
		Assert.Equal(LTEXTUI.get(LTEXTUIIDX.COMMON_T_OFF), OptionSocketProcess.Instance.ulPush.text);
		play.Act("click PANMsgBox OnOk");
		play.Act("click OptionSocketProcess OnPUSHMESSAGE");
		Assert.True(play.Until(() => Play.MessageShows("Push messages are on")));
	}

	[Fact]
	public void PasswordChangedInMyInfoLogsInAfterwards()
	{
		var play = new Play();
		play.LogIn("player2", "pass2");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCMainHome"));
		play.Act("click PANEL_LayerBottom OnMyInfo");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCMyInfo" && MyInfoInterface.Instance.ulMyID.text.Length > 0));
		play.Act("click MyInfoInterface OnEditPassword");
		play.Act("type REC_DLG_CHANGEPWD/_scEditPWDNOW pass2");
		play.Act("type REC_DLG_CHANGEPWD/_scEditPWDNEW newpass2");
		play.Act("click REC_DLG_CHANGEPWD OnOK");
		Assert.True(play.Until(() => Play.MessageShows(LTEXTMSG.get(LTEXTMSGIDX.CHANPWD_MSG_RESULT_0))));
		play.Act("click PANMsgBox OnOk");
		play.Act("click MyInfoInterface OnLogout");
		play.LogIn("player2", "newpass2");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCMainHome"));
	}

	[Fact]
	public void PhotoPickedFromTheAlbumIsUploadedAndWaitsForApproval()
	{
		string picture = System.IO.Path.GetTempFileName();
		System.IO.File.WriteAllBytes(picture, new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 1, 2, 3 });
		System.Environment.SetEnvironmentVariable("GAME_PICTURE", picture);
		try
		{
			var play = new Play();
			play.LogIn("player1", "pass1");
			Assert.True(play.Until(() => Application.loadedLevelName == "SCMainHome"));
			play.Act("click PANEL_LayerBottom OnMyInfo");
			Assert.True(play.Until(() => Application.loadedLevelName == "SCMyInfo" && MyInfoInterface.Instance.ulMyID.text.Length > 0));
			play.Act("click MyInfoInterface OnUpload");
			play.Until(() => false, 0.5f);
			Assert.Null(play.web.accounts.Find("player1").photo);
			play.Act("click MyInfoInterface OnRegistration");
			play.Act("click MyInfoInterface OnCallAlbum");
			play.Act("click MyInfoInterface OnUpload");
			Assert.True(play.Until(() => Play.MessageShows(LTEXTMSG.get(LTEXTMSGIDX.AVATAR_MSG_UPLOADOK))));
			Assert.True(play.Until(() => MyInfoInterface.MYINFO.stMYPHOTO.nWAITSTATE == 2));
			Assert.Equal("http://web.example/photo/player1.png", MyInfoInterface.MYINFO.stMYPHOTO.szPHOTO);
			Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 1, 2, 3 }, play.web.accounts.Find("player1").photo.Take(7));
		}
		finally { System.Environment.SetEnvironmentVariable("GAME_PICTURE", null); }
	}
}
