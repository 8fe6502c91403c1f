using Ellatix.Numerics;
using Valdetor;
using ModLibrary;
using ModLibrary.Valdetor;
using System;
using AnimationController = Valdetor.Rendering.AnimationController;

namespace Spheres.Gameplay.Visuals;

/// <summary>One character on screen: a rigged body that faces its yaw, its gun and its shield bubble. A dead one is
/// scaled to nothing.</summary>
public sealed class CharacterVisuals : IDisposable
{
    /// <summary>
    /// Owns the instances it adds (body, gun, first-person gun, shield), and Dispose removes them
    /// all.
    /// </summary>
    private readonly VisualAssets assets;
    private readonly Character character;
    private readonly Transform bodyTrf;
    private readonly AnimationController anim;
    // The gun and its first-person copy: a swap shows and hides the two together.
    private Transform? weaponTrf;
    private Transform? firstPersonTrf;
    /// <summary>
    /// The flag 32u is added to the shield and to the first-person gun but not to the body or the
    /// third-person gun.
    /// </summary>
    private readonly Transform shieldTrf;     // the block's bubble, swelling out of nothing while the guard is up
    // Where the first-person gun sits, set by PlaceFirstPerson.
    private double4x4 firstPersonPose;
    private string? weaponShown;              // the gun now instanced (null = none)
    private string? clipPlaying;

    /// <summary>The view slot the body's layers are for; a negative slot gets no first-person gun.</summary>
    public readonly int ViewSlot;

    /// <summary>The character this is for.</summary>
    public NetId CharacterId => character.Id;

    private CharacterVisuals(VisualAssets assets, Character character, Valdetor.SkinnedModel model,
        int material, int viewSlot)
    {
        this.assets = assets;
        this.character = character;
        ViewSlot = viewSlot;
        // Built at alpha 1, the current tick, until the first Sync eases it.
        bodyTrf = new Transform(BodyPose(1f));
        anim = new AnimationController(model);
        assets.Host.stdSkinnedMeshRdr.AddInstance(bodyTrf, model, anim, ObjectView.Mesh | ViewLayers.Body(viewSlot), material);
        Play(character.Definition.IdleClip);
        // The shield's bubble: always in the scene, scaled to nothing while the guard is down.
        shieldTrf = assets.AddInstance(assets.Sphere, ShieldPose(1f),
            assets.Material(new float3(0.5f, 1.6f, 2.2f), 0.2f, 0.1f), ViewLayers.Body(viewSlot) | 32u);
    }

    /// <summary>The visual for <paramref name="character" />'s definition's model, rigged; or null if its skinned
    /// model isn't loaded (and says so). <paramref name="viewSlot" /> joins the body to a first-person view's.</summary>
    public static CharacterVisuals? Create(VisualAssets assets, Character character, int viewSlot = -1)
    {
        CharacterDefinition def = character.Definition;
        SkinnedModelAsset? asset = ModLoader.Get<SkinnedModelAsset>(def.ModelId);
        if (asset?.SkinnedModel == null) { Log.Error($"CharacterVisuals: skinned model '{def.ModelId}' not loaded."); return null; }
        // The model is shared between characters, so it is added to the renderer only once; the
        // flag on the asset records that it has been.
        if (!asset.IsAddedToRenderer)
        {
            assets.Host.stdSkinnedMeshRdr.AddModel(asset.SkinnedModel);
            asset.IsAddedToRenderer = true;
        }
        // A missing material asset falls back to material index 0 rather than failing.
        int material = ModLoader.Get<MaterialAsset>(def.MaterialId)?.matIndex ?? 0;
        return new CharacterVisuals(assets, character, asset.SkinnedModel, material, viewSlot);
    }

    /// <summary>Reads the simulation at this frame: the body by its yaw every frame, the gun when swapped, the clip
    /// by whether it's moving (run or idle).</summary>
    public void Sync(float alpha)                                      // alpha: 0 last tick, 1 this one, in between frames
    {
        CharacterState state = character.State;
        bodyTrf.SetL2W(BodyPose(alpha));
        // A character that isn't spawned shows no gun, so respawning makes the swap below rebuild
        // it.
        string? want = state.Spawned ? state.WeaponId : null;
        // The gun and its first-person copy swap together. The gun's size and colour are the weapon's.
        if (weaponShown != want)
        {
            RemoveWeapons();
            weaponShown = want;
            if (want != null)
            {
                // The weapon's colour is sRGB, so it is converted to linear here. A new material
                // is requested on every swap.
                int gun = assets.Material(LevelEnvironment.Linear(character.Weapon.Color),
                    metallic: 0.6f, roughness: 0.35f);
                weaponTrf = assets.AddInstance(assets.Cube, WeaponPose(alpha), gun, ViewLayers.Body(ViewSlot));
                if (ViewSlot >= 0)
                    firstPersonTrf = assets.AddInstance(assets.Cube, firstPersonPose, gun,
                        ViewLayers.FirstPerson(ViewSlot) | 32u);
            }
        }
        weaponTrf?.SetL2W(WeaponPose(alpha));
        firstPersonTrf?.SetL2W(firstPersonPose);
        shieldTrf.SetL2W(ShieldPose(alpha));
        // Only horizontal speed counts, and it has to be above 0.5 units per second (0.25
        // squared); falling alone keeps the idle clip.
        bool moving = new float3(state.Velocity.X, 0f, state.Velocity.Z).LengthSquared() > 0.25f;
        Play(moving ? character.Definition.RunClip : character.Definition.IdleClip);
    }

    /// <summary>The first-person gun's pose, set from the main camera.</summary>
    public void PlaceFirstPerson(double4x4 pose) => firstPersonPose = pose;

    /// <summary>Removes the gun and its first-person copy.</summary>
    private void RemoveWeapons()
    {
        if (weaponTrf != null) assets.RemoveInstance(weaponTrf);
        if (firstPersonTrf != null) assets.RemoveInstance(firstPersonTrf);
        // Both fields are cleared, so a later RemoveWeapons or Dispose won't remove the same
        // instance twice.
        weaponTrf = firstPersonTrf = null;
    }

    private double4x4 BodyPose(float alpha)
    {
        CharacterState state = character.State;
        return double4x4.CreateScale(state.Spawned ? character.Definition.ModelScale : 0)   // a dead one is scaled to nothing
            * double4x4.CreateRotationY(state.Yaw) * double4x4.CreateTranslation(VisualAssets.D(character.DrawPosition(alpha)));
    }

    private double4x4 WeaponPose(float alpha)      // the hold point, eased like the body, pushed out along the aim by the swing
    {
        CharacterState state = character.State;
        // Only the frame easing (draw position minus sim position) is added to the hold point, so
        // the gun keeps pace with the eased body.
        return VisualAssets.Pose(character.WeaponHoldPoint + (character.DrawPosition(alpha) - state.Position)
            + character.AimDirection * SwingReach(state.BlockAge), character.Weapon.Size, state.Yaw, state.Pitch);
    }

    // The arm's reach along the aim through a blow: out and back within BlowSeconds, 0 after.
    const float BlowSeconds = 0.22f, BlowReach = 0.7f;
    /// <summary>
    /// Sqrt front-loads the arc so the swing peaks early. At age 0.055 (a quarter of the blow),
    /// sqrt gives 0.5 and sin(pi/2) is 1, so reach is the full 0.7; it is back to 0 at 0.22.
    /// </summary>
    public static float SwingReach(float age) => age >= BlowSeconds ? 0f : BlowReach * MathF.Sin(MathF.PI * MathF.Sqrt(age / BlowSeconds));

    // The guard's shield: a flattened ball out along the aim above the body's middle, growing in over the first
    // 0.06 s of the block.
    private double4x4 ShieldPose(float alpha)
    {
        CharacterState state = character.State;
        // With BlockTime at 0.03 the shield is at half its size, and from 0.06 on it is full. Dead
        // or not blocking, it is scale 0, not removed.
        float out_ = state.Spawned && state.BlockTime > 0f ? MathF.Min(1f, state.BlockTime / 0.06f) : 0f;
        return VisualAssets.Pose(character.DrawPosition(alpha) + new float3(0f, character.Definition.ColliderHeight * 0.55f, 0f)
            + character.AimDirection * 0.6f, new float3(1.5f, 1.9f, 0.15f) * out_, state.Yaw, state.Pitch);
    }

    private void Play(string clipId)
    {
        // Asking again for the clip that is already playing does nothing, so Sync can call this
        // every frame without restarting it.
        if (clipId == clipPlaying) return;
        ModLibrary.Valdetor.AnimationAsset? clip = ModLoader.Get<ModLibrary.Valdetor.AnimationAsset>(clipId);
        Valdetor.Rendering.SkeletalAnimation? animation = clip?.Animation;   // null = let the clip it's already playing go on
        if (animation == null) return;
        // Loops the clip, blending from the previous one over 0.15.
        anim.SetAnimation(animation, 1f, true, 0f, true, 0.15f);
        clipPlaying = clipId;
    }

    public void Dispose()
    {
        RemoveWeapons();
        assets.RemoveInstance(shieldTrf);
        // stdSkinnedMeshRdr may be null at teardown, hence the null check; the model itself stays
        // with the renderer for other characters.
        assets.Host.stdSkinnedMeshRdr?.RemoveInstance(bodyTrf);
        anim.Dispose();
    }
}
