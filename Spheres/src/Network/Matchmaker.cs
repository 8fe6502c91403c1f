namespace Spheres.Network;

/// What the matchmaking server reported when its probe last reached it: the build it hosts
/// (so a game says when it doesn't match), where its client can be downloaded, and how many
/// matches it runs out of its capacity.
public sealed record MatchmakerStatus(MatchmakerBuild Build,
	                                   string Download, int Matches, int Capacity);

/// What the matchmaker's description carries of the build it runs: its protocol, its version
/// and its two codings: everything a game needs to say whether the matchmaker's build works for it.
public sealed record MatchmakerBuild(int Protocol, string Version, string Schema, string Content);
