/*
 * Builds a SkeletalAnimation from one glTF animation of the loader's model. LoadAnimation merges
 * the input times of every non-scale channel into one sorted, duplicate-free timeline. It then
 * resamples each translation and rotation channel onto that timeline through ResampleVec3 or
 * ResampleQuat, which strip cubic-spline tangents with ExtractValueKnots and find bracketing keys
 * with FindLeftKey. Scale channels are dropped, every track ends up as values on the shared
 * timeline, and the result can then be compressed and timed with the instance's stopwatch.
 */
using System.Collections.Generic;
using System;
using Ellatix.Numerics;
using glTFLoader.Schema;
using System.Diagnostics;
using System.IO;

namespace Valdetor.Rendering;

public class GltfAnimationLoading(GltfLoader _loader)
{
    private readonly GltfLoader loader = _loader;
    private readonly Stopwatch sw = Stopwatch.StartNew();
    /// <summary>
    /// Omitting compressionInfo passes `default`, which leaves compression off; name falls back to
    /// the glTF animation's own name.
    /// </summary>
    public SkeletalAnimation LoadAnimation(int animationIndex = 0, AnimationCompression.CompressionInfo compressionInfo = default, string? name = null)
    {
        glTFLoader.Schema.Animation gm_animation = loader.modelGltf.Animations[animationIndex];
        // Always uses the first skin, if any; jointIdx is -1 for nodes not in its joint list or when there is no skin.
        glTFLoader.Schema.Skin? gm_skin = loader.modelGltf.Skins?[0];

        SkeletalAnimation anim = new(name ?? gm_animation.Name);

        // collect union of keyframe times across all channels except scale
        Dictionary<int, float[]> inputTimesCache = new();
        // Channels often share an input accessor, so each accessor's times are read once and
        // reused for both the timeline and the resampling below.
        float[] GetInputTimes(int accessorIndex)
        {
            if (!inputTimesCache.TryGetValue(accessorIndex, out var t))
            {
                t = GltfLoaderUtils.ReadScalarBuffer(loader, accessorIndex);
                inputTimesCache[accessorIndex] = t;
            }
            return t;
        }

        // SortedSet orders the times and drops duplicates, so channels keyed at 0, 1 and at 0, 0.5
        // merge into 0, 0.5, 1.
        SortedSet<float> times = new();
        if (gm_animation.Channels != null)
            foreach (var c in gm_animation.Channels)
                if (c.Target.Path != AnimationChannelTarget.PathEnum.scale)
                    foreach (var t in GetInputTimes(gm_animation.Samplers[c.Sampler].Input))
                        times.Add(t);

        float[] mergedTimes = new float[times.Count];
        times.CopyTo(mergedTimes);
        anim.keyframeTimes = mergedTimes;
        // We'll do runtime slerp
        anim.interpolationType = SkeletalAnimation.InterpolationType.LINEAR;

        if (gm_animation.Channels != null)
        {
            foreach (AnimationChannel chan in gm_animation.Channels)
            {
                // Assumes every channel targets a node; that node's name keys the track in the
                // animation.
                int nodeIdx = chan.Target.Node!.Value;
                AnimationSampler sampler = gm_animation.Samplers[chan.Sampler];
                int jointIdx = gm_skin != null ? Array.IndexOf(gm_skin.Joints, nodeIdx) : -1;

                switch (chan.Target.Path)
                {
                    case AnimationChannelTarget.PathEnum.scale:
                    {
                        // ignore
                        continue;
                    }
                    case AnimationChannelTarget.PathEnum.translation:
                    {
                        float3[] trans = GltfLoaderUtils.ReadVec3Buffer(loader, sampler.Output);
                        trans = ResampleVec3(anim.keyframeTimes, GetInputTimes(sampler.Input), trans, sampler.Interpolation);
                        anim.AddTranslationData(loader.modelGltf.Nodes[nodeIdx].Name, jointIdx, trans);
                        break;
                    }
                    case AnimationChannelTarget.PathEnum.rotation:
                    {
                        floatQuat[] rot = GltfLoaderUtils.ReadQuatBuffer(loader, sampler.Output);
                        rot = ResampleQuat(anim.keyframeTimes, GetInputTimes(sampler.Input), rot, sampler.Interpolation);
                        anim.AddRotationData(loader.modelGltf.Nodes[nodeIdx].Name, jointIdx, rot);
                        break;
                    }
                    default: break;
                }
            }
        }

        if (compressionInfo.compress)
        {
            // Reset followed by Start makes the shared stopwatch time only the compression step.
            sw.Reset();
            sw.Start();
            AnimationCompression.Compress(anim, compressionInfo.tolerance);
            sw.Stop();
            Console.Out.WriteLine($"{anim.name} compressed in {sw.Elapsed.TotalMilliseconds}ms.");
        }

        return anim;
    }

    /// <summary>
    /// Targets before the first source key take the first value, and targets after the last take
    /// the last one. Example: source times [0, 1] and target 0.25 give lo 0 and t 0.25.
    /// </summary>
    static float3[] ResampleVec3(float[] targetTimes, float[] srcTimes, float3[] srcVals, AnimationSampler.InterpolationEnum interp)
    {
        srcVals = ExtractValueKnots(srcTimes.Length, srcVals, interp, out bool step);

        float3[] res = new float3[targetTimes.Length];
        for (int i = 0; i < targetTimes.Length; i++)
        {
            int lo = FindLeftKey(srcTimes, targetTimes[i]);
            if (step || lo == srcTimes.Length - 1)
                res[i] = srcVals[lo];
            else
            {
                float span = srcTimes[lo + 1] - srcTimes[lo];
                // Two source keys at the same time give span 0, and t is forced to 0 to avoid
                // dividing by zero.
                float t = span > 0 ? (targetTimes[i] - srcTimes[lo]) / span : 0f;
                res[i] = float3.Lerp(srcVals[lo], srcVals[lo + 1], t);
            }
        }
        return res;
    }

    /// <summary>
    /// Mirrors ResampleVec3 but blends neighbouring keys with Slerp instead of Lerp.
    /// </summary>
    static floatQuat[] ResampleQuat(float[] targetTimes, float[] srcTimes, floatQuat[] srcVals, AnimationSampler.InterpolationEnum interp)
    {
        srcVals = ExtractValueKnots(srcTimes.Length, srcVals, interp, out bool step);

        floatQuat[] res = new floatQuat[targetTimes.Length];
        for (int i = 0; i < targetTimes.Length; i++)
        {
            int lo = FindLeftKey(srcTimes, targetTimes[i]);
            if (step || lo == srcTimes.Length - 1)
                res[i] = srcVals[lo];
            else
            {
                float span = srcTimes[lo + 1] - srcTimes[lo];
                float t = span > 0 ? (targetTimes[i] - srcTimes[lo]) / span : 0f;
                res[i] = floatQuat.Slerp(srcVals[lo], srcVals[lo + 1], t);
            }
        }
        return res;
    }

    // Cubic spline tangents are stored as [in-tangent, value, out-tangent] triplets.
    // Strip to values-only so callers can treat every interpolation type uniformly.
    static T[] ExtractValueKnots<T>(int keyCount, T[] srcVals, AnimationSampler.InterpolationEnum interp, out bool step)
    {
        step = interp == AnimationSampler.InterpolationEnum.STEP;
        // Linear and step data come back as the same array, and step tells the caller to hold the
        // left value instead of blending. For cubic data with two keys, slots 1 and 4 are copied.
        if (interp != AnimationSampler.InterpolationEnum.CUBICSPLINE)
            return srcVals;

        T[] vals = new T[keyCount];
        for (int i = 0; i < keyCount; i++)
            vals[i] = srcVals[i * 3 + 1];
        return vals;
    }

    /// <summary>
    /// Requires a non-empty, ascending array and returns the largest index whose time is at most t,
    /// clamped to the ends. It scans linearly, so [0, 1, 2] with t 1.5 gives 1.
    /// </summary>
    private static int FindLeftKey(float[] srcTimes, float t)
    {
        if (t <= srcTimes[0]) return 0;
        if (t >= srcTimes[srcTimes.Length - 1]) return srcTimes.Length - 1;
        int i = 0;
        while (i < srcTimes.Length - 1 && srcTimes[i + 1] <= t)
            i++;
        return i;
    }
}
