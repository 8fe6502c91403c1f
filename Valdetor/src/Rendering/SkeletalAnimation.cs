/*
 * Stores a skeletal clip as per-joint keyframe tracks keyed by joint name, alongside one shared
 * array of keyframe times. A joint's entry is created by whichever of AddTranslationData or
 * AddRotationData is called first for that name; later calls only swap in the other track array.
 * Lookups go by name, and the stored joint index is what callers use to address bone arrays.
 */
using Ellatix.Logging;
using Ellatix.Numerics;
using System.Collections.Generic;

namespace Valdetor.Rendering
{
    public class SkeletalAnimation : Animation
    {
        public enum InterpolationType
        {
            LINEAR,
            STEP,
            CUBICSPLINE
        };

        /// <summary>
        /// Each track has one value per keyframe; a track that was never added stays null.
        /// </summary>
        public class JointAnimationData
        {
            public int jointIdx;
            public float3[] translation;
            public floatQuat[] rotation;
        }

        public SkeletalAnimation(string _name) : base(_name)
        {
            
        }

        public Dictionary<string, JointAnimationData> jointAnimData = new Dictionary<string, JointAnimationData>();
        public float[] keyframeTimes;

        /// <summary>
        /// Counts named joints with any track, not the highest joint index.
        /// </summary>
        public int JointCount { get { return jointAnimData.Count; } }
        /// <summary>
        /// keyframeTimes has no initializer, so this throws until it is assigned.
        /// </summary>
        public int KeyframeCount { get { return keyframeTimes.Length; } }

        /// <summary>
        /// LINEAR unless set: the arrays hold one value per keyframe. CUBICSPLINE marks arrays holding
        /// in-tangent, value and out-tangent per keyframe, whose values sampling reads at 3k+1.
        /// </summary>
        public SkeletalAnimation.InterpolationType interpolationType = InterpolationType.LINEAR;

        public SkeletalAnimation.JointAnimationData GetJointAnimationDataByName(string _jointName)
        {
            // Throws KeyNotFoundException for an unknown name; HasJointWithName checks first.
            return jointAnimData[_jointName];
        }

        public bool HasJointWithName(string _jointName)
        {
            return jointAnimData.ContainsKey(_jointName);
        }


        public void AddTranslationData(string _jointName, int _jointIdx, float3[] _translation)
        {
            if(!jointAnimData.TryGetValue(_jointName, out JointAnimationData jdata))
            {
                jdata = new();
                jdata.jointIdx = _jointIdx;
                jdata.translation = _translation;
                jointAnimData.Add(_jointName, jdata);
            }
            else
            {
                // The joint index passed here is ignored: after AddTranslationData("Spine", 3, t)
                // and then AddRotationData("Spine", 5, r), jointIdx stays 3.
                jdata.translation = _translation;
            }
        }

        public void AddRotationData(string _jointName, int _jointIdx, floatQuat[] _rotation)
        {
            if (!jointAnimData.TryGetValue(_jointName, out JointAnimationData jdata))
            {
                jdata = new();
                jdata.jointIdx = _jointIdx;
                jdata.rotation = _rotation;
                jointAnimData.Add(_jointName, jdata);
            }
            else
            {
                jdata.rotation = _rotation;
            }
        }
    }
}
