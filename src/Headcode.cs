/// <summary>
/// Holds the integer head codes that tag each message between client and game server, grouped as
/// request, response and notify codes, with a Chinese comment naming each one; BuyRequest, for
/// example, stamps Headcode.BUY_REQUEST into its headCode. The upper block is const, so those
/// values are copied into calling code at compile time and can serve as switch case labels. From
/// PICKCARD_NOTIFY on, the fields are public static int: they are read at run time, any code can
/// write to them, and they cannot be used as case labels.
/// </summary>
public class Headcode
{
	//客户端向游戏服务器发送申请登录游戏的请求包
	public const int LOGIN_REQUEST = 1;
	//游戏服务器向客户端返回登录游戏的包
	public const int LOGIN_RESPONSE = 2;

    //客户端向游戏服务器发送申请创建房间包
    public const int CREATEROOM_REQUEST = 9;
	//游戏服务器返回客户端进入房间包
	public const int CREATEROOM_RESPONSE = 16;


    //客户端向游戏服务器发送申请加入房间包
    public const int JOIN_ROOM_REQUEST = 3;
	//游戏服务器返回客户端返回客户端进入房间包
	public const int JOIN_ROOM_RESPONSE = 4;
	//游戏服务器返回给当前房间已存在的用户，新的用户加入房间包
	public const int JOIN_ROOM_NOTIFY = 1089540;

	//客户端请求开始游戏的包
	public const int STARTGAME_NOTIFY = 18;
	//客户端请求地图数据包
	public const int HEAD_REQUEST = 48;
	//地图包
	public const int HEAD_RESPONSE = 49;


    //客户端请求重新登录游戏
    public const int BACK_ROOM_REQUEST = 4097;
	/// <summary>
	/// The codes from BACK_ROOM_REQUEST through REQUEST_CURRENT_DATA form one consecutive run, 4097
	/// to 4100.
	/// </summary>
	public const int BACK_LOGIN_NOTIFY = 4098;
	/// <summary>
	/// 4099 is simply the next number in the run, so the pairing with BACK_ROOM_REQUEST cannot be
	/// read from the value.
	/// </summary>
	public const int RETURN_ONLINE_RESPONSE = 4099;
    /// <summary>
    /// Unlike the codes around it, this name carries no REQUEST, RESPONSE or NOTIFY suffix.
    /// </summary>
    public const int REQUEST_CURRENT_DATA = 4100;

	//准备协议
	public const int READY_REQUEST = 3355443;
	//通知准备协议
	public const int READY_NOTIFY = 4473924;
	//所有结果通知
	public const int ALLRESULT_NOTIFY = 1048848;


	//签到协议
	public const int SIGN_REQUEST = 1048615;
	//返回签到结果协议
	public const int SIGN_RESPONSE = 1048616;

	//领取救济金协议
	public const int RED_PACKET_REQUEST = 1048613;

	//请求个人战绩协议
	public const int RECORD_REQUEST = 8193;
	//请求个人战绩回复
	public const int RECORD_RESPONSE = 8194;
	//请求个人单条战绩回复
	public const int ONE_RECORD_RESPONSE = 8195;

	//房卡数变化通知 
	public const int ROOMCARD_CHANGE_NOTIFY = 7829367;
	//金币变化通知
	public const int GOLD_CHANGE_NOTIFY = 6710886;

	//商城购买请求协议
	public const int SHOPBUY_REQUEST = 1048832;
	//商城购买回复协议
	public const int SHOPBUY_RESPONSE = 1048833;
	//退出游戏的请求协议
	public const int QUIT_LOGIN_REQUEST = 5592405;

    //未玩玩家实名提示
    public const int REALNAME_REQUEST = 1048609;
	//进入游戏错误回复
	public const int ERROR_RESPONSE = 16776969;
	//领取救济金协议
	public const int HALF_REQUEST = 1048626;
	//聊天请求
	public const int CHAT_REQUEST = 203;
	//聊天结果
	public const int CHAT_RESPONSE = 204;

	//商场配置
	public const int SHOP_REQUEST = 1048646;
	//商场配置
	public const int SHOP_RESPONSE = 1048647;
	//签到配置请求
	public const int SIGN_CONFIG_REQUEST = 1048648;
	//签到配置响应
	public const int SIGN_CONFIG_RESPONSE = 1048649;
	//领取房卡和金币的配置请求
	public const int ACTIVITY_CONFIG_REQUEST = 1048656;
	//领取房卡和金币的配置响应
	public const int ACTIVITY_CONFIG_RESPONSE = 1048657;

	//关闭游戏通知
	public const int CLOSE_NOTIFY = 6908265;

	//广告文字请求
	public const int ADVERTISEMENT_REQUEST = 1048673;
	//广告文字响应
	public const int ADVERTISEMENT_RESPONSE = 1048674;
	//系统消息请求
	public const int SYSTEMMSG_REQUEST = 1048675;
	//系统消息响应
	public const int SYSTEMMSG_RESPONSE = 1048676;
	//邮箱列表请求
	public const int EMAILLIST_REQUEST = 1048631;
	//邮箱列表响应
	public const int EMAILLIST_RESPONSE = 1048632;
	//邮箱查看请求
	public const int EMAIL_READ_REQUEST = 1048677;
	//邮箱查看响应
	public const int EMAIL_READ_RESPONSE = 1048678;
	//邮箱删除请求
	public const int EMAIL_DELE_REQUEST = 1048633;
	//邮箱删除响应
	public const int EMAIL_DELE_RESPONSE = 1048640;

	//绑定代理商ID请求
	public const int AGENT_REQUEST = 1048693;
	//绑定代理商ID响应
	public const int AGENT_RESPONSE = 1048694;
	//获取客服ID请求
	public const int KFWECHATID_REQUEST = 1048695;
	//获取客服ID响应
	public const int KFWECHATID_RESPONSE = 1048696;

	//分享奖励领取请求
	public const int SHARE_REQUEST = 1048679;
	//分享奖励领取响应
	public const int SHARE_RESPONSE = 1048680;

	//获取邀请奖励领取请求
	public const int INVITEGIFT_REWARDS_REQUEST = 1048709;
	//获取邀请奖励领取响应
	public const int INVITEGIFT_REWARDS_RESPONSE = 1048710;
	//获取邀请人数已经奖励内容请求
	public const int INVITEGIFT_REQUEST = 1048691;
	//获取邀请人数已经奖励内容响应
	public const int INVITEGIFT_RESPONSE = 1048692;

	//获取公告请求
	public const int NOTICE_REQUEST = 1048689;
	//获取公告响应
	public const int NOTICE_RESPONSE = 1048690;

	//获取抽奖配置请求
	public const int LUCKDRAW_CONFIG_REQUEST = 1048627;
	//获取抽奖配置响应
	public const int LUCKDRAW_CONFIG_RESPONSE = 1048628;
	//获取抽奖结果请求
	public const int LUCKDRAW_RESULT_REQUEST = 1048629;
	//获取抽奖结果响应
	public const int LUCKDRAW_RESULT_RESPONSE = 1048630;

	//房卡大赢家钻石变化通知
	public const int UPDATE_SCORE_NOTIFY = 1048711;

	//摇色子通知
	public const int SHAIZI_NOTIFY = 1048642;

	//同IP判断通知
	public const int THE_SAME_IP_NOTIFY = 1048722;

	//新房卡继续游戏请求
	public const int CONTINUE_GAME_REQUEST = 1048721;

	//牛牛小游戏解散时间请求
	public const int DISSOLVE_TIME_REQUEST = 1048723;
	//牛牛小游戏解散时间响应
	public const int DISSOLVE_TIME_RESPONSE = 1048724;
	//牛牛小游戏规则请求
	public const int NEXT_GAME_REQUEST = 1048725;
	//牛牛小游戏规则响应
	public const int NEXT_GAME_RESPONSE = 1048726;

	//福利宝请求
	public const int WELFARE_REQUEST = 1048697;
	//福利宝响应json结果
	public const int WELFARE_RESPONSE = 1048704;
	//福利宝收货扣减请求
	public const int WELFARE_PICKUP_REQUEST = 1048705;
	//福利宝收货扣减响应json结果
	public const int WELFARE_PICKUP_RESPONSE = 1048706;
	//福利宝提取请求参数:福利宝类型
	public const int WELFARE_EXTRACTION_REQUEST = 1048707;
	//福利宝提取响应json结果
	public const int WELFARE_EXTRACTION_RESPONSE = 1048708;

	//客服
	public const int KEFU_REQUEST = 1048617;

	//房间信息请求
	public const int ROOM_INFO_REQUEST = 1048664;
	//房间信息响应
	public const int ROOM_INFO_RESPONSE = 1048665;

	//牛牛地宝扣金币
	public const int DIBAO_GOLD_REQUEST = 1048613;
	//牛牛地宝扣金币
	public const int DIBAO_GOLD_RESPONSE = 1048614;

	//牛牛托管
	public const int TRUSTEESHIP_REQUEST = 1048643;
	//牛牛托管
	public const int TRUSTEESHIP_RESPONSE = 1048644;
	//牛牛取消托管
	public const int CANCEL_TRUSTEESHIP_REQUEST = 1048645;

	//牛牛换人
	public const int CHANGE_OPPONENT_REQUEST = 1048727;
	//牛牛换人
	public const int CHANGE_OPPONENT_RESPONSE = 1048728;

	//牛牛信用战
	public const int NOT_SAME_IP_REQUEST = 1048835;
	//牛牛信用战
	public const int NOT_SAME_IP_NOTIFY = 1048836;

	//发送orderId
	public const int SEND_ORDERID_REQUEST = 1048713;
	//orderId变成iosorderId
	public const int SEND_ORDERID_RESPONSE = 1048720;

	//首冲档位配置请求
	public const int FIRSTPAY_CONFIG_REQUEST = 1048658;
	//首冲档位配置响应
	public const int FIRSTPAY_CONFIG_RESPONSE = 1048659;

	//每个游戏动作执行协议
	public const int ACTION_NO_OVER_NOTIFY = 1315860;

	//版本测试
	public const int VERSION_REQUEST = 1048839;
	/// <summary>
	/// Here the response is the request plus one (1048839 → 1048840). Handlers must still use this
	/// constant rather than compute it, because the gap varies elsewhere.
	/// </summary>
	public const int VERSION_RESPONSE = 1048840;

	//请求用户游戏相关信息协议
	public const int ACCOUNT_INFO_REQUEST = 1048857;
	/// <summary>
	/// Here the gap is seven (1048857 → 1048864), so a response code cannot be derived by adding
	/// one to its request.
	/// </summary>
	public const int ACCOUNT_INFO_RESPONSE = 1048864;

	//麦克风开关请求
	public const int MICROPHONE_SWITCH_REQUEST = 1048901;
	//麦克风开关响应
	public const int MICROPHONE_SWITCH_RESPONSE = 1048902;
	//牛牛回放请求，支持IOS
	public const int GAME_PLAY_BACK_REQUEST = 1048903;
	/// <summary>
	/// Back to plus one: 1048903 → 1048904.
	/// </summary>
	public const int GAME_PLAY_BACK_RESPONSE = 1048904;


	//拿到牌
	public static int PICKCARD_NOTIFY = 1048580;

	//有人也会拿到牌
	public static int OTHER_PICKCARD_NOTIFY = 1048596;

	//用户出牌
	public static int CHUPAI_REQUEST = 1048577;

	//用户出牌回复
	public static int CHUPAI_RESPONSE = 1048834;

	//有人出牌了
	public static int CHUPAI_NOTIFY = 1048578;

	//开始游戏后显示的按钮
	public static int BTN_SHOW_NOTIFY = 1048576;

	//有人碰牌
	public static int PENGPAI_REQUEST = 1048581;

	//有人碰牌
	public static int PENGPAI_NOTIFY = 1048582;

	//有人杠牌
	public static int GANGPAI_REQUEST = 1048583;

	//有人杠牌回复
	public static int GANGPAI_RESPONSE = 1048584;

	//有人杠牌
	public static int GANGPAI_NOTIFY = 1089544;

	//不出牌
	public static int GIVEUP_REQUEST = 1048597;

	//申请解散协议
	public static int DISSOLIVE_ROOM_REQUEST = 0x113;

	//通知有人申请解散了
	public static int DISSOLIVE_ROOM_NOTIFY = 0x114;
	//用户吃牌
	public static int CHIPAI_REQUEST = 1048593;

	//用户吃牌通知
	public static int CHIPAI_NOTIFY = 1048594;

	//用户胡牌
	public static int HUPAI_REQUEST = 1048585;

	//用户胡牌通知
	public static int HUPAI_NOTIFY = 1048592;

	//用户退出当前房间协议（未开始时）
	public static int QUIT_ROOM_REQUEST = 0x13;

	//服务端推送的广播，其他用户退出房间
	public static int QUIT_ROOM_NOTIFY = 0x14;

	//通知有人登录游戏
	public static int OTHER_BACK_LOGIN_NOTIFY = 4369;

	//购买请求协议
	public static int BUY_REQUEST = 1048599;

	//购买卷请求协议
	public static int TICKET_REQUEST = 1048601;

	//购买卷的广播
	public static int BUYTICKET_NOTIFY = 1048600;

    //创建俱乐部
    public static int CREATE_CLUB_REQUEST = 1048865;
    /// <summary>
    /// The club codes are static int fields like the game codes above, not const. This pair is
    /// 1048865 → 1048866.
    /// </summary>
    public static int CREATE_CLUB_RESPONSE = 1048866;

    //申请加入俱乐部
    public static int APPLY_JOIN_CLUB_REQUEST = 1048867;
    /// <summary>
    /// 1048867 → 1048868, plus one.
    /// </summary>
    public static int APPLY_JOIN_CLUB_RESPONSE = 1048868;

    // 俱乐部详细信息
    public static int CLUB_INFO_REQUEST = 1048883;
    /// <summary>
    /// 1048883 → 1048884. Club info is numbered apart from the join codes that start at 1048867.
    /// </summary>
    public static int CLUB_INFO_RESPONSE = 1048884;

    //俱乐部列表
    public static int CLUB_LIST_REQUEST = 1048905;
    /// <summary>
    /// Another gap of seven: 1048905 → 1048912. List responses must be looked up, not computed.
    /// </summary>
    public static int CLUB_LIST_RESPONSE = 1048912;

    // 俱乐部包间列表
    public static int ROOM_LIST_CLUB_REQUEST = 1048913;
    /// <summary>
    /// 1048913 → 1048914. The room-list codes interleave with CLUB_INFO_UPDATE at 1048915 and
    /// ROOM_JOIN at 1048917.
    /// </summary>
    public static int ROOM_LIST_CLUB_RESPONSE = 1048914;

    //俱乐部创建包间
    public static int CREATE_ROOM_CLUB_REQUEST = 1048919;
    /// <summary>
    /// 1048919 → 1048920. Numbers are not handed out in declaration order, so scan every code in
    /// the class before choosing a new one.
    /// </summary>
    public static int CREATE_ROOM_CLUB_RESPONSE = 1048920;

    //俱乐部加入包间
    public static int ROOM_JOIN_CLUB_REQUEST = 1048917;
    /// <summary>
    /// 1048917 → 1048918. This pair sits below create-room in the class but is numbered before it.
    /// </summary>
    public static int ROOM_JOIN_CLUB_RESPONSE = 1048918;

    //俱乐部成员列表
    public static int MEMBERLIST_CLUB_REQUEST = 1048885;
    /// <summary>
    /// 1048885 → 1048886, plus one.
    /// </summary>
    public static int MEMBERLIST_CLUB_RESPONSE = 1048886;

    //俱乐部盟主统计数据
    public static int STATISTICS_CLUB_REQUEST = 1048889;
    /// <summary>
    /// 1048889 → 1048896, another pair seven apart.
    /// </summary>
    public static int STATISTICS_CLUB_RESPONSE = 1048896;

    //俱乐部战绩请求
    public static int GAME_RECORD_LIST_CLUB_REQUEST = 1048897;
    /// <summary>
    /// 1048897 → 1048898. The request is one more than STATISTICS_CLUB_RESPONSE.
    /// </summary>
    public static int GAME_RECORD_LIST_CLUB_RESPONSE = 1048898;

    //俱乐部响应申请加入
    public static int AGREE_JOIN_CLUB_REQUEST = 1048869;
    /// <summary>
    /// 1048869 → 1048870. This continues the join run that starts at APPLY_JOIN_CLUB_REQUEST,
    /// 1048867.
    /// </summary>
    public static int AGREE_JOIN_CLUB_RESPONSE = 1048870;

    //俱乐部解散房间
    public static int DEL_ROOM_CLUB_REQUEST = 1048921;
    /// <summary>
    /// 1048921 → 1048928, a pair seven apart. The request follows CREATE_ROOM_CLUB_RESPONSE at
    /// 1048920.
    /// </summary>
    public static int DEL_ROOM_CLUB_RESPONSE = 1048928;

    //俱乐部修改信息
    public static int CLUB_INFO_UPDATE_REQUEST = 1048915;
    /// <summary>
    /// 1048915 → 1048916, numbered between the room-list and room-join pairs.
    /// </summary>
    public static int CLUB_INFO_UPDATE_RESPONSE = 1048916;

    //俱乐部踢出成员
    public static int KICKOUT_CLUB_REQUEST = 1048881;
    /// <summary>
    /// 1048881 → 1048882. The request is one more than DISSOLVE_CLUB_RESPONSE at 1048880.
    /// </summary>
    public static int KICKOUT_CLUB_RESPONSE = 1048882;

    //俱乐部退出
    public static int EXIT_CLUB_REQUEST = 1048871;
    /// <summary>
    /// 1048871 → 1048872, plus one.
    /// </summary>
    public static int EXIT_CLUB_RESPONSE = 1048872;

    //俱乐部盟主解散俱乐部
    public static int DISSOLVE_CLUB_REQUEST = 1048873;
    /// <summary>
    /// 1048873 → 1048880, a pair seven apart. Because these are static int, an assignment anywhere
    /// else changes the code that every sender and handler sees.
    /// </summary>
    public static int DISSOLVE_CLUB_RESPONSE = 1048880;
}
