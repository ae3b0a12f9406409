using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RoomTests
{
	/// <summary>Logs in, checks into the channel and opens a make-room dialog once the stakes are in.</summary>
	static Play OpenDialog(string id, string pwd, string dialog, Func<UIGrid> antes)
	{
		var play = new Play();
		play.LogIn(id, pwd);
		Assert.True(play.Until(() => Application.loadedLevelName == "SCMainHome"));
		Assert.True(play.Until(() => MainHomeSocketProcess.Instance.ugChannel.transform.childCount > 0));
		play.Act("click MainHomeSocketProcess/ugChannel/ITEM_CHANNEL01 OnClick");
		Assert.True(play.Until(() => { play.Act("click MainHomeSocketProcess OnMAKEROOM" + dialog); return antes().transform.childCount > 0; }));
		return play;
	}

	static ITEM_ROOM[] Rooms() { return MainHomeSocketProcess.Instance.ugRoom.GetComponentsInChildren<ITEM_ROOM>(); }

	/// <summary>The room the stand-in made last, once the list shows it.</summary>
	static stGAMEROOMINFO NewRoom(Play play, int before)
	{
		Assert.True(play.Until(() => Rooms().Length > before));
		return Rooms().Select(r => r._stRoom).OrderBy(r => r.nNO).Last();
	}

	static long Ante(stGAMEROOMINFO room) { return gPTBuffer.__INT64(room.nHIPANMONEY, room.nLOPANMONEY); }

	[Fact]
	public void MakeRoomOpenWithChosenStakeThenClosedWithDefaults()
	{
		var play = OpenDialog("player1", "pass1", string.Empty, () => REC_DLG_MAKEROOM.Instance.ugRoot);
		int before = Rooms().Length;
		play.Act("click REC_DLG_MAKEROOM/ugRoot/ITEM_ANTI1000 OnClick");
		play.Act("click REC_DLG_MAKEROOM OnTRADITION");
		play.Act("pick REC_DLG_MAKEROOM/_scFilterUsers 3");
		play.Act("click REC_DLG_MAKEROOM OnOK");
		stGAMEROOMINFO room = NewRoom(play, before);
		Assert.Equal(1000, Ante(room));
		Assert.Equal(3, room.nMAXCNT);
		Assert.Equal(1, room.nOPEN);
		Assert.Equal(0, room.nRULE1);
		Assert.Equal(3, room.nRULE4);			// the stake's id in the channel's table
		Assert.False(REC_DLG_MAKEROOM.Instance.gameObject.activeSelf);

		play.Act("click MainHomeSocketProcess OnMAKEROOM");
		play.Act("type REC_DLG_MAKEROOM/uiPassword 77");
		play.Act("click REC_DLG_MAKEROOM OnOK");
		room = NewRoom(play, before + 1);
		Assert.Equal(100, Ante(room));			// the table's default stake
		Assert.Equal(0, room.nOPEN);
		Assert.Equal("77", room.szPWD);
		Assert.Equal(1, room.nRULE1);			// mission
		Assert.Equal(1, room.nRULE5);
	}

	[Fact]
	public void MakeRoomRefusesALongPasswordAndSendsNothing()
	{
		var play = OpenDialog("player1", "pass1", string.Empty, () => REC_DLG_MAKEROOM.Instance.ugRoot);
		int before = Rooms().Length;
		play.Act("type REC_DLG_MAKEROOM/uiPassword 12345");
		play.Act("click REC_DLG_MAKEROOM OnOK");
		Assert.True(Play.MessageShows(LTEXTMSG.get(LTEXTMSGIDX.ROOM_ERR_INPUT_PW)));
		Assert.True(REC_DLG_MAKEROOM.Instance.gameObject.activeSelf);
		play.Until(() => false, 0.5f);
		Assert.Equal(before, Rooms().Length);
	}

	[Fact]
	public void JangRoomWantsAFourDigitPasswordAndSendsItsTimeAndChances()
	{
		var play = OpenDialog("player1", "pass1", "_JANG", () => REC_DLG_MAKEROOM_JANG.Instance._scAntiGrid);
		int before = Rooms().Length;
		play.Act("type REC_DLG_MAKEROOM_JANG/uiPassword 123");
		play.Act("click REC_DLG_MAKEROOM_JANG OnOK");
		Assert.True(Play.MessageShows(LTEXTMSG.get(LTEXTMSGIDX.ROOM_ERR_INPUT_PW)));

		play.Act("type REC_DLG_MAKEROOM_JANG/uiPassword 1234");
		play.Act("click REC_DLG_MAKEROOM_JANG OnTime2");
		play.Act("click REC_DLG_MAKEROOM_JANG OnChance0");
		play.Act("click REC_DLG_MAKEROOM_JANG OnOK");
		stGAMEROOMINFO room = NewRoom(play, before);
		Assert.Equal(5, room.nMAXCNT);
		Assert.Equal("1234", room.szPWD);
		Assert.Equal(30, room.nRULE4);
		Assert.Equal(1, room.nRULE5);
		Assert.Equal(100, Ante(room));
	}

	[Fact]
	public void PhomAndPokerRoomsSendTheirRules()
	{
		var play = OpenDialog("player1", "pass1", "_PHOM", () => REC_DLG_MAKEROOM_PHOM.Instance._scAntiGrid);
		int before = Rooms().Length;
		play.Act("click REC_DLG_MAKEROOM_PHOM/PANEL_ANTILIST/Grid/ITEM_ANTI5000 OnClick");
		play.Act("click REC_DLG_MAKEROOM_PHOM OnTRADITION");
		play.Act("click REC_DLG_MAKEROOM_PHOM OnOK");
		stGAMEROOMINFO room = NewRoom(play, before);
		Assert.Equal(5000, Ante(room));
		Assert.Equal((int)REG_METHOD.REGULARIZATION, room.nRULE1);

		play.Act("click MainHomeSocketProcess OnMAKEROOM_VELLALIN");
		play.Act("click REC_DLG_MAKEROOM_VELLALIN OnAutoBet1");
		play.Act("click REC_DLG_MAKEROOM_VELLALIN OnMISSION");
		play.Act("click REC_DLG_MAKEROOM_VELLALIN OnTRADITION");
		// Back in five-card mode the chosen auto-bet is the one shown on.
		Assert.Equal(new[] { "b_blue_off", "b_makeblue" }, REC_DLG_MAKEROOM_VELLALIN.Instance.ussAutoBets.Take(2).Select(s => s.spriteName));
		play.Act("pick REC_DLG_MAKEROOM_VELLALIN/_scFilterUsers 2");
		play.Act("click REC_DLG_MAKEROOM_VELLALIN OnOK");
		room = NewRoom(play, before + 1);
		Assert.Equal(100, Ante(room));
		Assert.Equal(3, room.nMAXCNT);			// five-card poker seats three at least
		Assert.Equal(2, room.nRULE1);			// the stake's id
	}

	[Fact]
	public void APoorPlayerIsOfferedOnlyTheStakesHisMoneyEnters()
	{
		OpenDialog("player2", "pass2", string.Empty, () => REC_DLG_MAKEROOM.Instance.ugRoot);
		long[] offered = REC_DLG_MAKEROOM.Instance.ugRoot.GetComponentsInChildren<ITEM_ANTI>().Select(i => i._nAntiMoney).OrderBy(m => m).ToArray();
		Assert.Equal(new long[] { 0, 100 }, offered);
	}

	[Fact]
	public void StakeTableEntryBoundsAndIds()
	{
		var ante = new ANTE();
		ante.clear();
		ante.Add(9, 100, 1, 1, 0, 1, false);			// open both sides
		ante.Add(9, 1000, 10000, 50000, 7, 1, true);	// min inclusive, max exclusive
		ante.Add(9, 5000, 1, 20000, 0, 1, false);		// only a ceiling
		Assert.True(ante.check_entry(9, 0, 100));
		Assert.True(ante.check_entry(9, 10000, 1000));
		Assert.False(ante.check_entry(9, 9999, 1000));
		Assert.False(ante.check_entry(9, 50000, 1000));
		Assert.True(ante.check_entry(9, 19999, 5000));
		Assert.False(ante.check_entry(9, 20000, 5000));
		Assert.False(ante.check_entry(9, 99999, 777));	// no such stake
		Assert.Equal(7, ante.get_IDX(9, 1000));			// the given id, not the position
		Assert.Equal(3, ante.get_IDX(9, 5000));			// the running count when none is given
		Assert.Equal(1000, ante.get_Default(9));
		string text = "1000";
		Assert.Equal(1, ante.check_Ante_char(9, ref text));
	}

	[Fact]
	public void InvitationSeatsMeInTheInvitersRoomAndAFullRoomIsSaid()
	{
		var play = new Play();
		play.LogIn("player1", "pass1");
		Assert.True(play.Until(() => Application.loadedLevelName == "SCMainHome" && MainHomeSocketProcess.Instance.ugChannel.transform.childCount > 0));
		play.Act("click MainHomeSocketProcess/ugChannel/ITEM_CHANNEL01 OnClick");
		play.Until(() => false, 0.5f);
		using var two = play.Connect("player2");		// in a room, as the unshipped room scene would be
		Play.Send(two, PK.S_CHECKINCHANNEL, (byte)1);
		Play.Send(two, PK.S_GAMEROOMCREATE, "Room of two", "9", (byte)2, (byte)0, (byte)0, (byte)1, (byte)0, (byte)0, (byte)0, 0, 0, 0, 100);
		Play.Send(two, PK.S_SESSIONINVITE, "player1");
		Assert.True(play.Until(() => PANInviteMsg.Instance.gameObject.activeSelf));
		Assert.Equal("player2", PANInviteMsg.Instance._scId.text);
		Assert.Equal("25", PANInviteMsg.Instance.ulMGold.text);
		play.Act("click PANInviteMsg OnOK");
		Assert.True(play.Until(() => Rooms().Any(r => r._stRoom.szNAME == "Room of two" && r._stRoom.nCURCNT == 2) && !PANLoading.Instance.gameObject.activeSelf));

		Play.Send(two, PK.S_SESSIONINVITE, "player1");
		Assert.True(play.Until(() => PANInviteMsg.Instance.gameObject.activeSelf));
		play.Act("click PANInviteMsg OnOK");
		Assert.True(play.Until(() => Play.MessageShows("The room is full")));
	}
}
