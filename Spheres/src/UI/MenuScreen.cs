namespace Spheres.UI;

/// <summary>The screen the menu shows.</summary>
public enum MenuScreen
{
	/// <summary>
	/// MainMenu is the default value of this enum.
	/// </summary>
	MainMenu,

	/// <summary>Address, username, and whether to host.</summary>
	PlayOnline,

	/// <summary>Everyone in the lobby.</summary>
	OnlineLobby,

	/// <summary>Setting up the local players and their input devices.</summary>
	LocalSetup,

	/// <summary>The demo levels.</summary>
	DemoLevels,
	/// <summary>
	/// The remaining screens are entries of their own, and their order decides their numeric
	/// values.
	/// </summary>
	Settings,

	/// <summary>No menu over the playing field; the game draws its views.</summary>
	InGame,

	/// <summary>Shown over the game.</summary>
	Paused,
	ModifierPick,

	/// <summary>The end of a match.</summary>
	MatchResults,
	/// <summary>
	/// Sandbox comes last, so adding it did not shift the values of the earlier screens.
	/// </summary>
	Sandbox,
}
