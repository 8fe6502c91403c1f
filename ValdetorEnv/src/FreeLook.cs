/*
 * Flies the view camera with smoothing. Init takes the view transform, moves it to the home pose
 * and sets the target pose to match. Each EarlyUpdate moves a target position and rotation from
 * right-drag mouse look, roll keys and movement keys. It then pulls the real transform part of the
 * way toward that target. While disabled, input is ignored and the synced flag is cleared, so
 * enabling again rebases the target on the current pose instead of snapping back. Scrolling with a
 * modifier key zooms the field of view.
 */
using Ellatix.GlfwApi;

namespace ValdetorEnv;

using Ellatix.Numerics;
using Valdetor.Gui;
using static Valdetor.BVR;

public class FreeLook : SubNode<BFNode>
{
    public GlfwKey MoveForward = GlfwKey.W;
    public GlfwKey MoveBackward = GlfwKey.S;
    public GlfwKey MoveLeft = GlfwKey.A;
    public GlfwKey MoveRight = GlfwKey.D;
    public GlfwKey FloatUp = GlfwKey.Space;
    public GlfwKey FloatDown = GlfwKey.LeftControl;
    public GlfwKey RollLeft = GlfwKey.Q;
    public GlfwKey RollRight = GlfwKey.E;
    public GlfwKey Slow = GlfwKey.LeftShift;
    public GlfwKey Reset = GlfwKey.R;
    public GlfwKey FovZoomModifier = GlfwKey.LeftAlt;

    public float3 homePos = new(0f, 4f, 12f);
    /// <summary>
    /// Home pose used by Init and by the Reset key: a rotation of -0.3 radians about X at (0, 4,
    /// 12).
    /// </summary>
    public floatQuat homeRot = floatQuat.CreateFromAxisAngle(float3.UnitX, -0.3f);

    public float moveSpeed = 10f;
    public float rotationSpeed = 1f;
    /// <summary>
    /// Speed gains this much per unit of height above zero: at height 4, 10 + 4 × 0.5 = 12.
    /// </summary>
    public float moveSpeedGainByAltitude = 0.5f;

    /// <summary>
    /// Multiplied by dt to give the fraction of the remaining gap closed per frame: at dt = 1/60,
    /// 22/60 ≈ 0.37.
    /// </summary>
    public float sharpnessLin = 22f;
    public float sharpnessRot = 22f;

    public bool enabled;

    public FreeLook(bool enabled)
    {
        name = nameof(FreeLook);
        this.enabled = enabled;
    }

    public override void Init()
    {
        base.Init();
        trf = View.GetTransform();
        trf.SetLocalPosRot(homePos, homeRot);

        // Set target positions to current position
        endPos = trf.GetLocalPosition();
        endRot = trf.GetLocalRotationQuat();

        Window.OnScroll += (w, offset) => OnScroll(offset);
    }

    /// <summary>
    /// Null means there is no previous cursor sample, so the first frame of a drag yields zero
    /// offset instead of a jump.
    /// </summary>
    private float2? crsLast;
    public Transform trf;
    private float3 endPos;
    private floatQuat endRot;

    public override void EarlyUpdate(float dt)
    {
        base.EarlyUpdate(dt);

        if (!enabled)
        {
            // Clearing synced makes the next enabled frame call ResetLerp, so targets start from
            // wherever the transform is then.
            synced = false;
            return;
        }

        if (!synced)
        {
            ResetLerp();
            synced = true;
        }

        if (Inputflow.GetMouseButton(GlfwMouseButton.Right))
        {
            (double x, double y) = Window.CursorPos;
            var crsNow = new float2((float)x, (float)y);

            // Offset is last minus now, so moving the cursor right gives a negative X and turns
            // the view the other way.
            var crsOffset = crsLast is null ? float2.Zero : crsLast.Value - crsNow;
            crsLast = crsNow;

            // Yaw is about world Y. Pitch about X is conjugated by endRot, so it turns about the
            // camera's current right axis. The product is then applied on the left of endRot.
            var newRot = floatQuat.CreateFromAxisAngle(float3.UnitY, crsOffset.X * rotationSpeed * dt) * endRot *
                         floatQuat.CreateFromAxisAngle(float3.UnitX, crsOffset.Y * rotationSpeed * dt) * endRot.Inverse();
            endRot = (newRot.Normalized() * endRot).Normalized();
        }
        else
        {
            crsLast = null;
        }

        if (Inputflow.GetKeyAction(RollLeft) == GlfwKeyAction.Down)
        {
            // Multiplying on the right rolls about the camera's own Z axis.
            endRot = (endRot * floatQuat.CreateFromAxisAngle(float3.UnitZ, rotationSpeed * dt)).Normalized();
        }

        if (Inputflow.GetKeyAction(RollRight) == GlfwKeyAction.Down)
        {
            endRot = (endRot * floatQuat.CreateFromAxisAngle(float3.UnitZ, -rotationSpeed * dt)).Normalized();
        }

        float3 forward = endRot * -float3.UnitZ;
        // Projecting onto the horizontal plane keeps forward and backward keys from changing
        // height.
        float3 forwardProjected = VectorMath.ProjectOnPlane(forward, float3.UnitY).Normalized();
        float3 right = endRot * float3.UnitX;

        // Height comes from the Y of the world matrix's translation row, clamped below at 0 so
        // flying underground gives no extra speed.
        float speed = (float)(moveSpeed +
            Mathflow.LBound(trf.l2w.W.Y, 0d) * moveSpeedGainByAltitude);
        // Slow scales the speed by 0.2, for example 12 becomes 2.4.
        if (Inputflow.GetKeyAction(Slow) == GlfwKeyAction.Down) speed *= 0.2f;

        if (Inputflow.GetKeyAction(MoveForward) == GlfwKeyAction.Down)
        {
            endPos += forwardProjected * speed * dt;
        }

        if (Inputflow.GetKeyAction(MoveBackward) == GlfwKeyAction.Down)
        {
            endPos -= forwardProjected * speed * dt;
        }

        if (Inputflow.GetKeyAction(MoveRight) == GlfwKeyAction.Down)
        {
            endPos += right * speed * dt;
        }

        if (Inputflow.GetKeyAction(MoveLeft) == GlfwKeyAction.Down)
        {
            endPos -= right * speed * dt;
        }

        if (Inputflow.GetKeyAction(FloatUp) == GlfwKeyAction.Down)
        {
            endPos += float3.UnitY * speed * dt;
        }

        if (Inputflow.GetKeyAction(FloatDown) == GlfwKeyAction.Down)
        {
            endPos -= float3.UnitY * speed * dt;
        }

        if (Inputflow.GetKeyAction(Reset) == GlfwKeyAction.Down)
        {
            // Only the targets jump home; the transform glides there through the interpolation
            // below.
            endPos = homePos;
            endRot = homeRot;

            crsLast = null;
        }

        trf.SetLocalPosRot(
            float3.Lerp(trf.GetLocalPosition(), endPos, sharpnessLin * dt),
            floatQuat.Slerp(trf.GetLocalRotationQuat(), endRot, sharpnessRot * dt).Normalized()
        );
    }

    public void ResetLerp()
    {
        endPos = trf.GetLocalPosition();
        endRot = trf.GetLocalRotationQuat();
        crsLast = null;
    }
    private bool synced;
    
    public void OnScroll(double2 xyoffset)
    {
        if (!enabled) return;
        // Scrolls over an ImGui window are left to the UI.
        if (ImGuiEx.IsAnyUIHovered()) return;
        Camera camera = View.GetCamera();

        if (Inputflow.GetKeyAction(FovZoomModifier) == GlfwKeyAction.Down)
        {
            // Scrolling up narrows the FOV by 10%, and any other offset widens it by 10%. The
            // steps are not inverses: 60 × 0.9 × 1.1 = 59.4.
            if (xyoffset.Y > 0)
            {
                camera.SetFov(camera.Fov * 0.9f);
            }
            else
            {
                camera.SetFov(camera.Fov * 1.1f);
            }
        }
    }
}
