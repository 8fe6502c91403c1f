/*
 * Contracts for saving objects to ConfigNode trees, loading them back, and parsing or writing
 * single values as strings; CfgContext flags select the context.
 */
namespace Valdetor.IO;

public enum CfgContext
{
    None = 0,
    Config = 1 << 0,
    Persistent = 1 << 1,
    All = ~0
}

public interface ICfgField
{
    void Save(ConfigNode node, CfgContext saveContext);
    void Load(ConfigNode node, CfgContext loadContext);
}

public interface IConfigNode
{
    void Load(ConfigNode node);
    void Save(ConfigNode node);
}

public interface IConfigValue
{
    void       Parse(string s);
    string     Write();
}
