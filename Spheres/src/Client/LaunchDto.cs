using Spheres.Session;

namespace Spheres.Client;

/// <summary>
/// One local player's setup: a name, the input device and an optional
/// character id.
/// </summary>
public record LocalPlayerSetup(string Name, InputDevice Device,
    string CharacterId = null);

/// <summary>
/// A remote party member: a name and a character id. A remote's input device
/// is never known here, so the record carries none.
/// </summary>
public record RemotePlayerSetup(string Name, string CharacterId);
