/*
 * Reduces a skeletal animation's keyframes by dropping those that linear interpolation between
 * kept neighbours reproduces within a tolerance. Compress walks the keyframes greedily and asks
 * InterpolatedFramesWithinTolerance whether a span can be bridged. It then passes the kept indices
 * to RemoveKeyframes, which rebuilds the time, rotation and translation arrays on the animation.
 * Cubic-spline data is read at the value slot of each in-tangent/value/out-tangent triplet, and
 * the result is always marked LINEAR because only values survive.
 */
namespace Valdetor.Rendering;

public static class AnimationCompression
{
    /// <summary>
    /// `default(CompressionInfo)` skips the constructor below and yields compress false with
    /// tolerance 0, while `new()` gives tolerance 0.1.
    /// </summary>
    public struct CompressionInfo
    {
        public bool compress;
        public float tolerance;

        public CompressionInfo()
        {
            compress = false;
            tolerance = 0.1f;
        }
    }

    public static void Compress(SkeletalAnimation anim, float tolerance)
    {
        // With fewer than three keyframes there is no interior frame that could be removed.
        if (anim.KeyframeCount < 3)
            return;

        List<uint> keyframeIdxsToKeep = new();

        // Each segment starts at startFrame and is stretched while every frame strictly between
        // its ends stays within tolerance; its last passing end becomes the next start. Example
        // with five keyframes all within tolerance: end grows 2, 3, 4, 5, steps back to 4, 0 is
        // kept, and the tail adds 4, leaving [0, 4].
        uint startFrame = 0;
        uint endFrame = startFrame + 2;
        while (endFrame < anim.KeyframeCount)
        {
            while (endFrame < anim.KeyframeCount && InterpolatedFramesWithinTolerance(anim, startFrame, endFrame, tolerance))
            {
                endFrame++;
            }

            // Steps back to the last end that passed; if the first test at start+2 already fails,
            // this yields start+1, so the segment keeps its immediate neighbour.
            endFrame--;
            keyframeIdxsToKeep.Add(startFrame);

            startFrame = endFrame;
            endFrame = startFrame + 2;
        }
        // The outer loop exits once start+2 reaches the count without recording the final start,
        // so it is added here unless it is the last frame, which is added next.
        if (startFrame < anim.KeyframeCount - 1)
            keyframeIdxsToKeep.Add(startFrame);
        keyframeIdxsToKeep.Add((uint)anim.KeyframeCount - 1);

        RemoveKeyframes(anim, keyframeIdxsToKeep);
    }

    private static void RemoveKeyframes(SkeletalAnimation anim, List<uint> keyframeIdxsToKeep)
    {
        uint newFrameIdx = 0;

        float[] timestamps = new float[keyframeIdxsToKeep.Count];
        foreach (uint kfIdx in keyframeIdxsToKeep)
        {
            timestamps[newFrameIdx] = anim.keyframeTimes[kfIdx];
            newFrameIdx++;
        }
        anim.keyframeTimes = timestamps;

        foreach (var kvp in anim.jointAnimData)
        {
            newFrameIdx = 0;
            Ellatix.Numerics.floatQuat[] rotations = new Ellatix.Numerics.floatQuat[keyframeIdxsToKeep.Count];
            Ellatix.Numerics.float3[] translations = new Ellatix.Numerics.float3[keyframeIdxsToKeep.Count];
            SkeletalAnimation.JointAnimationData jointData = kvp.Value;

            foreach (uint kfIdx in keyframeIdxsToKeep)
            {
                // Cubic spline interpolation requires 3 parameters: 
                // ak = in tangent; bk = keyframe value; ck = out tangent
                // We need the keyframe value index
                uint keyframeValIdx = anim.interpolationType == SkeletalAnimation.InterpolationType.CUBICSPLINE ? kfIdx * 3 + 1 : kfIdx;

                // A channel of at most two entries is treated as constant and its first entry is
                // copied to every kept frame.
                if (jointData.rotation.Length <= 2)
                {
                    rotations[newFrameIdx] = jointData.rotation[0];
                }
                else
                    rotations[newFrameIdx] = jointData.rotation[keyframeValIdx];

                if (jointData.translation.Length <= 2)
                {
                    translations[newFrameIdx] = jointData.translation[0];
                }
                else
                    translations[newFrameIdx] = jointData.translation[keyframeValIdx];

                newFrameIdx++;
            }

            jointData.rotation = rotations;
            jointData.translation = translations;
        }

        // Tangents were dropped above, so the remaining values can only be interpolated linearly.
        anim.interpolationType = SkeletalAnimation.InterpolationType.LINEAR;
    }

    /// <summary>
    /// The blend factor comes from index positions, not keyframe times: for linear data from 0 to
    /// 4, frame 1 gets 0.25; for cubic data the same span maps to slots 1 and 13 with step 3, and
    /// slot 4 gets (4-1)/12 = 0.25.
    /// </summary>
    private static bool InterpolatedFramesWithinTolerance(SkeletalAnimation anim, uint _startFrameIdx, uint _endFrameIdx, float tolerance)
    {
        uint startFrameIdx = anim.interpolationType == SkeletalAnimation.InterpolationType.CUBICSPLINE ? (_startFrameIdx * 3 + 1) : _startFrameIdx;
        uint endFrameIdx = anim.interpolationType == SkeletalAnimation.InterpolationType.CUBICSPLINE ? (_endFrameIdx * 3 + 1) : _endFrameIdx;

        uint frameStep = anim.interpolationType == SkeletalAnimation.InterpolationType.CUBICSPLINE ? 3u : 1u;
        for (uint realFrameIdx = startFrameIdx + frameStep; realFrameIdx < endFrameIdx; realFrameIdx += frameStep)
        {
            float lerpFactor = (float)(realFrameIdx - startFrameIdx) / (endFrameIdx - startFrameIdx);

            // iterate all the bones
            foreach (var kvp in anim.jointAnimData)
            {
                SkeletalAnimation.JointAnimationData jointData = kvp.Value;

                // Only consider differences when we have the data
                if (jointData.translation.Length > 2)
                {
                    Ellatix.Numerics.float3 interpTrans = jointData.translation[startFrameIdx] + (jointData.translation[endFrameIdx] - jointData.translation[startFrameIdx]) * lerpFactor;
                    if ((jointData.translation[realFrameIdx] - interpTrans).Length() > tolerance)
                        return false;
                }

                // only consider differences when we have the data
                if (jointData.rotation.Length > 2)
                {
                    Ellatix.Numerics.floatQuat interpRot = Ellatix.Numerics.floatQuat.Slerp(jointData.rotation[startFrameIdx], jointData.rotation[endFrameIdx], lerpFactor);
                    // The absolute dot product treats q and -q as the same rotation, the clamp
                    // keeps Acos defined under rounding, and 2·acos is the angle between the
                    // rotations in radians, checked against the same tolerance as translation
                    // distance.
                    float quatDot = MathF.Abs(jointData.rotation[realFrameIdx].W * interpRot.W + jointData.rotation[realFrameIdx].X * interpRot.X + jointData.rotation[realFrameIdx].Y * interpRot.Y + jointData.rotation[realFrameIdx].Z * interpRot.Z);
                    quatDot = quatDot > 1.0f ? 1.0f : quatDot;
                    if (2f * MathF.Acos(quatDot) > tolerance)
                        return false;
                }
            }
        }

        return true;
    }
}
