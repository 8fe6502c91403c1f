/*
 * File asset whose path is relative to its mod; loading defaults its Id to the resolved path and
 * registers it with ModLoader as a loader, and LoadAsset registers the file once before calling
 * the headless or normal hook that subclasses override.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using ModLibrary.Gui;

namespace ModLibrary;

public class FileValue : ModAsset, IModAssetLoader
{
    [XmlAttribute("Path")]
    public string LocalPath = string.Empty;

    [XmlIgnore]
    public long Size;

    public string ModPath
    {
        get
        {
            // Throws until OnDataLoad has set Mod, so path-based members cannot be used before
            // loading.
            return Mod?.GetPath(LocalPath) ?? throw new System.NullReferenceException("Mod is null for '" + LocalPath + "'");
        }
    }

    public string ContentPath
    {
        get
        {
            return Path.Combine("Content", ModPath);
        }
    }

    public virtual long GetSize()
    {
        // Size is updated only when the file exists; otherwise 0 is returned and the earlier Size
        // is kept.
        FileInfo file = new FileInfo(ModPath);
        if (file.Exists)
        {
            Size = file.Length;
            return Size;
        }

        return 0;
    }

    public override void OnDataLoad(Mod mod)
    {
        base.OnDataLoad(mod);

        // The base call already set Mod and hashed the empty Id, so the hash is remade once Id
        // becomes the mod path.
        if (string.IsNullOrEmpty(Id))
        {
            Id = ModPath;
            Hash = KeyHash.Make(Id.AsSpan());
        }

        ModLoader.RegisterLoader(this);
    }

    public bool IsValidPath()
    {
        return File.Exists(ModPath);
    }

    public virtual void LoadAsset()
    {
        // Returns early when the file registry does not accept this file, skipping both load
        // hooks.
        if (!ModLoader.AllFiles.Register(this))
        {
            return;
        }

        using LoadTask? task = Loading.Task(LocalPath);
        if (ModLoader.Headless)
        {
            OnHeadlessLoad();
        }
        else
        {
            OnAssetFileLoad();
        }
    }

    /// <summary>
    /// Called when the file has been loaded, and has an understandable format.
    /// </summary>
    protected internal virtual void OnAssetFileLoad()
    {
    }

    protected internal virtual void OnHeadlessLoad()
    {
    }

    public virtual bool IsLoaded()
    {
        return false;
    }

    public override TableString.Row ToRow()
    {
        return TableString.Row.Create("file", Id, ModPath);
    }
}
