using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class FriendTests
{
	/// <summary>Logs in and opens the friends scene from the bottom bar; the server's friends arrive.</summary>
	static Play OpenFriends(string id, string pwd, Play play = null)
	{
		play = play ?? new Play();
		play.LogIn(id, pwd);
		Assert.True(play.Until(() => Application.loadedLevelName == "SCMainHome"));
		play.Act("click PANEL_LayerBottom OnFriends");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCFriends" && Friends().Length > 0));
		return play;
	}

	static string[] Friends() { return FriendsCatalogOfFriends.Instance.ugRoot.GetComponentsInChildren<FriendsInfoFriendItem>().Select(f => f.ulNickName.text).ToArray(); }
	static string[] Blocked() { return FriendsCatalogOfBlock.Instance.ugRoot.GetComponentsInChildren<FriendsInfoBlockItem>().Select(f => f.ulNickName.text).ToArray(); }
	static string[] Found() { return PANEL_FindFriend.Instance.ugRoot.GetComponentsInChildren<FindFriendItem>().Select(f => f.ulNickName.text).ToArray(); }

	[Fact]
	public void FriendsListShowsTheServersFriends()
	{
		OpenFriends("player1", "pass1");
		Assert.Equal(new[] { "Player Two" }, Friends());
	}

	[Fact]
	public void BlockedFriendMovesToTheBlockTabAndBackWhenUnblocked()
	{
		var play = OpenFriends("player1", "pass1");
		play.Act("click FriendsCatalogOfFriends/ugRoot/ITEM_FRIEND(Clone) OnBlock");
		play.Act("click PANEL_NetReconnector OnYES");
		Assert.True(play.Until(() => Friends().Length == 0));
		play.Act("click FriendsSocketProcess OnTABBLOCK");
		Assert.True(play.Until(() => Blocked().SequenceEqual(new[] { "Player Two" })));
		play.Act("click FriendsCatalogOfBlock/ugRoot/ITEM_BLOCK(Clone) OnUnblock");
		Assert.True(play.Until(() => Blocked().Length == 0));
	}

	[Fact]
	public void ListStartMovesBackWhenTheLastEntryGoesAndAnInsertSaysItsPlace()
	{
		var friends = new FriendsListRecycler(3);
		var links = Enumerable.Range(0, 3).Select(i => { LinkFriendsInfo l = friends.nextFree; l.bEnable = true; friends.AddLink(l); return l; }).ToArray();
		friends.linkStartPoint = 2;
		Assert.Equal(1, friends.AutoRepositionStartPoint(links[2]));

		var recommend = new RecommendListRecycler(2);
		recommend.AddLink(recommend.nextFree);
		recommend.AddLink(recommend.nextFree);
		Assert.Equal(0, recommend.InsertLink(0, recommend.nextFree));
	}

	[Fact]
	public void FindByNameListsMatchesAndAddsAFriend()
	{
		var play = OpenFriends("player1", "pass1");
		play.Act("click FriendsSocketProcess OnFINDFRIEND");
		play.Act("type PANEL_FindFriend/uiNickName three");
		play.Act("click PANEL_FindFriend OnFind");
		Assert.True(play.Until(() => Found().SequenceEqual(new[] { "Player Three" })));
		play.Act("click PANEL_FindFriend/ugRoot/ITEM_FINDFRIEND(Clone) OnAddFriend");
		Assert.True(play.Until(() => Friends().Length == 2 && Play.MessageShows("Player Three is now your friend")));
	}

	[Fact]
	public void FindWithAnEmptyNameAsksNothingAndNoMatchIsSaid()
	{
		var play = OpenFriends("player1", "pass1");
		play.Act("click FriendsSocketProcess OnFINDFRIEND");
		play.Act("click PANEL_FindFriend OnFind");
		play.Until(() => false, 0.5f);
		Assert.False(PANMsgBox.Instance.isEnable());
		play.Act("type PANEL_FindFriend/uiNickName nobody");
		play.Act("click PANEL_FindFriend OnFind");
		Assert.True(play.Until(() => Play.MessageShows("No player goes by that nickname")));
		Assert.Empty(Found());
	}

	[Fact]
	public void MessageSentIsReadByTheOtherPlayerAndAnsweredAway()
	{
		var play = OpenFriends("player1", "pass1");
		play.Act("click FriendsCatalogOfFriends/ugRoot/ITEM_FRIEND(Clone) OnMessage");
		play.Act("type PANEL_MessageReply/uiMessage hello two");
		play.Act("click PANEL_MessageReply OnSend");
		Assert.True(play.Until(() => Play.MessageShows("Message sent")));
		play.Act("click PANMsgBox OnOk");
		play.Act("click PANEL_LayerBottom OnMyInfo");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCMyInfo"));
		play.Act("click MyInfoInterface OnLogout");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCLogin"));
		OpenFriends("player2", "pass2", play);
		Assert.True(play.Until(() => FriendsSocketProcess.Instance.ugMessage.transform.childCount == 1));
		play.Act("click FriendsSocketProcess/ugMessage/ITEM_MSG000 OnClick");
		Assert.Equal("hello two", PANEL_MessageView.Instance.ulMessage.text);
		play.Act("click PANEL_MessageView OnReply");
		play.Act("type PANEL_MessageReply/uiMessage hi one");
		play.Act("click PANEL_MessageReply OnSend");
		Assert.True(play.Until(() => Play.MessageShows("Message sent") && FriendsSocketProcess.Instance.ugMessage.GetComponentsInChildren<UIButtonMessage>().Length == 0));
		Assert.False(PANEL_MessageView.Instance.isEnable());
	}

	[Fact]
	public void MyInfoShowsMeAndKeepsChangedOptionsOnLeaving()
	{
		var play = OpenFriends("player1", "pass1");
		play.Act("click PANEL_LayerBottom OnMyInfo");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCMyInfo" && MyInfoInterface.Instance.ulMyID.text.Length > 0));
		Assert.Equal("Player One", MyInfoInterface.Instance.ulMyID.text);
		Assert.Equal(LTEXTUI.get(LTEXTUIIDX.COMMON_T_ON), MyInfoInterface.Instance.ulMsgStatus.text);
		play.Act("type MyInfoInterface/uiMyMsg busy today");
		play.Act("click MyInfoInterface OnMessageSwitch");
		play.Act("click PANEL_LayerBottom OnFriends");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCFriends"));
		play.Act("click PANEL_LayerBottom OnMyInfo");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCMyInfo" && MyInfoInterface.Instance.ulMyID.text.Length > 0));
		Assert.Equal("busy today", MyInfoInterface.Instance.uiMyMsg.text);
		Assert.Equal(LTEXTUI.get(LTEXTUIIDX.COMMON_T_FRIEND), MyInfoInterface.Instance.ulMsgStatus.text);
	}

	/// <summary>A phone book read afresh from these contacts, none of them synced yet.</summary>
	static void FreshContacts(string contacts)
	{
		foreach (string list in new[] { "ReadPhoneBook", "LoadPhoneBook" })
			typeof(PhoneAddressManager).GetField(list, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		JavaCallTest.Instance.OnCallBackPhoneBookDB = null;
		Config.setString(CONFIGIDX.PHONEBOOK_DATA, string.Empty);
		Environment.SetEnvironmentVariable("GAME_CONTACTS", contacts);
	}

	[Fact]
	public void AddressBookSyncBefriendsTheMembersWhoseNumbersItHolds()
	{
		FreshContacts("N:Three|P:010-9876-5432;N:Short|P:12345");
		try
		{
			var play = OpenFriends("player1", "pass1");
			play.Act("click PANEL_LayerBottom OnMyInfo");
			Assert.True(play.Until(() => Application.loadedLevelName == "SCMyInfo" && MyInfoInterface.Instance.ulMyID.text.Length > 0));
			play.Act("click MyInfoInterface OnLinkage");
			play.Act("click PANEL_Linkage OnLink2");
			Assert.True(play.Until(() => Play.MessageShows("1 friends found in your address book")));
			Assert.Equal("010-9876-5432", Config.getString(CONFIGIDX.PHONEBOOK_DATA));
			Assert.Equal(1, gPTBuffer.INFO_CONNECT.stMYOPTION.nISSYNCADDRESS);
		}
		finally { Environment.SetEnvironmentVariable("GAME_CONTACTS", null); }
	}

	[Fact]
	public void HomeRanksMeWithMyFriendsAndItsLinkRowOpensMyInfo()
	{
		var play = new Play();
		play.LogIn("player2", "pass2");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCMainHome" && MainHomeSocketProcess.Instance.ugRanking.transform.childCount > 0));
		MainHomeRankingInfoItem[] rows = MainHomeSocketProcess.Instance.ugRanking.GetComponentsInChildren<MainHomeRankingInfoItem>();
		Assert.Equal(new[] { "Player One", "Player Two" }, rows.Take(2).Select(r => r.ulRankID.text).ToArray());
		Assert.Equal(new[] { FriendLinkKind.PhoneConfirm, FriendLinkKind.Addressbook }, rows.Skip(2).Select(r => r.GetLinkageKind()).ToArray());
		play.Act("click MainHomeSocketProcess/ugRanking/ITEM_LINK_Addressbook/ubmLinkFriend OnClick");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCMyInfo"));
	}

	[Fact]
	public void OtherGamesListsTheMakersAppsAndOpensTheirStorePage()
	{
		var play = new Play();
		play.LogIn("player1", "pass1");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCMainHome"));
		play.Act("click PANEL_LayerBottom OnGames");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCOtherGames" && OtherGamesSocketProcess.Instance.ugApps.transform.childCount == 2));
		play.Act("click OtherGamesSocketProcess/ugApps/ITEM_APP02 OnClick");
		Assert.Contains("open web market://details?id=block02", JavaCallTest.Instance.sent);
	}

	[Fact]
	public void NoticeButtonListsTheServersNewsAndOpensALink()
	{
		var play = new Play();
		play.LogIn("player1", "pass1");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCMainHome"));
		Assert.True(PANEL_LayerBottom.Instance.usNoticeNew.enabled);
		play.Act("click PANEL_LayerBottom OnNotice");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCNews" && NewsSocketProcess.Instance.ugNews.transform.childCount == 2));
		Assert.False(PANLoading.Instance.gameObject.activeSelf);
		Assert.StartsWith("Winter event (2026-12-24 ~ 2027-01-07)", NewsSocketProcess.Instance.ugNews.transform.Find("ITEM_NEWS01").GetComponent<UILabel>().text);
		play.Act("click NewsSocketProcess/ugNews/ITEM_NEWS01 OnClick");
		Assert.Contains("open web http://web.example/event/winter", JavaCallTest.Instance.sent);
	}

	[Fact]
	public void HeartSentToAFriendTurnsItsButtonToTheWait()
	{
		var play = new Play();
		play.LogIn("player1", "pass1");
		Assert.True(play.Until(() => GameObject.Find("MainHomeSocketProcess/ugRanking/ITEM_RANK_player2") != null));
		MainHomeRankingInfoItem row = GameObject.Find("MainHomeSocketProcess/ugRanking/ITEM_RANK_player2").GetComponent<MainHomeRankingInfoItem>();
		Assert.True(row.ubTake.isEnabled);
		play.Act("click MainHomeSocketProcess/ugRanking/ITEM_RANK_player2/ubmTake OnClick");
		Assert.True(play.Until(() => Play.MessageShows("A heart is on its way to Player Two")));
		Assert.False(row.ubTake.isEnabled);
		Assert.Equal("1h 0m", row.ulHeartTime.text);
		Assert.Single(play.web.accounts.Find("player2").gifts);
		play.Act("click PANMsgBox OnOk");
		play.Act("click MainHomeSocketProcess/ugRanking/ITEM_RANK_player2/ubmTake OnClick");
		Assert.True(play.Until(() => Play.MessageShows("Wait before sending this friend another heart")));
		Assert.Single(play.web.accounts.Find("player2").gifts);
	}

	[Fact]
	public void GiftFromAFriendIsTakenForAHeart()
	{
		var play = new Play();
		using var one = play.Connect("player1");
		Play.Send(one, IK.S_INFO_SENDGIFTREQ, "player1", "sid-player1", (byte)0, "player2", "");
		Assert.True(play.Until(() => play.web.accounts.Find("player2").gifts.Count == 1));
		play.LogIn("player2", "pass2");
		Assert.True(play.Until(() => GameObject.Find("MainHomeSocketProcess/ugRanking/ITEM_GIFT00") != null));
		Assert.Equal("A heart from Player One", GameObject.Find("MainHomeSocketProcess/ugRanking/ITEM_GIFT00").GetComponent<MainHomeRankingInfoItem>().ulRankID.text);
		play.Act("click MainHomeSocketProcess/ugRanking/ITEM_GIFT00/ubmTake OnClick");
		Assert.True(play.Until(() => Play.MessageShows("1 heart(s) taken; you have 6")));
		Assert.Null(GameObject.Find("MainHomeSocketProcess/ugRanking/ITEM_GIFT00"));
		Assert.Equal(6, gPTBuffer.GameHeartInfo.iCurGameCount);
	}

	[Fact]
	public void InviteBySmsTextsTheChosenContactsOnly()
	{
		FreshContacts("N:Three|P:010-9876-5432;N:Kim|P:010-1111-2222");
		try
		{
			var play = new Play();
			play.LogIn("player1", "pass1");
			Assert.True(play.Until(() => Application.loadedLevelName == "SCMainHome"));
			play.Act("click PANEL_LayerBottom OnOption");
			Assert.True(play.Until(() => Application.loadedLevelName == "SCOption" && PhoneAddressManager.Instance.GetPhonebookCount() == 2));
			JavaCallTest.Instance.sent.Clear();
			play.Act("click RecommendCatalog OnINVITESMS");
			play.Act("click RecommendCatalog/ugRoot/ITEM_RECOMMEND01 OnClick");
			play.Act("click RecommendCatalog OnSEND");
			Assert.Equal(new[] { "sms #D:010-1111-2222#B:" + gPTBuffer.SMSmsg }, JavaCallTest.Instance.sent.ToArray());
			Assert.True(Play.MessageShows(LTEXTMSG.get(LTEXTMSGIDX.SENT_INVITE_MESSAGE)));
		}
		finally { Environment.SetEnvironmentVariable("GAME_CONTACTS", null); }
	}

	[Fact]
	public void RecyclerShowsFifteenRowsAndMovesItsWindow()
	{
		var recycler = new FriendsListRecycler(20);
		for (int i = 0; i < 20; i++)
		{
			LinkFriendsInfo link = recycler.nextFree;
			link.bEnable = true;
			recycler.AddLink(link);
			link.bShow = recycler.isShowArea(link);
			if (link.bShow && recycler.linkStartPoint == -1) recycler.linkStartPoint = i;
		}
		Assert.Equal(15, recycler.GetShowEntryLink());
		Assert.True(recycler.CheckNextEnableRoomInfos(5, 15));
		Assert.False(recycler.CheckNextEnableRoomInfos(6, 15));
		recycler.CalcStartPoint(recycler.MoveNextLikeStartPoint(5));
		Assert.Equal(5, recycler.linkStartPoint);
		Assert.Equal(15, recycler.GetShowEntryLink());
		Assert.False(recycler.GetLinkInfoOfIndex(4).bShow);
		Assert.True(recycler.GetLinkInfoOfIndex(19).bShow);
	}
}
