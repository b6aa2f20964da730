/*
 * Notification names for the PureMVC facade, held as const strings so a command can reuse one as
 * its own NAME constant, as the commands here do. Delivery matches the string value, not the
 * constant's name, so renaming a constant is harmless but changing a value breaks every sender or
 * listener that spells it differently. Most values repeat the constant name, and those that do not
 * are noted where declared. In the shown commands a Request_..._Data handler answers at once with
 * the same view's Response_..._Data, so the view must listen before it asks.
 */
using Assets.Game.Scripts.Enum;

public class EventsEnum
{


    public const string Request_CarTriggerPoint = "Request_CarTriggerPoint";
    //返回这个视图需要的数据
    public const string Response_LevelInfoView_Data = "Response_LevelInfoView_Data";
    //请求这个视图需要的数据
    public const string Request_LevelInfoView_Data = "Request_LevelInfoView_Data";
    public const string Request_CarTriggerWaterState = "Request_CarTriggerWaterState";
    public const string Request_CarWheelTriggerRoadState = "Request_CarWheelTriggerRoadState";


    //请求这个视图需要的数据
    public const string Request_NormalSettingView_Data = "Request_NormalSettingView_Data";
    //返回这个视图需要的数据
    public const string Response_NormalSettingView_Data = "Response_NormalSettingView_Data";

    //请求这个视图需要的数据
    public const string Request_SelectCarView_Data = "Request_SelectCarView_Data";
    

    /// <summary>
    /// Request_Revive is a different string from Request_ReviveMotor, declared further down, so a
    /// listener for one never receives the other.
    /// </summary>
    public const string Request_Revive = "Request_Revive";
    public const string Request_SkipRevive = "Request_SkipRevive";


    //返回这个视图需要的数据
    public const string Response_CrashView_Data = "Response_CrashView_Data";
    //请求这个视图需要的数据
    public const string Request_CrashView_Data = "Request_CrashView_Data";

    //点击了回档
    public const string Response_SelectTimeBackLog = "Response_SelectTimeBackLog";
    //档位改变
    public const string Request_SelectTimeBackLog = "Request_SelectTimeBackLog";

    //更新数据回调
    public const string Response_GameTimeBackView_Data = "Response_GameTimeBackView_Data";
    //请求刷新页面数据
    public const string Request_GameTimeBackView_Data = "Request_GameTimeBackView_Data";

    //回档停止-退出视图
    public const string GameTimeBackEnd = "GameTimeBackEnd";
    

    
    //改变踏板的灵敏度
    public const string Request_ChangeControllerKeyboardSensibilityScale = "Request_ChangeControllerKeyboardSensibilityScale";
    //改变陀螺仪的灵敏度
    public const string Request_ChangeControllerGravitySensibilityScale = "Request_ChangeControllerGravitySensibilityScale";
    //改变轮盘大小比列
    public const string Request_ChangeControllerArrowScale = "Request_ChangeControllerArrowScale";


    //恢复游戏
    public const string GameResume = "GameResume";
    //暂停游戏
    public const string GamePause = "GamePause";


    //换控制类型
    public const string Request_ChangeControllerType = "Request_ChangeControllerType";

    //回调控制类型信息
    public const string Response_ChangeController = "Response_ChangeController";
    
    //回调主菜单
    public const string GameBackMenu = "GameBackMenu";

    //回调下一关
    public const string GameNextLevel = "GameNextLevel";

    //游戏当停车时间
    public const string Response_ParkingTimeCount = "Response_ParkingTimeCount";

    //游戏当碰撞次数
    public const string Response_CrashCount = "Response_CrashCount";

    //回调游戏计时
    public const string Response_TimeCount = "Response_TimeCount";

    //请求当前车辆的停车状态
    public const string Request_CarParkingState = "Request_CarParkingState";

    /// <summary>
    /// GameOver, Request_GameOver and Response_GameOver are three different strings, so each needs
    /// its own listener.
    /// </summary>
    public const string GameOver = "GameOver";
  

    public const string Request_CrashBarrier = "Request_CrashBarrier";

    public const string GameEnter = "GameEnter";
    
    /// <summary>
    /// 选择关卡视图控制器运行完成
    /// </summary>
    public const string Response_SelectLevelView_Data = "Response_SelectLevelView_Data";

    /// <summary>
    /// 请求选择关卡视图控制器运行
    /// </summary>
    public const string Request_SelectLevelView_Data = "Request_SelectLevelView_Data";
    
    /// <summary>
    /// 选择关卡
    /// </summary>
    public const string Request_SelectLevel = "Request_SelectLevel";


    /// <summary>
    /// Named as the request partner of Response_SelectGradeView_Data, declared below.
    /// </summary>
    public const string Request_SelectGradeView_Data = "Request_SelectGradeView_Data";

    public const string Request_SelectGrade = "Request_SelectGrade";

    /// <summary>
    /// 选择段位视图控制器运行完成
    /// </summary>
    public const string Response_SelectGradeView_Data = "Response_SelectGradeView_Data";

    /// <summary>
    /// 选择车辆
    /// </summary>
    public const string Response_SelectCarView_Data = "Response_SelectCarView_Data";

    /// <summary>
    /// Named as the request partner of the next constant, Response_TopColumnView_Data.
    /// </summary>
    public const string Request_TopColumnView_Data = "Request_TopColumnView_Data";

    public const string Response_TopColumnView_Data = "Response_TopColumnView_Data";
    
    /// <summary>
    /// 启动PureMVC框架
    /// </summary>
    public const string Request_InitPureMVC = "Request_InitPureMVC";

    /// <summary>
    /// 启动所有DB
    /// </summary>
    public const string Request_InitDBData = "Request_InitDBData";

    public const string Request_MoreGame = "Request_MoreGame";

    /// <summary>
    /// 签到
    /// </summary>
    public const string Request_CheckSignIn = "Request_CheckSignIn";

    /// <summary>
    /// Response_TaskOvertakeSurplusInfo, Response_TaskDistanceScale and Response_TaskDistanceInfo
    /// have no Request_ constant with the same suffix in this class.
    /// </summary>
    public const string Response_TaskOvertakeSurplusInfo = "Response_TaskOvertakeSurplusInfo";

    /// <summary>
    /// 超车数数据
    /// </summary>
    public const string Response_OvertakeSurplusCount = "Response_OvertakeSurplusCount";
    
    public const string Response_TaskDistanceScale = "Response_TaskDistanceScale";
    
    public const string Response_TaskDistanceInfo = "Response_TaskDistanceInfo";

    /// <summary>
    /// 每刻描述数据
    /// </summary>
    public const string Response_TaskDesc = "Response_TaskDesc";

    /// <summary>
    /// None of these six Response_ names has a Request_ constant with the same suffix in this
    /// class.
    /// </summary>
    public const string Response_MotorReviveCountDown = "Response_MotorReviveCountDown";
    public const string Response_ContinueOvertakeLevel = "Response_ContinueOvertakeLevel";
    public const string Response_GameState = "Response_GameState";
    public const string Response_RetrogradeMotionState = "Response_RetrogradeMotionState";
    public const string Response_HightScoreState = "Response_HightScoreState";
    public const string Response_AddCountDown = "Response_AddCountDown";
    /// <summary>
    /// 每刻信息
    /// </summary>
    public const string Response_SelectTask = "Response_SelectTask";
    /// <summary>
    /// Named as the reply to Request_SelectInfoView_Data, the next constant.
    /// </summary>
    public const string Response_SelectInfoView_Data = "Response_SelectInfoView_Data";
    public const string Request_SelectInfoView_Data = "Request_SelectInfoView_Data";

    /// <summary>
    /// Shares its suffix with Request_SelectMoment, declared further down.
    /// </summary>
    public const string Response_SelectMoment = "Response_SelectMoment";
    /// <summary>
    /// 改变摩托车的品阶经验值
    /// </summary>
    public const string Response_RidingExpScale = "Response_RidingExpScale";
    /// <summary>
    /// Shares its suffix with Request_RidingGradeUpgrade, declared further down.
    /// </summary>
    public const string Response_RidingGradeUpgrade = "Response_RidingGradeUpgrade";
    
    /// <summary>
    /// Its same-suffix reply, Response_SelectMotorView_Data, is declared near the end of the class.
    /// </summary>
    public const string Request_SelectMotorView_Data = "Request_SelectMotorView_Data";

    /// <summary>
    /// The reply is declared before its request here; order in this class carries no meaning, only
    /// the values do.
    /// </summary>
    public const string Response_AddUserExp = "Response_AddUserExp";
    public const string Request_AddUserExp = "Request_AddUserExp";

    /// <summary>
    /// Response_ChangeSteerScale and Request_ChangeSteerScale share a suffix.
    /// </summary>
    public const string Response_ChangeSteerScale = "Response_ChangeSteerScale";
    public const string Request_ChangeSteerScale = "Request_ChangeSteerScale";
    

    /// <summary>
    /// Response_SelectAcceleratorType does not share its suffix with the request next to it; that
    /// request's same-suffix reply, Response_SelectControllerType, is further down.
    /// </summary>
    public const string Response_SelectAcceleratorType = "Response_SelectAcceleratorType";
    public const string Request_SelectControllerType = "Request_SelectControllerType";


    /// <summary>
    /// No Response_ constant in this class shares this suffix.
    /// </summary>
    public const string Request_SelectAccelerographType = "Request_SelectAccelerographType";

    //用于统计游戏结束的数据
    public const string Response_GameOver = "Response_GameOver";

    public const string Request_RidingGradeUpgrade = "Request_RidingGradeUpgrade";
    
    /// <summary>
    /// MainView and GameWinView each have a Request_/Response_ pair with matching suffixes.
    /// </summary>
    public const string Response_MainView_Data = "Response_MainView_Data";
    public const string Request_MainView_Data = "Request_MainView_Data";

    public const string Request_GameWinView_Data = "Request_GameWinView_Data";
    public const string Response_GameWinView_Data = "Response_GameWinView_Data";

    public const string Response_MotorRevive = "Response_MotorRevive";
    
    public const string Response_MotorDead = "Response_MotorDead";

    
    
    /// <summary>
    /// 有地图关卡
    /// </summary>
    public const string Response_MapAdditiveScene = "Response_MapAdditiveScene";
    /// <summary>
    /// Shares its suffix with Request_MainScene_Data, declared further down.
    /// </summary>
    public const string Response_MainScene_Data = "Response_MainScene_Data";
    

    /// <summary>
    /// 获取当前分数
    /// </summary>
    public const string Response_AddCurrScore = "Response_AddCurrScore";
    
    /// <summary>
    /// 获取当前倒计时
    /// </summary>
    public const string Response_CurrCountDown = "Response_CurrCountDown";

    /// <summary>
    /// Request_StateView_Data_Command uses this same string as a literal NAME and answers with
    /// Response_StateView_Data.
    /// </summary>
    public const string Request_StateView_Data = "Request_StateView_Data";
    public const string Response_StateView_Data = "Response_StateView_Data";

    //请求切换高速模式
    public const string Request_SwitchSpeedHight = "Request_SwitchSpeedHight";
    //请求切换地勤模式
    public const string Request_SwitchRoadWay = "Request_SwitchRoadWay";
    //请求确定挑战
    public const string Request_SureTask = "Request_SureTask";

    /// <summary>
    /// Pairs with Response_SelectTaskView_Data below; Request_SelectTask shares its suffix with
    /// Response_SelectTask, declared earlier.
    /// </summary>
    public const string Request_SelectTaskView_Data = "Request_SelectTaskView_Data";

    public const string Request_SelectTask = "Request_SelectTask";
    
    public const string Response_SelectTaskView_Data = "Response_SelectTaskView_Data";

    public const string Request_GameTimerStart = "Request_GameTimerStart";

    /// <summary>
    /// Response_LevelScene_Data and Request_LevelScene_Data share a suffix.
    /// </summary>
    public const string Response_LevelScene_Data = "Response_LevelScene_Data";
    public const string Request_LevelScene_Data = "Request_LevelScene_Data";

    

    public const string Request_SelectMoment = "Request_SelectMoment";

    /// <summary>
    /// Request_SureMode has no reply name here; SelectMode and SelectModeView_Data each have a
    /// Request_/Response_ pair.
    /// </summary>
    public const string Request_SureMode = "Request_SureMode";

    public const string Request_SelectModeView_Data = "Request_SelectModeView_Data";
    
    public const string Request_SelectMode = "Request_SelectMode";

    public const string Response_SelectMode = "Response_SelectMode";
    public const string Response_SelectModeView_Data = "Response_SelectModeView_Data";
    
    
    public const string Sure_Scene = "Sure_Scene";
    
    /// <summary>
    /// Its value is Request_Select_Scene, unlike Request_SelectScene further down whose value is
    /// Select_Scene, so the two are different notifications.
    /// </summary>
    public const string Request_Select_Scene = "Request_Select_Scene";
    public const string Response_SelectScene = "Response_SelectScene";
    /// <summary>
    /// The value is Request_Game_Ready_Start, with underscores the constant name lacks, so a
    /// listener matching a literal must use the value.
    /// </summary>
    public const string Request_GameReadyStart = "Request_Game_Ready_Start";


    public const string Scene_Selected = "Scene_Selected";

    /// <summary>
    /// Pairs by suffix with Response_SelectSceneView_Data, two constants down.
    /// </summary>
    public const string Request_SelectSceneView_Data = "Request_SelectSceneView_Data";

    public const string Response_SelectSceneView_Data = "Response_SelectSceneView_Data";

    public const string Click_Glove = "Click_Glove";
    /// <summary>
    /// Request_Glove_Data and Response_Glove_Data pair by suffix; Click_Glove has neither prefix.
    /// </summary>
    public const string Request_Glove_Data = "Request_Glove_Data";
    public const string Response_Glove_Data = "Response_Glove_Data";

    /// <summary>
    /// Request_GetGift has no Response_ partner; the GiftView data pair follows.
    /// </summary>
    public const string Request_GetGift = "Request_GetGift";
    public const string Request_GiftView_Data = "Request_GiftView_Data";
    public const string Response_GiftView_Data = "Response_GiftView_Data";
    /// <summary>
    /// The shop reply Response_Shop_Data does not share its suffix with Request_ShopView_Data, and
    /// Request_BuyGoods has no same-suffix reply.
    /// </summary>
    public const string Request_BuyGoods = "Request_BuyGoods";
    public const string Response_Shop_Data = "Response_Shop_Data";
    public const string Request_ShopView_Data = "Request_ShopView_Data";
    public const string Response_PlayerCoin = "Response_PlayerCoin";
    public const string Response_CurrLevelCash_Data = "Response_CurrLevelCash_Data";

    /// <summary>
    /// SignIn and SignInView_Data each pair by suffix; Request_CheckSignIn, declared earlier, is a
    /// separate string.
    /// </summary>
    public const string Request_SignIn = "Request_SignIn";
    public const string Response_SignIn = "Response_SignIn";
    public const string Request_SignInView_Data = "Request_SignInView_Data";
    public const string Response_SignInView_Data = "Response_SignInView_Data";

    public const string Request_UserView_Data = "Request_UserView_Data";
    public const string Response_UserView_Data = "Response_UserView_Data";
    /// <summary>
    /// Shares its suffix with Response_MainScene_Data, declared earlier.
    /// </summary>
    public const string Request_MainScene_Data = "Request_MainScene_Data";
    /// <summary>
    /// Name of Stop_Sound_Command; its body must be a Stop_Sound_Arg, or the command does nothing.
    /// </summary>
    public const string Stop_Sound = "Stop_Sound";
    /// <summary>
    /// Request_Controller_Type and Response_Controller_Type are separate from
    /// Request_ChangeControllerType and Request_SelectControllerType.
    /// </summary>
    public const string Response_Controller_Type = "Response_Controller_Type";
    public const string Request_Controller_Type = "Request_Controller_Type";
    public const string Request_Server_Level = "Request_Server_Level";
    public const string Request_Server_Rank = "Request_Server_Rank";

    public const string Motor_Wheel = "Motor_Wheel";

    /// <summary>
    /// ControllerView data pair; Response_SelectControllerType answers Request_SelectControllerType
    /// by suffix.
    /// </summary>
    public const string Request_ControllerView_Data = "Request_ControllerView_Data";
    public const string Response_ControllerView_Data = "Response_ControllerView_Data";
    public const string Response_SelectControllerType = "Response_SelectControllerType";

    public const string Player_Life_Changed = "Player_Life_Changed";
    public const string Request_ReviveMotor = "Request_ReviveMotor";
    
    public const string Request_GetFreeCoin = "Request_GetFreeCoin";

    // 游戏退出，供MainScene使用
    public const string GameExit = "GameExit";
    /// <summary>
    /// Pairs with Response_GamePauseView_Data. The bare GamePause notification holds the same
    /// string as ViewEnum.GamePause, which does not clash because PureMVC keeps observers and
    /// mediators in separate maps.
    /// </summary>
    public const string Request_GamePauseView_Data = "Request_GamePauseView_Data";
    public const string Response_GamePauseView_Data = "Response_GamePauseView_Data";
    public const string GameRestart = "GameRestart";
    
    
    
    /// <summary>
    /// Its value is Select_Scene, not the constant name; it equals ViewEnum.SelectScene and differs
    /// from Request_Select_Scene declared earlier.
    /// </summary>
    public const string Request_SelectScene = "Select_Scene";
    /// <summary>
    /// Its value is Request_Game_Start, with an underscore the constant name lacks.
    /// </summary>
    public const string Request_GameStart = "Request_Game_Start";
    public const string Request_GameOver = "Request_GameOver";
    /// <summary>
    /// GameLose view data pair, reply declared first.
    /// </summary>
    public const string Response_GameLoseView_Data = "Response_GameLoseView_Data";
    public const string Request_GameLoseView_Data = "Request_GameLoseView_Data";
    public const string Request_AvoidDanGrading = "Request_AvoidDanGrading";

    public const string Request_CollisionCar = "Request_CollisionCar";
    /// <summary>
    /// Name of NegationViewCommand; the body is a view name, and the command re-sends ShowView or
    /// HideView for it.
    /// </summary>
    public const string NegationView = "NegationView";
    /// <summary>
    /// Name of Play_Sound_Command; the body must be a Play_Sound_Arg.
    /// </summary>
    public const string Play_Sound = "Play_Sound";
    /// <summary>
    /// Name of ShowTipCommand; the body is the tip message as a string.
    /// </summary>
    public const string ShowTip = "ShowTip";
    public const string OpenPopularize = "OpenPopularize";
    /// <summary>
    /// Name of HideViewCommand; the body is a view name such as a ViewEnum value.
    /// </summary>
    public const string HideView = "HideView";
    /// <summary>
    /// Name of ShowViewCommand; it takes the same view-name body as HideView.
    /// </summary>
    public const string ShowView = "ShowView";
    public const string LevelStart = "LevelStart";
    /// <summary>
    /// Reply name for Request_ChangeControllerKeyboardSensibilityScale, declared near the top; the
    /// gravity and arrow scale requests have no Response_ constant here.
    /// </summary>
    public const string Response_ChangeControllerKeyboardSensibilityScale = "Response_ChangeControllerKeyboardSensibilityScale";
    /// <summary>
    /// Shares the GameTimeBack prefix with GameTimeBackEnd, declared earlier.
    /// </summary>
    public const string GameTimeBackStart = "GameTimeBackStart";

    public const string Motor_Brake = "Motor_Brake";
    public const string Motor_Throttle = "Motor_Throttle";
    public const string Motor_RightSteer = "Motor_RightSteer";
    public const string Motor_LeftSteer = "Motor_LeftSteer";
    public const string Motor_UseFull = "Motor_UseFull";
    public const string Swatch_Camera = "Swatch_Camera";
    public const string Full_Changed = "Full_Changed";
    public const string Gear_Changed = "Gear_Changed";
    public const string Change_LingMingDu_Value = "Change_LingMingDu_Value";
    public const string ChoneZhi_Controller = "ChoneZhi_Controller";
    public const string JiaoZhun_Controller = "JiaoZhun_Controller";
    public const string Change_FenliShaChe_Type = "Change_FenliShaChe_Type";
    public const string Change_FanZhuanKongZhi_Type = "Change_FanZhuanKongZhi_Type";
    public const string Change_DangWei_Type = "Change_DangWei_Type";
    public const string Change_YouMen_State = "Change_YouMen_State";

    /// <summary>
    /// ControllerSetting view data pair.
    /// </summary>
    public const string Request_ControllerSettingView_Data = "Request_ControllerSettingView_Data";
    public const string Response_ControllerSettingView_Data = "Response_ControllerSettingView_Data";

    /// <summary>
    /// SelMotor data pair.
    /// </summary>
    public const string Request_SelMotor_Data = "Request_SelMotor_Data";
    public const string Response_SelMotor_Data = "Response_SelMotor_Data";
    /// <summary>
    /// Requests and replies in this block do not share suffixes: CurrCoin against CurrLevelGold,
    /// CurrScore against CurrLevelScore, Curr_TotalGold against TotalGold, TotalScore against
    /// HightScore. Check which reply each handler sends.
    /// </summary>
    public const string Request_CurrCoin_Data = "Request_CurrCoin_Data";
    public const string Response_CurrLevelGold_Data = "Response_CurrLevelGold_Data";
    public const string Request_CurrScore_Data = "Request_CurrScore_Data";
    public const string Response_CurrLevelScore = "Response_CurrLevelScore";
    public const string Request_Curr_TotalGold_Data = "Request_Curr_TotalGold_Data";
    public const string Response_TotalGold_Data = "Response_TotalGold_Data";
    public const string Request_TotalScore_Data = "Request_TotalScore_Data";
    public const string Response_HightScore_Data = "Response_HightScore_Data";
    public const string StartUp = "StartUp";
    /// <summary>
    /// Name of SceneLoadedCommand; the body is a SceneArg, and the view named after the scene is
    /// shown.
    /// </summary>
    public const string SceneLoaded = "SceneLoaded";
    /// <summary>
    /// Name of SceneReadyUnLoadCommand, which clears every MediatorProxy instance and the UIPool.
    /// </summary>
    public const string SceneReadyUnLoad = "SceneReadyUnLoad";
    /// <summary>
    /// Name of LoadSceneCommand; the body is a SceneArg whose LoadSceneMode decides whether
    /// GameStart.UnLoadScene runs first.
    /// </summary>
    public const string LoadScene = "LoadScene";

    /// <summary>
    /// AdvancedSetting and Upgrade each have a data pair.
    /// </summary>
    public const string Request_AdvancedSetting_Data = "Request_AdvancedSetting_Data";
    public const string Response_AdvancedSetting_Data = "Response_AdvancedSetting_Data";

    public const string Request_Upgrade_Data = "Request_Upgrade_Data";
    public const string Response_Upgrade_Data = "Response_Upgrade_Data";

    /// <summary>
    /// Request_SoundSettingView_Data_Command declares this string as a literal NAME and replies
    /// with Response_SoundSettingView_Data.
    /// </summary>
    public const string Request_SoundSettingView_Data = "Request_SoundSettingView_Data";
    public const string Response_SoundSettingView_Data = "Response_SoundSettingView_Data";

    /// <summary>
    /// Each Music or Audio Val or State Response_ here has a same-suffix Request_ just below.
    /// </summary>
    public const string Response_ChangeMusicVal = "Response_ChangeMusicVal";
    public const string Response_ChangeAudioVal = "Response_ChangeAudioVal";
    public const string Response_ChangeMusicState = "Response_ChangeMusicState";
    public const string Response_ChangeAudioState = "Response_ChangeAudioState";
    public const string Request_ChangeAudioVal = "Request_ChangeAudioVal";
    public const string Request_ChangeMusicVal = "Request_ChangeMusicVal";
    public const string Request_ChangeMusicState = "Request_ChangeMusicState";
    public const string Request_ChangeAudioState = "Request_ChangeAudioState";


    /// <summary>
    /// Response_SelectColor has no Request_ partner; OK_Color, Select_Color and Cancel_Color have
    /// neither prefix.
    /// </summary>
    public const string Response_SelectColor = "Response_SelectColor";
    public const string OK_Color = "OK_Color";
    public const string Select_Color = "Select_Color";
    public const string Cancel_Color = "Cancel_Color";


    public const string Upgrade_Speed = "Upgrade_Speed";

    public const string Upgrade_Steer = "Upgrade_Steer";

    public const string Upgrade_Brake = "Upgrade_Brake";

    /// <summary>
    /// Shares its suffix with Request_SelectMotorView_Data, declared earlier.
    /// </summary>
    public const string Response_SelectMotorView_Data = "Response_SelectMotorView_Data";

    public const string Response_SelectMotor = "Response_SelectMotor";
    public const string Request_PreCar = "Request_PreCar";
    /// <summary>
    /// Its value is Request_Next_Motor, unlike Request_PreCar whose value matches its name.
    /// </summary>
    public const string Request_NextCar = "Request_Next_Motor";
    public const string Request_SelectCar = "Request_SelectCar";
    public const string Request_BuyCar = "Request_BuyCar";
    /// <summary>
    /// AllMotor_Data and SelectRoadWay each pair by suffix.
    /// </summary>
    public const string Request_AllMotor_Data = "Request_AllMotor_Data";
    public const string Response_AllMotor_Data = "Response_AllMotor_Data";
    public const string Response_SelectRoadWay = "Response_SelectRoadWay";
    public const string Request_SelectRoadWay = "Request_SelectRoadWay";
}
