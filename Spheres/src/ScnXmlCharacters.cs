using Ellatix.ImGuiApi;
using Ellatix.Numerics;
using Ellatix.Strings;
using Valdetor;
using Valdetor.Rendering;
using Valdetor.Selection;
using Valdetor.UI;
using ModLibrary;
using ModLibrary.Valdetor;

namespace Spheres;

/// <summary>
/// Validates the <c>xmlcharacters/</c> demo content from a mod — skinned model + materials,
/// the row of animation clips sharing one armature ("every clip fits every character"),
/// and the rig setup (an instance with its own <see cref="AnimationController"/> →
/// <c>SkinnedMeshRenderer.AddInstance</c>).
///<para>One instance per animation clip stands along a line so every clip can be eyeballed;
/// one more instance loops the walk cycle along a circle. Click one in the editor and move it
/// with the gizmo, or change its clip from the ImGui window.</para>
///</summary>
public class ScnXmlCharacters : SubNode<ValdetorEnv.ScnEnv>
{
    /// <summary><b>Skinned model</b> asset id.</summary>
    public string modelId = "mdl-char";
    /// <summary><b>Material</b> asset id whose <c>matIndex</c> is used while rendering.</summary>
    public string materialId = "mat-char";
    /// <summary>One instance per entry, each playing that clip, along their row.</summary>
    public string[] rowClips = ["idle", "work", "swing-axe", "flail", "run"];
    public double characterScale = 0.3;
    public bool walkerEnabled = true;
    public float walkRadius = 9.0f;
    public float walkSpeed = 1.4f;

    class Actor
    {
        public string name = null!;
        public Transform trf = null!;
        public AnimationController anim = null!;
        public int clipIdx;
        public float speed = 1f;
    }

    readonly List<Actor> actors = [];
    string[] clipIds = [];
    string[] clipLabels = [];

    Actor? walker;
    float walkAngle;

    SkinnedModel? model;
    int matIdx;

    public override void Build()
    {
        base.Build();
        // Spawning waits until the mod loader finishes, because the asset lookups return nothing
        // before then.
        ValdetorEnv.ScnModLoader.RunOnceAfterLoaded += Spawn;
        App.Instance.gameUI.RegisterPanel(UILogic.DebugPanel + "XML Characters", DrawImGui);
    }

    void Spawn()
    {
        var modelAsset = ModLoader.Get<SkinnedModelAsset>(modelId);
        if (modelAsset?.SkinnedModel is not { } skmdl)
        {
            Log.Error($"{nameof(ScnXmlCharacters)}: skinned model '{modelId}' not loaded.");
            return;
        }
        model = skmdl;
        matIdx = ModLoader.Get<MaterialAsset>(materialId)?.matIndex ?? 0;
        // The model is added to the renderer once per asset, so another scene spawning from the
        // same asset skips this step.
        if (!modelAsset.IsAddedToRenderer)
        {
            Host.stdSkinnedMeshRdr.AddModel(model);
            modelAsset.IsAddedToRenderer = true;
        }

        // Clips that fit the viewer rig (same armature) by authored joint count.
        var clips = ModLoader.GetAll<AnimationAsset>()
            .Where(a => a.Animation != null && a.Animation.JointCount == model.armature.nBones)
            .ToList();
        clipIds = [.. clips.Select(a => a.Id)];
        // Labels share the id array, so the combo shows the asset ids directly.
        clipLabels = clipIds;
        Log.Info($"{nameof(ScnXmlCharacters)}: '{modelId}' ({model.armature.nBones} bones), mat {matIdx}, clips: {string.Join(", ", clipIds)}");

        // The row is centred on x = 0 with 2.4 units of spacing. Five clips run from -4.8 to 4.8.
        double x = -(rowClips.Length - 1) * 1.2;
        foreach (string clip in rowClips)
        {
            var l2w = double4x4.CreateScale(characterScale)
                    * double4x4.CreateTranslation(new double3(x, 0, 4.5));
            SpawnActor(clip, l2w);
            x += 2.4;
        }
        walker = SpawnActor("walk", WalkerPose());
    }

    /// <summary>An instance (one <see cref="Transform"/>, one <see cref="AnimationController"/>) playing <paramref name="clipId"/>.</summary>
    Actor SpawnActor(string clipId, double4x4 l2w)
    {
        if (Array.IndexOf(clipIds, clipId) < 0)
            Log.Warning($"{nameof(ScnXmlCharacters)}: clip '{clipId}' not loaded or doesn't fit the armature; using '{clipIds.FirstOrDefault()}'.");

        var actor = new Actor
        {
            name = "character (" + clipId + ")",
            trf = new Transform(l2w),
            anim = new AnimationController(model!),
            clipIdx = Math.Max(0, Array.IndexOf(clipIds, clipId)),
        };
        // The instance must be registered before Play so that the controller being driven is the
        // renderer's.
        Host.stdSkinnedMeshRdr.AddInstance(actor.trf, model!, actor.anim, 1u, matIdx);
        Play(actor);

        var selectable = new SelectableObject(actor.name, channels: SelectionChannels.Default | SelectionChannels.Editor)
            .For(actor.trf);
        selectable.AddElement(new SelectableGBRendered<Transform>(actor.trf, selectable.id, Host.stdSkinnedMeshRdr));
        Selection.AddSelectable(selectable);
        selectable.SetChannels(SelectionChannels.Default | SelectionChannels.Editor);

        actors.Add(actor);
        return actor;
    }

    /// <summary>Start (or restart, blended) the actor's current clip.</summary>
    void Play(Actor actor, float blendTime = 0.2f)
    {
        if (clipIds.Length == 0)
            return;
        var anim = ModLoader.Get<AnimationAsset>(clipIds[actor.clipIdx])?.Animation;
        if (anim != null)
            actor.anim.SetAnimation(anim, actor.speed, _looping: true, _blendTime: blendTime);
    }

    double4x4 WalkerPose()
    {
        double x = Math.Cos(walkAngle) * walkRadius;
        double z = Math.Sin(walkAngle) * walkRadius;
        // The yaw is atan2(-sin θ, cos θ), which equals -θ, so the character turns with its place
        // on the circle.
        double angle = Math.Atan2(-Math.Sin(walkAngle), Math.Cos(walkAngle));
        return double4x4.CreateScale(characterScale)
             * double4x4.CreateRotationY(angle)
             * double4x4.CreateTranslation(new double3(x, 0, z));
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        if (walker == null || !walkerEnabled)
            return;
        // Angular step = linear speed / radius. At 1.4 / 9 this gives about 0.156 rad/s, which
        // keeps the ground speed independent of the radius.
        walkAngle = float.Ieee754Remainder(walkAngle + walkSpeed / walkRadius * dt, 2f * MathF.PI);
        walker.trf.SetL2W(WalkerPose());
    }

    void DrawImGui()
    {
        if (actors.Count == 0)
        {
            ImGui.Text(ValdetorEnv.ScnModLoader.LoadComplete ? "No characters spawned (see log)." : "Waiting for mod load...");
            return;
        }
        ImGui.Checkbox("Walker moves", ref walkerEnabled);
        ImGui.DragFloat("Walk speed", ref walkSpeed, 0.01f, 0, 6);
        foreach (var actor in actors)
        {
            ImGui.PushID(actor.name);
            ImGui.SetNextItemWidth(140);
            if (ImGui.Combo(actor.name, ref actor.clipIdx, labels: clipLabels, clipLabels.Length))
                Play(actor);
            ImGui.SameLine();
            ImGui.SetNextItemWidth(90);
            if (ImGui.DragFloat("speed", ref actor.speed, 0.01f, 0, 4))
                actor.anim.SetPlaybackSpeed(actor.speed);
            ImGui.PopID();
        }
    }

    public override void Clear()
    {
        foreach (var actor in actors)
        {
            // The null-conditional covers a renderer that is already gone at teardown. The
            // animation controller is still disposed.
            Host.stdSkinnedMeshRdr?.RemoveInstance(actor.trf, false);
            actor.anim.Dispose();
        }
        actors.Clear();
        // The walker is cleared so that Update stops moving a transform that has been removed.
        walker = null;
        base.Clear();
    }

    public override void Dispose()
    {
        App.Instance.gameUI.UnregisterPanel(UILogic.DebugPanel + "XML Characters");
        base.Dispose();
    }
}
