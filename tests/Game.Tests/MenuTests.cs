/*
 * Drives the menus end to end by building a command script of clicks, toggle sets, waits, screen
 * dumps and quit, then checking the text HostRun.Run returns for it. HostRun.After picks out the
 * output that follows one command. HostRun.Screens splits out each screen dump in order, so screen
 * indices follow the order of the screen commands in the script. Tests that pass one data folder
 * to two runs check what survives a restart.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The menu's jobs, each driven through the host as a player reaches it.
/// </summary>
public class MenuTests
{

    /// <summary>
    /// Builds a script fragment of one command repeated, each on its own line; Repeat("click
    /// btnPreCar", 3) gives three click lines, so stepping through cars or watching many videos
    /// needs no long literal.
    /// </summary>
    static string Repeat(string line, int times)
    {
        return string.Concat(Enumerable.Repeat(line + "\n", times));
    }

    [Fact]
    public void FirstStartSeedsAndSecondStartKeepsTheSave()
    {
        // A fresh data folder makes this the very first start, so the one-time table setup runs
        // and the 50 coins come from the seed.
        string data = HostRun.NewDataDir();
        string first = HostRun.Run("screen\nquit\n", data);
        Assert.Contains("Execel Once InitTable", first);
        Assert.Contains("Play MenuBGM (loop)", first);
        Assert.Contains("text txtPlayerCoin: 50", HostRun.After(first, "screen"));

        // The same folder a second time: the setup line must not appear, and the 50 coins now come
        // from the save.
        string second = HostRun.Run("screen\nquit\n", data);
        Assert.DoesNotContain("Execel Once InitTable", second);
        Assert.Contains("text txtPlayerCoin: 50", HostRun.After(second, "screen"));
    }

    [Fact]
    public void MainViewButtonsOpenPanelsStorePagesAndTheQuitPrompt()
    {
        // Each panel is opened and then shown. The exit prompt is closed once by No and once by
        // Close before Yes quits, so screens 2 to 4 are open, closed, closed.
        string run = HostRun.Run("click btnRate\nclick btnAttention\nclick btnShare1\nclick btnShare2\n"
            + "click btnSet\nscreen\nclick btnMore\nscreen\n"
            + "click btnExit\nscreen\nclick MoreGameAndExitView(Clone)/btnNo\nscreen\n"
            + "click btnExit\nclick MoreGameAndExitView(Clone)/btnClose\nscreen\n"
            + "click btnExit\nclick MoreGameAndExitView(Clone)/btnYes\nscreen\n");
        // Rate and Attention open the same store page, while each share button opens a page of its
        // own.
        Assert.Contains("OpenURL market://details?id=com.Company.ProductName", HostRun.After(run, "click btnRate"));
        Assert.Contains("OpenURL market://details?id=com.Company.ProductName", HostRun.After(run, "click btnAttention"));
        Assert.Contains("OpenURL market://details?id=com.bus.driving.selbetia", HostRun.After(run, "click btnShare1"));
        Assert.Contains("OpenURL market://details?id=com.modern.truck.transport.selbetia", HostRun.After(run, "click btnShare2"));
        string[] screens = HostRun.Screens(run);
        Assert.Contains("NormalSettingView(Clone):", screens[0]);
        Assert.Contains("MoreGameView(Clone):", screens[1]);
        // Opening the exit prompt also asks for the exit ad.
        Assert.Contains("Ad: ExitGame", HostRun.After(run, "click btnExit"));
        Assert.Contains("MoreGameAndExitView(Clone):", screens[2]);
        Assert.DoesNotContain("MoreGameAndExitView(Clone):", screens[3]);
        Assert.DoesNotContain("MoreGameAndExitView(Clone):", screens[4]);
        // Yes ends the run, so Quit is the last line of output.
        Assert.EndsWith("Quit\n", HostRun.After(run, "click MoreGameAndExitView(Clone)/btnYes"));

        // A separate run, since the More panel's own Yes also quits.
        string more = HostRun.Run("click btnMore\nclick MoreGameView(Clone)/btnYes\nscreen\n");
        Assert.EndsWith("Quit\n", HostRun.After(more, "click MoreGameView(Clone)/btnYes"));
    }

    [Fact]
    public void CarChoiceStepsThroughFiveCarsAndBuysALockedOne()
    {
        string data = HostRun.NewDataDir();
        // Screens in order are the first car after Buy, the fifth car, the second car after a
        // failed Buy, the second car after 90 videos and Buy, the first car again, and the main
        // view after Back. The extra NextCar on the fifth car checks that the disabled button
        // refuses the click, and three PreCar clicks then step from car 5 to car 2.
        string run = HostRun.Run("click btnPlay\nclick btnBuy\nscreen\n"
            + Repeat("click btnNextCar", 4) + "screen\nclick btnNextCar\n"
            + Repeat("click btnPreCar", 3) + "click btnBuy\nscreen\n"
            + Repeat("click btnGetFreeCoinByVideo", 90) + "click btnBuy\nscreen\n"
            + "click btnPreCar\nscreen\nclick btnBack\nscreen\n", data);
        string[] screens = HostRun.Screens(run);
        // The first car, owned: no lock, no way back, and Buy says so.
        Assert.DoesNotContain("MainView(Clone):", screens[0]);
        // An x after a button name marks it as not interactable.
        Assert.Contains("[btnPreCar x] [btnNextCar] [btnBuy] [btnNext]", screens[0]);
        Assert.DoesNotContain("imgLock", screens[0]);
        Assert.Contains("text txtMessage: Car Is Have!", screens[0]);
        // The fifth car, locked: lock and price shown, Next and NextCar disabled.
        Assert.Contains("image imgLock\n  image imgPrice\n  text txtPrice: 67000", screens[1]);
        Assert.Contains("[btnPreCar] [btnNextCar x] [btnBuy] [btnNext x]", screens[1]);
        Assert.Contains("btnNextCar is not interactable", run);
        // Back to the second car, 18000, which 50 coins do not buy.
        Assert.Contains("text txtPrice: 18000", screens[2]);
        Assert.Contains("[btnNext x]", screens[2]);
        Assert.Contains("text txtMessage: Not Cash ,Please See Video Get Free Cash!", screens[2]);
        // 90 videos give 18050 coins; buying leaves 50, drops the lock and opens Next.
        Assert.Contains("text txtMessage: Yes Very Good , Buy Success!", screens[3]);
        Assert.Contains("text txtPlayerCoin: 50", screens[3]);
        Assert.DoesNotContain("imgLock", screens[3]);
        Assert.Contains("[btnPreCar] [btnNextCar] [btnBuy] [btnNext]", screens[3]);
        Assert.Contains("[btnPreCar x]", screens[4]);
        Assert.Contains("MainView(Clone):", screens[5]);
        Assert.DoesNotContain("SelectCarView(Clone):", screens[5]);

        // The purchase is saved: a second start shows the bought car owned.
        string again = HostRun.Screens(HostRun.Run("click btnPlay\nclick btnNextCar\nscreen\n", data))[0];
        // With the same data folder, one NextCar from the first car reaches the car bought above,
        // now owned with the 50 coins kept.
        Assert.Contains("text txtPlayerCoin: 50", again);
        Assert.DoesNotContain("imgLock", again);
        Assert.Contains("[btnNext]", again);
    }

    [Fact]
    public void LevelChoiceListsLevelsAndEntersAnOpenOneAfterLoading()
    {
        // Level 2 is clicked while locked, then Back returns to the car choice. Level 1 is
        // entered, and the two waits of 1.9 s and 0.2 s straddle the 2 s loading delay.
        string run = HostRun.Run("click btnPlay\nclick btnNext\nscreen\nclick UILevel(Clone) 2\nscreen\n"
            + "click btnBack\nscreen\nclick btnNext\nclick UILevel(Clone) 1\nscreen\nwait 1.9\nscreen\nwait 0.2\nscreen\n");
        string[] screens = HostRun.Screens(run);
        // 33 level entries: only level 1 is open and selected, and the other 32 are locked at 200
        // gold each.
        Assert.Equal(33, Regex.Matches(screens[0], @"entry UILevel\(Clone\)").Count);
        Assert.Contains("entry UILevel(Clone): txtName: 1, imgSelect\n", screens[0]);
        Assert.Equal(32, Regex.Matches(screens[0], @"txtName: \d+, imgLock, txtNeedGold: 200\n").Count);
        Assert.Contains("entry UILevel(Clone): txtName: 33, imgLock, txtNeedGold: 200", screens[0]);
        // A locked level's click does nothing.
        Assert.Equal("", HostRun.After(run, "click UILevel(Clone) 2"));
        // The locked click leaves the screen unchanged as well.
        Assert.Equal(screens[0], screens[1]);
        Assert.Contains("SelectCarView(Clone):", screens[2]);
        Assert.DoesNotContain("SelectLevelView(Clone):", screens[2]);
        // The open level shows Loading and is entered after 2 s.
        Assert.Contains("LoadingView(Clone):", screens[3]);
        // At 1.9 s the loading view is still up over the menu scene; at 2.1 s the level scene has
        // replaced it.
        Assert.Contains("scene MainScene", screens[4]);
        Assert.Contains("LoadingView(Clone):", screens[4]);
        Assert.DoesNotContain("scene MainScene", screens[5]);
        Assert.Contains("LevelScene(Clone):", screens[5]);
        Assert.DoesNotContain("SelectLevelView(Clone):", screens[5]);
    }

    [Fact]
    public void FreeCoinButtonsPlayAVideoAndAdd200Coins()
    {
        // One free-coin click in each of the main, car and level views, then two Backs to the main
        // view.
        string run = HostRun.Run("click btnGetFreeCoin\nscreen\nclick btnPlay\nclick btnGetFreeCoin\nscreen\n"
            + "click btnNext\nclick btnGetFreeCoin\nscreen\nclick btnBack\nclick btnBack\nscreen\n");
        Assert.Equal(3, Regex.Matches(run, "Ad: RewardVideo").Count);
        string[] screens = HostRun.Screens(run);
        // Each video adds 200 to the seeded 50, giving 250, 450 and 650, and the total stays 650
        // after going back.
        Assert.Contains("MainView(Clone):\n  text txtPlayerCoin: 250", screens[0]);
        Assert.Contains("SelectCarView(Clone):\n  text txtPlayerCoin: 450", screens[1]);
        Assert.Contains("SelectLevelView(Clone):\n  text txtPlayerCoin: 650", screens[2]);
        Assert.Contains("MainView(Clone):\n  text txtPlayerCoin: 650", screens[3]);
    }

    [Fact]
    public void SettingsPanelSavesMusicOffAndTheControlType()
    {
        string data = HostRun.NewDataDir();
        // Music is turned off, then Tilt, Buttons and Steering are chosen in turn; the final
        // attempt to switch Steering off is refused.
        string run = HostRun.Run("click btnSet\nscreen\nset togMusic off\nset togTilt on\nscreen\n"
            + "set togButtons on\nset togSteering on\nset togSteering off\nclick btnClose\nscreen\nquit\n", data);
        string[] screens = HostRun.Screens(run);
        // Before any change, music is on and Buttons is the chosen control. The x marks the chosen
        // toggle, which cannot be switched off directly, only replaced by choosing another.
        Assert.Contains("toggle togMusic: on\n  toggle togSteering: off\n  toggle togTilt: off\n  toggle togButtons: on x\n", screens[0]);
        Assert.Contains("Stop MenuBGM", HostRun.After(run, "set togMusic off"));
        Assert.Contains("toggle togMusic: off\n  toggle togSteering: off\n  toggle togTilt: on x\n  toggle togButtons: off\n", screens[1]);
        Assert.Contains("togSteering is not interactable", HostRun.After(run, "set togSteering off"));
        Assert.DoesNotContain("NormalSettingView(Clone):", screens[2]);

        // A second start keeps the music off and the last control type chosen.
        string again = HostRun.Run("click btnSet\nscreen\n", data);
        // The restart plays no menu music and shows Steering, the last control chosen, still
        // selected.
        Assert.DoesNotContain("Play MenuBGM", again);
        Assert.Contains("toggle togMusic: off\n  toggle togSteering: on x\n  toggle togTilt: off\n  toggle togButtons: off\n", HostRun.Screens(again)[0]);
    }
}
