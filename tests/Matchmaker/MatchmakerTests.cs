using System.Net;
using System.Net.Sockets;
using MatchmakerStandIn;
using Spheres.Network;
using Xunit;

namespace Spheres.Tests;

/// <summary>
/// The game's MatchmakerClient against the stand-in matchmaker (stubs/matchmaker), run in this
/// process on a free loopback port and handing out 127.0.0.1:27015.
/// </summary>
public sealed class MatchmakerTests : IDisposable
{
    private const string Host = "127.0.0.1";
    private const int ServerPort = 27015;

    private readonly MatchmakerService service;
    /// <summary>
    /// Read before the constructor's Start overwrites the static Url, so that Dispose can restore
    /// whatever value was there.
    /// </summary>
    private readonly string previousUrl = MatchmakerClient.Url;

    public MatchmakerTests() => service = Start(new BuildReply(1, "0.0.1", "000000000000", "000000000000"));

    private static MatchmakerService Start(BuildReply? build)
    {
        // Binding to port 0 makes the OS pick a free port. The probe is stopped straight away so
        // the service can bind that same port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        // Host and ServerPort are the address the service reports for matches, not the port it
        // listens on.
        var started = new MatchmakerService(Host, ServerPort, build);
        started.Start(port);
        // Url is static, so every later client call goes to this service. Calling Start a second
        // time repoints the client to the newer service.
        MatchmakerClient.Url = started.Url;
        return started;
    }

    public void Dispose()
    {
        service.Dispose();
        MatchmakerClient.Url = previousUrl;
    }

    [Fact]
    public async Task StatusCarriesTheHostedBuildAndTheMatchCount()
    {
        // One QuickPlay on an empty service opens exactly one match, so Matches is expected to be
        // 1.
        await MatchmakerClient.QuickPlay();
        MatchmakerStatus status = await MatchmakerClient.Status();

        Assert.Equal(new MatchmakerBuild(1, "0.0.1", "000000000000", "000000000000"), status.Build);
        Assert.Equal(1, status.Matches);
        Assert.True(status.Capacity >= status.Matches);
    }

    [Fact]
    public async Task ABuildOtherThanTheGamesIsIncompatibleAndItsOwnIsNot()
    {
        MatchmakerStatus foreign = await MatchmakerClient.Status();
        // The constructor's build reply differs from the game's own build, so Incompatibility is
        // expected to return a message naming that version.
        Assert.Contains("v0.0.1", MatchmakerClient.Incompatibility(foreign.Build));

        BuildInfo local = GameVersion.Local;
        using MatchmakerService same = Start(new BuildReply(local.Protocol, local.Version, local.Schema, local.Content));
        MatchmakerStatus status = await MatchmakerClient.Status();
        Assert.Null(MatchmakerClient.Incompatibility(status.Build));
    }

    [Fact]
    public async Task QuickPlayOpensAPublicMatchThatTheNextQuickPlayAndItsCodeJoin()
    {
        MatchAddress first = await MatchmakerClient.QuickPlay();
        MatchAddress second = await MatchmakerClient.QuickPlay();
        // The code is lowercased and padded with spaces, so Find is expected to trim it and match
        // it without regard to case.
        MatchAddress byCode = await MatchmakerClient.Find(" " + first.Code.ToLowerInvariant() + " ");

        Assert.Equal(new MatchAddress(first.Code, Host, ServerPort), second);
        Assert.Equal(second, byCode);
        MatchListing listed = Assert.Single(await MatchmakerClient.PublicMatches());
        // Three players: the first QuickPlay opens the match, and the second QuickPlay and the
        // Find each join it, out of 4 places.
        Assert.Equal(new MatchListing(first.Code, "Quick Play", 3, 4, false), listed);
    }

    [Theory]
    [InlineData("Friday game", false)]
    [InlineData(null, true)]
    public async Task CreatedMatchesAreFoundByCodeAndListedOnlyWhenPublic(string? name, bool isPrivate)
    {
        MatchAddress created = await MatchmakerClient.Create(name, isPrivate);

        Assert.Equal((Host, ServerPort), (created.Host, created.Port));
        Assert.Equal(created, await MatchmakerClient.Find(created.Code));
        MatchListing? listed = (await MatchmakerClient.PublicMatches()).SingleOrDefault(m => m.Code == created.Code);
        // Create counts as one player and Find as a second, giving 2 of 4. A private match is
        // expected to be absent from the listing.
        Assert.Equal(isPrivate ? null : new MatchListing(created.Code, name!, 2, 4, false), listed);
        // QuickPlay joins the created match only when it is public. For a private match it opens a
        // new one with a different code.
        Assert.Equal(!isPrivate, (await MatchmakerClient.QuickPlay()).Code == created.Code);
    }

    [Fact]
    public async Task AnUnknownCodeIsRefusedWithTheMatchmakersReason()
    {
        var refused = await Assert.ThrowsAsync<MatchmakerClient.Refused>(() => MatchmakerClient.Find("NOPE1"));
        Assert.Contains("NOPE1", refused.Message);
    }

    [Fact]
    public async Task AFullMatchIsRefusedAndQuickPlayMovesOn()
    {
        MatchAddress created = await MatchmakerClient.Create("Four", false);
        // Create plus three Finds fills all 4 places, so the next Find is refused.
        for (int i = 0; i < 3; i++)
            await MatchmakerClient.Find(created.Code);

        var refused = await Assert.ThrowsAsync<MatchmakerClient.Refused>(() => MatchmakerClient.Find(created.Code));
        Assert.Contains("full", refused.Message);
        // QuickPlay must skip the full match and land in another one.
        Assert.NotEqual(created.Code, (await MatchmakerClient.QuickPlay()).Code);
    }
}
