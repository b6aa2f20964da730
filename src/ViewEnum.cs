using Assets.Game.Scripts.Enum;

/// <summary>
/// Screen names used as mediator and instance keys by ShowView, HideView and NegationView.
/// </summary>
public class ViewEnum
{
    /// <summary>
    /// 关卡信息
    /// </summary>
    public const string LevelInfo = "LevelInfo";

    /// <summary>
    /// 普通设置
    /// </summary>
    public const string NormalSetting = "NormalSetting";

    /// <summary>
    /// 选择车辆
    /// </summary>
    public const string SelectCar = "SelectCar";

    /// <summary>
    /// 碰撞状态
    /// </summary>
    public const string Crash = "Crash";

    /// <summary>
    /// 游戏回档
    /// </summary>
    public const string GameTimeBack = "GameTimeBack";

    /// <summary>
    /// 声音设置
    /// </summary>
    public const string SoundSetting = "SoundSetting";

    /// <summary>
    /// 游戏过关
    /// </summary>
    public const string GamePass = "GamePass";


    /// <summary>
    /// 选择关卡Panel
    /// </summary>
    public const string UILevel = "UILevel";
    public const string SelectLevel = "SelectLevel";


    /// <summary>
    /// 选择段位
    /// </summary>
    public const string UIGrade = "UIGrade";
    public const string SelectGrade = "SelectGrade";

    public const string TopColumn = "TopColumn";

    /// <summary>
    /// 选择每刻
    /// </summary>
    public const string SelectInfo = "SelectInfo";

    /// <summary>
    /// 过关
    /// </summary>
    public const string GameWin = "GameWin";

    /// <summary>
    /// 每刻任务
    /// </summary>
    public const string UITask = "UITask";
    
    /// <summary>
    /// 选择任务
    /// </summary>
    public const string SelectTask = "SelectTask";

    /// <summary>
    /// 每刻
    /// </summary>
    public const string UIMoment = "UIMoment";


    /// <summary>
    /// 地勤模式
    /// </summary>
    public const string UIRoadWay = "UIRoadWay";

    /// <summary>
    /// 选择模式
    /// </summary>
    public const string UIMode = "UIMode";
    
    /// <summary>
    /// 模式选择的选择
    /// </summary>
    public const string SelectMode = "SelectMode";

    /// <summary>
    /// 选择场景
    /// </summary>
    public const string UIScene = "UIScene";

    /// <summary>
    /// 手套
    /// </summary>
    public const string UIGlove = "UIGlove";
    public const string Glove = "Glove";

    /// <summary>
    /// 赠品
    /// </summary>
    public const string UIGift = "UIGift";
    public const string Gift = "Gift";

    /**
    * 商品
    */
    public const string UIGoods = "UIGoods";
    /**
 * 商店
 */
    public const string Shop = "Shop";
	/**
 * 签到
 */
    public const string UISingInDay = "UISingInDay";
    public const string SignIn = "SignIn";


    /// <summary>
    /// The value is "OldUser", not "User".
    /// </summary>
    public const string User = "OldUser";

    
    ////系统列表首页
    public const string Main = "Main";
    ////触摸选项
    public const string Touch = "Touch";

    /// <summary>
    /// Shares its value with EventsEnum.Request_SelectScene.
    /// </summary>
    public const string SelectScene = "Select_Scene";

    public const string Splintering = "Splintering";
    public const string GameLose = "GameLose";
    public const string Revive = "Revive";
    public const string Retry = "Retry";
    //游戏暂停
    public const string GamePause = "GamePause";
    public const string Controller = "Controller";


    public const string State = "State";
    
    //控制器设置
    public const string ControllerSetting = "ControllerSetting";
    //升级属性
    public const string UpgradeProperty = "UpgradeProperty";
    public const string Color = "Color";

    public const string UiMotor = "UIMotor";

    public const string Tip = "Tip";

    /// <summary>
    /// Equals SceneEnum.LevelScene, so this screen opens when that scene loads.
    /// </summary>
    public const string Level = "LevelScene";

    public const string HightScore = "HightScore";

    public const string Welcome = "Welcome";

    public const string SelectMotor = "SelectMotor";

    public const string MoreGame = "MoreGame";

    public const string MoreGameAndExit = "MoreGameAndExit";

    public const string Loading = "Loading";
}
