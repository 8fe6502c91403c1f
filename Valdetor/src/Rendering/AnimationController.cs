using System;
using System.Collections.Generic;
using Ellatix.Numerics;
using Ellatix.Logging;
using valdetor.util.Containers.SingleLinkedList;
using System.Linq;
using RenderCore.Animation;

namespace Valdetor.Rendering;

/// <summary>
/// Drives one skinned model: each UpdateSkinningMatrices tick samples the current clip per bone,
/// blends through DeadBlendState after a switch, and writes global and skinning matrices indexed by
/// joint index.
/// </summary>
public class AnimationController
{
    public static ObjectPool<AnimationClip> GlobalAnimClipPool => animClipPool;
    /// <summary>
    /// Shared by every controller; clips are taken in SetAnimation and handed back on replacement
    /// or Dispose, so a controller must not keep a clip reference after returning it.
    /// </summary>
    private static ObjectPool<AnimationClip> animClipPool = new(128);
    public int nBones => pSkinnedModel.armature.nBones;
    public Armature armature => pSkinnedModel.armature;


    private SkinnedModel pSkinnedModel;
    private AnimationClip? pAnimClip;

    private bool inBindPose = false;
    public bool enableDebugDrawing;

    /// <summary>
    /// per bone matrices that are output to the shader
    /// index of the matrices is the same as the index of the bone they are for
    /// </summary>
    private float4x4[] poSkinningMatrices;           // Globally we want the skin matrix to be inv(GlobalBoneMatrix) * perFrameTransform * InverseBindMatrix for a given frame
    private float4x4[] poGlobalBoneMatrices;




    // Struct just for optimization to more efficiently pass parameters around recursive calls
    private struct FrameContext
    {
        public AnimationController controller;
        public float deltaTime;
        public AnimationClip.SampleInfo sampleInfo;
    }

    /// <summary>
    /// Fires when the current animation crosses an authored event time.
    /// The string is the event's authored id.
    /// </summary>
    public event Action<string>? OnAnimationEvent;

    /// <summary>
    /// Float GameTime of the previous UpdateSkinningMatrices tick and the
    /// animation-relative time it sampled. Event detection compares the current
    /// sample against this to find event times crossed since the last tick.
    /// </summary>
    private float prevGameTime = App.GetGameTime();
    private float prevAnimRelativeTime = -1f; // -1 = no previous sample (anim just (re)started)

    public AnimationController(SkinnedModel _pSkinnedModel, bool _debugDrawing = false)
    {
        enableDebugDrawing = _debugDrawing;
        pSkinnedModel = _pSkinnedModel;

        // Both arrays are sized once from the armature and never reallocated, so callers may hold
        // the array returned by GetCachedSkinningMatrices.
        poSkinningMatrices = new float4x4[_pSkinnedModel.armature.nBones];
        poGlobalBoneMatrices = new float4x4[_pSkinnedModel.armature.nBones];
        deadBlend = new DeadBlendState(_pSkinnedModel.armature.nBones);
        attachPoints = new AttachPointTable(_pSkinnedModel);


        var invBindMatrs = _pSkinnedModel.armature.GetInverseBindMatrices();
        for (int i = 0; i < invBindMatrs.Length; i++)
        {
            // Seeds global matrices with the bind pose so attach point lookups before the first
            // animated tick give bind-pose positions rather than zero matrices.
            poGlobalBoneMatrices[i] = VectorMath.Inverse(invBindMatrs[i]);
        }

        // inBindPose starts false, so this call really writes the identity matrices.
        SetToBindPose();
    }

    private DeadBlendState deadBlend;
    private AttachPointTable attachPoints;
    /// <summary>
    /// Model-space TR transform of a named attach point (e.g. "Hand").
    /// Reflects this frame's evaluated bone pose - call
    /// AFTER UpdateSkinningMatrices. Identity when the attach point is unknown.
    /// </summary>
    public float4x4 GetAttachPointTransform(string id) => attachPoints.GetTransform(id, poGlobalBoneMatrices);

    public bool HasAttachPoint(string id) => attachPoints.HasAttachPoint(id);
    public string? GetAttachPointBoneName(string id) => attachPoints.GetBoneName(id);


    /// <summary>
    /// Returns the per-bone skinning matrices computed by UpdateSkinningMatrices().
    /// The matrices remain valid until the next UpdateSkinningMatrices() call;
    /// the arrays themselves are never resized or replaced.
    /// </summary>
    public float4x4[] GetCachedSkinningMatrices()
    {
        return poSkinningMatrices;
    }

    /// <summary>
    /// Only writes when leaving an animated state; repeated calls with no clip cost nothing.
    /// </summary>
    private void SetToBindPose()
    {
        if(!inBindPose)
        {
            for (int i = 0; i < poSkinningMatrices.Length; i++)
            {
                // Identity skinning leaves vertices at their bind positions, since skin = inverse
                // bind * global.
                poSkinningMatrices[i] = float4x4.Identity;
            }
            inBindPose = true;
        }
    }

    public float4x4[] UpdateSkinningMatrices()
    {
        FrameContext ctx;
		ctx.controller = this;
        float time = App.GetGameTime();
		// The first tick measures from construction time, so a controller created long before its
		// first update sees one large delta.
		ctx.deltaTime = time - prevGameTime;
		prevGameTime = time;

		// ---- Dead-blend update ------------------------------------------

		// Advance the blend clock. Runs every tick, even before/without an animation,
		// so a freshly registered dead body blends to rest pose rather than snapping.
		deadBlend.AdvanceTime(ctx.deltaTime);

        if (pAnimClip == null)
        {
            SetToBindPose();
            return poSkinningMatrices; // NO animation
        }

        if(inBindPose)
        {
            inBindPose = false;



        }

		// tS == -1 marks a clip whose scheduled start is still ahead; matrices from the last tick
		// are returned unchanged.
		ctx.sampleInfo = pAnimClip.FindSampleTime(time);
		if (ctx.sampleInfo.tS == -1)
            return poSkinningMatrices; // Animation Paused (plays starting at game time)

        // Fire AnimEvents crossed since the last tick, in the animation's own
        // clock: straight window on a linear advance, or the wrap window on a
        // loop wrap. prevAnimRelativeTime < 0 means no previous sample.
        if (prevAnimRelativeTime >= 0f)
            FireAnimationEvents(prevAnimRelativeTime, ctx.sampleInfo.animRelativeTime);
        // Stored after firing so the next tick's window starts exactly where this one ended, and
        // no event fires twice.
        prevAnimRelativeTime = ctx.sampleInfo.animRelativeTime;

        // ---- Snapshot previous-frame local transforms BEFORE walking the tree -----
		deadBlend.BeginFrame();

        foreach (var bone in pSkinnedModel.armature.GetRootBones())
        {
            // Each root starts from identity, so global matrices are in model space.
            UpdateSkinningMatrices_Recursive(float4x4.Identity, pSkinnedModel.armature.GetBoneByName(bone), ref ctx);
        }

		// ---- Capture deltas for next frame's AnimationSwitch ----
		deadBlend.EndFrame(ctx.deltaTime);
		return poSkinningMatrices;
    }

    /// <summary>
    /// Fire OnAnimationEvent for every authored event whose time falls in the
    /// animation-relative interval crossed since the last tick. A forward step fires
    /// (prev, curr]; a backward step means the clip wrapped, firing (prev, dur]
    /// then (0, curr].
    /// </summary>
    private void FireAnimationEvents(float prevTime, float currTime)
    {
        // With no subscribers the window is skipped, but prevAnimRelativeTime still advances, so
        // events crossed while unsubscribed are never fired later.
        if (OnAnimationEvent == null || pAnimClip == null) return;

        var events = pAnimClip.pAnimation.events;

        void FireInRange(float lo, float hi)
        {
            foreach (var evt in events)
            {
                // Open lower bound, closed upper: an event exactly at prev already fired on the
                // earlier tick. On the wrap path an event at time 0 never fires, since (0, curr]
                // excludes it.
                if (evt.time > lo && evt.time <= hi) OnAnimationEvent?.Invoke(evt.id);
            }
        }

        if (events.Count == 0) return;

        // A backward step is taken as a loop wrap; any other decrease in relative time is handled
        // the same way.
        if (currTime >= prevTime) { FireInRange(prevTime, currTime); return; }

        float dur = pAnimClip.GetDuration();
        FireInRange(prevTime, dur);
        FireInRange(0f, currTime);
    }

    public void SetAnimation(SkeletalAnimation _anim, float _playbackSpeed = 1f, bool immediateStart = true, float _scheduledStartTime = 0f, bool _looping = true, float _blendTime = 0.2f)
    {
        // immediateStart overrides any passed _scheduledStartTime.
        if(immediateStart) _scheduledStartTime = App.GetGameTime();

        // The new clip is taken before the old one is returned, so the pool never hands back the
        // clip still in use.
        var newClip = animClipPool.Get();
        newClip.Init(_anim, _scheduledStartTime, _looping, _playbackSpeed);

        if(pAnimClip != null)
            animClipPool.Return(pAnimClip);
        pAnimClip = newClip;

		// Start the dead-blend window. Evaluation of the new clip happens later,
		// so we reset the clock and let ApplyBlend lerp from the captured
		// pre-transition pose toward the new sample. Velocities were set in EndFrame.
		deadBlend.OnAnimationSwitch(_blendTime);
        prevAnimRelativeTime = -1f; // fresh clip: first sample fires nothing

	}

    /// <summary>The animation currently driving skinning, or null if none has been assigned.</summary>
    public SkeletalAnimation? CurrentAnimation => pAnimClip?.pAnimation;

    public void SetPlaybackSpeed(float _playbackSpeed = 1f)
    {
        pAnimClip?.SetPlaybackSpeed(_playbackSpeed);
    }

    /// <summary>
    /// Requires equal joint counts and every armature bone name present in the animation; message
    /// is empty on success.
    /// </summary>
    private bool VerifyAnimationCompatibility(SkeletalAnimation _anim, Armature _armature, out string message)
    {
        if(_anim.JointCount != armature.nBones)
        {
            message = "The animation provided to the controller has an incompatible number of joints.";
            return false;
        }

        foreach(var bone in armature.Bones)
        {
            if(!_anim.HasJointWithName(bone.Key))
            {
                message = "The animation provided has joints with different names than the target animation controller expects.";
                return false;
            }
        }

        message = string.Empty;
        return true;
    }



    private void UpdateSkinningMatrices_Recursive(float4x4 _parentMatrix, BoneData _currBone, ref FrameContext ctx)
    {
        // Throws if the animation lacks this bone's name, since the lookup indexes the dictionary
        // directly.
        var jad = pAnimClip.pAnimation.GetJointAnimationDataByName(_currBone.boneName);

        int jointIdx = jad.jointIdx;

        // Example: tS 0.25 between keys A=(0,0,0) and B=(4,0,0) gives localT (1,0,0).
        var data = UpdateSkinningMatrices_GetLocalTR(jad, ref ctx);
  

        float3 localT = data.Item1;
        floatQuat localR = data.Item2;

		// Always let the history track the actual sample (used for computing transition
		// velocities at the next AnimationSwitch).
		deadBlend.RecordSample(jointIdx, localT, localR);

		// Then, while a dead transition is in progress, override the displayed local
		// transform with the continuously-decayed blend toward the previously captured pose.
		var blendedData = deadBlend.ApplyBlend(jointIdx, ctx.deltaTime, localT, localR);

        localT = blendedData.Item1;
        localR = blendedData.Item2;

        // Row-vector order: rotate, then translate, then apply parent, so parents come last in the
        // product.
        float4x4 boneMatrix = float4x4.CreateFromQuaternion(localR) * float4x4.CreateTranslation(localT) * _parentMatrix;


        poGlobalBoneMatrices[jointIdx] = boneMatrix;
        // Inverse bind * global moves bind-pose vertices into this frame's pose.
        poSkinningMatrices[jointIdx] = pSkinnedModel.armature.GetInverseBindMatrices()[jointIdx] * boneMatrix;


        if(enableDebugDrawing)
            UpdateSkinningMatrices_ShowDebugInfo(boneMatrix, _parentMatrix);

        // Children are visited after the parent's matrix is written, so each child gets its final
        // parent transform.
        for(int i = 0; i < _currBone.childBoneNames.Length; i++)
        {
            UpdateSkinningMatrices_Recursive(boneMatrix, pSkinnedModel.armature.GetBoneByName(_currBone.childBoneNames[i]), ref ctx);
        }
    }


    private bool tempValidTranslationData;
    private bool tempValidRotationData;
    private (float3, floatQuat) UpdateSkinningMatrices_GetLocalTR(SkeletalAnimation.JointAnimationData jad, ref FrameContext ctx)
    {
        float3 localT;
        // Tracks of one key are treated as constant and use key 0 only; an empty track
        // throws.
        if(jad.translation.Length <= 1)
        {
            tempValidTranslationData = false;
            localT = jad.translation[0];
        }
        else
        {
            tempValidTranslationData = true;
            localT = jad.translation[ctx.sampleInfo.keyframeAidx];
        }

        floatQuat localR;
        if (jad.rotation.Length <= 1)
        {
            tempValidRotationData = false;
            localR = jad.rotation[0];
        }
        else
        {
            tempValidRotationData = true;
            localR = jad.rotation[ctx.sampleInfo.keyframeAidx];
        }





        // Equal keys skip the lerp; the result would be the same, only cheaper.
        if (tempValidTranslationData && jad.translation[ctx.sampleInfo.keyframeAidx] != jad.translation[ctx.sampleInfo.keyframeBidx])
            localT = float3.Lerp(jad.translation[ctx.sampleInfo.keyframeAidx], jad.translation[ctx.sampleInfo.keyframeBidx], ctx.sampleInfo.tS);

        if (tempValidRotationData && jad.rotation[ctx.sampleInfo.keyframeAidx] != jad.rotation[ctx.sampleInfo.keyframeBidx])
            localR = floatQuat.Slerp(jad.rotation[ctx.sampleInfo.keyframeAidx], jad.rotation[ctx.sampleInfo.keyframeBidx], ctx.sampleInfo.tS);


        return (localT, localR);
    }

    internal static void UpdateSkinningMatrices_ShowDebugInfo(float4x4 boneMatrix, float4x4 parentMatrix)
    {
        float3 parentBonePos, upVector;

        parentBonePos = parentMatrix.Translation.XYZ;

        Draw3D.Line(boneMatrix.Translation.AsDouble3(), parentBonePos.AsDouble3(), Color.Red);

        //Show Up Vector
        upVector = boneMatrix.Translation + boneMatrix.Y.XYZ * 1f;
        Draw3D.Line(boneMatrix.Translation.AsDouble3(), upVector.AsDouble3(), Color.Green);
    }

    public void Dispose()
    {
        // Returns the clip but does not clear pAnimClip, so a second Dispose would return it to
        // the pool twice.
        if (pAnimClip != null)
        {
            animClipPool.Return(pAnimClip);
        }
    }
}
/// <summary>
/// Maps named attachment points (e.g. "Hand") to a resolved (boneIdx, offset) pair.
/// Lookups return the model-space transform of the bone plus the per-point offset.
///
/// Source order:
/// (a) The model's authored attach points.
/// (b) Otherwise, substring search the armature for a bone whose name contains "hand"
///     (case-insensitive). Costs one O(n) scan at table-init time, never per-frame.
/// (c) Otherwise, log a warning and record no Hand entry, so lookups resolve to the
///     identity transform (== the model's local origin).
/// </summary>
public class AttachPointTable
{
    private readonly struct Entry
    {
        public readonly int BoneIdx;
        public readonly string BoneName;
        public readonly float4x4 Offset;

        public Entry(int boneIdx, string boneName, float4x4 offset)
        {
            BoneIdx = boneIdx;
            BoneName = boneName;
            Offset = offset;
        }
    }

    /// <summary>
    /// Case-insensitive, so "hand" and "HAND" resolve to the same authored point.
    /// </summary>
    private readonly Dictionary<string, Entry> entriesById = new(StringComparer.OrdinalIgnoreCase);

    public AttachPointTable(SkinnedModel model)
    {
        // (a) Authored attach points take precedence.
        foreach (var ap in model.attachPoints)
        {
            // Later duplicates of the same id overwrite earlier ones.
            entriesById[ap.Id] = new Entry(ap.BoneIdx, ap.BoneName, ap.Offset);
        }

        // (b/c) Only fall back to substring search when no authored Hand entry exists.
        // When the search also fails we leave NO entry behind so lookups go through the
        // identity fallback.
        if (!entriesById.ContainsKey("Hand"))
            FindHandBoneFallback(model.armature);
    }

    private void FindHandBoneFallback(Armature armature)
    {
        foreach (var b in armature.Bones.Values)
        {
            // The first match in dictionary order wins, so with several hand bones the choice
            // depends on enumeration order.
            if (b.boneName.Contains("hand", StringComparison.OrdinalIgnoreCase))
            {
                entriesById["Hand"] = new Entry(b.boneIdx, b.boneName, float4x4.Identity);
                return;
            }
        }

        Log.Warning("AttachPointTable: no hand bone found (no armature bone name contains \"hand\", and no explicit \"Hand\" AttachPoint was authored); held objects will attach at the character origin.");
        // No fallback entry recorded; lookups go through the identity path.
    }

    /// <summary>True when <paramref name="id"/> was authored on the model OR the substring fallback fired.</summary>
    public bool HasAttachPoint(string id) => entriesById.ContainsKey(id);

    /// <summary>Bone name the attach point is anchored on, or null if the id is unknown.</summary>
    public string? GetBoneName(string id)
        => entriesById.TryGetValue(id, out var e) ? e.BoneName : null;

    /// <summary>
    /// Returns the attach point's model-space TR transform by combining the bone's global
    /// matrix (this frame's pose) with the per-attach-point offset. Identity if unknown.
    /// </summary>
    public float4x4 GetTransform(string id, float4x4[] globalBoneMatrices)
    {
        // A negative bone index from authored data also yields identity instead of indexing out of
        // range.
        if (!entriesById.TryGetValue(id, out var e) || e.BoneIdx < 0)
            return float4x4.Identity;
        // The offset is applied in bone space, before the bone's global matrix.
        return e.Offset * globalBoneMatrices[e.BoneIdx];
    }
}
