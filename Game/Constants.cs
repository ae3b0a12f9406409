using UnityEngine;

public enum ROOM_STAT
{
    EMPTY,
    WAIT,
    FULL
}

/// <summary>
/// Local player state. Because this is a struct, assigning it copies every value field, but a copy
/// of the record still refers to the same Rect and string values.
/// </summary>
public struct stMYINFO
{
    // system info
    public string szId;             // string 로그인 한 아이디
    public string szTeam;           // 팀명
    public string szPwd;            // string 로그인 한 비번
    public string szComId;          // string 컴 아이디(디스크 고유 번호)
    public string szIp;				// string 서버붙는 IP (내 IP 알림...)
	public string szIpTrick;		// string 서버붙는 IP (내 IP 알림...)
    public int nPort;               // int    접속포트
    public int nYear;               // int    오늘 날짜(년도)
    public int nMon;                // int    오늘 날짜(달)
    public int nDay;                // int    오늘 날짜(일)
    public int nUrlNum;             // int    인터넷 주소 배열 2, WEBURL_MAX
    public string szChannelName;    // string 채널 이름

    public int nCharacterNum;       // 미소년, 미소녀

    // 기타 등등.
    public string szName;           // string 닉네임.
    public stLEVEL stLV;
	public stPHOTO_INFO stPHOTO;
    public string szHostIp;			// 서버 IP
    public int nShow;               // 내 머니, 점수 보이기/
    /// <summary>
    /// 0 means mobile and 1 means web.
    /// </summary>
    public int nChannel;            // 0 ~ 모바일 1 ~ 웹
    public int nGameCnt;            // 내 총 게임 횟수
    public int nGameWin;            // 내 게임 이기기 횟수
    public int nGameLose;           // 내 게임 지기 횟수
    public int nSuperRoom;          // 슈퍼 호스트 있음 No
    public int nGamePoint;          // 내 게임 점수
    public int nSex;                // 성별. 남자("BOY"), 여자("GIRL")
    public int nAge;                // 나이
    public int nLevel;              // 레벨
    /// <summary>
    /// A value of -1 marks a reconnect in progress. Otherwise it counts reconnect attempts, from 1
    /// to 3.
    /// </summary>
    public int nDisconnect;         // 서버와 재접 1 ...3 회 대기// -1 값이면 재접중
    public int nHiMoney;            // 저장 한도도 ~ 고액
    public int nLoMoney;            // 저장 한도도 ~ 하한
    public int nCurUser;            // 서버에 접속하고 있는 유저
    public int nMaxUser;            // 서버에 접속 가능한 유저
    public int nChLevel;            // 채널 레벨
    public int nTeam;               // 팀 인원수
    public int nAutoBet;            // int    조인금 자동 베팅 제시
    public int nAutoMade;           // int    라운드 당 조인금 증가
    public int nChatColor;
    /// <summary>
    /// 1 marks an idle state and 2 marks being away.
    /// </summary>
    public int nAwayState;			// int    잠수 넷 1 체크 자리비움 2
	public int nPlatinum;			// int	  플래티넘 포인트
    /// <summary>
    /// 64-bit, unlike the int money limits, so balances above int.MaxValue fit here.
    /// </summary>
    public long n64Money;           // 내 머니
    public bool bStoryHide;         // 결과 히스토리 보이기/감추기
    public string szHOME;           // string 로컬자원폴더
    
    // 화면 
    public Rect rtId;               // rtRect 아이디
    public Rect rtNick;             // rtRect 닉
    public Rect rtMoney;
    public Rect rtLevel;
    public Rect rtScore;
    public Rect rtAvt;              // 아바타
    public bool bIsProfile;         // 프로필사진 용두 - 유무, PROFILE_NOEXIST/PROFILE_FRONT/PROFILE_INSIDE/PROFILE_BACK 
    public bool bDontShow;          // 이 창 다시보이지 않음 체크
    public bool bAutoShow;          // 자동접속할 때 로비 유기 출력
    public bool bAdmin;             // 관리자 권한
    public bool bViewMode;          // 관전자 모드
    public bool bHost;              // 방장 유무
    public bool bKickOut;           // 강제 퇴실당한 이력
    public bool bDisInvite;         // 초대메시지 받기
    public bool bDisGameMsg;        // 일대일 메시지 받기  
    public bool bDisAllMsg;         // 우편함 메시지 받기
    public bool bFullScreen;        // Full 스크린 사용
    public bool bSound;             // ON/OFF, 사운드 BGM 미들뱅크와 일반 뱅크
    public bool bVoice;             // ON/OFF, 음성 사운드 뱅크 별도
    /// <summary>
    /// Holds 0 to 9.
    /// </summary>
    public int nVoiceNum;           // 0 ~ 9 음성 번호
    public int nKeyType;            // 채팅 전송 방식
    public string szAVB;            // AVT 정보
}

/// <summary>
/// Per-user record for lobby and room lists. It is a value type, so editing a copy taken from an
/// array does not change the array element.
/// </summary>
public struct stUSERINFO
{
    // 판단
    public string szId;             // string 아이디
    public string szIp;             // string IP
    public string szLevel;          //레벨 치환 문자열
    public string szSex;

    public int nSerial;             // int    우편함 검출
    public int nIndex;              // 인덱스
    public int nSex;                // int    성별
    public int nHiMoney;            // int    저장 한도도 ~ 상한
    public int nLoMoney;            // int    저장 한도도 ~ 고액

    public long n64Money;
    /// <summary>
    /// The actual saved amount, held separately from n64Money.
    /// </summary>
    public long n64SaveMoney;       // long   실제 저장 금액

    public int nInvite;             // int    누가 초대받은 상태
    public int nGameCnt;            // int    게임 총횟수
    public int nGameWin;            // int    이긴 횟수
    public int nGameLose;           // int    진 횟수
    public int nState;              // int    유저 상태
    public int nHost;               // int    방장 체크
    public int nVoiceNum;           // 음성 번호
    public int nLevel;              // int    사용자 수준~ 스캔
    public int nCurWinCnt;          // int    현재 연승(노랑이 표시)
    public int nDealer;             // int    [우승]-중간 딜러
    public int nPointX;             //        좌표
    public int nPointY;             //        좌표

    public int nCount;              // int    우편함 도착 체크
    public int nAdmin;              // 관리자
    public int nAwayState;

    public bool bIsProfile;         // 프로필 여부 없으면 false
    public bool bNamePublic;        // 대문자 여부 눈으로 false
    public bool bPlay;              // 우승관전 중입니다 체크
	public int nPlatinum;
};

/// <summary>
/// The array and the count are separate. nUserCount tracks the users in use and can be below
/// stUser.Length. Copying this struct shares the same array.
/// </summary>
public struct stALLUSER
{
    public stUSERINFO[] stUser;     // 유저정보 최대 USER_MAX 만큼
    public int nUserCount;          // 전체 유저수
    public int nTopLine;            // 대상 상위
};

/// <summary>
/// Invitation payload. It carries both the inviter's stats and the settings of the room being
/// joined.
/// </summary>
public struct stINVITEMSG
{
    public string szID;             //초대한 사람 아이디
    public int nSEX;                //초대한 사람 성별
    public stLEVEL stLV;            //초대한 사람 레벨
    public stPHOTO_INFO stPHOTO;    //초대한 사람 사진정보
    public int nGAME;               //초대한 사람 게임수
    public int nWIN;                //초대한 사람 승리수
    public int nLOSE;               //초대한 사람 패배수
    public int nHPOINT;             //초대한 사람 포인트
    public int nLPOINT;             //초대한 사람 포인트
    /// <summary>
    /// Room number, used together with szPWD to enter the room.
    /// </summary>
    public int nNO;                 //방 번호
    public string szPWD;            //방 암호
    public int nHIPANMONEY;         //방의 고액
    public int nLOPANMONEY;         //방의 하한
    public int nRULE1;              //방 룰 1
    public int nRULE2;              //방 룰 2
    public int nRULE3;              //방 룰 3
    public int nRULE4;              //방 룰 4
    public int nRULE5;              //방 룰 5
    public int nPlatinum;			// int	  플래티넘 포인트
    public int nAVTIDX;
    public string szAVB;
};

public struct stImgSet
{
    public string szImg;            // 일반 상태의 이미지
    public Rect rtRect;             // 이미지의 x,y,w,h
};

public struct stTextSet
{
    public string szText;           // 출력하고자 하는 내용
    public string szFont;           // 폰트 이름
    public Rect rtRect;             // 출력 범위
};

public struct stCol
{
    public string szContent;        // 텍스트 내용
    public string szImg;            // 이미지
};

public struct stTextureSet
{
    public Texture tTex;            // 직접 텍스쳐 사용
    public Rect rtRect;             // 출력 범위
};
public struct stDownloadedEventArg
{
    public string name;
    public Texture tex;
};

/// <summary>
/// Idle tracking. Times are float seconds, which suits comparison against Unity's Time values.
/// </summary>
public struct stAWAY_STATE
{
    public bool bAwayCheck;         // 로비나 게임에서 유저가 마우스 키보드 입력을 있었는지 확인, 있으면 항상 false로... 업데이트 주기에 맞쳐 카운터시킴
    public bool bIsAway;            // 코인 빠지는 자리비움인지

    public float dwAwayAction;      // 로비에서 마지막 행동할 때/행동완료할 때 찍어야 함. 
    public bool bNoInput;           // 한 번도 입력이 없었는지 검사 중일 때는 false로 아닐 때는 true로 해둘 것

    /// <summary>
    /// While a dialog is showing, no away check is made.
    /// </summary>
    public bool bActionDlg;         // 다이얼로그 체크. 다이얼로그가 출력 중이라면 자리비움 체크를 하지 않는다.
    
    public float dwAction;          // 마지막으로 행동했던 시간
    public bool bgame_KeyInput;     // 게임 : 자리비움 체크중 입력이 있었는지
    /// <summary>
    /// Checked so that the away exit does not fire twice in a row.
    /// </summary>
    public bool bgame_bSendExit;    // 이 변수를 체크해서 자리비움 연속 발동을 막음.
}
public enum SHOP_ITEM
{
	eHEART,
	eCASH,
	eCOIN,
	eNONE
}
public enum SOUND_TYPE
{
	SOUND_BGM,
	SOUND_EFFECT,
	SOUND_MIDDLE_BGM,
	SOUND_VOICE,
	SOUND_MIDDLE_BGM2,
	SOUND_LONG_VOICE
}
/// <summary>
/// Index of each sound entry. NS_MAX is 7, the count of real sounds, and S_CNT is 8. New sounds
/// must go above NS_MAX.
/// </summary>
public enum SOUNDIDX
{
    NS_CLICK,
    NS_LOBBY_BGM,
    NS_LOAD_CHECK,
    NS_LOAD_HELLO,
    NS_RANKING_CHANGE,
    NS_RECEIVE_GOLD,
    NS_HEART_PANG,

    NS_MAX,                 // 타입의 끝
    S_CNT
}
/// <summary>
/// Web request kinds. Their order gives their values, from REQ_LOGIN 0 to REQ_IP 33, so inserting a
/// member shifts every member after it.
/// </summary>
public enum WEBURL
{
    REQ_LOGIN,
    REQ_REGISTER,
    REQ_USER_ONCASH,
    REQ_GOLDITEM_BUY,
    REQ_CHANGE_PASS,
    REQ_CHECK_VERSION,
    REQ_DOWNLOAD_PHOTO,
    REQ_DOWNLOAD_AVATAR,
    REQ_UPLOAD_PHOTO,
    REQ_FACEBOOK_LOGIN,
    REQ_SUPPORT_URL,
    REQ_INVITE_MSG,
    REQ_SUPPORT_PHONENUMBER,
    REQ_APP_INFOS,
    REQ_SMS_SIGNUP,
    REQ_CI_URL,
    REQ_CHANGE_EMAIL,
    REQ_FIND_PASSWORD,
    REQ_GET_CONTRYCODE,
    REQ_CONFIRM_IAP,
	REQ_AUTH_PHONE_SMS,
    REQ_PPCARD_MULTI,
    REQ_PPCARD_PUBLIC,
    REQ_IAB_CONFIRM, //인앱 CGI
    REQ_PARTNERID,
    REQ_FBWEB_SCREENSHOTUPLOAD,
    REQ_FBINVITE_REWARD_MOBILE,
    REQ_FINDBOXPASS,
    REQ_CHANGEBOXPASS,
    REQ_SETBOXPASS,
    REQ_LOGINBOX,
    REQ_GAMELINK_ON_PLATFORM,
    REQ_FB_SCREENSHOT_SHAREMSG,
    REQ_FB_POSTING_GAMELINK_MSG,
    REQ_IP
}

/// <summary>
/// Starts at 1, so 0 is not a member and default(WEB_MSG) names none.
/// </summary>
public enum WEB_MSG
{
    SMS = 1,
    EMAIL,
    FACEBOOK
}

/// <summary>
/// Starts at 1, so default(RESULT) is 0 and is not a member. I_RANK1 is 2.
/// </summary>
public enum RESULT
{
    B_OK = 1,

    I_RANK1,
    I_RANK2,
    I_RANK3,
    I_RANK4,

    /// <summary>
    /// Groups of five per slot, four suits then a no-entry value. Slot 1 runs 6 to 10 and slot 2
    /// runs 11 to 15, so values are slot-based.
    /// </summary>
    I_2P_SPADE1,
    I_2P_CLOVER1,
    I_2P_DIAMOND1,
    I_2P_HEART1,
    I_P_NOENTRY1,

    I_2P_SPADE2,
    I_2P_CLOVER2,
    I_2P_DIAMOND2,
    I_2P_HEART2,
    I_P_NOENTRY2,

    I_2P_SPADE3,
    I_2P_CLOVER3,
    I_2P_DIAMOND3,
    I_2P_HEART3,
    I_P_NOENTRY3,

    I_2P_SPADE4,
    I_2P_CLOVER4,
    I_2P_DIAMOND4,
    I_2P_HEART4,
    I_P_NOENTRY4,

    /// <summary>
    /// Follows the slot 4 group, giving 26.
    /// </summary>
    A_POINT,
    I_MISSION_MULTI,
    I_SP_WIN
}
public enum RankingBarMode
{
	ReqLinkMessage,     // 랭킹 등록 바로가기
	RankingInfo,        // 랭킹 정보 보기
    GoldBox,			// 일빠 결과
    /// <summary>
    /// End closes the list of modes, and new modes belong above it.
    /// </summary>
    End,
}

/// <summary>
/// Values are SMS 0, FACEBOOK 1 and EMAIL 2. This differs from WEB_MSG, where SMS 1, EMAIL 2 and
/// FACEBOOK 3, so casting between the two does not match by name.
/// </summary>
public enum RecommendListType
{
	SMS,               // SMS
	FACEBOOK,          // Facebook
	EMAIL,              // E-mail
	RLT_RULE_CLASSIC_PHOM,
};
