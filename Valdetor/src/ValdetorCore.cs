/*
 * Builds a tree of nodes that each keep a parent link and an ordered child list, and passes every
 * lifecycle and per-frame call down that tree. Each virtual hook visits children in insertion
 * order and recurses through their own hooks, so an override that skips the base call stops the
 * cascade below it. Clear and Dispose run in reverse order so later children are torn down first.
 * The extension methods return the node they act on, so a node can be created, attached and stored
 * in one expression.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Intrinsics;
using Ellatix.Collections;
using Ellatix.GlfwApi;
using Ellatix.ImGuiApi;
using Ellatix.Logging;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;

namespace Valdetor;

public static class BFNodeTExt
{
    /// <summary>
    /// If the node has no name it gets its runtime type name, so a new Camera-derived node called
    /// Foo is named "Foo". It is then attached to p, and the node itself is returned rather than p.
    /// </summary>
    public static T SubnodeOf<T>(this T n, BFNode p) where T : BFNode
    {
        if (n.name.IsNullOrEmpty())
            n.name = n.GetType().Name;
        p.AddNode(n);
        return n;
    }
    /// <summary>
    /// Stores the node into the caller's field and returns it, so the assignment fits inside a
    /// fluent chain.
    /// </summary>
    public static T Aka<T>(this T n, ref T field) where T : BFNode
    {
        field = n;
        return n;
    }
    /// <summary>
    /// A node with no parent is left alone instead of throwing, unlike a direct RemoveNode call.
    /// </summary>
    public static void RemoveFromNode<T>(this T n) where T : BFNode
    {
        if (n.parent != null)
            n.parent.RemoveNode(n);
    }
}

/// <summary>
/// Host is looked up on first read as the nearest ancestor of type TOfHost and then cached. It
/// stays null while no such ancestor exists.
/// </summary>
public abstract class SubNode<TOfHost> : BFNode where TOfHost : BFNode
{
    private TOfHost? _host;
    public TOfHost Host => _host ??= FindRoot<TOfHost>();
}

public abstract class BFNode : IDisposable
{

    internal BFNode? parent;

    public string name { get; set; } = null!;
    public App App => App.Instance;

    public IList<BFNode> Nodes => nodes;
    internal List<BFNode> nodes = [];
    /// <summary>
    /// Depth-first over the descendants, not including this node. For A with child B, preorder
    /// yields A, B and postorder yields B, A.
    /// </summary>
    public IEnumerable<BFNode> RecurseNodes(bool postorder = false)
    {
        foreach (var node in nodes)
        {
            if (!postorder)
                yield return node;
            foreach (var c in node.RecurseNodes(postorder))
                yield return c;
            if (postorder)
                yield return node;
        }
    }


    private BFNode? _root;
    /// <summary>
    /// Cached on first read, so it reflects the parent chain at that moment. On a node without a
    /// parent FindTopmost returns null, so Root is null there and is looked up again on each read.
    /// </summary>
    public BFNode Root => _root ??= FindTopmost()!;
    private BFNode? FindTopmost()
    {
        var n = this;
        while (n.parent != null)
            n = n.parent;
        return ReferenceEquals(n, this) ? null : n;
    }
    /// <summary>
    /// The walk starts at the parent, so this node itself never matches. It returns the closest
    /// matching ancestor.
    /// </summary>
    public TScn? FindRoot<TScn>() where TScn : BFNode
    {
        var n = this;
        while (n.parent != null)
        {
            n = n.parent;
            if (n is TScn scn) return scn;
        }
        return null;
    }
    public T? GetRoot<T>() where T : BFNode => Root as T;


    public BFNode AddNodes(Span<BFNode> nodes)
    {
        foreach (var node in nodes)
            AddNode(node);
        return this;
    }
    /// <summary>
    /// Returns the added child, not this. AddNodes returns this instead.
    /// </summary>
    public BFNode AddNode(BFNode node)
    {
        if (node == null)
            throw new ArgumentNullException(nameof(node));
        nodes.Add(node);
        node.parent = this;
        return node;
    }
    public void RemoveNode(BFNode node)
    {
        if (node == null)
            throw new ArgumentNullException(nameof(node));
        // Only the node's direct parent may remove it; any other node throws.
        if (!ReferenceEquals(node.parent, this))
            throw new InvalidOperationException("The specified node is not a child node of this. IDK what you are trying to do.");

        node.parent = null;
        nodes.Remove(node);
    }


    public virtual void Preload(string[] args)
    {
        foreach (var node in nodes)
            node.Preload(args);
    }
    public virtual void PreInit(App app)
    {
        foreach (var node in nodes)
            node.PreInit(app);
    }
    public virtual void Init()
    {
        foreach (var node in nodes)
            node.Init();
    }
    public virtual void Build()
    {
        foreach (var node in nodes)
            node.Build();
    }
    public virtual void Clear()
    {
        for (int i = nodes.Count - 1; i >= 0; i--)
            nodes[i].Clear();
    }
    public virtual void Rebuild()
    {
        Clear();
        Build();
    }
    public virtual void Dispose()
    {
        // The child list is copied first so that children can detach themselves while they are
        // being disposed.
        var arr = nodes.ToArray();
        for (int i = arr.Length - 1; i >= 0; i--)
            arr[i].Dispose();
    }



    public virtual void OnFrameRegen()
    {
        foreach (var node in nodes)
            node.OnFrameRegen();
    }
    public virtual void AfterFrameRegen()
    {
        foreach (var node in nodes)
            node.AfterFrameRegen();
    }
    public virtual void EarlyUpdate(float dt)
    {
        foreach (var node in nodes)
            node.EarlyUpdate(dt);
    }
    public virtual void Update(float dt)
    {
        foreach (var node in nodes)
            node.Update(dt);
    }
    public virtual void Sync()
    {
        foreach (var node in nodes)
            node.Sync();
    }
    public virtual void BeforeRender(CommandBuffer cmd, Camera camera)
    {
        foreach (var node in nodes)
            node.BeforeRender(cmd, camera);
    }
    public virtual void Render(CommandBuffer cmd, Camera camera)
    {
        foreach (var node in nodes)
            node.Render(cmd, camera);
    }
    public virtual void BeforeComposite(CommandBuffer cmd, Camera camera)
    {
        foreach (var node in nodes)
            node.BeforeComposite(cmd, camera);
    }

    public virtual bool DrawNodeDebugUI()
    {
        return false;
    }

}
