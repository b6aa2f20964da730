using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using SQLite;
using Xunit;

/// <summary>
/// Barrier crashes and the rewind, the game-pass view, the grade and mode tables.
/// </summary>
[Collection("game in this process")]
public class CrashPassAndGradeTests
{
    const string StartLevel1 = "click btnPlay\nclick btnNext\nclick UILevel(Clone)\nwait 3\n";
    const string ThreeHits = "hit Barrier\nhit Barrier\nhit Barrier\n";

    /// <summary>The output of the next echo of command from at on; at moves past it.</summary>
    static string Next(string output, string command, ref int at)
    {
        string part = HostRun.After(output, command, at);
        at = output.IndexOf("> " + command + "\n", at, StringComparison.Ordinal) + 1;
        return part;
    }

    [Fact]
    public void ThreeBarrierHitsOpenTheCrashViewWhoseReviveRewindsAndSkipLoses()
    {
        string output = HostRun.Run(StartLevel1 + "move 5 0 0\nwait 1\nmove 9 0 0\nwait 1\n"
            + "hit Barrier\nhit Barrier\nscreen\nhit Barrier\nwait 1\nscreen\n"
            + "click btnRevive\nscreen\nclick btnPre\nscreen\nset sldTime 3\nclick btnNext\nscreen\ninspect TITANIUM\n"
            + "click btnPlay\nwait 1.1\nscreen\ninspect TITANIUM\n" + ThreeHits + "wait 1\nscreen\nclick btnRevive\nscreen\nclick btnEnd\nscreen\n"
            + "click btnRestart\nwait 1\n" + ThreeHits + "click btnSkip\nscreen\nquit\n");
        int at = 0;
        string before = Next(output, "screen", ref at);
        Assert.DoesNotContain("CrashView", before);
        Assert.Contains("TimeCount:28", before);
        // The crash view opens on the third hit, and the countdown stands still under it.
        string crash = Next(output, "screen", ref at);
        Assert.Contains("CrashView(Clone):\n  buttons: [btnRevive] [btnSkip]", crash);
        Assert.Contains("TimeCount:28", crash);
        // Revive: the rewind slider stands on the last of the points logged every 0.3 s, three at
        // the start, three at 5 0 0 and four at 9 0 0.
        string rewind = Next(output, "screen", ref at);
        Assert.DoesNotContain("CrashView", rewind);
        Assert.Contains("GameTimeBackView(Clone):\n  slider sldTime: 9\n", rewind);
        Assert.Contains("slider sldTime: 8\n", Next(output, "screen", ref at));
        // The slider, then Next, picks a point logged at 5 0 0: the car stands there, and stays on Play.
        Assert.Contains("slider sldTime: 4\n", Next(output, "screen", ref at));
        Assert.Contains("Transform.position = (5, 0, 0)", Next(output, "inspect TITANIUM", ref at));
        // Play: a fresh countdown, and three more hits to the next crash, which freezes time again.
        string play = Next(output, "screen", ref at);
        Assert.DoesNotContain("GameTimeBackView", play);
        Assert.Contains("TimeCount:30", play);
        Assert.Contains("Transform.position = (5, 0, 0)", Next(output, "inspect TITANIUM", ref at));
        string again = Next(output, "screen", ref at);
        Assert.Contains("CrashView(Clone):", again);
        Assert.Contains("TimeCount:30", again);
        // The new rewind log holds only the points since Play: none while the crash view froze time.
        Assert.Contains("slider sldTime: 3\n", Next(output, "screen", ref at));
        // End on the rewind view loses the level, and so does Skip on the crash view.
        Assert.Contains("GameLoseView(Clone):\n  text txtCurrLevel: Level1", Next(output, "screen", ref at));
        string skip = Next(output, "screen", ref at);
        Assert.DoesNotContain("CrashView", skip);
        Assert.Contains("GameLoseView(Clone):\n  text txtCurrLevel: Level1", skip);
    }

    [Fact]
    public void WinningTheLastLevelShowsTheGamePassViewWhoseExitGoesToTheMenu()
    {
        string data = HostRun.NewDataDir();
        HostRun.Run("quit\n", data);
        using (var db = new SQLiteConnection(Path.Combine(data, "game.db")))
            db.Execute("UPDATE LevelDB SET IsHave = 1 WHERE Name = ?", "Level33");
        string output = HostRun.Run("click btnPlay\nclick btnNext\nclick UILevel(Clone) 33\nwait 3\nenter Parking\nwait 5\nscreen\n"
            + "click btnExit\nwait 1\nscreen\nquit\n", data);
        int at = 0;
        string pass = Next(output, "screen", ref at);
        Assert.Contains("scene Map3", pass);
        Assert.Contains("GamePassView(Clone):\n  text txtGamePass: All levels passed!\n  buttons: [btnExit]", pass);
        Assert.DoesNotContain("GameWinView", pass);
        string menu = Next(output, "screen", ref at);
        Assert.Contains("scene MainScene", menu);
        Assert.Contains("SelectCarView(Clone):", menu);
    }

    /// <summary>
    /// The game's assemblies loaded afresh, so the run below has its own facade, singletons and
    /// data folder, whatever other tests in this process have set.
    /// </summary>
    sealed class FreshGame : AssemblyLoadContext
    {
        protected override Assembly Load(AssemblyName name)
        {
            string path = Path.Combine(AppContext.BaseDirectory, name.Name + ".dll");
            return File.Exists(path) ? LoadFromAssemblyPath(path) : null;
        }
    }

    /// <summary>
    /// The host's script, where a line "send NAME BODY" (BODY a number or a name) sends that
    /// notification through the game's facade (nothing in the game sends ShowView SelectGrade).
    /// </summary>
    sealed class Script : TextReader
    {
        readonly Queue<string> lines;
        readonly Assembly game;

        public Script(string text, Assembly game)
        {
            lines = new Queue<string>(text.Split('\n'));
            this.game = game;
        }

        public override string ReadLine()
        {
            if (lines.Count == 0) return null;
            string line = lines.Dequeue();
            if (!line.StartsWith("send ")) return line;
            string[] words = line.Split(' ');
            Console.WriteLine("> " + line);
            object body = int.TryParse(words[2], out int id) ? id : (object)words[2];
            object facade = game.GetType("ApplicationFacade")
                .GetProperty("Instance", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly).GetValue(null);
            facade.GetType().GetMethod("SendNotification").Invoke(facade, new[] { words[1], body });
            return "wait 0.1";
        }
    }

    [Fact]
    public void GradeAndModeChoiceAnswerOwnedLockedAndUnknownRows()
    {
        string data = HostRun.NewDataDir();
        HostRun.Run("quit\n", data);
        string file = Path.Combine(data, "game.db");
        using (var db = new SQLiteConnection(file))
        {
            foreach (var (have, gold) in new[] { (1, 0), (0, 500) })
                db.Execute("INSERT INTO GradeTypeDB (IsHave, Name, NeedGold, Image) VALUES (?, ?, ?, ?)", have, "Grade", gold, "DefaultImage");
            foreach (var (have, gold, grade) in new[] { (1, 0, 1), (0, 300, 1), (1, 0, 2) })
                db.Execute("INSERT INTO ModeTypeDB (Name, IsHave, NeedGold, Image, GradeTypeID) VALUES (?, ?, ?, ?, ?)", "Mode", have, gold, "DefaultImage", grade);
        }
        var fresh = new FreshGame();
        Assembly host = fresh.LoadFromAssemblyName(new AssemblyName("host"));
        Assembly game = fresh.LoadFromAssemblyName(new AssemblyName("Assembly-CSharp"));
        var output = new StringWriter();
        TextReader stdin = Console.In;
        TextWriter stdout = Console.Out;
        Console.SetIn(new Script("send ShowView SelectGrade\nscreen\nclick UIGrade(Clone) 2\nscreen\nsend Request_SelectGrade 9\nscreen\n"
            + "click UIGrade(Clone) 1\nscreen\nclick UIMode(Clone) 2\nscreen\nsend Request_SelectMode 9\nscreen\n"
            + "click SelectModeView(Clone)/btnBack\nscreen\nclick UIGrade(Clone) 1\nclick UIMode(Clone) 1\nscreen\nquit", game));
        Console.SetOut(output);
        try
        {
            host.GetType("Program").GetMethod("Main").Invoke(null, new object[] { new[] { "--data", data } });
        }
        finally
        {
            Console.SetIn(stdin);
            Console.SetOut(stdout);
        }
        string text = output.ToString();
        int at = 0;
        string grades = Next(text, "screen", ref at);
        Assert.Contains("SelectGradeView(Clone):", grades);
        Assert.Contains("  entry UIGrade(Clone): imgGrade\n  entry UIGrade(Clone): imgGrade, imgState, txtNeedGold: 500\n", grades);
        Assert.Contains("text txtMessage: Not Buy Grade Please Buy!", Next(text, "screen", ref at));
        Assert.Contains("text txtMessage: Not This Grade Fail!", Next(text, "screen", ref at));
        // The owned grade is saved and its two modes are listed, the other grade's mode is not.
        string modes = Next(text, "screen", ref at);
        Assert.DoesNotContain("SelectGradeView", modes);
        Assert.Contains("SelectModeView(Clone):\n  buttons: [btnBack]\n  entry UIMode(Clone): imgMode\n  entry UIMode(Clone): imgMode, imgState, txtNeedGold: 300\n", modes);
        using (var db = new SQLiteConnection(file))
            Assert.Equal(1, db.ExecuteScalar<int>("SELECT LastSelGradeTypeID FROM UserDB"));
        Assert.Contains("text txtMessage: Not Buy ModeType Please Buy!", Next(text, "screen", ref at));
        Assert.Contains("text txtMessage: Not This ModeType Fail!", Next(text, "screen", ref at));
        string back = Next(text, "screen", ref at);
        Assert.Contains("SelectGradeView(Clone):", back);
        Assert.DoesNotContain("SelectModeView", back);
        string level = Next(text, "screen", ref at);
        Assert.Contains("SelectLevelView(Clone):", level);
        Assert.DoesNotContain("SelectModeView", level);
    }
}
