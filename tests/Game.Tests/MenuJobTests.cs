using Xunit;

/// <summary>
/// The menu's jobs, each driven through the host as a player reaches it.
/// </summary>
public class MenuJobTests
{
    [Fact]
    public void FirstStartSeedsAndSecondStartKeepsTheSave()
    {
        string data = HostRun.NewDataDir();
        string first = HostRun.Run("screen\nquit\n", data);
        Assert.Contains("Execel Once InitTable", first);
        Assert.Contains("Play MenuBGM (loop)", first);
        Assert.Contains("text txtPlayerCoin: 50", HostRun.After(first, "screen"));

        string second = HostRun.Run("screen\nquit\n", data);
        Assert.DoesNotContain("Execel Once InitTable", second);
        Assert.Contains("text txtPlayerCoin: 50", HostRun.After(second, "screen"));
    }
}
