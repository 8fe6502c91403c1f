/*
 * Stores a skeleton: bones keyed by name, the inverse bind matrices whose count gives nBones, and
 * the names of the root bones. Each BoneData holds the bone's index, its node's translation and
 * rotation, and the names of its children.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ellatix.Numerics;
using CommunityToolkit.HighPerformance;

namespace Valdetor.Rendering;

public class Armature
{
	private Dictionary<string, BoneData> bones = new Dictionary<string, BoneData>();
	private float4x4[] inverseBindMatrices;
	private string[] rootBones = null;

	public int nBones => inverseBindMatrices.Length;

	public Dictionary<string, BoneData> Bones => bones;

	public Armature(float4x4[] _inverseBindMatrices)
	{
		inverseBindMatrices = _inverseBindMatrices;
	}

	public void AddBone(BoneData _boneData)
	{
		// Dictionary.Add throws when the bone name already exists, so names must be unique.
		bones.Add(_boneData.boneName, _boneData);
	}

	public float4x4[] GetInverseBindMatrices() => inverseBindMatrices;
	
	public BoneData GetBoneByName(string _boneName) => bones[_boneName];

	public string[] GetRootBones() => rootBones;

	public void SetRootBones(string[] _rootBone) => rootBones = _rootBone;
}

public class BoneData
{
	public string boneName;
	public int boneIdx;
	public float3 boneNodeTranslation;
	public floatQuat boneNodeRotation;

	public string[] childBoneNames = null;
}
