/*
 * Data that can be listed as a table row and carries an Id, KeyHash and Mod load hook.
 */
namespace ModLibrary;

public interface IListable
{
    void ToConsole();
    Gui.TableString.Row ToRow();
}

public interface ILibraryData : IListable
{
    string Id { get; }
    KeyHash Hash { get; }
    void OnDataLoad(Mod mod);
}
