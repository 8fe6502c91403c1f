using System.Text.RegularExpressions;
using Xunit;

namespace Spheres.Tests;

/// <summary>
/// The local two-player jobs, run as the built program in a window the way a user starts them:
/// <c>--match-selftest</c>, <c>--local</c> (split screen) and <c>--local-window</c> (player 2 in a window of their own).
/// </summary>
public sealed class MatchJobsTests
{
    [Fact]
    public void MatchSelfTestEndsWithTheScriptedResult()
    {
        using var run = new ProgramRun(true, "--match-selftest");
        string output = run.ToExit(90);

        Match over = Regex.Match(output, @"matchtest: match over: (\S+) wins (\S+) after (\d+) rounds");
        Assert.True(over.Success, "no 'match over' line; got:\n" + output);
        Assert.Equal(("P2", "4-4", "9"), (over.Groups[1].Value, over.Groups[2].Value, over.Groups[3].Value));
        Assert.Matches(@"matchtest: map changed before rounds 3, 5, 7, 9 \(expect 3, 5, 7, 9\); 5 different maps", output);
        Assert.Contains("matchtest: done", output);
    }

    /// <summary>Both players are seated and a match starts; the capture closes the program and the image is written,
    /// with player 2's own window as a second file for <c>--local-window</c>.</summary>
    [Theory]
    [InlineData("--local", "Player 1 (KeyboardMouse, LeftHalf), Player 2 (KeyboardArrows, RightHalf)", false)]
    [InlineData("--local-window", "Player 1 (KeyboardMouse, FullWindow), Player 2 (KeyboardArrows, OwnWindow)", true)]
    public void LocalMatchStartsAndCaptures(string job, string seats, bool secondWindow)
    {
        string dir = Directory.CreateTempSubdirectory("spheres-matchjobs-").FullName;
        string image = Path.Combine(dir, "local.bmp");
        try
        {
            using var run = new ProgramRun(true, job, "--capture", image, "--capture-delay", "4");
            string output = run.ToExit(90);

            Assert.Contains("ScnLocalGame: started with " + seats, output);
            Assert.Matches(@"Match: started between Player 1, Player 2, round 1 on lvl-", output);
            Assert.True(File.Exists(image), "no capture written; got:\n" + output);
            Assert.Equal("BM"u8.ToArray(), File.ReadAllBytes(image)[..2]);
            Assert.Equal(secondWindow, File.Exists(Path.Combine(dir, "local-window2.bmp")));
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }
}
