/*
 * Defines an abstract named animation that keeps a list of timed events, and a poolable clip that
 * schedules a SkeletalAnimation at a game time and turns a game time into a pair of keyframe
 * indices plus a blend factor. Init must run before FindSampleTime, since the clip reads its
 * duration and keyframes from the animation given there, and Wash resets every field so the pooled
 * clip can be reused. FindSampleTime wraps looping time into one playback window and scales it by
 * the playback speed. It then scans keyframeTimes for the first keyframe after that time and
 * blends between it and the one before.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using glTFLoader;
using glTFLoader.Schema;
// ReSharper disable InconsistentNaming


namespace Valdetor.Rendering;

public abstract class Animation
{
    public struct AnimEvent
    {
        public float time;
        public string id;
    }

    public string name;
    public List<AnimEvent> events;

    protected Animation(string _name)
    {
        name = _name;
        events = new List<AnimEvent>();
    }

    public void AddEvent(float time, string id)
    {
        events.Add(new AnimEvent { time = time, id = id });
        // Re-sorting after each add keeps events ordered by time; List.Sort is not stable, so
        // events sharing a time may change relative order.
        events.Sort((a, b) => a.time.CompareTo(b.time));
    }
}

public class AnimationClip : valdetor.util.Containers.SingleLinkedList.IPooledObject<AnimationClip>
{
    private float scheduledStartTime;
    private float duration;
    private float playbackSpeed;
    private bool looping;

    public SkeletalAnimation? pAnimation;

    public AnimationClip Init(
        SkeletalAnimation _anim,
        float _scheduledStartTime,
        bool _looping = false,
        float _playbackSpeed = 1.0f
    )
    {
        scheduledStartTime = _scheduledStartTime;
        // The duration is the last keyframe time, so keyframeTimes must be non-empty and is read
        // as ascending.
        var _ = duration = _anim.keyframeTimes[^1];
        playbackSpeed = _playbackSpeed;
        looping = _looping;
        pAnimation = _anim;
        return this;
    }

    public void Wash()
    {
        scheduledStartTime = 0;
        duration = 0;
        playbackSpeed = 0;
        looping = false;
        pAnimation = null;
    }

    public void SetPlaybackSpeed(float _playbackSpeed)
    {
        playbackSpeed = _playbackSpeed;
    }

    public bool IsLooping()
    {
        return looping;
    }

    public float GetPlaybackSpeed()
    {
        return playbackSpeed;
    }

    public float GetStartTime()
    {
        return scheduledStartTime;
    }

    public float GetDuration()
    {
        return duration;
    }

    public struct SampleInfo
    {
        public int keyframeAidx;
        public int keyframeBidx;
        public float tS;
        public float animRelativeTime;
    }
    public SampleInfo FindSampleTime(float currentGameTime)
    {
        var result = new SampleInfo();
        var keyframeTimes = pAnimation!.keyframeTimes;

        float keyframeATime = -1;
        float keyframeBTime = -1;

        var time = currentGameTime;
        if (IsLooping())
        {
            // Wraps elapsed time into a window of duration/speed. Example: start 10, duration 2,
            // speed 2 gives a 1 s window, so game time 12.5 becomes (2.5 % 1) + 10 = 10.5, and the
            // line below yields 0.5 * 2 = 1.0. C# % keeps the sign of the dividend, so a time
            // before the start stays before it.
            time = ((time - GetStartTime()) % ((GetDuration()) / GetPlaybackSpeed())) + GetStartTime();
        }
        var animRelativeTime = (time - GetStartTime()) * GetPlaybackSpeed();
        result.animRelativeTime = animRelativeTime;

        // A tS of -1 marks the time as outside the clip; the indices are then left at 0.
        if (animRelativeTime < keyframeTimes[0] || animRelativeTime > GetDuration())
        {
            result.tS = -1;
            return result;
        }

        for (var i = 0; i < keyframeTimes.Length; i++)
        {
            if (keyframeTimes[i] > animRelativeTime)
            {
                result.keyframeAidx = i - 1;
                // For a looping clip whose upper keyframe is the last one, the B index wraps to
                // keyframe 0, while keyframeBTime below still uses the last keyframe's time.
                if (IsLooping() && i == keyframeTimes.Length - 1)
                {
                    result.keyframeBidx = 0;
                }
                else
                {
                    result.keyframeBidx = i;
                }
                keyframeATime = keyframeTimes[result.keyframeAidx];
                keyframeBTime = keyframeTimes[i];
                
                if (pAnimation.interpolationType == SkeletalAnimation.InterpolationType.CUBICSPLINE) {
                    // glTF cubic-spline output stores in-tangent, value and out-tangent per
                    // keyframe, so index * 3 + 1 selects the value: keyframe 2 maps to element 7.
                    result.keyframeAidx = result.keyframeAidx * 3 + 1;
                    result.keyframeBidx = result.keyframeBidx * 3 + 1;
                }
                break;
            }
        }

        // Example: A at 0.5, B at 1.0 and relative time 0.75 give tS = 0.25 / 0.5 = 0.5.
        result.tS = (animRelativeTime - keyframeATime) / (keyframeBTime - keyframeATime);
        return result;
    }
}
