/// <summary>
/// Message codes exchanged with the server. Every member has an explicit value, so the order of
/// this list carries no meaning. The numbers themselves are the codes, and renumbering a member
/// changes what is exchanged. A variable of this type left at its default holds 0, which is not one
/// of the codes.
/// </summary>
public enum IK {
    /// <summary>
    /// R_INFO_CONNECTED, R_INFO_CONNECTEDEND, R_INFO_CONNECTREQERR and R_INFO_REQERR have no S_
    /// member with a matching name.
    /// </summary>
    R_INFO_CONNECTED  = 4000,
    R_INFO_CONNECTEDEND  = 4001,
    /// <summary>
    /// Most R_ codes are the S_ code of the same name plus one. For example, S_INFO_CONNECTREQ is
    /// 4002 and R_INFO_CONNECTREQ is 4003. Some pairs break this pattern, so look each one up
    /// instead of deriving it.
    /// </summary>
    R_INFO_CONNECTREQ  = 4003,
    R_INFO_CONNECTREQERR  = 4004,
    R_INFO_SENDGIFTREQ  = 4006,
    R_INFO_CHECKINCHANNEL  = 4008,
    /// <summary>
    /// R_INFO_CHANNELLISTREQ is 4009 while S_INFO_CHANNELLISTREQ is 4015, so this pair does not
    /// follow the plus-one pattern.
    /// </summary>
    R_INFO_CHANNELLISTREQ  = 4009,
    R_INFO_MAININFOREQ  = 4011,
    R_INFO_REQERR  = 4012,
    R_INFO_RANKINFOREQ  = 4014,
    R_INFO_MYPAGEREQ  = 4017,
    R_INFO_OPTIONCHANGE  = 4019,
    R_INFO_PHOTOINFOREQ  = 4021,
    R_INFO_INTERWORK  = 4023,
    R_INFO_SYNCADDRESSREADY  = 4025,
    R_INFO_SYNCADDRESSOK  = 4027,
    R_INFO_NEWSREQ  = 4029,
    R_INFO_EVENTREQ  = 4031,
    R_INFO_SHOPINFO  = 4033,
    R_INFO_REFRESHMINIUSERINFO  = 4035,
    R_INFO_IAPCONFIRM  = 4037,
    R_INFO_VERSIONINFOREQ  = 4039,
    R_INFO_FRIENDLISTREQ  = 4041,
    R_INFO_SENDMESSAGE  = 4043,
    R_INFO_FRIENDLISTADD  = 4044,
    R_INFO_DELMESSAGE  = 4045,
    R_INFO_MSGLISTREQ  = 4047,
    R_INFO_BLOCKLISTREQ  = 4049,
    R_INFO_BLOCKFRIEND  = 4051,
    R_INFO_FINDFRIEND  = 4053,
    R_INFO_USERINFOREQ  = 4055,
    R_INFO_GIFTBOXREQ  = 4057,
    R_INFO_GIFTBOXRECREQ  = 4059,
    R_INFO_FREECHARGEREQ  = 4061,
    R_INFO_SETNICKNAME  = 4063,
    R_INFO_SENDUSERLIKE  = 4065,
    R_INFO_REQAUTHPHONEREADY  = 4067,
    R_INFO_REQAUTHPHONE  = 4069,
    R_INFO_PLAYITEMREQ  = 4072,
    R_INFO_GAMESTARTREQ  = 4074,
    R_INFO_GAMERESULTREQ  = 4076,
    R_INFO_PURCHASINGREQ  = 4078,
    R_INFO_SETPUSHMESSAGE  = 4080,
    R_INFO_NOTICEINFOREQ  = 4082,
    R_INFO_PLAYITEMINFOREQ  = 4084,
    R_INFO_CASUALSHOPINFO  = 4089,
    R_INFO_IABPENDINGCHECK  = 4091,
    /// <summary>
    /// 4110 has no S_ member with a matching name. It also stands apart from the codes around it,
    /// with a gap above 4092.
    /// </summary>
    R_INFO_EVENTWEBURL  = 4110,
    /// <summary>
    /// In the block from 4201, each S_ code is odd and its R_ partner is the next even number. For
    /// example, S_INFO_PETMIXREQ_R is 4221 and R_INFO_PETMIXREQ_R is 4222.
    /// </summary>
    R_INFO_READYPAGEINFOREQ_R  = 4202,
    R_INFO_SHIPLISTREQ_R  = 4204,
    R_INFO_SHIPPINGREQ_R  = 4206,
    R_INFO_SHIPCHANGEREQ_R  = 4208,
    R_INFO_PETLISTREQ_R  = 4210,
    R_INFO_DRAWPETREQ_R  = 4212,
    R_INFO_PETINFOREQ_R  = 4214,
    R_INFO_PETLVUPREQ_R  = 4216,
    R_INFO_PETUSINGREQ_R  = 4218,
    R_INFO_PETMIXPREVIEWREQ_R  = 4220,
    R_INFO_PETMIXREQ_R  = 4222,
    R_INFO_ITEMBUYREQ_R  = 4224,
    R_INFO_GAMESTART_R  = 4226,
    R_INFO_GAMERESULT_R  = 4228,
    R_INFO_USERINFOREQ_R  = 4230,
    R_INFO_MYPAGEREQ_R  = 4232,
    /// <summary>
    /// The S_ members are listed after all R_ members, but their numbers interleave with the R_
    /// codes above and fill the gaps between them.
    /// </summary>
    S_INFO_CONNECTREQ  = 4002,
    S_INFO_SENDGIFTREQ  = 4005,
    S_INFO_CHECKINCHANNEL  = 4007,
    S_INFO_MAININFOREQ  = 4010,
    S_INFO_RANKINFOREQ  = 4013,
    S_INFO_CHANNELLISTREQ  = 4015,
    S_INFO_MYPAGEREQ  = 4016,
    S_INFO_OPTIONCHANGE  = 4018,
    S_INFO_PHOTOINFOREQ  = 4020,
    S_INFO_INTERWORK  = 4022,
    S_INFO_SYNCADDRESSREADY  = 4024,
    /// <summary>
    /// This code pairs by the plus-one step with R_INFO_SYNCADDRESSOK (4027), even though the names
    /// differ.
    /// </summary>
    S_INFO_SYNCADDRESSDATA  = 4026,
    S_INFO_NEWSREQ  = 4028,
    S_INFO_EVENTREQ  = 4030,
    S_INFO_SHOPINFO  = 4032,
    S_INFO_REFRESHMINIUSERINFO  = 4034,
    S_INFO_IAPCONFIRM  = 4036,
    S_INFO_VERSIONINFOREQ  = 4038,
    S_INFO_FRIENDLISTREQ  = 4040,
    S_INFO_SENDMESSAGE  = 4042,
    S_INFO_MSGLISTREQ  = 4046,
    S_INFO_BLOCKLISTREQ  = 4048,
    S_INFO_BLOCKFRIEND  = 4050,
    S_INFO_FINDFRIEND  = 4052,
    S_INFO_USERINFOREQ  = 4054,
    S_INFO_GIFTBOXREQ  = 4056,
    S_INFO_GIFTBOXRECREQ  = 4058,
    S_INFO_FREECHARGEREQ  = 4060,
    S_INFO_SETNICKNAME  = 4062,
    S_INFO_SENDUSERLIKE  = 4064,
    S_INFO_REQAUTHPHONEREADY  = 4066,
    S_INFO_REQAUTHPHONE  = 4068,
    /// <summary>
    /// These S_ codes have no R_ member with a matching name: this one, S_INFO_SENDMESSAGE2,
    /// S_INFO_SHOPINFO2, S_INFO_ACTIVITYCHECK, S_INFO_GAMERESULTREQ2 and S_INFO_GAMERESULT2_R.
    /// </summary>
    S_INFO_SAVETRANSACTION  = 4070,
    S_INFO_PLAYITEMREQ  = 4071,
    S_INFO_GAMESTARTREQ  = 4073,
    S_INFO_GAMERESULTREQ  = 4075,
    S_INFO_PURCHASINGREQ  = 4077,
    S_INFO_SETPUSHMESSAGE  = 4079,
    S_INFO_NOTICEINFOREQ  = 4081,
    S_INFO_PLAYITEMINFOREQ  = 4083,
    S_INFO_SENDMESSAGE2  = 4085,
    S_INFO_SHOPINFO2  = 4086,
    S_INFO_ACTIVITYCHECK  = 4087,
    S_INFO_CASUALSHOPINFO  = 4088,
    S_INFO_IABPENDINGCHECK  = 4090,
    S_INFO_GAMERESULTREQ2  = 4092,
    S_INFO_READYPAGEINFOREQ_R  = 4201,
    S_INFO_SHIPLISTREQ_R  = 4203,
    S_INFO_SHIPPINGREQ_R  = 4205,
    S_INFO_SHIPCHANGEREQ_R  = 4207,
    S_INFO_PETLISTREQ_R  = 4209,
    S_INFO_DRAWPETREQ_R  = 4211,
    S_INFO_PETINFOREQ_R  = 4213,
    S_INFO_PETLVUPREQ_R  = 4215,
    S_INFO_PETUSINGREQ_R  = 4217,
    S_INFO_PETMIXPREVIEWREQ_R  = 4219,
    S_INFO_PETMIXREQ_R  = 4221,
    S_INFO_ITEMBUYREQ_R  = 4223,
    S_INFO_GAMESTART_R  = 4225,
    S_INFO_GAMERESULT_R  = 4227,
    S_INFO_USERINFOREQ_R  = 4229,
    S_INFO_MYPAGEREQ_R  = 4231,
    S_INFO_GAMERESULT2_R  = 4233,
    /// <summary>
    /// This is one past the highest code, S_INFO_GAMERESULT2_R at 4233, so every code is below it.
    /// A new code at or above 4234 leaves this bound stale unless this value is raised as well.
    /// </summary>
    PACKET_MAX      = 4234
};

/// <summary>
/// Values run implicitly from ID at 0 to CMND at 5. There is no password-confirm entry here, so
/// these values do not line up with the REGISTER_ERR_INPUT_* members of LTEXTMSGIDX, where
/// PWDCONFIRM sits between PWD and EMAIL.
/// </summary>
public enum INFOCHECK
{
    ID = 0,
    PWD,
    EMAIL,
    PHONE,
    NICKNAME,
    CMND,
};

/// <summary>
/// Values are implicit and follow position, so NULL is 0 and IPBLOCK is 11. Inserting a member
/// moves every later value. A field of this type left at its default reads as NULL.
/// </summary>
public enum ITEM_TYPE
{
    NULL = 0,
    SECRET,             // 치트방지 아이템
    ANTIX2,             // 쌍피 방지 아이템 .. etc
    REFILLTIME,         // 60분이 지났으면 파산 원상복구권 ...
    RESETWIN,           // 보유 승수 리셋권 .
    /// <summary>
    /// The digit in the name is not the value: ANTIX3 is 5 and ANTIX5 is 6.
    /// </summary>
    ANTIX3,
    ANTIX5,
    SUPERROOM,
    KICKOUT,
    GOLD_BOX,
    EXCHANGE,           // 골드 충전권..
    IPBLOCK,

    /// <summary>
    /// This equals the number of members before it, 12 including NULL, so the real item kinds are 1
    /// to 11.
    /// </summary>
    MAX
};

/// <summary>
/// ENGLISH is 0, so a field of this type left at its default selects English.
/// </summary>
public enum LANGUAGE
{
    ENGLISH = 0,
    VIETNAM,
}

/// <summary>
/// Values run from 0 to 3 in listed order. An unset field of this type holds BLOCK_INPUT, at 0.
/// </summary>
public enum LOADING_TYPE
{
    BLOCK_INPUT = 0,         // input block.
    CONNECTING,             // 서버 연결중.
    LOADING,                // 로딩 중, Load in illustrator.
    ONLY_CIRCLE,            // 원만 돌아가고 back은 투명이다.
}

/// <summary>
/// Index into the translated message table. Values are implicit and count up from T_ERROR at 0, so
/// inserting or removing a member shifts every later index. For example, T_EMT_ID is 1 and
/// T_FAILED_SVR_RECONNECT is 54.
/// </summary>
public enum LTEXTMSGIDX
{
    T_ERROR=0,

    T_EMT_ID,            // 아이디를 입력해주십시오.		
    T_DONSEND_ME,        // 나에게 정보를 전달할수 없습니다.
    T_EMT_MSG,            // 전달하실 내용을 적어주세요
    T_IS_INVISIBLE,     // 상대방은 모습감추기 중입니다.
    T_DON_INVISIBLE,    // 모습감추기 중에는 쪽지를 보낼 수 없습니다. 
    T_RECONNECT,        // 메세지 서버 재접속하세요.
    T_NOTCONNECT,        // 메세지 서버가 접속되지 않았습니다.
    T_DIS_MSG,            // 메세지를 전달할수 없습니다. (오프라인)
    T_IS_AWAY,            // 상대방은 잠시 자리를 비운 상태입니다.
    T_DIS_VERSION,        // 정보를 전달할수 없습니다.(버전차이)
    T_EMPTY_FREEMONEY,    // 현재 이벤트기간이 아닙니다. 이벤트 기간중에 신청해주세요.
    T_DON_INPUT,        // 전달하려는 내용이 없습니다.
    T_DONT_ME,            // 나에게 정보 요청은 할수 없습니다.
    T_DONT_ME2,            // 나 자신에게는 불가능합니다.
    T_PROPOSE,            // 무승부를 요청하셨습니다.
    T_PROPOSE_CANCEL,    // 무승부 요청을 취소하셨습니다.
    T_ALARM5M,          // 5분 남았습니다.
    T_ALARM1M,            // 1분 남았습니다.
    T_LIMIT_TIME,        // 제한 시간
    T_LIMIT_OVER,        // 초과 시 경고 1회 초과시 새로운 플레이어로 교체
    T_LIMIT_NEW,        // 새로운 플레이어로 교체.
    T_M_SHORT,            // 보유머니가 부족합니다.
    T_M_OVER,            // 참가비보다 보유머니가 많으면 게임을 할수 없습니다.
    T_START_ONE,        // 인원이 충분하지 않아 게임을 시작할수 없습니다.
    T_START_RE,            // 게임을 계속 진행하지 않아 방이 폭파되었습니다.
    T_START_0,            // 시작 2명이 필요합니다.
    T_START_OBS,        // 시작 플레이어 인원이 다찼습니다.
    T_CHANNEL_ING,        // 리로딩 수신 대기중
    T_CHANNEL_FULL,        // 채널에 입장할수 있는 인원이 모두 입장해 있습니다.
    T_OBS_HOST,            // 방장은 공유 모드로 변경 할 수 없습니다.
    T_OBS_3TH_OVER,        // 입장하면 제3자만 참여 가능합니다.
    T_OBS_BOOK,            // 관전자로의 변경을 원하시면 버튼을 눌러 주세요.
    T_OBS_BOOK_CANCEL,    // 관전자로의 변경 요청을 취소하셨습니다.
    T_OBS_DO_IT,        // 이제부터 플레이어가 관전자로 변경 될수 있습니다.
    T_PLAY_BOOK,        // 플레이어 모드로의 변경을 원하시면 버튼을 눌러 주세요.
    T_PLAY_BOOK_CANCEL,    // 플레이어 모드로의 변경 요청을 취소하셨습니다.
    T_PLAY_DO_IT,        // 이제부터 관전자가 플레이어로 변경 될수 있습니다.
    T_JOIN_PLAY,        // 플레이어로 참여하기를 원하시면 버튼을 눌러 주세요.
    T_JOIN_OBS,            // 관전자로 참여하기를 원하시면 버튼을 눌러 주세요.
    T_SELECT_ERR,        // 선택할수 없습니다.
    T_CHANG_ERR,        // 입장이 불가능합니다.
    T_EXIT_BOOK,        // 나가기를 원하시면 버튼을 다시 누르세요.
    T_EXIT_CANCEL,        // 나가기 요청이 취소되었습니다.
    T_NOT_CONNECT,        // 접속이 끊어졌습니다.
    T_DISCONNECT,        // 서버 연결이 끊어졌습니다.
    T_PACKET_ERR,        // 패킷오류. (서버에서 방을 시작하려는데.그만두었을때)
    T_KICKOUT_MSG,        // 킥아웃을 하시면 상대방이 방을 나가게 됩니다.
    T_CHANGE_NORMAL_ROOM, // 킥아웃 아이템 시연중에는 정상캐쉬방 이동이 불가능합니다.
    T_KICKOUT_REG,        // 킥아웃 아이템을 시연합니다.
    T_KICKOUTUSER_MSG,    // 킥아웃 아이템을 시연합니다.\n관전자는 킥아웃 아이템을 사용할 수 없습니다.
    T_CHANGEDNORMAL,    // 킥아웃 아이템 시연으로 상대방과 일반방으로 대전이 변경되었습니다.
    T_NEEDX5ITEM,        // 지급머니가 5배 유저에게만 시연할 수 있습니다.
    T_NO_STATUS_MSG,    // 방장이 해당 상태로 변경할수 있는 플레이어 조건을 충족하지 못했습니다.
    T_FAILED_SVR_RECONNECT,    //서버 재접속에 실패하였습니다. 자동 로그인시도 실패

    ALL_WORD_NOTICE_EM,     // 전체URL 공지 다른언어
    ALL_WORD_NOTICE,        // 전체URL 공지
    ALL_ERR_PRE_SERVICE,    // 사전예약
    ALL_NOT_YET_SERVICE,    // 서비스 준비중
    ALL_ERR_ACCESS,         // 접속오류
    ALL_ERR_KICKOUTBYINPUT, // 킥아웃으로 인한 강제종료
    ALL_ERR_CHKNET_REJOIN,  // 네트워크 상태 확인후 재접속
    ALL_ERR_CANTJOIN_SVR,   // 서버 접속불가
    ALL_ERR_WEBPAGE_ERROR,  // 서버 공지 URL 로딩 에러
    ALL_ERR_ONLY_SMARTPHONE,    // speedMO 전용 .. A/B 유저가 접속시도 했을때.
    ALL_NOTICE_YOURTIME,    // 선택하신 시간으로...

    LOBBY_ERR_JOIN0,        // 참가하려는 방이 없습니다.
    LOBBY_ERR_JOIN2,        // 현재 로비에 표시되지 않는 방입니다.
    LOBBY_ERR_JOIN_DEFAULT, // 이미 입장한 상태입니다.
    LOBBY_ERR_JOIN_S1,        // 초보자 금지
    LOBBY_ERR_JOIN_S2,        // 자유 금지
    LOBBY_ERR_JOIN_S3,        // 플레이어가 구인중입니다.
    LOBBY_ERR_JOIN_S4,        // 관전자 구인중
    LOBBY_ERR_JOIN_S5,        // 기간내 승수 방입장 불가.
    
    /// <summary>
    /// The number in the name is not the value. STORE_MSG_BUYRESULT_101 is 74, the next index after
    /// LOBBY_ERR_JOIN_S5 at 73.
    /// </summary>
    STORE_MSG_BUYRESULT_101,    // 구매처리 101
    STORE_MSG_BUYRESULT_102,    // 구매처리 102
    STORE_MSG_BUYRESULT_103,    // 구매처리 103
    STORE_MSG_BUYRESULT_104,    // 구매처리 104
    STORE_MSG_BUYRESULT_105,    // 구매처리 105
    STORE_MSG_BUYRESULT_106,    // 구매처리 106
    STORE_MSG_BUYRESULT_DEFAULT,//구매처리

    STORE_MSG_FREETITLE,        // CASH 박스
    STORE_MSG_FREELINE1,        // 30분시청하면 캐쉬 2000원이
    STORE_MSG_FREELINE2,        // 지급됩니다. 이벤트기간:
    STORE_MSG_FREELINE3,        // 진행중이지 않습니다.
    STORE_ERR_NOTENOUGHONCASH,  // 보유 캐쉬가 충분하지 않습니다.(구매취소)
    STORE_MSG_BUYCONFIRM,       // 을 구매하시겠습니까?
    STORE_MSG_BUYSUCCESS,       // 구매되었습니다.

    REGISTER_MSG_REGRESULT_0,
    REGISTER_MSG_REGRESULT_99,        // 회원가입시 거부, 중복, Email 입력서버 오류.
    REGISTER_MSG_REGRESULT_100,       // 회원가입 완료
    REGISTER_MSG_REGRESULT_101,
    REGISTER_MSG_REGRESULT_102,       // 회원가입시 ID 필드 오류.(중복입력.)
    REGISTER_MSG_REGRESULT_103,       // 회원가입시 password 필드 오류.
    REGISTER_MSG_REGRESULT_104,       // 회원가입시 ID의 길이 오류.
    REGISTER_MSG_REGRESULT_105,       // 회원가입시 password입력 오류.(비밀번호 재확인 , 비밀번호의 길이 문제 )
    REGISTER_MSG_REGRESULT_106,       // 회원가입시 이메일 입력 오류(길이문제 8~).
    REGISTER_MSG_REGRESULT_107,       // 회원가입시 휴대폰 번호 오류(010으로 시작 , 틀린번호 , 숫자만 입력).
    REGISTER_MSG_REGRESULT_108,       // 회원가입시 닉네임 문제.
    REGISTER_MSG_REGRESULT_109,       // 회원가입시 CMND 문제.
    REGISTER_MSG_REGRESULT_DEFAULT,   // 회원가입시 미달정된 케이스 입력오류.

    REGISTER_ERR_INPUT_NONE,
    REGISTER_ERR_INPUT_ID,
    REGISTER_ERR_INPUT_PWD,
    REGISTER_ERR_INPUT_PWDCONFIRM,
    REGISTER_ERR_INPUT_EMAIL,
    REGISTER_ERR_INPUT_PHONE,
    REGISTER_ERR_INPUT_NICK,
    REGISTER_ERR_INPUT_CMND,
    
    CHANPWD_MSG_RESULT_0,             // 비밀번호 변경요청했을때 보유캐쉬 맞지 않아서 변경 할수가 없음.
    CHANPWD_MSG_RESULT_1,             // 채널 비밀번호를 변경시 이벤트 종료가 되었기때문에 제한됨.
    CHANPWD_MSG_RESULT_DEFAULT,       // 예외사항.

    LOGIN_ERR_RESULT_1,               // 로그인시 이미 사용중인 회원입니다.
    LOGIN_ERR_RESULT_2,               // 로그인시 Password가 일치하지 않습니다.
    LOGIN_ERR_RESULT_3,               // OnCash 모바일 폰 정보 오류
    LOGIN_ERR_RESULT_4,               // OnCash 사용불가유저, 사용정지유저, PhoneModelname NULL
    LOGIN_ERR_RESULT_5,               // OnCash Password 틀림, IMSI, NULL
    LOGIN_ERR_RESULT_6,               // OnCash ID 틀림, UUID, NULL
    LOGIN_ERR_RESULT_100,             // OnCash 로그인 실패(폴더비우면)
    LOGIN_ERR_RESULT_110,             // FB 서버 C파트정보 누락
    /// <summary>
    /// The name suffixes are not in numeric order either: the 160 entry sits between the 110 and
    /// 120 entries. Its value comes from its position alone.
    /// </summary>
    LOGIN_ERR_RESULT_160,             // 모바일임에도 REQ앱버전 NULL
    LOGIN_ERR_RESULT_120,             // 웹, OF 세션 형식 에러Exception

    LOGIN_ERR_RESULT_130,             // (OnCash) ID, Pass Fail
    LOGIN_ERR_RESULT_140,             // (OnCash) 서버점검등
    LOGIN_ERR_RESULT_150,             // (pc용)로그인된 유저가 재시도했을때.
    LOGIN_ERR_RESULT_DEFAULT,         // 예외사항.

    LOGIN_ERR_INPUT_ID,
    LOGIN_ERR_INPUT_PW,

    AVATAR_MSG_UPLOADOK,              // 업로드 완료되었습니다.
    AVATAR_ERR_WAIT_APPROVED,         // 대기중 상태에서는 변경할수 없습니다.
    WECOME_T_TITLE,                   // 공지사항
    WECOME_T_MSG,

    SEND_PW_TO_EMAIL,                 // 이메일로 비밀번호가 전송되었습니다. 

    // Room.
    ROOM_ERR_INPUT_PW,

    // IAP.
    IAP_FAILED_LOAD_STORE,                // 스토어 로딩 실패.
    IAP_FAILED_REC_ITEMLIST,              // 아이템 리스트 받기 실패.

    IAP_PENDING_PUR_COUNT,
    IAP_SUCCESS_REC_ITEMLIST,             // 아이템 리스트 받기 성공.
    IAP_START_PENDING_PUR,
    IAP_START_CONFIRM_RECEIPT,
    IAP_SUCCESS_PURCHASE,                 // 구매 성공.

    IAP_FAILED_PURCHASE,                  // 구매 실패.
    IAP_CANCELLED_PURCHASE,               // 구매 취소.
    IAP_SUCCESS_CONFIRM_RECEIPT,          // 영수증 확인하기 성공.
    IAP_FAILED_CONFIRM_RECEIPT,           // 영수증 확인하기 실패.
    IAP_START_CONFIRM_FOR_EVTANIA,

    IAP_CONFIRM_REQTIME_DELAYED,
    IAP_SUCCESS_CONFIRM_RECEIPT_EVTANIA,  // 구매영수증 확인하기 성공.
    IAP_ALREADY_CONFIRM_RECEIPT,          // 영수증 확인 완료.

    IAP_ERR_USERINFO,                     // 구매시 로그아웃상태.
    IAP_NOT_READY_IAP,                    // 초기화 실패.
    IAP_NOT_READY_PRODUCT,                // 구매상품의 초기화 실패.

    FREE_INITIALIZE_INFO,
    FREE_5MIN_WAIT_INFO,

    WELCOME_MESSAGE,
    QA_PHONEBOOK_LINK,

    // 친구 초대 기능 초대 메시지 발송 결과 메시지 추가
    SENT_INVITE_MESSAGE,

    NO_EVENT_INFO,
    NO_NEWS_INFO,
    // 보안강화작업
    R_AUTH_SMS_OK,
    R_AUTH_SMS_SAVE_FAIL,
    R_AUTH_SMS_FAIL,
    R_AUTH_SMS_NUM_FAIL,
    R_AUTH_ONE_DAY,
    // 게스트 플레이
    GAME_GUEST_RESULT_INFO,
    LOGIN_SVRFAIL_GUESTPLAY,

    HEART_AUTH_INFO,
    GAME_ITEM_INFO_1,
    GAME_ITEM_INFO_2,
    GAME_ITEM_INFO_3,
    GAME_ITEM_INFO_4,
    GAME_ITEM_DEFAULT,


    R_AUTH_PWD_2TIMES,
    R_AUTH_PWD_DELAY_5MIN,
   
    LOGIN_RELOAD_SERVERSET,            // 서버 zone 종료됨 . 다시 로비에 들어와주세요

    /// <summary>
    /// This equals the count of members above it. It shares its name with LTEXTUIIDX.T_MAX, so
    /// qualify it with the enum name when it is used.
    /// </summary>
    T_MAX,
};


/// <summary>
/// Index into the interface text table, counted in listed order from COMMON_B_OK at 0. For example,
/// COMMON_T_RESETTIME_MIN is 55 and LOGIN_B_LOGIN is 56. Inserting a member shifts every index
/// after it.
/// </summary>
public enum LTEXTUIIDX  // Common Text
{
    COMMON_B_OK=0,            // 확인.
    COMMON_B_CANCEL,        // 취소.
    COMMON_B_CLOSE,            // 닫기.
    COMMON_T_ON,            // On
    COMMON_T_OFF,            // Off
    COMMON_T_FRIEND,    // 내친구
    COMMON_T_EMAIL_COLON,    // 이메일
    COMMON_T_ID,            // 아이디
    COMMON_T_PWD,            // 비밀번호
    COMMON_T_PWDCONFIRM,    // 비밀번호 확인
    COMMON_T_CMND,          // 주민등록번호
    COMMON_T_EMAIL,            // 임시 이메일 주소
    COMMON_T_PHONE,            // 휴대폰 번호
    COMMON_T_NICKNAME,        // 닉네임 
    COMMON_T_SEX,            // 성별
    COMMON_T_MALE,            // 남
    COMMON_T_FEMALE,        // 여
    COMMON_T_LEVEL,            // 등급
    COMMON_T_WIN,           // 승수
    COMMON_T_LOSE,          // 패
    COMMON_T_GOLD,          // 보유금
    COMMON_T_MISSION,        // 도전골 점수
    COMMON_T_TRADITION,        // 전통골 점수
    COMMON_T_MISSION_BIXA,    // 도전골 비.
    COMMON_T_TRADITION_BIXA,// 전통골 비.
    COMMON_T_HEART_PHOM,     // 하트뽕 점수
    COMMON_T_CLASSIC_PHOM,    // 클래식뽕 점수
    COMMON_T_ATTACHALL_PHOM,// 전투합동뽕
    COMMON_T_ATTACHMINE_PHOM,// 전초개인뽕
    COMMON_T_ONCASH,        // 온캐쉬
    COMMON_T_RULE,            // 게임규칙
    COMMON_T_RULE_2,        // 한또이 규칙.
    COMMON_T_ALLANTI,        // 금지플레이어
    COMMON_T_ALLUSER,        // 아이디
    COMMON_T_ALLUSER_2,        // 생성자
    COMMON_T_5POKER,            // 5포커
    COMMON_T_7POKER,            // 7포커
    COMMON_T_5_TAY,            // 오활
    COMMON_T_0ANTE,            // -0-
    COMMON_T_BUY_GOLD,        // 골드구입
    COMMON_T_CUTTIME,        // 이 자며 콜됨
    COMMON_T_REPLY,            // 리플레이
    COMMON_T_LOBBY,            // 대기실.
    COMMON_T_ROOM,            // 방.
    COMMON_T_VERSION,        // 버전
    COMMOM_T_N_HOLLA,        // 올라
    COMMOM_T_N_SAMCO,        // 빵셩
    COMMOM_T_N_TULOKHO,      // 도록홍
    COMMOM_T_N_MAUBINH,      // 마우빈이
    COMMOM_T_N_COVUA,         // 체스
    COMMOM_T_N_COTUONG,       // 샹기
    COMMON_T_HEART,            // 하트
    COMMON_T_HEART_MAX,        // 최대 하트 매수
    COMMON_T_RESETTIME_DAY,    // n일 0시간 0분
    COMMON_T_RESETTIME_HOUR,// 0시간 0분
    COMMON_T_RESETTIME_MIN,    // 0분.

    LOGIN_B_LOGIN,            // 로그인
    LOGIN_B_FINDPWD,        // 비번찾기
    LOGIN_B_FACEBOOK,        // Facebook 로그인
    LOGIN_B_JOIN,            // 회원가입
    LOGIN_B_GUEST_START,    // 게스트로 3분간 플레이하실 분은
    LOGIN_B_TRY,            // 여기를 눌러주세요
    LOGIN_T_RULE_INFO,        // rule info
    LOGIN_T_TITLE,            // Login
    LOGIN_T_ID,                // ID.
    LOGIN_T_PW,                // Password
    LOGIN_T_FORGOT_INFO,    // 가입시 등록한 이메일로 비밀번호를 발송해 드립니다.
    LOGIN_T_OTHER_GAMES,    // 그밖의 다른 게임들.


    EXIT_T_EXITCONFIRM,        // 게임을 종료하시겠습니까?
    EXIT_T_LOGOUTCONFIRM,    // 로그아웃 하시겠습니까?

    FINDPWD_T_TITLE,        // 비밀번호 찾기
    FINDPWD_T_MSG,            // 가입시 등록한 이메일로 비밀번호를 발송해 드립니다.
    
    CHECKPWD_T_TITLE,        // 비밀번호 재확인
    CHECKPWD_T_WRONG,        // 확인하였으나 틀린 경우입니다.

    REGISTER_T_TITLE,        // 회원가입
    REGISTER_T_SMS,            // SMS
    REGISTER_T_EMAIL_INFO,
    REGISTER_T_SMS_INFO,
    REGISTER_B_OK,            // 확인

    USERINFO_T_GAMECOUNT,    // 게임수

    LOBBY_B_MAKEROOM,        // 방만들기.
    LOBBY_B_QUICKJOIN,        // 퀵조인
    LOBBY_T_ROOMA_NO,            // 방번호
    LOBBY_T_ROOMA_OPTION,        // 종류
    LOBBY_T_ROOMA_USERS,        // 인원수
    
    LOBBY_T_ROOMA_INFO_N,    // 신청인원없음.
    LOBBY_T_ROOMA_INFO_T,    // 모집중.

    LOBBY_T_ROOMB_STATE,    // 상태
    LOBBY_T_ROOMB_USERS,    // 명수
    LOBBY_T_ROOMB_I_TIME,    // 시간제한 히스토리 툴팁
    LOBBY_T_ROOMB_I_TIME2,    // 시간제한 히스토리 툴팁
    LOBBY_T_ROOMB_I_RETU,    // 장전 히스토리 툴팁

    INVITEMSG_T_TITLE,        // 에서 게임을 신청중입니다.
    INVITEMSG_T_MSG,        // 승락하시겠습니까?
    INVITEMSG_T_PROFILE,    // PROFILE
    INVITEMSG_T_GAMERECORD,    // 게임 전적
    INVITEMSG_T_RULE,        // 규칙
    INVITEMSG_T_RULE_2,        // 한또이 규칙
    LOADING_T_ISLOADING,    // 로딩시 로딩중
    LOADING_T_ISLOGIN,        // 로그인 시 로딩 중 로 바꿔줘

    
    MAKEROOM_T_TITLE,        // 방 만들기
    MAKEROOM_T_ANTE,        // 장 금액
    MAKEROOM_T_RULE,        // 모드
    MAKEROOM_T_MAXUSER,        // 인원수
    MAKEROOM_T_PW,            // 비밀번호
    MAKEROOM_T_5POKERHIDDENRULE,// 5포커 히든룰 방만들기 ( 망텅 방만들기 )
    MAKEROOM_B_5POKERHIDDEN,//혼합 버튼
    MAKEROOM_B_5POKEROPEN,//혼합 버튼
    MAKEROOM_L_5POKERHIDDEN,//홀덤포커
    MAKEROOM_L_5POKEROPEN,//오픈 포커
    AVATAR_T_TITLE,            // 아바타 변경
    AVATAR_T_MINITITLE_PHOTOUPLOAD, // 사진 업로드
    AVATAR_T_MINITITLE_DEFAULT_AVT,    // 기본 아바타
    AVATAR_B_SELECT_PHOTO,    // 사진선택
    AVATAR_B_UPLOAD_PHOTO,    // 사진등록
    AVATAR_WARNING_T_TITLE,    // 경고
    AVATAR_WARNING_T_INFO,    // 경고 본문
    AVATAR_WARNING_B_TAKEPHOTO,    // 사진찍기
    AVATAR_WARNING_B_TAKEALBUM,    //  앨범에서 가져오기
    AVATAR_T_WAIT_UPLOAD,    // 경고 상태 업로드 대기
    AVATAR_T_APPROVED,        // 경고 상태  업로드 완료
    AVATAR_T_REJECTED,        // 경고 상태 반려됨
    AVATAR_T_WAIT_APPROVED,    // 경고 상태 대기
    AVATAR_B_CHANGE_PW,        // 비밀번호 변경
    AVATAR_B_CHANGE_EMAIL,    // 이메일 주소 변경
    AVATAR_T_CHGEM_TITLE,    // 이메일 주소 변경
    AVATAR_T_CHGEM_EMAIL,    // 임시 이메일 주소
    AVATAR_T_CHGEM_E_INFO,    // 가입시 등록한 이메일로 비밀번호를 발송해 드립니다.
    AVATAR_T_CHGPW_TITLE,    // 비밀번호 변경
    AVATAR_T_CHGPW_CUR,        // 현재 비밀번호
    AVATAR_T_CHGPW_NEW,        // 새 비밀번호
    AVATAR_T_CHGPW_NEWC,    // 새 비밀번호 확인
    AVATAR_T_CHGPW_INFO,

    CHANNEL_T_TITLE,        // 채널 선택
    CHANNEL_T_MINITITLE_CHANNEL,
    CHANNEL_T_MINITITLE_USER,
    
    OPTION_T_TITLE,            // 옵션 타이틀
    OPTION_T_BAR_VERSION,    // 버전 항목 이름
    OPTION_T_VERSION,        // 버전 
    OPTION_B_UPDATEVERSION,    // update
    OPTION_T_BAR_LANGUAGE,    // Language options
    OPTION_T_BAR_CONFIG,    // 설정 항목 이름
    OPTION_T_VOLUME,        // 볼륨
    OPTION_T_VIBE,            // 진동
    OPTION_T_BAR_INVITE,    // 친구 초대
    OPTION_T_INVITE_EMAIL,    // 이메일로 초대
    OPTION_T_INVITE_SMS,    // SMS로 초대
    OPTION_T_INVTTE_FACEBOOK,// Facebook으로 초대
    OPTION_T_BAR_SUPPORT,    // 고객센터
    OPTION_T_BAR_CALLCANTER,   // 고객센터 연락처
    OPTION_T_SUPPORT_PRIVACY,   // "개인정보처리방침"
    OPTION_T_SUPPORT_SHORTCUT,
    OPTION_T_TEL,            // 전화
    OPTION_T_WEBSITE,        // 홈페이지
    OPTION_T_BAR_ACCOUNT,    // 계정설정 항목 이름
    OPTION_T_FACEBOOK_LOGOUT,// Facebook logout
    OPTION_T_JANG_ANTE,        // 장금액

    OPTION_T_JANG_TIME,        // 시간제한
    OPTION_T_JANG_CHANCE,    // 장전

    OPTION_T_BAR_PUSH,

    OPTION_B_SOUND_BGM,
    OPTION_B_SOUND_EFFECT,

    STORE_T_TITLE,            // 충전소. (상점 메인)
    STORE_T_SMS_TITLE,        // 통신사 결재 이벤트.
    STORE_B_CHARGE_SMS,        // SMS/통신사 사용..
    STORE_B_CHARGE_ONCASH,    // 온캐쉬 사용..
    STORE_T_FREEMONEY,        // 자유충전소
    STORE_T_PPCARD,            // PPCARD
    STORE_T_PPCARD_KIND,    // 카드 종류
    STORE_T_PPCARD_NUM,        // 일련 번호
    STORE_T_PPCARD_CODE,    // 보안 코드
    STORE_B_BUY,            // 구매하기.
    STORE_B_SMSPAY,            // SMS 문자 결제.
    STORE_B_PPCARD,            // PPCARD 
    STORE_SMS_CHG_INFO,        // 구매하실 아이템을 선택해주세요
    STORE_TB_TY_ONCASH,        // 온캐쉬 예치금( 모바일 )
    STORE_TB_TY_PARTNER,    // 제휴 예치금( Partner 충전패킷과 유사함 )
    STORE_TB_FD_VND,        // 보유 VND
    STORE_TB_FD_CASH,        // 보유 Cash

    STORE_SMS_INFO,            // 충전기능 정상 작동을 위해서는 반드시 저장되어진 본인의 핸드폰 번호를 확인해 주세요.

    INPUT_NICKNAME_INFO,    // 닉네임을 정해주세요
    CHECK_WIFI_3G_NET,      // "Wi-Fi 또는 3G 네트워크가 활성화되어 있는지 확인하세요."
    SET_PHOTO_INFO_WEB,     // 프로필 사진은 On! Care!에서 변경이 가능합니다.
    PHONE_CHECK_TITLE,    // 보안을 웹에서 인증 하세요"
    PHONE_GIFT_INFO,    // 인증번호를 입력하시면 4000+랜덤 머니가 지급됩니다.
    PHONE_CHECK_IN_MSG,    // 회원가입이 되어있는 휴대폰 번호 +84을 제외한 자리수 입력
    PHONE_CHECK_REQ,    // 인증 요청
    PHONE_CHECK_IN_CODE,    // 인증 코드 입력
    PHONE_CHECK_AUTH,        //  인증요청
    PHONE_CHECK_NOT_REC_1,    // 인증 번호를 받지 못하셨다면
    PHONE_CHECK_NOT_REC_2,    // 자동로그인 설정을 해제해 주십시오.
    PHONE_CHECK_NOT_REC_3,    // 통신사 결제시에 이메일인증 실패 시 90%로 결제됩니다.
    PHONE_CHECK_RE_REQ,        // 다시 요청 하기

    MAINHOME_B_START,        // 대기실로 가기
    MAINHOME_BTN_MYINFO,    // 내정보
    MAINHOME_BTN_FRIENDS,    // 친구
    MAINHOME_BTN_SHOP,        // 충전소
    MAINHOME_BTN_NOTICE,    // 공지사항
    MAINHOME_BTN_OPTION,    // 옵션
    MAINHOME_BTN_OTHER,        // 그외게임
    MAINHOME_INFO_PHOTO,    // 사진보기/변경
    MAINHOME_INFO_GB_MSG1,    // 친구가 선물한 골드를
    MAINHOME_INFO_GB_MSG2,    // 보관해 드립니다.
    MAINHOME_INFO_GB_EMPTY,    // 선물한 골드가 없습니다.
    MAINHOME_INFO_LINKREQ,    // 바로가기
    MAINHOME_RANKING_TITLE,    // 랭킹
    MAINHOME_GOLDBOX_TITLE,    // 골드박스
    MAINHOME_GOLDBOX_ALL,    // 모두 받기
    MAINHOME_ITEM_TITLE,    // 보유아이템
    MAINHOME_RANK_BTN_AUTH,    // 조회인증
    MAINHOME_RANK_BTN_PB,    // 축하메일
    MAINHOME_RANK_BTN_FB,    // 페이스북 포스팅
    MAINHOME_RANK_BTN_ON,    // Facebook
    MAINHOME_RANK_BTN_IF,    // Insufficient Fund.
    MAINHOME_T_RANKCHANGE,    // 자유충전소
    MAINHOME_T_FREEGOLD_INFO,    // 5분 대기 후 재시도
    MAINHOME_T_FREEGOLD,    // 무료충전
    MAINHOME_SEL_CH,    // 채널 선택
    MAINHOME_INVITE_INFO,    // 친구 초대
    MAINHOME_I_TOTAL,    // 합계
    
    MYINFO_TITLE,        // 내정보
    MYINFO_ENTER_INFO,    // 아이디를 숨기고 익명으로 참가합니다.
    MYINFO_IN_MAX_40,    // 40자 이내로 입력해주세요
    MYINFO_SW_MESSAGE,    // 개인쪽지 받기
    MYINFO_SW_ADDFRIENDS,    // 친구등록 신청 받기
    MYINFO_BTN_LINKAGE,    // 아이디 연동 하기
    MYINFO_BTN_LOGOUT,    // 로그아웃
    MYINFO_BESTSCORE,    // 역대최고점수
    
    LINKAGE_COMPLETE,    // 연결
    LINKAGE_PHONEBOOK_TITLE,    // AB 연동

    LINKAGE_BTN_PHONE,        // 휴대폰 인증
    LINKAGE_BTN_AB,        // 전화번호부 AB 연동
    LINKAGE_BTN_OG,        // CydaZo.net 연동
    LINKAGE_BTN_FB,        // facebook 연동하

    LINKAGE_PHONEBOOK_MSG,    // 기존 AB 연동 버튼을 휴대폰인증으로 변경하고 AB연동\n시스템을 CydaZo.Net 연동으로 변경해 주세요.

    LINKAGE_PHONE_INFO,       // 모바일 사이트의 내정보 에서 휴대폰인증 진행하시면 4,000 머니 지급.
    LINKAGE_PHONEBOOK_INFO,      //AB 연동 을 하시면 One Game의 닉네임과 레벨투표\n기능 을 이용하실 수 있습니다.
    LINKAGE_CYDAZO_INFO,        // 웹사이트에서 보유한 아이디로 만들수 있습니다.
    LINKAGE_FACEBOOK_INFO,      // One Game과 facebook을 연동합니다.
    LINKAGE_CYDAZO_IDPW_ERR,    // [CYDAZO.NET]ID/PW를 확인해 주십시요.
    LINKAGE_FB_TO_CYDAZO_1,     // 웹사이트에서 Facebook으로 가입한 정보만 가능합니다.
    LINKAGE_FB_TO_CYDAZO_2,     // 기존의 ID/PW로 로그인해 주십시요.
    LINKAGE_FB_TO_CYDAZO_INFO,  // Facebook To CYDAZO.NET 연동 진행
    LINKAGE_FB_TO_CYDAZO_OK,    // Facebook To CYDAZO.NET 연동 완료

    FRIENDS_TITLE,                  // 친구들
    FRIENDS_BLOCK_QA,               // 친구관리
    FRIENDS_BLOCK_QA_INFO,          // 이 친구는 내 정보를 볼 수 없습니다.
    FRIENDS_T_FRIENDS,              // 친구목록
    FRIENDS_T_MESSAGE,              // 메세지
    FRIENDS_T_BLOCKLIST,            // 차단목록
    FRIENDS_B_UNBLOCK,              // 차단 해제
    FRIENDS_M_MESSAGE_INFO,         // 전달메세지는 최대험 200글짜가 가능합니다. (한글의 경우 100자) \n 그 이상 초과 될 경우 발송이 되지 않습니다.
    FRIENDS_T_FIND,                 // 찾기
    FRIENDS_B_FIND,                 // 검색
    FRIENDS_I_FIND_INPUT,           // 닉네임으로 찾기
    FRIENDS_NO_MSG,

    OTHER_TITLE,        // 다른게임 하기
    OTHER_T_PLAY,        // 무료로 즐기기
    OTHER_T_CURRENT,    // 현재 이용가능
    OTHER_T_INSTALL,    // 설치해서 즐겨보세요

    NOTICE_TITLE,        // 공지사항.
    NEWS_T_NOTICE,        // 공지사항
    NEWS_T_EVENT,        // 이벤트 내용

    RECOMMEND_T_TITLE,    // 친구추천
    RECOMMEND_T_SMS,    // SMS
    RECOMMEND_T_FB,        // Facebook
    RECOMMEND_T_EMAIL,    // 이메일
    RECOMMEND_T_SEND,    // 보내기

    RECOMMEND_I_SMS,
    RECOMMEND_I_FB,
    RECOMMEND_I_EMAIL,

    REPLY_INPUT_INFO,    // 해당 번호의 리플레이 파일을 입력해주세요.
    REPLY_WEB_INFO,        // 더 많은 리플레이는 웹사이트에서 확인해 주세요.

    PPCARD_T_VALUE,        // 금액

    PPCARD_RESULT_ERR_1,    // 번호를 바르게 입력해 주시기 바랍니다.
    PPCARD_RESULT_ERR_2,    // 시스템 접중입니다. 3분 동한 기다리신 후 다시 시도해 주시기 바랍니다.
    USERINFO_T_BESTSCORE,    // 게임별역대최고점수
    AGE,        // 생년월일

    /// <summary>
    /// This equals the count of members above it. It is separate from LTEXTMSGIDX.T_MAX despite the
    /// shared name.
    /// </summary>
    T_MAX,
};


/// <summary>
/// NONE is 0, which is also the value of an unset field. The linking kinds run from PHONE at 1 to
/// FACEBOOK at 4.
/// </summary>
public enum LinkageType
{
    NONE = 0,
    PHONE,          // 휴대폰 인증
    ADDRESS,        // 전화번호부 인증
    CYDAZO,         // 온게임넷  인증
    FACEBOOK,       // Facebook 인증
    /// <summary>
    /// END is 5, one past FACEBOOK, so it marks the end of the range rather than a linking kind.
    /// </summary>
    END,
};


/// <summary>
/// NULL, at 0, is also the value of an unset field of this type.
/// </summary>
public enum MSG_TYPE
{
    NULL = 0,
    QUIT,       // Quit 메시지 수신
    LOGIN,      // Login 메시지 수신
};

/// <summary>
/// LOGOUT, at 0, is what an unset field of this type reads as. QUIT is 1.
/// </summary>
public enum OUT_TYPE
{
    LOGOUT=0,
    QUIT,
};
