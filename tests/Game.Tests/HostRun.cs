using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

/// <summary>
/// Runs the built host as a player would: its own process, a --data folder and a command script.
/// Returns all it printed.
/// </summary>
public static class HostRun
{
    public static string NewDataDir() => Directory.CreateTempSubdirectory("parking-").FullName;

    public static string Run(string script, string dataDir = null)
    {
        var psi = new ProcessStartInfo("dotnet")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
        };
        psi.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "host.dll"));
        psi.ArgumentList.Add("--data");
        psi.ArgumentList.Add(dataDir ?? NewDataDir());
        using var process = Process.Start(psi);
        var output = process.StandardOutput.ReadToEndAsync();
        var errors = process.StandardError.ReadToEndAsync();
        process.StandardInput.Write(script.Replace("\r", ""));
        process.StandardInput.Close();
        if (!process.WaitForExit(120000))
        {
            process.Kill(true);
            throw new TimeoutException("host did not stop:\n" + output.Result);
        }
        return output.Result + errors.Result;
    }

    /// <summary>
    /// The part of the output that follows the echo of the given command (its first echo from
    /// the start index on), up to the next command's echo.
    /// </summary>
    public static string After(string output, string command, int start = 0)
    {
        int i = output.IndexOf("> " + command + "\n", start, StringComparison.Ordinal);
        if (i < 0) throw new Exception("no echo of " + command + " in:\n" + output);
        i += command.Length + 3;
        int j = output.IndexOf("\n> ", i - 1, StringComparison.Ordinal);
        return j < 0 ? output.Substring(i) : output.Substring(i, j + 1 - i);
    }

    /// <summary>What each `screen` printed, in order.</summary>
    public static string[] Screens(string output) =>
        output.Split("> screen\n").Skip(1).Select(s => s.Split("\n> ")[0]).ToArray();
}
