/*
 * Holds the game's shared state as public static fields: player and session strings, sound
 * switches, currency, prop levels, prop use counters, timers and UI flags. Every field is public
 * and static, so any script reads or writes it through the type name with no instance, and values
 * outlast scene loads for as long as the app runs. The initializers are the only starting values,
 * and the class has no methods, so nothing checks a value or keeps two fields in step.
 */
using System.Collections.Generic;

/// <summary>
/// An instance holds no data, since every member is static.
/// </summary>
public class GlobalVariable
{
    public static int maxScore;
    public static string strName;
    public static int isAddChallenge;
    public static string endTime;
    public static int life_time;
    public static int isFirst;
    public static string startTime;
    public static bool isPlayer;
    public static bool isZhuxiao;
    public static int SubChallengeNum;

    /// <summary>
    /// One list object is created when the class is first used, and every caller shares it, so
    /// items added in one place stay visible everywhere until removed.
    /// </summary>
    public static List<string> counterList= new List<string>();
    public static int counterNum = 1;
    public static string c = string.Empty;
    public static int scenceFlag = 1;
    public static bool isConfirmUpLevel = true;
    /// <summary>
    /// Like counterList, a single shared list that keeps its entries across uses.
    /// </summary>
    public static List<RankingsData> listRanking = new List<RankingsData>();
    public static int playerRanking = 0;
    public static bool enterGame = false;
    public static string RandomuserName = string.Empty;
    public static string userName = string.Empty;
    public static string sid = string.Empty;
    public static string playerId = string.Empty;
    public static bool isSoundOn = true;
    public static bool isMusicOn = true;
    public static bool powerFlag = false;//判断体力界面是否强制打开

    public static int sg_DaoJuCostGold = 0;
    public static int sg_LoginRewardId = 0;
    public static int sg_LoginFlag = 0;//判断是否第一次弹出登录奖励
    /// <summary>
    /// 区分是主页面[随机时为0]b=>8关卡还是砖块位置主页面[压砖块为1]a=>7(除以10)
    /// 相反是关卡页面[随机时为9]b=>8 还是砖块位置主页面[压砖块为10]a=>7(除以10)
    /// </summary>
    public static int sg_PropsPos = 10;//0-7
    /// <summary>
    /// 是否暂停[是为true 否 false]
    /// </summary>
    public static bool sg_isPause = false;
    //记录道具的级别
    public static int sg_SuperLevel = 0;
    /// <summary>
    /// These level fields all start at 0.
    /// </summary>
    public static int sg_GoatLevel = 0;
    public static int sg_ChainLevel = 0;
    public static int sg_UpLevel =0;
    public static int sg_PowerLevel = 0;
    public static int sg_SleepLevel = 0;
    /// <summary>
    /// Unlike the other second-set level fields, which start at 1, this one starts at 0.
    /// </summary>
    public static int sg_SuperLevel1 = 0;

    public static int sg_GoatLevel1 = 1;
    public static int sg_ChainLevel1 = 1;
    public static int sg_UpLevel1 = 1;
    public static int sg_PowerLevel1 = 1;
    public static int sg_SleepLevel1 = 1;


    //是否暂停弹出面板
    public static bool GameOver = false;
    //判断游戏是否开始
    public static bool IsGameStart=false;
    // 查看游戏进度显示个数
    public static string Name = "14";
    // 查看游戏进度显示名字
    public static string Name1="13";
    //关卡分数
    public static int TotalScore=0;
    //消除行数
    public static int EliminateCount=0;
    //钻石金币
    public static int sg_DiamondNum=0;
    public static int sg_GoldNum = 0;
    //挑战次数
    public static int sg_ChallengeNum = 0;
    //日常任务次数
    public static int sg_DayTaskNum = 0;
    public static int sg_IsDayTask = 0;//随机生成任务
    // 记录双消、炸弹、三消，四消,五消道具的使用次数
    public static int sg_STCount =0;
    /// <summary>
    /// Use counters start at 0, and nothing here resets or bounds them.
    /// </summary>
    public static int sg_BombCount = 0;
    public static int sg_TTCount = 0;
    public static int sg_FourCount = 0;
    public static int sg_FiveCount = 0;
    // 记录玩家当前页面
    public static int sg_Currentbutton =0;
    //记录挑战时间任务次数
    public static int sg_ChallengeTaskNum=0;
    public static int sg_IsChallengeTask = 0;//随机生成挑战任务

    //关闭开关按钮拖动（过场动画页面）
    public static bool sg_IsDragB=false;
    //选择不同砖界面时赋予不同值（分辨是哪一个砖界面）
    //默认是9 弹出开关退出页面时赋值是8
    //砖块7 object的第8个子物体
    public static int sg_CurrentUI=9;
    //判断砖块下落界面是否滑动（是真，不是假）
    public static bool IsSliding = false;

    /// <summary>
    /// GameTime, MinuteNum and SecondsNum are set on their own, and no code here keeps them in
    /// agreement.
    /// </summary>
    public static int GameTime=1200;
    //判断结算面板是否打开
    public static bool isTime = false;

    public static int MinuteNum = 6;
    public static int SecondsNum=0;
    //状态界面消除行数记录
    public static int sg_EliminateCount=0;
    //挑战失败弹出复活界面计数（只能存在一个挑战失败复活界面）！！！
    public static int sg_RagingBullNum = 0;

    //返回键点击后面板回调组合页面开关（防止被反馈）
    public static bool IsCallback = false;

    //名称（社区用）
    public static string sg_Nickname="123";


}
