/*
 * Runs the stubbed host once on the plug-in's assembly, capturing console output, then checks the
 * log lines left by loading and by lobby callbacks.
 */
using System;
using System.IO;
using MorePlayersFixedNext;
using Steamworks;
using Xunit;

public class PluginTests
{
    /// <summary>
    /// A static initializer runs once per type, so both tests share a single start of the host.
    /// </summary>
    private static readonly string StartOutput = Capture(() => Program.Main([typeof(Plugin).Assembly.Location]));

    private static string Capture(Action action)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        action();
        return output.ToString();
    }

    [Fact]
    public void StartLoadsThePluginOnceAndHostsASixteenMemberLobby()
    {
        // Splitting into two parts means the phrase appears exactly once.
        Assert.Equal(2, StartOutput.Split("loaded. Patched methods: 2. Max players: 16.").Length);
        Assert.Contains("members=1, capacity=16", StartOutput);
        Assert.DoesNotContain("Warning", StartOutput);
    }

    [Fact]
    public void LobbyReportLogsAFailureAndAnotherCapacity()
    {
        _ = StartOutput; // the start has patched the game
        Assert.EndsWith("[Error: MorePlayersFixedNext] Steam lobby creation failed: Fail.", Capture(() => new SteamLobbyManager().OnLobbyCreated(Result.Fail, default)).TrimEnd());
        // A lobby capacity of 8 rather than 16 is expected to draw a warning.
        Assert.Contains("[Warning: MorePlayersFixedNext]", Capture(() => SteamMatchmaking.CreateLobbyAsync(8)));
    }
}
