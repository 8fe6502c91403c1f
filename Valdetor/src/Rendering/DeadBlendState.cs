using System;
using Ellatix.Numerics;
using RenderCore.Animation;

namespace Valdetor.Rendering;

/// <summary>
/// Per-bone state used by AnimationController's dead-blend / animation-switch path:
/// stores the pre-transition pose plus the velocities captured at the moment of an
/// AnimationSwitch, and blends from that extrapolated pose to the new one over blendTime.
/// One instance per AnimationController; allocations done once at construction.
/// </summary>
public class DeadBlendState
{
    /// <summary>
    /// Starts at 0 with blendTime 0, so ApplyBlend is a passthrough until the first switch.
    /// </summary>
    public float timeSinceTransition;
    public float blendTime;

    private readonly int nBones;

    private float3[] currentLocalTranslations;
    private floatQuat[] currentLocalRotations;
    private float3[] prevLocalTranslations;
    private floatQuat[] prevLocalRotations;
    private float3[] preTransitionLocalTranslations;
    private floatQuat[] preTransitionLocalRotations;
    private float3[] angularVelocities;
    private float3[] linearVelocities;

    private float prevDt;
    /// <summary>
    /// Saturates at 2; only whether two frames have been recorded matters.
    /// </summary>
    private int historyFrames;

    public DeadBlendState(int nBones)
    {
        this.nBones = nBones;
        currentLocalTranslations = new float3[nBones];
        currentLocalRotations = new floatQuat[nBones];
        prevLocalTranslations = new float3[nBones];
        prevLocalRotations = new floatQuat[nBones];
        preTransitionLocalTranslations = new float3[nBones];
        preTransitionLocalRotations = new floatQuat[nBones];
        angularVelocities = new float3[nBones];
        linearVelocities = new float3[nBones];
        for (int i = 0; i < nBones; i++)
        {
            currentLocalRotations[i] = floatQuat.Identity;
            prevLocalRotations[i] = floatQuat.Identity;
            preTransitionLocalRotations[i] = floatQuat.Identity;
        }
    }

    /// <summary>Steps the blend clock forward by deltaTime.</summary>
    public void AdvanceTime(float deltaTime)
    {
        timeSinceTransition += deltaTime;
    }

    /// <summary>
    /// Snapshot previous-frame local transforms BEFORE the skeleton walk records new ones.
    /// </summary>
    public void BeginFrame()
    {
        Array.Copy(currentLocalTranslations, prevLocalTranslations, nBones);
        Array.Copy(currentLocalRotations, prevLocalRotations, nBones);
    }

    /// <summary>Records the freshly sampled local transform for a bone joint.</summary>
    public void RecordSample(int idx, float3 localT, floatQuat localR)
    {
        currentLocalTranslations[idx] = localT;
        currentLocalRotations[idx] = localR;
    }

    /// <summary>
    /// While a transition is in progress, returns the integrated-and-blended local
    /// transform for a single joint. Outside a transition this is a passthrough.
    /// </summary>
    public (float3, floatQuat) ApplyBlend(int idx, float deltaTime, float3 localT, floatQuat localR)
    {
        // Also covers blendTime 0, so the division below never divides by zero.
        if (timeSinceTransition >= blendTime)
            return (localT, localR);

        // Example: 0.05 s into a 0.2 s blend gives u = 0.25, a quarter of the way to the new pose.
        float u = timeSinceTransition / blendTime;

        // The old pose keeps moving at its captured velocity while it fades, so the transition
        // carries the previous motion instead of freezing it.
        preTransitionLocalTranslations[idx] += deltaTime * linearVelocities[idx];
        preTransitionLocalRotations[idx] = AnimationUtils.QuatIntegrateAngularVelocity(
            preTransitionLocalRotations[idx], angularVelocities[idx], deltaTime);
        localT = float3.Lerp(preTransitionLocalTranslations[idx], localT, u);
        localR = floatQuat.Slerp(preTransitionLocalRotations[idx], localR, u);

        return (localT, localR);
    }

    /// <summary>
    /// Caches deltaTime so OnAnimationSwitch can compute velocities without
    /// needing the caller to thread it through, and counts recorded history frames.
    /// </summary>
    public void EndFrame(float deltaTime)
    {
        prevDt = deltaTime;
        if (historyFrames < 2) historyFrames++;
    }

    /// <summary>
    /// Kicks off (or restarts) a transition between two animations.
    /// requestedBlendTime &gt; 0 means we want to blend; without two frames of
    /// history the switch is immediate.
    /// Relative velocities are captured here.
    /// </summary>
    public void OnAnimationSwitch(float requestedBlendTime)
    {
        Array.Copy(currentLocalTranslations, preTransitionLocalTranslations, nBones);
        Array.Copy(currentLocalRotations, preTransitionLocalRotations, nBones);

        // Velocities need both a previous and a current sample; with fewer the switch is
        // immediate.
        bool hasEnoughHistory = historyFrames >= 2 && prevDt > 0f;
        if (hasEnoughHistory)
        {
            for (int i = 0; i < nBones; i++)
            {
                angularVelocities[i] = AnimationUtils.QuatDiffAngularVelocity(
                    prevLocalRotations[i], currentLocalRotations[i], prevDt);
                // prevDt is above zero here; a zero one, from two ticks at the same game time,
                // makes the switch immediate instead of dividing by zero.
                linearVelocities[i] = (currentLocalTranslations[i] - prevLocalTranslations[i]) / prevDt;
            }
        }
        else
        {
            for (int i = 0; i < nBones; i++)
            {
                angularVelocities[i] = float3.Zero;
                linearVelocities[i] = float3.Zero;
            }
        }

        blendTime = hasEnoughHistory ? requestedBlendTime : 0f;
        timeSinceTransition = 0f;
    }
}
