/// <summary>
/// Defines the numeric result codes for the outcome of a request, where 0 means success and every
/// other member names a failure or special condition. Members are grouped by game feature, and each
/// group takes its own block of numbers, so the leading digits of a code usually show which feature
/// produced it. Every member sets its value explicitly, so moving a line does not change any
/// number. The underlying type is the default int, so a code casts to and from an integer without
/// conversion.
/// </summary>
public enum Errcode
{
	// 通用
    PROC_CLIENT_SUCCESS                                 = 0,    //成功
    /// <summary>
    /// PROC_CLIENT_SUCCESS above is 0, so default(Errcode) and any field of this type that was
    /// never assigned read as success, not as this generic failure code 1.
    /// </summary>
    ERR_UNKNOW                                          = 1,    //未知错误
    /// <summary>
    /// The general block leaves 2, 4, 5 and 7 unassigned. Casting one of those integers to Errcode
    /// still succeeds at run time, but the result has no name and ToString returns the digits, so
    /// Enum.IsDefined is the check for a number received from outside.
    /// </summary>
    ERR_TOO_MANY_USER                                   = 3,    //客户端发送过多请求
    ERR_INVALID_REQUEST							        = 6,    //无效请求
    /// <summary>
    /// This is the last general code. Mail codes start at 50, so values 9 through 49 are free for
    /// general use.
    /// </summary>
    ERR_PLAT_NOT_SUPPORT						        = 8,    //平台不被允许

	//mail 
	// 50 - 99
    ERR_MAIL_PRO_NOT_EXSIT                              = 50,
    /// <summary>
    /// Mail codes fill 50–54 of the 50–99 block named in the heading, so 55 is the next free mail
    /// value. It has to be written out, because every member here sets its number explicitly.
    /// </summary>
    ERR_MAIL_NOT_EXSIT                                  = 51,
    ERR_MAIL_TEXT_TOO_LONG                              = 52,
    ERR_MAIL_REWARD_HAS_GET                             = 53,
    ERR_MAIL_TITLE_TOO_LONG                             = 54,

	//user  account  100 - 149
    ERR_USER_ACCOUNT_IS_NULL                            = 100,  //登陆账号为空
    ERR_USER_PWD_IS_NULL                                = 101,  //密码为空
    ERR_USER_ACCOUNT_REPEAT                             = 102,  //重复账号
    ERR_USER_ACCOUNT_NOT_EXIST                          = 103,  //不存在账号
    ERR_USER_SERVER_ID_ERR                              = 104,  //服务器ID错误
    ERR_USER_ROLE_SELECT_ID_ERR                         = 105,  //选择角色错误
    ERR_USER_NICK_NAME_NULL                             = 106,  //昵称为空
    ERR_USER_ACCOUNT_REPEAT_CREATE_ROLE                 = 107,  //账号已经创建了初始化角色
    ERR_USER_NICK_NAME_REPEAT                           = 108,  //昵称重复
    ERR_USER_KICK_OFF_LINE                              = 109,  //被顶下线
    /// <summary>
    /// A member added without "=" takes the previous value plus one. Placed right after this line,
    /// it would become 111 and equal ERR_USER_HAS_BIND, so new members here need an explicit,
    /// unused number.
    /// </summary>
    ERR_USER_ID_NOT_EXSIT                               = 110,  //不存在的玩家ID
    ERR_USER_HAS_BIND                                   = 111,  //该玩家已经绑定账户
    ERR_DEVICEID_IS_NULL                                = 112,  //设备ID不能为空
    // user pwd
    ERR_USER_PWD_ERR                                    = 121,  //密码错误
    // user cant do it
    ERR_FCT_LEVEL_NOT_ENOUGH                            = 122,  //玩家等级不够
    ERR_FCT_FOUNT_QUEST_NOT_FINISHED                    = 123,  //前置任务未完成
    ERR_FCT_NOT_OPEN_UNKNOW                             = 124,  //功能未开放未知原因
    ERR_FCT_CLOSE                                       = 125,  //系统维护
    ERR_USER_TROOP_NOT_FOUND                            = 126,  //不存在的队伍
    ERR_USER_BUY_NUM_ERR                                = 127,  //购买请求的数量为负或0
    ERR_CAN_NOT_SET_MULI_INVITER_IN_SAME_DEVICE         = 128,  //相同的设备不能发送多次拉新
    ERR_USER_NICK_NAME_MASK                             = 129,  //玩家昵称包含非法字符，已自动替换
    ERR_CHANNEL_NOT_FOUND                               = 130,  //渠道不存在
    RR_ONLINE_USER_MAX                                  = 131,  //服务器在线人员已满
    ERR_REG_USER_MAX                                    = 132,  //服务器注册人数上限
    /// <summary>
    /// ERR_FCT_VIP_NOT_ENOUGH (133) and ERR_ATTR_VIP_LV_NOT_ENOUGH (167) are two distinct values,
    /// so a test against one of them does not match the other.
    /// </summary>
    ERR_FCT_VIP_NOT_ENOUGH                              = 133,  // VIP等级不足
    /// <summary>
    /// 134 is the last code in the user block, leaving 135–149 free.
    /// </summary>
    ERR_FCT_CDT_OR_NOT_HAVE                             =134,   //没有这个条件系统不开放

    // attr 150-299
    ERR_USER_LV_NOT_ENOUGH                              = 150,  //玩家等级不足
    ERR_COIN_NOT_ENOUGH                                 = 151,  //金币不足
    ERR_GOLD_NOT_ENOUGH                                 = 152,  //元宝不足
    /// <summary>
    /// 153 is skipped between ERR_GOLD_NOT_ENOUGH (152) and this member (154).
    /// </summary>
    ERR_BAG_SPACE_NOT_ENOUGH                            = 154,  //背包空间不足
    ERR_HONOR_NOT_ENOUGH                                = 155,  //荣誉不足
    ERR_ATTR_STRENGTH_NOT_ENOUGH                        = 156,  //体力不足
    /// <summary>
    /// The numbering jumps from 156 to 167 here, leaving 157–166 unassigned.
    /// </summary>
    ERR_ATTR_VIP_LV_NOT_ENOUGH                          = 167,  //vip等级不足
    ERR_ATTR_EQUIP_GRADE_ENOUGH                         = 168,  //装备评分不够
    ERR_GOLD_TIMES_NOT_ENOUGH                           = 169,  //钻石购买次数不足
    /// <summary>
    /// ERR_HAS_RECEIVE (170) and ERR_ALREADY_GET_REWARD (184) both describe an already-claimed
    /// reward, but they are separate numbers and an equality test matches only one of them.
    /// </summary>
    ERR_HAS_RECEIVE                                     = 170,  //领取过了
    ERR_CD_TIME_LIMIT                                   = 171,  //cd时间未到
    ERR_INVITE_USER_ALREADY_SET                         = 172,  //已经填写过邀请码了
    ERR_INVITE_CANNOT_SET_LV_TOO_HIGH                   = 173,  //玩家等级大于规定等级，不能填写邀请码
    ERR_INVITE_CANNOT_SET_NUM_TOO_MORE                  = 174,  //你拉取的新玩家已经达到上限
    ERR_HERO_SPACE_NOT_ENOUGH                           = 175,  //英雄背包空间不足
    ERR_RECHARGE_CLOSE                                  = 176,  //充值系统关闭
    ERR_INVITE_CANNOT_SET_SELF                          = 177, //不能填写自己的拉新玩家ID
    ERR_USER_NOT_ONLINE                                 = 178, //玩家不在线
    ERR_LOTTERY_POINT_NOT_ENOUGH                        = 179, //抽奖点数不足
    ERR_SOUL_STONE_NOT_ENOUGH                           = 180, //灵魂石不足
    ERR_BAG_EQUIP_SPACE_NOT_ENOUGH                      = 181, //装备背包空间不足
    ERR_ATTR_LEAGUE_DONATE_NOT_ENOUGH                   = 182, //公会贡献度不够
    ERR_COUNT_NOT_ENOUGH                                = 183, //次数不够
    ERR_ALREADY_GET_REWARD = 184, //已经领取过这个阶段的奖励
    ERR_ATTR_ENERGY_NOT_ENOUGH                          = 185, //精力不足
    ERR_NO_RWWARD = 186, //没有奖励可以领取
    /// <summary>
    /// Codes 187–189 and 192 report problems in configuration tables, not in the player's state, so
    /// they are the ones raised when table data and the request disagree.
    /// </summary>
    ERR_CONSUME_ID_NOT_FOUND = 187, //在消耗配置表中没有找到消耗ID
    ERR_CONSUME_CONFIGUE_NUM_ERROR = 188, //消耗配置道具类型时args参数错误
    ERR_CONSUME_CONFIGUE_TYPE_ERROR = 189, //消耗配置道具类型错误
    ERR_RESULT_ERROR = 190, //得到的概率计算结果很奇怪
    ERR_NAME_EMPTY = 191, //输入更改的字符串为空值
    ERR_CONFIGUE_ERROR = 192, //配置错误
    ERR_ACTION_TOO_MUCH = 193, //操作太多
    ERR_WEEK_NOT_MATCH = 194, //活动时间不匹配
    ERR_HERO_REBIRTH_EXP_VALUE_NOT_ENOUGH = 195, //再生伙伴经验值不足
    ERR_HERO_REBIRTH_BREAD_VALUE = 196, //再生伙伴基本值不足
    /// <summary>
    /// ERR_TALENT_POINT_NOT_ENOUGH (197) sits in this attribute group. The TALENT_ codes for talent
    /// trees are in the 3200–3209 block further down.
    /// </summary>
    ERR_TALENT_POINT_NOT_ENOUGH = 197, //天赋点不足


    // hero
    ERR_HERO_ID_NOT_EXIST = 200,    // hero id 不存在
    ERR_HERO_NOT_HAS_THIS_SKILL = 201,  // 英雄没有这个skill,主动去add一下
    /// <summary>
    /// Members 202, 207 and 208 carry the ERR_TROOP_ prefix but lie in the hero block. A search by
    /// that prefix therefore finds these three as well as the 300–309 troop block.
    /// </summary>
    ERR_TROOP_HERO_NOT_IN_TROOP = 202, //英雄不在队伍中
    ERR_TROOP_MAIN_HERO_DONT_TROOP = 207,       //主角不能上下阵
    ERR_TROOP_HERO_STATE_LIMIT = 208,           // 英雄的状态限制
    ERR_HERO_CANNOT_REMOVE_MAIN_HERO = 209,     //主角英雄不能被吞噬
    ERR_HERO_COLOR_UP_LIMIT                         = 210, //达到最大的颜色上限了
    ERR_HERO_STARS_UP_LIMIT                         = 211,  //达到最大的星级上限了
    /// <summary>
    /// Codes 210–215 and 222–225 all cover raising a hero's colour. They are spread across two runs
    /// of numbers, with the skill and removal codes 216–221 between them.
    /// </summary>
    ERR_HERO_COLOR_UP_BREAD_VALUE_LIMIT             = 212 , //战斗值上限了
    ERR_HERO_COLOR_UP_LV_LIMIT                      = 213, //达到的等级上限
    ERR_HERO_COLOR_UP_NEED_SAME_HERO                = 214, //不是同一个英雄
    ERR_HERO_COLOR_UP_NEED_SAME_COLOU_HERO          = 215, //颜色没有超过
    ERR_HERO_DEL_DONT_WEAR    = 216 , //穿着装备不能tunshi
    ERR_HERO_STARS_UP_HONOR_LIMIT = 217, //达到荣誉上线不能升星
    ERR_HERO_LEARN_SPSKILL_ID_ERROR = 218, //不是有效的学习技能id
    ERR_HERO_LEARN_SPSKILL_COLOR_LIMIT = 219, //颜色
    ERR_HERO_LEARN_SPSKILL_ID_LIMIT = 220, //同时学习的技能
    ERR_HERO_DEL_STATE_LIMIT = 221, //不是空闲状态不能删除
    ERR_HERO_COLOR_UP_STEP_LIMIT = 222, //step 不超限制
    ERR_HERO_COLOR_UP_STONE_NUM_LIMIT = 223,    //进化石不足
    ERR_HERO_COLOR_UP_SPECIAL_NUM_LIMIT = 224,  // 特殊进化石不足
    ERR_HERO_COLOR_UP_STEP_NOT_ENOUGH = 225, //进化的段数不够
    ERR_HERO_UNLOCK_SPSKILL_NEED_HERO_LIMIT = 226, // 技能需要特殊的职业
    ERR_HERO_UP_SPSKILL_SKILL_LV_LIMIT = 227, //达到了最大等级
    ERR_HERO_DEL_NO_MAIN_HERO = 228, //不是主角伙伴去不出麻烦
    /// <summary>
    /// From here most hero members carry no description, so their meaning rests only on the name
    /// and on the code that returns them.
    /// </summary>
    ERR_HERO_COMBINE_ID_LIMIT = 229,
    ERR_HERO_UP_LV_LIMIT = 230, //达到了最大等级
    ERR_HERO_LV_MAX = 231, 
    ERR_HERO_LEARN_SPSKILL_STAR_LIMIT = 232,
    ERR_HERO_DEL_TROOP = 233,
    ERR_HERO_MINI_NUM_LIMIT = 234,
    ERR_HERO_MAP_NOT_LIGHT = 235,
    ERR_HERO_STAR_MAX_LV = 236,
    ERR_HERO_STAR_POSITION_NOT_FOUND = 237,
    ERR_HERO_STAR_MAP_NOT_FOUND = 238,
    ERR_HERO_MAP_LIGHT = 239,
    ERR_HERO_SOUL_LIGHT = 240,
    ERR_HERO_PROID_NOT_EXIST = 241,
    ERR_HERO_COLOR_NOT_FOUND = 242,
    ERR_HERO_SUB_COLOR_NOT_FOUND = 243,
    ERR_HERO_STAR_NOT_FOUND = 244,
    ERR_HERO_LV_NOT_FOUND = 245,
    ERR_HERO_EXP_ITEM_PROID_NOT_FOUND = 246,
    ERR_HERO_MAIN_HERO_NOT_FOUND = 247,
    /// <summary>
    /// A hero that is occupied can be reported as ERR_TROOP_HERO_STATE_LIMIT (208),
    /// ERR_HERO_DEL_STATE_LIMIT (221) or ERR_HERO_IS_BUSY (248). These are three distinct values.
    /// </summary>
    ERR_HERO_IS_BUSY = 248,
    ERR_HERO_MAIN_TABLE_ID_NOT_FOUND = 249,
    ERR_HERO_WEAR_LV_NOT_ENOUGH = 250,
    ERR_HERO_SP_Skill_TABLE_ID_NOT_FOUND = 251,
    ERR_HERO_NEED_HERO_NOT_FOUND = 252,
    ERR_HERO_CANT_LEARN_SP_SKILL = 253,
    ERR_HERO_ALREADY_LEARN_SP_SKILL = 254,
    ERR_HERO_NO_LEARN_SP_SKILL = 255,
    ERR_HERO_SP_SKILL_LV_NOT_FOUND = 256,
    ERR_HERO_COMBINE_TYPE_NOT_MATCH = 257,
    ERR_HERO_EXIST_SAME_HERO = 258,
    ERR_HERO_CANT_DO_IT = 259,
    ERR_HERO_TARGET_PROFESSION_NOT_FOUND = 260,
    ERR_HERO_ALREADY_WEAR_EQUIP = 261,
    ERR_HERO_GRADE_TABLE_ID_NOT_FOUND = 262,
    ERR_HERO_DISMISS_NUM_LIMIT = 263,
    ERR_HERO_LV_NOT_ENOUGH = 264,
    ERR_HERO_TARGET_STAR_MAP_NOT_FOUND = 265,
    ERR_HERO_CHANGE_SAME_PROFESSION = 266,
    /// <summary>
    /// 267 is the last hero code, leaving 268–299 free before the troop block.
    /// </summary>
    ERR_HERO_CHANGE_EQUIP_NOT_ENOUGH = 267,

    // troop
    ERR_TROOP_NUM_LIMIT             = 300, //队伍数量达到上限
    ERR_TROOP_REPEAT_HEADERID       = 301 ,  // headID 重复添加
    ERR_TROOP_HERO_NOT_FOUND        = 302, // 上阵伙伴表不存在
    ERR_TROOP_HIRE_NO_CHANGE        = 303,   //通过teamid还有头像ID获取的队伍为空
    ERR_TROOP_TROOP_NOT_FOUND       = 304,//通过team id 获取的队伍 不存在
    ERR_TROOP_EXIST                 = 305,//队伍已存在
    ERR_TROOP_MAIN_NOT_FOUND        = 306,      //角色对象还没有初始化
    ERR_TROOP_OPERAGE_TYPE_NOT_MATCH = 307, //操作类型不匹配
    /// <summary>
    /// ERR_TROOP_HERO_REPEAT (308) is separate from ERR_TROOP_REPEAT_HEADERID (301), so a duplicate
    /// hero and a duplicate head ID are told apart by number.
    /// </summary>
    ERR_TROOP_HERO_REPEAT = 308,
    ERR_TROOP_COMMON_HERO = 309, //普通英雄不能上阵
    // item  350 - 399
    ERR_ITEM_ID_NOT_FOUND = 350,            // 没有这个物品ID
    ERR_ITEM_PROID_NOT_FOUND = 351,         // 没有对应的物品配置
    ERR_ITEM_HERO_DEBRIS = 352,             // 英雄碎片不足
    ERR_ITEM_HERO_DEBRIS_MAIN = 353,        // 这是主角的碎片
    ERR_ITEM_TYPE_NOT_MATCH   = 354, //物品类型不对
    ERR_ITEM_NO_BUY = 355,// 该物品禁止购买
    /// <summary>
    /// ERR_ITEM_NUM_NOT_ENOUGH (356) and ERR_ITEM_USE_NUM_TOO_MUCH (362) are both raised by item
    /// counts, but they are different numbers.
    /// </summary>
    ERR_ITEM_NUM_NOT_ENOUGH = 356, // 物品不足
    ERR_ITEM_BREAD_VALUE_NOT_ENOUGH = 357, //战队值不足
    ERR_ITEM_TABLE_ID_NOT_MATCH = 358, //tableId  不匹配
    ERR_ITEM_LIMIT_TIME_ERROR = 359, //限时活动的initTime&expiretime 的map数量不相等
    ERR_ITEM_NO_SELL = 360, // 物品禁止出售
    ERR_ITEM_USE_TYPE_NOT_MATCH = 361, //使用道具的类型和表格的不匹配
    ERR_ITEM_USE_NUM_TOO_MUCH = 362, //道具数量超过现有的
    ERR_ITEM_HERO_CANT_COMBINE = 363, //英雄道具不可合成
    ERR_ITEM_NEED_ID_NOT_FOUND = 364, //不存在的合成道具表格ID
    ERR_ITEM_NEED_PROID_NOT_FOUND = 365 ,//需求道具ID没有找到



    // room
    ERR_ROOM_DONT_HAVE_FREE_ROOM = 400,     //没有空的房间了
    ERR_ROOM_DONT_EXIST_SEARCH_ROOM = 401,  // 搜索的房间id不存在
    ERR_ROOM_DONT_JOIN = 402,               //没有加入房间
    ERR_ROOM_IS_FIGHTING = 403,             //房间正在战斗或者战斗已经结束
    ERR_ROOM_USER_IS_FULL = 404,            //房间里面的人数已经达到上限
    ERR_ROOM_PWD_ERROR = 405,               //房间密码错误
    ERR_ROOM_NAME_TOO_LONG = 406,           //房间名字超过了最大长度
    ERR_ROOM_NAME_EMPTY = 407,              //房间名字为空
    ERR_ROOM_PWD_TOO_LONG = 408,            //密码超过了最大长度
    //copy     
    ERR_COMMON_GATE_ID_NOT_EXIST = 500, //关卡ID错误
    ERR_COMMON_GATE_NOT_OPEN = 501, //那个关卡还没有开启
    ERR_GATE_ID_NOT_EXIST = 502,    //gate id 不存在
    ERR_NODE_GATE_CANNOT_ATTACK_MANY_TIMES = 503,    //没通关的节点怪物不可以扫荡
    ERR_THIS_CHAPTER_REWARD_HAS_RECEIVE = 504,  //该章节奖励已经领取
    ERR_STAR_NOT_ENOUGH = 505, //星星不足
    /// <summary>
    /// ERR_TIMES_NOT_ENOUGH (506) and ERR_SWEEP_REEL_NOT_ENOUGH (507) are separate numbers, so the
    /// sweep count and the sweep item shortage are reported by different values.
    /// </summary>
    ERR_TIMES_NOT_ENOUGH = 506, //扫荡卷不足次数
    ERR_SWEEP_REEL_NOT_ENOUGH = 507, //扫荡卷不足
    ERR_BOSS_ALREADY_DEATH = 508, //Boss关卡已经挑战过了
    ERR_GATE_SUPER_SPACE_HERO_ALREADY_ATK = 509, //英雄已经攻击
    ERR_GATE_SUPER_SPACE_HERO_ALREADY_DEATH = 510, //英雄已经死亡

    //8 arena 
    ERR_AEENA_LV_NOT_ENOUGH = 700,      //竞技场等级不足
    ERR_ARENA_SELF_RANK_CHANGE = 701,   //自身排名发送变化
    ERR_ARENA_SELF_IS_ATK = 702,        //自身正在攻击中
    ERR_ARENA_SELF_IS_DEFEND = 703,     //自身正在防守被攻击中
    ERR_ARENA_ENEMY_NOT_IN = 704,
    ERR_ARENA_ENEMY_RANK_CHANGE = 705,  //对手排名发送变化
    ERR_ARENA_ENEMY_IS_ATK = 706,       //对手正在攻击中
    ERR_ARENA_ENEMY_IS_DEFEND = 707,    //对手正在防守被攻击中
    /// <summary>
    /// The numbering jumps from 707 to 710 here.
    /// </summary>
    ERR_ARENA_NOT_IN_BATTLE = 710,      // 打败的对手没有收到战争
    ERR_ARENA_ATK_NUM_NOT_ENOUGH= 711, //攻击次数不足
    ERR_ARENA_CD_TOO_LONG   = 712, //CD时间太长了
    ERR_ARENA_LOG_NOT_EXIST     = 713, //日志不存在
    ERR_ARENA_LOG_IS_WIN        = 714, // 日志是致胜
    ERR_ARENA_LOG_BEAT_BACK_ALREADY_SUCC = 715 ,// 已经反击打败了
    ERR_ARENA_LOG_CAN_NOT_BEAT_BACK     = 716, // 日志不能够反击

    //9 score arena
    ERR_SCORE_ARENA_IN_BATTLE_CAN_NOT_ATK = 751 ,//　在对战中不能够查看敌人信息
    ERR_SCORE_ARENA_NOT_SELF_ENEMY_USER = 752 ,// 不是敌人玩家
    ERR_SCORE_ARENA_COUNT_NOT_ENOUGH = 753 ,// 挑战次数不足

    //13 equip 设备
    ERR_EQUIP_NON_WASH = 800, //没有可洗练的属性
    ERR_EQUIP_NON_REPEAT_LOCK = 801, //没有重复刷新的属性
    ERR_EQUIP_INLAY_GEM_NOT_ENOUGH = 802, //镶嵌槽位不足
    ERR_EQUIP_GEM_COMBINE_NOT_ENOUGH = 803, //宝石合成数量不足
    ERR_EQUIP_GEM_MAX_LV = 804, // 宝石已经最大等级
    ERR_EQUIP_DONT_EVOLUTION = 805, // 不能进化
    ERR_EQUIP_INTENSIFY_LV_NOT_ENOUGH = 806, //强化等级不足
    ERR_EQUIP_GRADE_DONT_UP = 807,  // 评分降低了
    ERR_EQUIP_CHIP_COMBINE_NUM_NOT_ENOUGH = 808, //碎片合成不足
    ERR_EQUIP_INTE_LV_CANNOT_SURPASS_LIMIT = 809, //强化的等级不能超越玩家等级
    ERR_EQUIP_CANNOT_SELL_BECAUSE_GEM = 810, //装备后面镶嵌着宝石不能出售
    ERR_EQUIP_GRADE_CANNOT_SURPASS_LIMIT = 811, //评分达到上限
    ERR_EQUIP_CANNOT_INLAY_GEM_TYPE = 812, //镶嵌的宝石类型已经存在
    ERR_EQUIP_GEM_COMBINE_FUSE_LIMIT = 813, //富化合球的等级已经到上限不能合成
    ERR_EQUIP_GEM_COMBINE_FUSE_LV_LIMIT = 814, //富化合成的数量已经到上限不能合成
    ERR_EQUIP_WEAR_LV_LIMIT = 815, //等级不足不让佩戴
    ERR_EQUIP_WASH_SCROLL_LV_LIMIT = 816, //洗练卷轴的等级不足洗练装备的等级不能洗练
    ERR_EQUIP_WASH_SCROLL_NUM_LIMIT = 817, //洗练卷轴的不足
    ERR_EQUIP_INTE_LV_LIMIT = 818, //强化的等级不能超过限制
    ERR_EQUIP_WEAR_PROFESSION_LIMIT = 819, //装备的职业和英雄的职业不匹配
    ERR_EQUIP_GEM_COMBINE_FUSE_NOT_ENOUGH = 820, //富化的数量不足
    ERR_EQUIP_GEM_COMBINE_COIN_NOT_ENOUGH = 821, //合成宝石的金币不足
    ERR_EQUIP_INSCRIPTION_NOT_LIGHT = 822, //铭文点亮条件不满足
    ERR_EQUIP_INSCRIPTION_NO_EXIST = 823, //铭文不存在
    ERR_EQUIP_INSCRIPTION_ALREADY_LIGHT = 824, //铭文已经被点亮
    /// <summary>
    /// ERR_EQUIP_ID_NOT_FOUND (825) and ERR_EQUIP_PROID_NOT_FOUND (826) mirror the item pair at 350
    /// and 351. The same split appears for heroes at 200 and 241.
    /// </summary>
    ERR_EQUIP_ID_NOT_FOUND = 825, //没有这个装备ID
    ERR_EQUIP_PROID_NOT_FOUND = 826, //装备ID没有对应的装备配置
    ERR_EQUIP_INSCRIPTION_NOT_FOUND = 827, //没有铭文配置
    ERR_EQUIP_INSCRIPTION_POSITION_NOT_FOUND = 828, //装铭文位置的配置
    ERR_EQUIP_INSCRIPTION_POSITION_ALREADY_LIGHT = 829, //装铭文位置没有点亮
    ERR_EQUIP_GRADE_NOT_FOUND = 830, //没有装备的评分计算公式
    ERR_EQUIP_GRADE_VALUE = 831, //Wash 增加的值为库值
    ERR_EQUIP_GEM_LV_NOT_ENOUGH = 832, //镶嵌的等级要求装备的等级
    ERR_EQUIP_GEM_COMBINE_NUM = 833, //合成的宝石数量不能超过限制
    ERR_EQUIP_HERO_NOT_FOUND = 834, //没有找到玩家的英雄
    /// <summary>
    /// ERR_EQUIP_INLAY_GEM (835) has no description and is distinct from
    /// ERR_EQUIP_INLAY_GEM_NOT_ENOUGH (802).
    /// </summary>
    ERR_EQUIP_INLAY_GEM = 835,
    ERR_EQUIP_INTENSIFY_TABLE_ID_NOT_FOUND = 836, // 强化id没有找到
    ERR_EQUIP_INTENSIFY_ERROR = 837, //强化工程变差
    ERR_EQUIP_WASH_ID_NOT_FOUND = 838, //强化槽位没有找到
    ERR_EQUIP_WASH_TYPE_NOT_FOUND = 839, //洗练类型没有找到
    ERR_EQUIP_IN_WEAR = 840, //玩家已经穿戴对应的装备
    ERR_EQUIP_CANT_SELL = 841, //不能出售
    ERR_EQUIP_PROFESSION_NOT_MATCH = 842, //职业类型不匹配
    ERR_EQUIP_GRADE_TABLE_LV_NOT_FOUND = 843, //对应的强化等级没有找到
    ERR_EQUIP_NOT_IN_WEAR = 844, //玩家没有穿戴该装备
    ERR_EQUIP_ALREADY_GET_FIRST_EQUIP = 845, //已经领取初始装备
    ERR_EQUIP_FIRST_EQUIP_NOT_FOUND = 846, //初始装备没有找到
    ERR_EQUIP_GET_FIRST_EQUIP_LV_NOT_ENOUGH = 847, //玩家等级不足以领取初始装备
    /// <summary>
    /// 848 is the last equipment code, and chat codes then start at 1000.
    /// </summary>
    ERR_EQUIP_DECOMPOSE_NUM_LIMIT = 848, //分解宝石数量有限

    //14 chat
    ERR_CHAT_CAN_NOT_TALK_TO_SELF = 1000,   //不能跟自己聊天
    ERR_CHAT_FRIEND_ALREADY = 1001,         // 已经加了好友了
    ERR_CHAT_NOT_BEEN_REQ_FRIEND = 1002,    //自己还没收到该玩家的好友请求
    ERR_CHAT_MSG_CAN_NOT_BEEN_NULL = 1003,  // 聊天信息不能为空
    ERR_CHAT_NOT_FRIEND= 1004,              // 不是你的好友
    ERR_CHAT_IS_BLACK = 1005,               // 对方在你的黑名单中
    ERR_CHAT_IS_NOT_IN_BLACK = 1006,        //该玩家不在你的黑名单,请先搜索一下
    ERR_CHAT_MSG_ID_NOT_FOUND = 1007,       //没有这个消息ID
    ERR_CHAT_HAS_NOT_THIS_USER_MSG = 1008,  //消息中还没有这个玩家的消息
    ERR_CHAT_FRIEND_TROOP_NOT_FOUND = 1009, //没有这个队伍ID
    ERR_CHAT_SPEAK_NUM_NOT_ENOUGH = 1010,       //发言消耗不足
    ERR_CHAT_FRIEND_FULL    = 1011,         //好友人数满了
    ERR_CHAT_BLACK_FULL     = 1012,         //黑名单人数满了
    //任务系统
    ERR_QUEST_ALREADY_HAS_THIS_QUESTLOG = 1101, //已经接取过此任务
    ERR_QUEST_CANNOT_FIND = 1102,               //找不到此任务配置
    ERR_QUEST_ALREADY_COMPLETE = 1103,          //已经完成此任务
    ERR_QUEST_NOT_FINISH = 1104,                //任务未完成
    ERR_QUEST_NOT_HAVE_THIS_QUESTLOG = 1105,    //任务日志内没有此任务
    ERR_QUEST_SUBMIT_NEED_CHAT_NPC = 1106,      //提交任务需要和NPC对话
    ERR_QUEST_FOUNT_NOT_FINISHED = 1107,        //任务没有开发
    ERR_QUEST_RANDQUEST_IN_CD = 1108,              //在任务的cd
    ERR_QUEST_RANDQUEST_ALREADY_HAS = 1109,        //任务已经拿到
    ERR_QUEST_RANDQUEST_NOT_HAS = 1110,            //任务没有拿到
    ERR_QUEST_CANNOT_FAST_FINISHED = 1111,//任务还没达到要求，无法使用钻石直接完成
    //16 atk cty

    ERR_ATKCITY_NOT_IN_TIME             = 1201, //攻城战开战时间已过
    ERR_ATKCITY_CAN_NOT_ATTEND          = 1202, //10级以下需稻壳小镇5级
    ERR_ATKCITY_BUILD_NOT_ENOUGH        = 1203, //稻壳小镇至少3级
    ERR_ATKCITY_CANNOT_FIND_ENEMY       = 1204, //攻城战匹配对手失败
    ERR_ATKCITY_ENEMY_TIME_OUT          = 1205, //攻城战对手匹配过期
    ERR_ATKCITY_COUNT_NOT_ENOUGH        = 1206, //攻城战攻击次数不够
    ERR_ATKCITY_ENEMY_IN_CD             = 1207, //攻城战对手处于cd
    ERR_ATKCITY_ENEMY_IN_BATTLE         = 1208, //攻城战对手战斗中
    ERR_ATKCITY_IN_CD                   = 1209, //攻城战CD未结束
    ERR_ATKCITY_LOG_NOT_EXSIT           = 1210, //日志不存在
    ERR_ATKCITY_LOG_ALREADY_ATK_BACK    = 1211, //已经反击了
    //17 平台
    ERR_ATTR_ITEM_NOT_FIND = 1300,	//没有找到该平台充值物品

    /// <summary>
    /// World chat codes occupy 1500–1506 and follow the single platform code 1300.
    /// </summary>
    ERR_CHAR_WORLD_LV_LIMIT                                 = 1500,//等级不够不能发送世界聊天
    ERR_CHAR_WORLD_CD_LIMIT                                 = 1501,//冷却时间
    ERR_CHAR_WORLD_WORD_NUM_LIMIT                           = 1502,//发送的字节数
    ERR_CHAR_WORLD_USER_NOT_FIND                            = 1503,//玩家上线
    ERR_CHAR_SYSTEM_CHANNEL_CANT_CHAT                       = 1504,
    ERR_CHAR_CHANNEL_NOT_MATCH                              = 1505,// 客户端和服务器的chatlog的类型不匹配
    ERR_CHAR_SHOW_TYPE_ERROR                                = 1506,//显示时间的类型不匹配

    /// <summary>
    /// Bread room codes occupy 1600–1606. Codes 1602 and 1603 use the prefix USE_ instead of ERR_,
    /// so a search by the ERR_BREAD prefix misses them.
    /// </summary>
    ERR_BREAD_ROOM_TIME_NOT_ENOUGH                          = 1600,//面包加成的炉子时间不足6小时
    ERR_BREAD_ROOM_HAVE_USED_STOVE                          = 1601,//已经有烤箱正在建造了

    USE_BREAD_ROOM_PROID_NOT_FOUND                          = 1602,//使用的道具ID没有找到
    USE_BREAD_ROOM_TIME_NOT_FOUND                           = 1603,//使用的道具ID没有找到对应的延时时长

    ERR_BREAD_ROOM_NOT_USED_STOVE                           = 1604,//没有烤箱正在建造
    ERR_BREAD_ROOM_STOVE_TIME_NOT_ENOUGH                    = 1605,//烤箱加速事件不足6小时
    ERR_BREAD_ROOM_NEED_GOLD_NOT_ENOUGH                     = 1606,//烤箱所需元宝不足

    //shop 19
    ERR_SHOP_CLOSE                                  = 1700, //优惠商店关闭
    ERR_SHOP_TABLE_ID_NOT_FOUND                     = 1701, //工会商店没有找到
    ERR_SHOP_GOODS_TABLE_ID_NOT_FOUND               = 1702, //工会商品表格没有找到
    ERR_SHOP_ID_NOT_MATCH                           = 1703, //商店ID不匹配
    ERR_SHOP_NOT_FOUND                              = 1704, //没有找到玩家的商店
    ERR_SHOP_GOODS_NOT_FOUND                        = 1705, //没有找到玩家的商品
    ERR_SHOP_GOODS_CANT_REFRESH                     = 1706, //商品不能刷新
    ERR_SHOP_GOODS_NUM_NOT_ENOUGH                   = 1707, //商品个数不足
    ERR_SHOP_GOODS_CANT_BUY                         = 1708, //商品是限量商品不能购买
    ERR_SHOP_TYPE_NOT_MATCH                         = 1709, //商店类型不匹配
    ERR_SHOP_CANT_REFRESH                           = 1710, //商店没有刷新的权限

    //签到奖励
    ERR_SIGN_TABLE_ID_NOT_FOUND                     = 1900, //签到ID没有找到
    ERR_SIGN_ALREADY                                = 1901, //玩家已经签过了
    ERR_SIGN_VIP_NOT_FOUND                          = 1902, //VIP配置没有找到
    ERR_SIGN_STAGE_MAX                              = 1903, //排队通关奖励已达到当天的最大值
    ERR_SIGN_STAGE_TIME_NOT_ENOUGH                  = 1904, //排队通关的时间不足
    ERR_SIGN_STAGE_DAILY_MAX                        = 1905, //域外城镇的次数到上限

    // 通用奖励
    ERR_REWARD_TABLE_ID_NOT_FOUND                   = 2000, //奖励表格ID没有找到
    ERR_REWARD_NOT_FOUND                            = 2001, //没有找到奖励
    ERR_SWITCH_TABLE_ID_NOT_FOUND                   = 2002, //没有找到switch表格

    ERR_PLOT_ID_NOT_FOUND                           = 2003, //没有找到剧情ID
    ERR_GUIDE_ID_NOT_FOUND                          = 2004, //没有找到玩家引导记录
    ERR_GUIDE_TALBE_ID_NOT_FOUND                    = 2005, //没有找到引导表格配置
    ERR_USER_CREATE_ID_NOT_FOUND                    = 2006, //没有找到玩家创建时的配置表格
    // recharge
    ERR_RECHARGE_NOT_FINISH                         = 2100, //充值未完成
    ERR_RECHARGE_FAILD                              = 2101, //充值失败
    /// <summary>
    /// ERR_RECHARGE_SUCCESS is 2102, not 0, so a comparison against PROC_CLIENT_SUCCESS alone does
    /// not recognise it.
    /// </summary>
    ERR_RECHARGE_SUCCESS                            = 2102, //充值成功
    ERR_RECHARGE_NOT_OPEN                           = 2103, //充值没有打开 
    ERR_RECHARGE_TABLE_ID_NOT_FOUND                 = 2104, //充值表ID没有找到
    ERR_RECHARGE_CONFIGUE_ERROR                     = 2105, //充值表配置错误
    ERR_RECHARGE_NOT_FOUND                          = 2106, //没有找到玩家自身的充值记录
    ERR_RECHARGE_CANT_GET                           = 2107, //不能领取，需冲到累计冲值大于指定元宝数才可领取
    ERR_RECHARGE_ALREADY_GET                        = 2108, //已经领取过了
    ERR_RECHARGE_OUT_OF_DATE                        = 2109, //不能领取，过了领取期限

    // 重置恢复次数类功能
    ERR_RESET_TIMES_FUCTION_TYPE_ERROR              = 2400, //重置恢复次数类功能配置类型不存在，检查配置表
    ERR_RESET_TIMES_FULL                            = 2401, //重置次数已满

    // 单人活动 2500-2599
    ERR_SINGLE_ACTIVITY_CLOSE                       = 2501, //活动关闭
    ERR_ACTIVITY_TABLE_ID_NOT_FOUND                 = 2502, //活动表ID没有找到
    ERR_ACTIVITY_TYPE_NOT_FOUND                     = 2503, //活动类型没有找到
    ERR_ACTIVITY_GATE_TABLE_ID_NOT_FOUND            = 2504, //公会战斗没有找到

    // 公会
    ERR_LEAGUE_NAME_REPEAT                          = 2700, //公会名字重复
    ERR_LEAGUE_IN                                   = 2701, //玩家已经在公会
    ERR_LEAGUE_POSITIN_NOT_ENOUGH                   = 2702, //权限不足
    ERR_LEAGUE_QUIT_TIME_CD                         = 2703, //cd的时间未到
    ERR_LEAGUE_REQUEST_LIST_FULL                    = 2704, //加入的请求已经达到上限
    ERR_LEAGUE_JOIN_LV_LIMIT                        = 2705, //加入的等级超过限制
    ERR_LEAGUE_OTHER_IN                             = 2706, //该玩家已经加入公会
    ERR_LEAGUE_POSITION_NUM_MAX                     = 2707, //该职位数量已经达到上限
    ERR_LEAGUE_SEND_MAIL_COUNT_LIMIT       = 2708, //公会邮件发送次数
    ERR_LEAGUE_CHAIRMAN_QUIT       = 2709, //长老退出需要先弹劾会长
    ERR_LEAGUE_IMPEACH_TIME_OUT       = 2710, // 弹劾没有到时间
    ERR_LEAGUE_DONATE_LIMIT       = 2711, // 贡献次数上限
    ERR_LEAGUE_DISSOLVE_LIMIT       = 2712,  // 解散公会
    ERR_LEAGUE_GET_OTHER_INFO_NOT_ME  = 2713, //公会成员不是自己
    ERR_LEAGUE_NUM_LIMIT       = 2714, // 公会数量达到上限
    ERR_LEAGUE_SCICENCE_NOT_OPEN    = 2715, // 科技没有开放
    ERR_LEAGUE_SCICENCE_NEED_LV_LIMIT       = 2716, //升级科技,公会等级不够
    ERR_LEAGUE_SCICENCE_NEED_USER_LV_LIMIT       = 2717, // 升级科技,你的等级不够
    ERR_LEAGUE_WAR_NOT_OPEN       = 2718, // 充值！！公会war当天未开启
    ERR_LEAGUE_WAR_NOT_OPEN_SEC   = 2719, // 公会war战斗没有开启
    ERR_LEAGUE_WAR_NEW_MEMBER_NOT_IN   = 2720, // 公会war参加人员中没有新人
    ERR_LEAGUE_WAR_CHALLENGE_COUNT_NOT_ENOUGH    = 2721, //war挑战的次数不足
    ERR_LEAGUE_WAR_OTHER_CHALLENGE_COUNT_NOT_ENOUGH    = 2722, //war别人挑战的次数不足
    ERR_LEAGUE_WAR_OTHER_CHALLENGE     = 2723,//　war已经有人挑战你了
    ERR_LEAGUE_WAR_NO_MATCH    = 2724,  // 没有找到对手
    ERR_LEAGUE_WAR_NO_FIGHT    = 2725, //公会war没有战斗
    ERR_LEAGUE_BOSS_OPEN       = 2726, // 公会boss 刚开还没开启
    ERR_LEAGUE_LV_NOT_ENOUGH   = 2727, //公会等级不足
    ERR_LEAGUE_BOSS_TYPE_NOT_MATCH = 2728, //公会boss类型不匹配
    ERR_LEAGUE_BOSS_TYPE_NOT_OPEN = 2729, // 公会boss还没开启
    /// <summary>
    /// The numbering jumps from 2729 to 2731 here, and again from 2731 to 2733.
    /// </summary>
    ERR_LEAGUE_BOSS_NOT_DEAD  = 2731, // boss没有死不能再次发起挑战
    ERR_LEAGUE_VIP_BOSS_NOT_OPEN = 2733, //公会vip入口boss 未开启
    ERR_LEAGUE_BOSS_CLOSE = 2734, //公会boss系统关闭
    ERR_LEAGUE_CREATE_TYPE_ERROR = 2735, //公会创建类型投票或者用钻石
    ERR_LEAGUE_CREATE_INFO = 2736, //公会创建信息不匹配
    ERR_LEAGUE_JOIN_TYPE = 2737, //加入公会类型
    ERR_LEAGUE_NOT_IN_LEAGUE = 2738, //不在公会
    ERR_LEAGUE_POSITION_NOT_FOUND = 2739, //职位没有找到
    ERR_LEAGUE_SET_TYPE_ERROR = 2740, //设置类型错误
    ERR_LEAGUE_NOT_FOUND = 2741, //没有找到公会
    ERR_LEAGUE_LV_NOT_FOUND = 2742,//公会等级没有找到
    ERR_LEAGUE_MEMBER_NUM_FULL = 2743, //公会人数已满无法加入
    ERR_LEAGUE_ALREADY_REQUEST = 2744, //已经申请不要重复申请
    ERR_LEAGUE_JOIN_REFUSE = 2745, //已经拒绝过一次不要骚扰玩家
    ERR_LEAGUE_OPPPSITE_NO_REQUEST = 2746, //不存在自己的申请
    ERR_LEAGUE_OPPPSITE_NO_LEAGUE = 2747, //玩家已经没有公会
    ERR_LEAGUE_POSITION_TYPE_ERROR = 2748, //职位类型错误
    ERR_LEAGUE_DONATE_CONFIGUE_ERROR = 2749, //捐献配置错误
    ERR_LEAGUE_DONATE_TYPE_ERROR = 2750, //捐献类型错误
    ERR_LEAGUE_ALREADY_IMPEACH = 2751,//已经弹劾过
    ERR_LEAGUE_SCICENCE_NOT_FOUND = 2752,//科技没有找到
    ERR_LEAGUE_NOT_IN_WAR = 2753,//没有参加公会战
    ERR_LEAGUE_OPPOSITE_NOT_FOUND = 2754,//没有找到挑战次数
    ERR_LEAGUE_WAR_CHALLENGE_TIME_OUT = 2755,//挑战时间到了
    ERR_LEAGUE_WAR_CHALLENGE_NO_ME = 2756,//发起挑战的人不是自己
    ERR_LEAGUE_BOSS_NOT_FOUND = 2757,//boss没有找到
    ERR_LEAGUE_ALREADY_BOSS_WAR = 2758,//boss已经战斗过了不能再次战斗
    ERR_LEAGUE_NOT_IN_BOSS_WAR = 2759,//boss的战斗不是自己的
    ERR_LEAGUE_BOSS_DEAD = 2760,//boss死亡
    ERR_LEAGUE_VIP_BOSS_OPEN = 2761,//公会vip！！入口boss 已经开启
    ERR_LEAGUE_BOSS_NUM_LIMIT = 2762,//公会boss挑战次数达到上限
    ERR_LEAGUE_WAR_REPEAT_ENTER = 2763,// 重复的报名公会战
    /// <summary>
    /// 2764 is the last guild code, and the next value in use is 2901, for the trial tower.
    /// </summary>
    ERR_LEAGUE_WAR_CANT_JOIN = 2764, // 没有达到报名等级，不能报名公会战

    // 战斗 空间跳跳 试塔 孵蛋之类的 2801 - 2999
    ERR_TRIAL_TOWER_CAN_NOT_ATTACK          = 2901, //试塔攻击次数已尽

    // mark 3100 - 3199
    ERR_MARK_NUM_NOT_ENOUGH = 3100,         // 纹章数量不足
    ERR_MARK_SEAT_ID_ERR = 3101,            // 纹章佩戴装置ID错误
    ERR_MARK_SEAT_HAS_WEAR = 3102,          // 纹章佩戴装置已经被佩戴
    ERR_MARK_HERO_CAN_NOT_LV_UP = 3103,     //一位英雄没有全部被装备不能提升等级
    ERR_MARK_LAY_NOT_FULL = 3104,           //纹章没有佩戴满
    ERR_MARK_FULL_LV = 3105,                // 已经满级
    ERR_MARK_BAG_FULL = 3106,               // 纹章背包已满
    ERR_MARK_CAN_NOT_GET_REWARD = 3107,     // 不能领取
    ERR_MARK_LUCK_NUM_NOT_ENOUGH = 3108,    // 点卷不足
    ERR_MARK_LUCK_CAN_NOT_LUCK = 3109,      // 已经点卷到上限了

    //天赋 3200 - 3299
    TALENT_TREE_ID_NOT_FOUND = 3200, //没有找到天赋树ID
    TALENT_TREE_POS_NOT_FOUND = 3201, //没有找到天赋树位置
    TALENT_TREE_NOT_FOUND = 3202, //没有找到玩家的天赋树
    TALENT_TREE_LAYER_ID_NOT_FOUND = 3203, //没有找到天赋层层次
    TALENT_TREE_PRELAYER_POINT_NOT_FOUND = 3204, //没有找到前一层的天赋层数
    TALENT_TREE_LAYER_POINT_LIMIT = 3205, //没有达到层上限
    TALENT_ID_NOT_FOUND = 3206, //没有找到天赋ID
    TALENT_LV_NOT_FOUND = 3207, //没有找到天赋等级
    TALENT_LV_NOT_ENOUGH = 3208, //天赋等级不足
    TALENT_TREE_ALREADY_UNLOCK = 3209, //天赋树已经解锁不能加入新的天赋树

    /// <summary>
    /// VIP codes start at 3600.
    /// </summary>
    ERR_VIP_LV_NOT_FOUND                            = 3600, //vip玩家等级没有找到
    ERR_VIP_GET_REWARD                              = 3601, //vip领取奖励过了
    ERR_VIP_REWARD_NOT_FOUND                        = 3601, //vip奖励没有找到
    //转盘探宝 5200 - 5299
    ERR_LOTTERY_ACTIVITY_LV_MISMATCHER                      = 5200,//抽奖等级不匹配
    ERR_LOTTERY_ACTIVITY_CLOSE                              = 5201,//抽奖系统关闭
    ERR_LOTTERY_ACTIVITY_TIMES_SURPASS_LIMIT                = 5202,//次数超过上线
    ERR_LOTTERY_ACTIVITY_CD_LIMIT                           = 5203,//CD限制
    ERR_LOTTERY_TYPE_NOT_FOUND                              = 5204,//抽奖类型没有找到
    ERR_LOTTERY_TABLE_ID_NOT_FOUND                          = 5205,//抽奖类型ID没有找到
    ERR_LOTTERY_CONFIGUE_ERROR                              = 5205,//抽奖表格没有找到

    // building 5300 - 5399
    ERR_BUILDING_METAL_NOT_ENOUGH = 5300,   // 建筑金属不足
    ERR_BUILDING_MINERAL_NOT_ENOUGH = 5301, // 建筑矿物不足
    ERR_BUILDING_WOOD_NOT_ENOUGH = 5302,    // 建筑木头不足
    ERR_BUILDING_UP_LIMIT = 5303,           // 建筑已经达到等级上限
    ERR_BUILDING_GET_REWARD_TIME_LIMIT = 5304, 
    ERR_BUILDING_ID_NOT_FOUND = 5305,           //没有找到建筑ID
    ERR_BUILDING_TABLE_ID_NOT_FOUND = 5306,     //没有找到建筑配置表格
    ERR_BUILDING_UP_LV_CONFIGUE_NOT_ENOUGH = 5307, //建筑升级的配置不足
    ERR_BUILDING_CANT_DESTROY = 5308,            // 不能拆分
    ERR_BUILDING_CANT_OUTPUT = 5309,             // 建筑不能输出资源
    ERR_BUILDING_CANT_CREATE = 5310,             // 还没有到开启的时间
    ERR_BUILDING_CANT_REPEAT_CREATE = 5311,      // 只有仓库可以重建

    // monster nest 5500 - 5599
    ERR_MONSTERNEST_TIMES_LIMIT             = 5505,             //怪物巢穴次数用完
    ERR_MONSTERNEST_TABLE_ID_NOT_FOUND      = 5506,             //没有找到怪物关卡配置
    ERR_MONSTERNEST_CANT_ENTER              = 5507,             //次数用完了
    
    // follower 5600 - 5699
    ERR_FOLLOWER_EXPLORE_TIME_LIMIT         = 5600,         // 时间还没到 
    ERR_FOLLOWER_EXPLORE_TIMES_NOT_ENOUGH   = 5601,             //探索次数
    ERR_FOLLOWER_EXPLORE_REFRESH_CONSUME_NOT_ENOUGH         = 5602, //刷新消耗不足
    ERR_FOLLOWER_TABLE_ID_NOT_FOUND         = 5603,         //探索跟随者ID不匹配
    ERR_FOLLOWER_NUM_LIMIT                  = 5604,         //探索的上限
    ERR_FOLLOWER_ID_NOT_FOUND               = 5605,             //没有找到对应的探索ID
    ERR_FOLLOWER_UNFINISHED                 = 5606,             //探索还没有结束
    ERR_FOLLOWER_HERO_NUM_TOO_MUCH          = 5607,             //伙伴的数量超过可以探索的英雄的数量
    ERR_FOLLOWER_MAIN_HERO_LIMIT            = 5608,             //探索拒绝包含主角
    ERR_FOLLOWER_TIME_NOT_ENOUGH            = 5609,             //快速完成时间不足
    ERR_FOLLOWER_CONFIGUE_ERROR             = 5610,             //探索配置错误
    // treasure
    ERR_TREASURE_COUNT_NOT_ENOUGH           = 5701,             //摇奖次数不足
    
    //成本计价 6000 - 6099
    ERR_COSTLOG_MAX_COUNT = 6000,//超过最大次数限制

    //OA 6300 - 6399
    ERR_OA_HAS_GET                          = 6300,             //已经领取过了不能二次领取
    ERR_OA_NOT_MEET                         = 6301,         //你还没有达成目标
    ERR_OA_NOT_OPEN                         = 6302,             //你还没有开启活动

    //兑换卡 6400 - 6499
    ERR_EXCHANGE_CARD_NOT_EXIST = 6400, //兑换卡不存在
    ERR_EXCHANGE_CARD_HAS_USED = 6401, //兑换卡已被使用
    ERR_EXCHANGE_CARD_PRO_NOT_FOUND = 6402, //兑换卡产品配置不存在
    ERR_EXCHANGE_CARD_OVER_TIME = 6403, //兑换卡已过期
    ERR_EXCHANGE_CARD_THIS_TYPE_HAS_RECEIVE = 6404, //兑换卡该类型的奖励已被领取

    // GM-chat  6500 -6599
    ERR_GM_CHAT_NEED_PUT_INFO               = 6500, //需要填写信息表格
    ERR_GM_CHAT_TOO_FAST                    = 6501, //请求太快
    ERR_GM_CHAT_TEXT_TOO_LONG               = 6502, //文字太长

    // team battle
    ERR_TEAM_BATTLE_HAS_IN                  = 6600, // 玩家已经在房间里面
    ERR_TEAM_BATTLE_ROOM_FULL               = 6601, //房间已满
    ERR_TEAM_BATTLE_ROOM_NOT_EXIST          = 6602, //房间不存在
    ERR_TEAM_BATTLE_NOT_IN_ROOM             = 6603, //没有在房间中
    ERR_TEAM_BATTLE_NOT_LEADER              = 6604, //不是房间的队长
    ERR_TEAM_BATTLE_SEAT_NOT_USER           = 6605, //房间的槽位上没有玩家
    ERR_TEAM_BATTLE_CAN_NOT_KICK_SELF       = 6606, //不能将自己请出房间
    ERR_TEAM_BATTLE_START_BATTLE            = 6607, //组队副本进入战斗
    ERR_TEAM_BATTLE_PWD_ERR                 = 6608, //密码错误
    ERR_TEAM_BATTLE_ATK_NUM_NOT_ENOUGH      = 6609, //不能进入的错误
    ERR_TEAM_BATTLE_USER_NOT_READY      = 6610, //成员都没有准备好
    ERR_TEAM_BATTLE_NOT_IN_MAP              = 6611, //没有在战斗中
    ERR_TEAM_HAS_IN_MAP_END                 = 6612, //有人在图中战斗没有结束不能退出
    ERR_TEAM_LIFE_IS_ZERO                   = 6613, // 活动都为0
    ERR_TEAM_ACTION_TYPE_ERR                = 6614, // 操作类型错误
    ERR_TEAM_BATTLE_BOSS_HAS_DIE            = 6615, // 怪都死了不能打
    ERR_TEAM_BATTLE_ATK_NUM_BUY_MAX         = 6616, // 次数用完


    //6700 - 6799 世界boss
    ERR_WORLD_BOSS_NOT_OPEN                 = 6701, // 世界BOSS还没有开启
    ERR_WORLD_BOSS_NOT_IN_ATTACK_TIME       = 6702, // 世界BOSS不是攻击时间
    ERR_WORLD_BOSS_NO_STAGE                 = 6703, // 世界BOSS没有有这个阶段

    /// <summary>
    /// Crusade codes occupy 6801–6805 and carry no descriptions.
    /// </summary>
    ERR_CRUSADE_ID_NOT_EXSIT = 6801,
    ERR_CRUSADE_ALREADY_WIN = 6802,
    ERR_CRUSADE_NEED_OPEN_PREV_BOX = 6803,
    ERR_CRUSADE_NEED_CHOSE_HERO = 6804,
    ERR_CRUSADE_BOX_ALREADY_OPEN = 6805,

    //7101 碎片活动
    ERR_CHIP_PLUNDER_NOT_MATCH_ENEMY = 7101, //没有匹配到对手，活动采用随机匹配玩家的机制，其它玩家可能不在线


    /// <summary>
    /// ERR_USER_LOGIN_TO_FAST (10001) is separate from the general ERR_TOO_MANY_USER (3).
    /// </summary>
    ERR_USER_LOGIN_TO_FAST = 10001, //登陆过快


    //20000-30000 生放操作错误
    ERR_CONTROL_SERVER_CLOSE_LOADING = 20000, //屏蔽登陆的进度
    ERR_CONTROL_SERVER_TEXT = 20001,  //打开一个全屏提示文字
    ERR_CONTROL_SERVER_WINDOW = 20002, //打开一个官方活动的窗口
    ERR_CONTROL_SERVER_WINDOW_NOT_CLOSE = 20003, //之前打开的活动没有关闭
    /// <summary>
    /// This last member has no trailing comma, so appending a new member also needs a comma added
    /// after this one.
    /// </summary>
    ERR_CONTROL_URL_JUMP    = 20004 //打开一个url
}
