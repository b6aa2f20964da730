using System;
using System.Linq;
using Xunit;

/// <summary>
/// The jobs of a level, each driven through the host as a player reaches it from the level choice.
/// </summary>
public class LevelTests
{
    const string Enter = "click btnPlay\nclick btnNext\nclick UILevel(Clone)\nwait 3\n";

    /// <summary>Plays the script in a level (level 1 with the first car) on a fresh save.</summary>
    static string Play(string script) => HostRun.Run(Enter + script + "quit\n");

    /// <summary>What the n-th echo (from 1) of the command printed.</summary>
    static string After(string output, string command, int n)
    {
        int i = -1;
        for (int k = 0; k < n; k++) i = output.IndexOf("> " + command + "\n", i + 1, StringComparison.Ordinal);
        return HostRun.After(output, command, Math.Max(i, 0));
    }


    [Fact]
    public void EnteringALevelShowsItsInfoCountdownAndSavedControls()
    {
        string output = HostRun.Run("click btnPlay\nclick btnNext\nclick btnSet\nclick togSteering\n"
            + "click NormalSettingView(Clone)/btnClose\nclick UILevel(Clone)\nwait 3\nscreen\nclick btnOK\nwait 2\nscreen\nquit\n");
        string[] s = HostRun.Screens(output);
        Assert.Contains("Stop MenuBGM", HostRun.After(output, "wait 3"));
        Assert.Contains("text txtLevelInfo: This Is Level 1", s[0]);
        Assert.Contains("text txtTimeCount: TimeCount:30", s[0]);
        Assert.Contains("image imgSteeringWheel", s[0]);
        Assert.DoesNotContain("[btnLeftArrow]", s[0]);
        Assert.DoesNotContain("LevelInfoView", s[1]);
        Assert.Contains("text txtTimeCount: TimeCount:28", s[1]);
    }

    [Fact]
    public void DrivingButtonsAndControllerSettingsReachTheCar()
    {
        string o = Play("press btnThrottle\npress btnNOS\nwait 0.1\ninspect ColliderRR\n"
            + "release btnThrottle\nrelease btnNOS\npress btnBrake\npress btnLeftArrow\npress btnHandBrake\nwait 0.1\n"
            + "inspect LevelManager\ninspect ColliderRR\ninspect ColliderFL\nrelease btnBrake\nrelease btnLeftArrow\nrelease btnHandBrake\n"
            + "click btnCamera\nclick btnFrameReversing\npress btnThrottle\nwait 0.1\nscreen\ninspect ColliderRR\n"
            + "click btnPause\nclick btnSetting\nset drpController 0\nset sldKeyboard 0.25\nset sldGravityResponse 0.8\n"
            + "click ControllerSettingView/btnClose\nclick btnResume\nclick btnFrameReversing\nset imgSteeringWheel 0.5\n"
            + "press btnThrottle\nwait 0.1\nscreen\ninspect ColliderFL\n"
            + "click btnPause\nclick btnSetting\nset drpController 1\nclick ControllerSettingView/btnClose\nclick btnResume\n"
            + "tilt -1\nwait 0.1\nscreen\ninspect ColliderFL\ninspect LevelManager\n");
        // Throttle with NOS: twice the half-sensitivity throttle, the full engine power.
        Assert.Contains("motorTorque = 1400", HostRun.After(o, "inspect ColliderRR"));
        string input = HostRun.After(o, "inspect LevelManager");
        Assert.Contains("InputSystem.LeftState = true", input);
        Assert.Contains("InputSystem.BrakeState = true", input);
        Assert.Contains("InputSystem.HandBrakeState = true", input);
        string rear = After(o, "inspect ColliderRR", 2);
        Assert.Contains("motorTorque = -700", rear);
        Assert.Contains("brakeTorque = 1400", rear);
        Assert.Contains("steerAngle = -21.5", HostRun.After(o, "inspect ColliderFL"));
        // Reverse: the mark shows and throttle pulls backwards; the camera stepped on.
        string[] s = HostRun.Screens(o);
        Assert.Contains("[btnReversing]", s[0]);
        Assert.Contains("motorTorque = -700", After(o, "inspect ColliderRR", 3));
        // Steering wheel: its input steers, arrows hidden; reverse off again, pedal at 0.25.
        Assert.Contains("image imgSteeringWheel", s[1]);
        Assert.DoesNotContain("[btnLeftArrow]", s[1]);
        string wheel = After(o, "inspect ColliderFL", 2);
        Assert.Contains("steerAngle = 21.5", wheel);
        Assert.Contains("motorTorque = 350", wheel);
        // Tilt: neither wheel nor arrows; the tilt steers at sensitivity 0.8.
        Assert.DoesNotContain("imgSteeringWheel", s[2]);
        Assert.DoesNotContain("[btnLeftArrow]", s[2]);
        Assert.Contains("steerAngle = -34.4", After(o, "inspect ColliderFL", 3));
        string after = After(o, "inspect LevelManager", 2);
        Assert.Contains("RCC_Camera.cameraMode = FPS", after);
        Assert.Contains("InputSystem.reversing = false", after);
    }

    [Fact]
    public void CountdownLosesWithItsRewardAndAPointAddsThirtySeconds()
    {
        string o = Play("enter Point\nexit Point\nenter Point\nwait 1\nscreen\nwait 30\nscreen\nwait 30\nscreen\nclick btnExit\nwait 1\nscreen\n");
        string[] s = HostRun.Screens(o);
        // A point counts once, however often the car enters it.
        Assert.Contains("text txtTimeCount: TimeCount:59", s[0]);
        Assert.Contains("StateView", s[1]);
        Assert.DoesNotContain("StateView", s[2]);
        Assert.Contains("text txtCurrLevel: Level1", s[2]);
        Assert.Contains("text txtRewardCoin: 10", s[2]);
        // Exit: the menu opens on car choice with the reward added to the 50 coins.
        Assert.Contains("SelectCarView(Clone):\n  text txtPlayerCoin: 60", s[3]);
    }

    [Fact]
    public void ParkingWinsPaysAndUnlocksTheNextLevel()
    {
        string o = Play("enter Parking\nwait 1\nscreen\nexit Parking\nwait 4.5\nscreen\nenter Parking\nwait 3.5\nscreen\nwait 1\nscreen\n"
            + "click btnRestart\nwait 3\nscreen\nenter Parking\nwait 5\nclick btnExit\nwait 1\nscreen\nclick btnNext\nscreen\n");
        string[] s = HostRun.Screens(o);
        Assert.Contains("image imgParkingTimeCount", s[0]);
        Assert.DoesNotContain("imgParkingTimeCount", s[1]);
        Assert.DoesNotContain("GameWinView", s[1]);
        Assert.DoesNotContain("GameWinView", s[2]);
        Assert.Contains("GameWinView(Clone):\n  text txtCurrLevel: Level1\n  text txtRewardCoin: 100", s[3]);
        // Restart: level 1 again, a new round.
        Assert.DoesNotContain("GameWinView", s[4]);
        Assert.Contains("text txtLevelInfo: This Is Level 1", s[4]);
        Assert.Contains("text txtTimeCount: TimeCount:28", s[4]);
        // Exit after the second win: car choice, 50 + 100 + 100 coins, level 2 open.
        Assert.Contains("SelectCarView(Clone):\n  text txtPlayerCoin: 250", s[5]);
        Assert.Contains("entry UILevel(Clone): txtName: 2\n", s[6]);
        Assert.Contains("entry UILevel(Clone): txtName: 3, imgLock", s[6]);
    }

    [Fact]
    public void WaterOrWheelsOffTheRoadLose()
    {
        // Next from the win view plays level 2; there the water loses, Restart plays level 2 again
        // and the wheels lose off the road.
        string o = Play("enter Parking\nwait 5\nclick btnNext\nwait 3\nscreen\n"
            + "enter Water\nwait 2.5\nexit Water\nwait 1\nenter Water\nwait 3.5\nscreen\nwait 1\nscreen\n"
            + "click btnRestart\nwait 3\nscreen\nlift\nwait 9\nscreen\nwait 6\nscreen\n");
        string[] s = HostRun.Screens(o);
        Assert.Contains("text txtLevelInfo: This Is Level 2", s[0]);
        // Leaving the water restarted its count: 3.5 s after going back in the round goes on.
        Assert.DoesNotContain("GameLoseView", s[1]);
        Assert.Contains("GameLoseView(Clone):\n  text txtCurrLevel: Level2\n  text txtRewardCoin: 20", s[2]);
        Assert.Contains("text txtLevelInfo: This Is Level 2", s[3]);
        Assert.DoesNotContain("GameLoseView", s[3]);
        // Off the road from the start: no loss before 10 s, a loss after.
        Assert.DoesNotContain("GameLoseView", s[4]);
        Assert.Contains("GameLoseView(Clone):\n  text txtCurrLevel: Level2", s[5]);
    }

    [Fact]
    public void PauseFreezesTimeAndItsSettingsAreSavedAndShownAgain()
    {
        string o = Play("screen\nclick btnPause\nwait 2\nscreen\nset GamePauseView(Clone)/togMusic off\nclick togSteering\n"
            + "click GamePauseView(Clone)/btnClose\nwait 1.5\nscreen\nclick btnPause\nclick btnRestart\nwait 3\nclick btnPause\nscreen\n"
            + "click btnSetting\nset drpController 1\nset sldArrow 0.9\nclick ControllerSettingView/btnClose\n"
            + "click btnSound\nset togAudio off\nset sldAudio 0.75\nset sldMusic 0.85\nclick SoundSettingView/btnClose\n"
            + "click btnResume\nwait 1\nscreen\nclick btnPause\nclick btnRestart\nwait 3\nclick btnPause\nclick btnSetting\nclick btnSound\nscreen\n"
            + "click btnExit\nwait 1\nscreen\nwait 31\nscreen\n");
        string[] s = HostRun.Screens(o);
        Assert.Contains("TimeCount:30", s[0]);
        Assert.Contains("GamePauseView(Clone)", s[1]);
        Assert.Contains("TimeCount:30", s[1]);
        // Close: time runs again with the wheel shown.
        Assert.DoesNotContain("GamePauseView", s[2]);
        Assert.Contains("TimeCount:29", s[2]);
        Assert.Contains("image imgSteeringWheel", s[2]);
        // After Restart the pause view shows the saved toggles.
        Assert.Contains("toggle togMusic: off\n  toggle togSteering: on x", s[3]);
        // The saved wheel type was changed to tilt from the dropdown; the panels closed, Resume goes on.
        Assert.DoesNotContain("GamePauseView", s[4]);
        Assert.DoesNotContain("SettingView", s[4]);
        Assert.DoesNotContain("imgSteeringWheel", s[4]);
        Assert.Contains("TimeCount:27", s[4]);
        Assert.DoesNotContain("PlayOneShot", HostRun.After(o, "click SoundSettingView/btnClose"));
        // After another Restart: the settings shown again, the volumes' small steps among them.
        Assert.Contains("toggle togTilt: on x", s[5]);
        Assert.Contains("dropdown drpController: GravityResponse\n  slider sldArrow: 0.9", s[5]);
        Assert.Contains("toggle togAudio: off\n  slider sldAudio: 0.75\n  toggle togMusic: off\n  slider sldMusic: 0.85", s[5]);
        // Exit: the menu on car choice, its music kept off.
        Assert.Contains("SelectCarView(Clone):\n  text txtPlayerCoin: 50", s[6]);
        Assert.DoesNotContain("Play MenuBGM", HostRun.After(o, "click btnExit"));
        // The round's countdown ended with it: past 30 s no lose view opens and no coins are paid.
        Assert.DoesNotContain("GameLoseView", s[7]);
        Assert.Contains("text txtPlayerCoin: 50", s[7]);
    }
}
