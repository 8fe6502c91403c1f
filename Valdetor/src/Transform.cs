/*
 * Maintains a node in a transform hierarchy that holds a float local-to-parent matrix (l2p) and a
 * double local-to-world matrix (l2w) derived from it. Most setters funnel into SetL2P or SetL2W.
 * UpdateL2W recomputes l2w as l2p times the parent's l2w, recurses into all children, and stamps
 * fUpdated with the current frame through Bump. Matrices use the row-vector layout of the numerics
 * library: translation sits in M41..M43, and transforms compose left to right as scale, rotation,
 * translation, then parent. The generic subclass adds typed views of parent, children and the
 * recursive walks for concrete node types.
 */
using Ellatix.Numerics;
using System.Collections;
using Ellatix.ImGuiApi;

namespace Valdetor;

public class Transform
{
    // current state
    public string name;
    public float4x4 l2p { get; protected set; }
    public double4x4 l2w { get; protected set; }
    public Transform? parent;
    public List<Transform> children = new();
    /// <summary>
    /// Frame number of the last change to l2w; 0 means never updated, and Bump keeps that value
    /// reserved.
    /// </summary>
    public ulong fUpdated;

    /// <summary>
    /// One shared instance, so mutating it changes it for every user.
    /// </summary>
    static public Transform Identity { get; } = new();

    public Transform()
    {
        l2p = float4x4.Identity;
        l2w = double4x4.Identity;
    }

    public Transform(float x, float y, float z)
    {
        l2p = float4x4.Identity;
        l2w = double4x4.Identity;

        // Writing M41..M43 sets the translation row; SetL2P then derives l2w, which equals l2p
        // here because there is no parent yet.
        var trf = l2p;
        trf.M41 = x;
        trf.M42 = y;
        trf.M43 = z;
        SetL2P(trf);
    }

    public Transform(float4x4 l2p)
    {
        // With no parent yet, l2w starts equal to l2p.
        this.l2p = l2p;
        this.l2w = VectorMath.AsDouble4x4(l2p);
    }

    public Transform(double4x4 l2p)
    {
        this.l2p = VectorMath.AsFloat4x4(l2p);
        this.l2w = l2p;
    }

    public string GetTrfPath()
    {
        // Builds the path root first, so a node named arm under a root named scene yields
        // scene/arm.
        if (parent == null) { return name; }
        return parent.GetTrfPath() + "/" + name;
    }

    public IEnumerable<Transform> RecurseChildward(bool includeSelf = true)
    {
        // Depth-first pre-order: this node first, then each child's whole subtree in list order.
        if (includeSelf) { yield return this; }
        foreach (var c in children)
            foreach (var m in c.RecurseChildward(true))
                yield return m;
    }

    public IEnumerable<Transform> RecurseParentward(bool includeSelf = true)
    {
        if (includeSelf) { yield return this; }
        if (parent != null)
            foreach (var m in parent.RecurseParentward(true))
                yield return m;
    }

    public void SetParent(Transform? parent)
    {
        // The node detaches from its old parent before reassigning; the Contains check stops a
        // repeated SetParent to the same parent from adding a duplicate.
        if (this.parent != null) { this.parent.children.Remove(this); }
        this.parent = parent;
        if (parent != null && !parent.children.Contains(this)) { parent.children.Add(this); }
        // l2p is kept and l2w recomputed, so the node keeps its offset from the new parent and its
        // world placement can change.
        UpdateL2W();
    }

    // Sets l2w from l2p and an outer transform used in place of the parent chain,
    // then propagates the updated l2w down to children. The object's own l2p is untouched.
    public void SetOuterTransform(double4x4 outerTrf)
    {
        // The outer matrix replaces the parent chain only until the next UpdateL2W on this node,
        // such as a SetL2P or SetParent, which derives l2w from the parent again.
        l2w = VectorMath.AsDouble4x4(l2p) * outerTrf;
        foreach (var child in children) { child.UpdateL2W(); }
        Bump();
    }

    public void SetL2W(double4x4 l2w)
    {
        // Converts a world matrix to local by multiplying with the inverse of the parent's l2w;
        // the result is narrowed to float.
        if (parent != null) { SetL2P(VectorMath.AsFloat4x4(l2w * VectorMath.Inverse(parent.l2w))); }
        else { SetL2P(VectorMath.AsFloat4x4(l2w)); }
    }

    public void SetL2P(float4x4 l2p)
    {
        this.l2p = l2p;
        UpdateL2W();
    }

    void UpdateL2W()
    {
        // With no parent, l2w is l2p widened to double.
        l2w = VectorMath.AsDouble4x4(l2p) * (parent?.l2w ?? double4x4.Identity);
        // Children recompute after this node's l2w is final, because their l2w reads it.
        foreach (Transform child in children) { child.UpdateL2W(); }
        Bump();
    }

    public void Bump()
    {
        fUpdated = BVR.frameCount;
        if (fUpdated == 0) { fUpdated = 1; } // 0 is uninitialised, always older
    }

    public double3 GetWorldPosition() => new(l2w.M41, l2w.M42, l2w.M43);
    public float3 GetWorldPositionF() => new((float)l2w.M41, (float)l2w.M42, (float)l2w.M43);

    public void SetWorldPosition(double3 wpos)
    {
        var l2w = this.l2w;
        l2w.M41 = wpos.X;
        l2w.M42 = wpos.Y;
        l2w.M43 = wpos.Z;
        SetL2W(l2w);
    }

    public float3 GetLocalPosition() => new(l2p.M41, l2p.M42, l2p.M43);
    public void SetLocalPosition(float3 position)
    {
        var trf = l2p;
        trf.M41 = position.X;
        trf.M42 = position.Y;
        trf.M43 = position.Z;
        SetL2P(trf);
    }

    public void AddLocalPosition(float3 position)
    {
        var trf = l2p;
        trf.M41 = l2p.M41 + position.X;
        trf.M42 = l2p.M42 + position.Y;
        trf.M43 = l2p.M43 + position.Z;
        SetL2P(trf);
    }

    public floatQuat GetLocalRotationQuat() => floatQuat.CreateFromRotationMatrix(l2p);
    public float3 GetLocalRotationEuler()
    {
        float3 pos, scale; floatQuat rot;
        float4x4.Decompose(l2p, out scale, out rot, out pos);
        return VectorMath.ToXzyRadians(rot);
    }

    public void SetLocalRotation(float4x4 rotation)
    {
        float3 pos, scale; floatQuat rot;
        float4x4.Decompose(this.l2p, out scale, out rot, out pos);
        // Keeps the current scale and translation and replaces only the rotation.
        float4x4 l2p = float4x4.CreateScale(scale) * rotation * float4x4.CreateTranslation(pos);
        SetL2P(l2p);
    }

    public void SetLocalRotation(floatQuat rotation)
    {
        float3 pos, scale; floatQuat rot;
        float4x4.Decompose(this.l2p, out scale, out rot, out pos);
        float4x4 l2p = float4x4.CreateScale(scale) * float4x4.CreateFromQuaternion(rotation) * float4x4.CreateTranslation(pos);
        SetL2P(l2p);
    }

    public void SetLocalRotationPYR(float x, float y, float z)
    {
        // Maps x to pitch, y to yaw and z to roll.
        SetLocalRotation(floatQuat.CreateFromYawPitchRoll(y, x, z));
    }

    // multiply a local-space rotation to the towards the inside of l2p, eg object.local = local * object.local
    public void AddLocalRotation(floatQuat rotation)
    {
        // Multiplying on the left applies the rotation before the existing l2p, which rotates
        // about the node's own axes.
        var l2p = float4x4.CreateFromQuaternion(rotation) * this.l2p;
        SetL2P(l2p);
    }

    // sets l2p such that l2w has the desired rotation
    public void SetWorldRotation(doubleQuat rotation)
    {
        // decompose world
        double3 pos, scale; doubleQuat rot;
        // Keeps world scale and position; SetL2W converts the rebuilt world matrix back to l2p
        // under the current parent.
        double4x4.Decompose(this.l2w, out scale, out rot, out pos);
        // compose new world
        double4x4 l2w = double4x4.CreateScale(scale) * double4x4.CreateFromQuaternion(rotation) * double4x4.CreateTranslation(pos);
        SetL2W(l2w);
    }

    public doubleQuat GetWorldQuaternion()
    {
        double3 pos, scale; doubleQuat rot;
        double4x4.Decompose(l2w, out scale, out rot, out pos);
        return rot;
    }

    /// <summary>
    /// Takes the length of each basis row, so a row of (0, -2, 0) gives 2 and the sign of a
    /// mirrored axis is lost.
    /// </summary>
    public float3 GetLocalScale() => new(
        MathF.Sqrt(l2p.M11 * l2p.M11 + l2p.M12 * l2p.M12 + l2p.M13 * l2p.M13),
        MathF.Sqrt(l2p.M21 * l2p.M21 + l2p.M22 * l2p.M22 + l2p.M23 * l2p.M23),
        MathF.Sqrt(l2p.M31 * l2p.M31 + l2p.M32 * l2p.M32 + l2p.M33 * l2p.M33));

    public void SetLocalScale(float3 scale)
    {
        float3 pos, scaleOld; floatQuat rot;
        float4x4.Decompose(this.l2p, out pos, out rot, out scaleOld);
        float4x4 l2p = float4x4.CreateScale(scale) * float4x4.CreateFromQuaternion(rot) * float4x4.CreateTranslation(scaleOld);
        SetL2P(l2p);
    }

    public void SetTransform(Transform _trf)
    {
        // Copies both matrices directly without UpdateL2W or Bump, so children and fUpdated are
        // not touched.
        l2p = _trf.l2p;
        l2w = _trf.l2w;
    }

    public (float3 translation, floatQuat rotation, float3 scale) GetLocalTRS()
    {
        // Decompose yields scale, rotation and translation, and the tuple reorders them to
        // translation, rotation, scale.
        float4x4.Decompose(l2p, out float3 scale, out floatQuat rotation, out float3 translation);
        return (translation, rotation, scale);
    }

    public void SetLocalTRS(float3 translation, floatQuat rotation, float3 scale)
    {
        float4x4 l2p = float4x4.CreateScale(scale) * float4x4.CreateFromQuaternion(rotation) * float4x4.CreateTranslation(translation);
        SetL2P(l2p);
    }

    public void SetLocalPosRot(float3 translation, floatQuat rotation)
    {
        float3 pos, scaleOld; floatQuat rotOld;
        // Only the old scale is kept; the old rotation and position are replaced.
        float4x4.Decompose(this.l2p, out scaleOld, out rotOld, out pos);
        float4x4 l2p = float4x4.CreateScale(scaleOld) * float4x4.CreateFromQuaternion(rotation) * float4x4.CreateTranslation(translation);
        SetL2P(l2p);
    }

    public void OnImGUI()
    {
        ImGui.BeginChild("Transform");
        var trfGizmo = GetLocalPosition();
        float3 euler = GetLocalRotationEuler();
        float3 scale = GetLocalScale();
        float stepSpeedTf = 0.01f;
        bool moved = false;
        moved |= ImGui.DragFloat3("Local Position", ref trfGizmo, stepSpeedTf);
        moved |= ImGui.DragFloat3("Local Rotation", ref euler, stepSpeedTf);
        moved |= ImGui.DragFloat3("Local Scale", ref scale, stepSpeedTf);
        if (moved)
        {
            // Any changed field reapplies all three values in turn, each through its own SetL2P
            // call, so the rotation is written last over the scale and position just set.
            SetLocalScale(scale);
            SetLocalPosition(trfGizmo);
            SetLocalRotationPYR(euler.X, euler.Y, euler.Z);
        }
        // Reset is skipped in a frame where a drag already changed the values.
        if (ImGui.Button("Reset Transform") && !moved)
        {
            SetL2P(float4x4.Identity);
        }
        ImGui.EndChild();
    }
}

public abstract class Transform<Tself> : Transform where Tself : Transform<Tself>, new()
{
    /// <summary>
    /// A parent that is not a Tself reads as null, so typed parent walks stop there.
    /// </summary>
    public new Tself? parent => base.parent as Tself;
    /// <summary>
    /// Children of other types are skipped.
    /// </summary>
    public new IEnumerable<Tself> children { get { foreach (var child in base.children) if (child is Tself typed) yield return typed; } }
    new public IEnumerable<Tself> RecurseChildward(bool includeSelf = true)
    {
        if (includeSelf) yield return (this as Tself)!;
        // Because children filters by type, subtrees below a child that is not a Tself are not
        // visited.
        foreach (var child in children)
            foreach (var m in child.RecurseChildward(true))
                yield return m;
    }
    new public IEnumerable<Tself> RecurseParentward(bool includeSelf = true)
    {
        if (includeSelf) yield return (this as Tself)!;
        if (parent != null)
            foreach (var m in parent.RecurseParentward(true))
                yield return m;
    }
}
