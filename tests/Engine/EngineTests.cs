/*
 * Tests engine-level behaviour against fixtures built in code. Covered areas are reflection-driven
 * saving and loading of marked fields through a ConfigNode, culture-independent number parsing,
 * the visiting order of a node tree's lifecycle, a matrix inverse, frustum culling of points and
 * spheres, mouse input for unsupported buttons, quaternion angular velocity and weighted rotation
 * averaging, sampling a code-built skeletal animation, and mesh transform resync in a skinned
 * model. The culture test changes the thread's current culture and restores it in finally so later
 * tests see the original.
 */
using System.Globalization;
using Ellatix.Configuration;
using Ellatix.GlfwApi;
using Ellatix.Numerics;
using RenderCore;
using Valdetor;
using Valdetor.IO;
using Xunit;

namespace Spheres.Tests;

public class CfgFieldTests
{
    private enum Mode { Off, Fast }

    /// <summary>
    /// The fixture covers a plain marked field, a field renamed in the config, a private marked
    /// field, a field limited to the Persistent context, and an unmarked field.
    /// </summary>
    private class Settings
    {
        [CfgField] public int count;
        [CfgField(nameInCfg: "label")] public string title = "";
        /// <summary>
        /// Private fields are still saved and loaded. ModeValue exists only so the tests can set
        /// and read this one.
        /// </summary>
        [CfgField] private Mode mode;
        /// <summary>
        /// Limited to the Persistent context, so a save with CfgContext.Config leaves it out.
        /// </summary>
        [CfgField(CfgContext.Persistent)] public float speed;
        public int notSaved;

        public Mode ModeValue { get => mode; set => mode = value; }
    }

    [Fact]
    public void SavedFieldsLoadBackIntoANewHost()
    {
        var node = new ConfigNode();
        var saved = new Settings { count = 7, title = "main", ModeValue = Mode.Fast, speed = 2.5f, notSaved = 3 };
        CfgFieldUtil.SaveCfgFields(node, saved, CfgContext.All);

        var loaded = new Settings();
        CfgFieldUtil.LoadCfgFields(node, loaded, CfgContext.All);

        Assert.Equal(7, loaded.count);
        Assert.Equal("main", loaded.title);
        Assert.Equal(Mode.Fast, loaded.ModeValue);
        Assert.Equal(2.5f, loaded.speed);
        // notSaved has no attribute, so the new host keeps its default of 0 even though the saved
        // object held 3.
        Assert.Equal(0, loaded.notSaved);
    }

    [Fact]
    public void SavedNumbersLoadBackUnderACommaDecimalCulture()
    {
        var culture = CultureInfo.CurrentCulture;
        // de-DE uses a comma as its decimal separator. Saved numbers and dot-decimal text must
        // still round-trip while this culture is current.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var node = new ConfigNode();
            CfgFieldUtil.SaveCfgFields(node, new Settings { speed = 2.5f }, CfgContext.All);
            var loaded = new Settings();
            CfgFieldUtil.LoadCfgFields(node, loaded, CfgContext.All);

            Assert.Equal(2.5f, loaded.speed);
            Assert.True(CfgParseUtil.TryParseFloat3("1.5, 2, 3", out var v));
            Assert.Equal(new float3(1.5f, 2, 3), v);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void ContextSelectsFieldsAndNameInCfgRenames()
    {
        var node = new ConfigNode();
        // Under Config, title is stored under its nameInCfg "label". The Persistent-only speed and
        // the unmarked notSaved are absent.
        CfgFieldUtil.SaveCfgFields(node, new Settings { title = "x", speed = 1f }, CfgContext.Config);

        Assert.True(node.HasValue("label"));
        Assert.False(node.HasValue("title"));
        Assert.False(node.HasValue("speed"));
        Assert.False(node.HasValue("notSaved"));
    }

    [Fact]
    public void LoadKeepsFieldsTheNodeLacks()
    {
        var node = new ConfigNode();
        node.AddValue("count", "4");
        var host = new Settings { title = "kept" };

        // The node holds only "count". The load sets count to 4 and leaves title at "kept" rather
        // than resetting it.
        Assert.True(CfgFieldUtil.TryLoadCfgFields(node, host, CfgContext.Config));
        Assert.Equal(4, host.count);
        Assert.Equal("kept", host.title);
        // A null node makes TryLoadCfgFields return false instead of throwing.
        Assert.False(CfgFieldUtil.TryLoadCfgFields(null!, host, CfgContext.Config));
    }

    private class DoubleVectors
    {
        [CfgField] public double2 pair;
        [CfgField] public double4 quad;
    }

    [Fact]
    public void SavedDouble2AndDouble4LoadBack()
    {
        var node = new ConfigNode();
        // The values include a fraction and a negative number, so the double vector text must keep
        // both.
        CfgFieldUtil.SaveCfgFields(node, new DoubleVectors { pair = new double2(1.5, -2), quad = new double4(1, 2, 3, 4.25) }, CfgContext.All);

        var loaded = new DoubleVectors();
        CfgFieldUtil.LoadCfgFields(node, loaded, CfgContext.All);

        Assert.Equal(new double2(1.5, -2), loaded.pair);
        Assert.Equal(new double4(1, 2, 3, 4.25), loaded.quad);
    }

    /// <summary>
    /// Exactly three comma-separated numbers are needed, with spaces after the commas allowed. Two
    /// numbers, four numbers or a non-number all fail, and the out value is then float3.Zero.
    /// </summary>
    [Theory]
    [InlineData("1, 2, 3", true)]
    [InlineData("1,2", false)]
    [InlineData("1,2,3,4", false)]
    [InlineData("1,x,3", false)]
    public void Float3NeedsExactlyThreeNumbers(string text, bool ok)
    {
        Assert.Equal(ok, CfgParseUtil.TryParseFloat3(text, out var v));
        Assert.Equal(ok ? new float3(1, 2, 3) : float3.Zero, v);
    }
}

public class BFNodeTests
{
    /// <summary>
    /// Init and Update log before calling base, so a parent's entry precedes its children's.
    /// Dispose calls base first, so children are logged before their parent.
    /// </summary>
    private sealed class Rec(string id, List<string> log) : BFNode
    {
        public bool removeOnDispose;

        public override void Init()
        {
            log.Add("init " + id);
            base.Init();
        }

        public override void Update(float dt)
        {
            log.Add("update " + id);
            base.Update(dt);
        }

        public override void Dispose()
        {
            base.Dispose();
            log.Add("dispose " + id);
            // Each node detaches itself while the tree is being disposed. The later test uses this
            // to check that sibling iteration survives a shrinking child list.
            if (removeOnDispose)
                this.RemoveFromNode();
        }
    }

    /// <summary>
    /// Builds root → a (a1, a2) and root → b, with children in the order added.
    /// </summary>
    private static (Rec root, List<string> log) Tree()
    {
        var log = new List<string>();
        var root = new Rec("root", log);
        var a = new Rec("a", log).SubnodeOf(root);
        new Rec("a1", log).SubnodeOf(a);
        new Rec("a2", log).SubnodeOf(a);
        new Rec("b", log).SubnodeOf(root);
        return (root, log);
    }

    [Fact]
    public void InitAndUpdateVisitParentsFirstInOrderOfAddition()
    {
        var (root, log) = Tree();
        root.Init();
        root.Update(0.1f);

        // Init and Update both go parent before children, with siblings in the order they were
        // added.
        Assert.Equal(["init root", "init a", "init a1", "init a2", "init b",
                      "update root", "update a", "update a1", "update a2", "update b"], log);
    }

    [Fact]
    public void DisposeRunsChildrenFirstInReverseOrder()
    {
        var (root, log) = Tree();
        root.Dispose();

        // Dispose reverses that: the last child first and each subtree before its parent, giving
        // b, a2, a1, a, root.
        Assert.Equal(["dispose b", "dispose a2", "dispose a1", "dispose a", "dispose root"], log);
    }

    [Fact]
    public void ChildRemovingItselfDuringDisposeDoesNotSkipSiblings()
    {
        var (root, log) = Tree();
        foreach (var n in root.RecurseNodes())
            ((Rec)n).removeOnDispose = true;

        root.Dispose();

        // All five nodes still log even though every child removes itself from its parent's list
        // mid-dispose, so no sibling is skipped.
        Assert.Equal(5, log.Count);
        Assert.Empty(root.Nodes);
    }

    [Fact]
    public void FindRootReturnsNearestAncestorOfTheType()
    {
        var (root, _) = Tree();
        var a1 = root.Nodes[0].Nodes[0];

        // FindRoot returns the nearest ancestor of the type, so a1 gets its parent a rather than
        // the top root. A node with no parent gets null.
        Assert.Same(root.Nodes[0], a1.FindRoot<BFNode>());
        Assert.Same(root, root.Nodes[1].Root);
        Assert.Null(root.FindRoot<BFNode>());
    }

    [Fact]
    public void RootOfANestedNodeIsTheTopOfTheTree()
    {
        var (root, _) = Tree();

        // Root walks to the top of the tree, past the intermediate parent a.
        Assert.Same(root, root.Nodes[0].Nodes[1].Root);
    }
}

public class VectorMathTests
{
    [Fact]
    public void InverseOfAShearUndoesIt()
    {
        // The shear has a single off-diagonal 2. Applying it and then its inverse to (3, 4, 5)
        // must return exactly (3, 4, 5).
        var shear = new double3x3(new double3(1, 2, 0), new double3(0, 1, 0), new double3(0, 0, 1));
        var v = new double3(3, 4, 5);

        Assert.Equal(v, VectorMath.Multiply(VectorMath.Inverse(shear), VectorMath.Multiply(shear, v)));
    }
}

public class FrustumTests
{
    // 90 degree field of view, square, near 1, far 101, looking down -Z.
    private static readonly Frustum frustum =
        Frustum.FromMatrix(ReverseDepthBufferUtils.CreatePerspectiveFieldOfViewReverseZ(MathF.PI / 2, 1f, 1f, 101f));

    [Theory]
    [InlineData(0, 0, -10, true)]
    [InlineData(9, -9, -10, true)]
    [InlineData(0, 0, 10, false)]    // behind the camera
    [InlineData(20, 0, -10, false)]  // right of the view
    [InlineData(0, -20, -10, false)] // below the view
    [InlineData(0, 0, -0.5, false)]  // nearer than the near plane
    public void PointInFrustum(float x, float y, float z, bool inside)
        => Assert.Equal(inside, frustum.PointInFrustum(new float3(x, y, z)));

    [Theory]
    [InlineData(2f, true)]    // reaches back into the view
    [InlineData(0.5f, false)] // wholly outside the right plane (distance 0.707)
    public void SphereOutsideIsCulledOnlyWhenWhollyBehindAPlane(float radius, bool inside)
        => Assert.Equal(inside, frustum.SphereInFrustum(new float3(11, 0, -10), radius));
}

public class InputflowTests
{
    [Fact]
    public void MouseButtonsPastTheFifthAreIgnored()
    {
        // There is no assertion. The test passes if neither call throws, and the window argument
        // is passed as null.
        Inputflow.OnMouseButtonEvt(null!, GlfwMouseButton.Button8, GlfwButtonAction.Press, GlfwModifier.None);
        Inputflow.OnMouseButtonEvt(null!, GlfwMouseButton.Button8, GlfwButtonAction.Release, GlfwModifier.None);
    }
}

public class AnimationUtilsTests
{
    [Fact]
    public void IntegratingMeasuredAngularVelocityReachesTheNextRotation()
    {
        // A 0.3 rad turn about X on top of a turn about Y, over 0.1 s.
        var prev = floatQuat.CreateFromAxisAngle(float3.UnitY, 0.5f);
        var next = floatQuat.CreateFromAxisAngle(float3.UnitX, 0.3f) * prev;

        // The 0.3 rad turn over 0.1 s gives 3 rad/s, expected along X as (3, 0, 0).
        var velocity = RenderCore.Animation.AnimationUtils.QuatDiffAngularVelocity(prev, next, 0.1f);
        var reached = RenderCore.Animation.AnimationUtils.QuatIntegrateAngularVelocity(prev, velocity, 0.1f);

        Assert.True(float3.Distance(new float3(3f, 0f, 0f), velocity) < 1e-3f, $"velocity {velocity}");
        // The absolute dot product is compared because q and −q give the same rotation.
        Assert.True(MathF.Abs(floatQuat.Dot(next, reached)) > 0.99999f, $"reached {reached}, next {next}");
    }

    [Fact]
    public void SamplingAnAnimationBuiltInCodeReadsItsOwnKeyframes()
    {
        // Only keyframe times are set, with no joint data. Sampling time 0.5 lies between
        // keyframes 0 and 1, so tS = (0.5 − 0) / (1 − 0) = 0.5.
        var anim = new Valdetor.Rendering.SkeletalAnimation("wave") { keyframeTimes = [0f, 1f, 2f] };

        var sample = new Valdetor.Rendering.AnimationClip().Init(anim, 0f).FindSampleTime(0.5f);

        Assert.Equal((0, 1, 0.5f), (sample.keyframeAidx, sample.keyframeBidx, sample.tS));
    }

    [Fact]
    public void WeightedAverageRotationLeansToTheHeavierSample()
    {
        // 40% no rotation, 60% a 170 degree turn about X: the dominant eigenvector is near 151 degrees about X.
        var turn = floatQuat.CreateFromAxisAngle(float3.UnitX, 170f * MathF.PI / 180f);
        var outTransforms = new RenderCore.Animation.TransformTRS[1];
        // Each sample array holds one joint's transform. Sample 0 has weight 0.4 and sample 1 has
        // weight 0.6.
        var samples = new[] { new[] { new RenderCore.Animation.TransformTRS { Rotation = floatQuat.Identity } }, new[] { new RenderCore.Animation.TransformTRS { Rotation = turn } } };

        RenderCore.Animation.AnimationUtils.weighted_average_rotations(outTransforms, new float4x4[1], samples, new[] { 0.4f, 0.6f });

        var r = outTransforms[0].Rotation;
        // About 151 degrees around X gives a half-angle near 75.7 degrees: sin ≈ 0.969 for X and
        // cos ≈ 0.247 for W.
        Assert.True(MathF.Abs(r.X - 0.969f) < 2e-3f && MathF.Abs(r.W - 0.247f) < 2e-3f, $"average {r}");
    }
}

public class SkinnedModelTests
{
    [Fact]
    public void ResyncReachesAMeshBelowANodeWithoutOne()
    {
        var model = new SkinnedModel("model");
        var top = new SkinnedModel.Node("top", model);
        top.SetParent(model.trf);
        // The mesh sits on child, under top, which has none. Resync is expected to reach a mesh
        // through a meshless node.
        var child = new SkinnedModel.Node("child", model) { skinnedMesh = new SkinnedMesh("mesh") };
        child.SetParent(top);
        child.SetL2P(float4x4.CreateTranslation(1, 2, 3));

        model.ForceResyncMeshes();

        // After resync, the mesh carries the child's local-to-world transform, which includes the
        // (1, 2, 3) translation.
        Assert.Equal(child.l2w, child.skinnedMesh.mesh.l2w);
    }
}
