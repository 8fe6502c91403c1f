using System;
using System.Runtime.CompilerServices;
using Ellatix.Collections;
using Ellatix.Numerics;

namespace RenderCore.Animation;

/// <summary>
/// Stateless smoothing, two-bone IK, quaternion exp/log and pose-blending helpers. Every method is
/// pure except those taking ref arguments, which update state in place.
/// </summary>
public static class AnimationUtils {
	
	/// <summary>
	/// Performs exponential damping on the float/angle toward target.
	/// </summary>
	/// <param name="x">The current value- the result will be moved toward g by this value.</param>
	/// <param name="g">The destination value to move to.</param>
	/// <param name="halfLife">The time for the value to close halfway the distance between itself and g.</param>
	/// <param name="dt">Delta time- what fraction of time the calculation should represent</param>
	/// <param name="eps">A small adjustment value to prevent division by zero, should be left at default value.</param>
	/// <returns>A value which has moved closer to g.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float DampingExact(float x, float g, float halfLife, float dt, float eps = 1e-5f) {
	    // 0.69314718 is ln 2, so the lerp factor is 1 - 0.5^(dt/halfLife). When dt equals
	    // halfLife, FastNegativeExp(0.693) ≈ 0.4996, so the value closes about half the gap.
	    return float.Lerp(x, g, 1 - FastNegativeExp((0.69314718f * dt) / (halfLife + eps)));
    }


	/// <summary>
	/// Perform exponential spring-damper toward target.
	/// </summary>
	/// <param name="current">The current value- will be moved toward target.</param>
	/// <param name="velocity">The velocity of the current value.</param>
	/// <param name="target">The target the value should move toward.</param>
	/// <param name="targetVelocity">The velocity of the target. This chases the target effectively, somewhat predicting where it will move toward.</param>
	/// <param name="frequency">Serves as an upper limit to the smoothing, making sure it doesn't undergo higher frequency fluctuations than this value in hertz.</param>
	/// <param name="halflife">The smoothing value of the interpolation- the time for the distance to close to half.</param>
	/// <param name="dt">Delta time- what fraction of time the calculation represents</param>
	/// <param name="eps">A small adjustment value to prevent division by zero, should be left at default value.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void SpringDamperExact(ref float current, ref float velocity, float target, float targetVelocity, float frequency, float halflife, float dt, float eps = 1e-5f) {
	    var g = target;
	    var v = targetVelocity;
	    // Stiffness is (2π·frequency)²; damping comes from the halflife, so the caller never
	    // passes raw spring constants.
	    var js = FrequencyToStiffness(frequency);
	    var jd = HalflifeToDamping(halflife, 1e-5f);
	    
	    // Shifts the rest point by damping·v/stiffness so the spring settles while matching the
	    // target's velocity, not just its position.
	    float h = g + jd * v / (js + eps);
	    // y is the decay rate, half the damping; every branch decays by e^(-y·dt).
	    float y = jd / 2f;

	    // The branch is chosen by the sign of stiffness - damping²/4. A near-zero value counts as
	    // critical so the other branches never divide by a vanishing w or root difference.
	    if (float.Abs(js - jd*jd/4f) < eps) { // Critically Damped
		    float j0 = current - h;
		    float j1 = velocity + j0 * y;
		    float eydt = FastNegativeExp(y * dt);

		    current = j0 * eydt + dt * j1 * eydt + h;
		    velocity = -y * j0 * eydt - y * dt * j1 * eydt + j1 * eydt;

	    } else if (js - jd*jd/4f > 0) { // Under Damped
		    // w is the angular frequency of the oscillation left after damping.
		    float w = float.Sqrt(js - jd*jd/4f);
		    // Amplitude of the oscillation, from the current offset and velocity. eps keeps the
		    // division finite when w is tiny.
		    float j = float.Sqrt(Square(velocity + y * (current - h)) / (w*w + eps) + Square(current - h));
		    // Phase of the oscillation. eps keeps the denominator non-zero when current already
		    // equals h.
		    float p = float.Atan((velocity + (current - h) * y) / (-(current - h) * w + eps));

		    // Atan only returns angles in (-π/2, π/2), which loses the quadrant. The amplitude
		    // takes the sign of the displacement to restore it.
		    j = (current - h) > 0f ? j : -j;
		    
		    float eydt = FastNegativeExp(y * dt);

		    current = j * eydt * float.Cos(w * dt + p) + h;
		    velocity = -y * j * eydt * float.Cos(w * dt + p) - w * j * eydt * float.Sin(w * dt + p);

	    } else if (js - jd*jd/4f < 0) { // Over Damped
		    // Over-damped motion is the sum of two real decays; these are the two roots of the
		    // characteristic equation.
		    float y0s = (jd + float.Sqrt(jd*jd - 4*js)) / 2f;
		    float y1s = (jd - float.Sqrt(jd*jd - 4*js)) / 2f;
		    // The two coefficients are solved so the result starts at the current position with
		    // the current velocity.
		    float j1s = (h*y0s - current*y0s - velocity) / (y1s - y0s);
		    float j0s = (current - j1s - h);
		    
		    float y0dt = FastNegativeExp(y0s*dt);
		    float y1dt = FastNegativeExp(y1s*dt);

		    current = j0s*y0dt + j1s*y1dt + h;
		    velocity = -y0s*j0s*y0dt - y1s*j1s*y1dt;
	    }
    }

	/// <summary>
	/// Perform simple exponential spring-damper toward target. Easier in calculation than the complex version.
	/// </summary>
	/// <param name="current">The current value- will be moved toward target.</param>
	/// <param name="velocity">The velocity of the current value.</param>
	/// <param name="target">The target the value should move toward.</param>
	/// <param name="halflife">The smoothing value of the interpolation- the time for the distance to close to half.</param>
	/// <param name="dt">Delta time- what fraction of time the calculation represents</param>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SimpleSpringDamperExact(ref float current, ref float velocity, in float target, float halflife, float dt) {
		// Critically damped special case with no stiffness term. With halflife 1, y ≈ 1.386.
		float y = HalflifeToDamping(halflife, 1e-5f) / 2;
		float j0 = current - target;
		float j1 = velocity + j0 * y;
		float eydt = FastNegativeExp(y * dt);

		// Closed-form step, so results do not depend on how dt is split across frames, apart from
		// the FastNegativeExp approximation.
		current = eydt * (j0 + j1 * dt) + target;
		velocity = eydt * (velocity - j1 * y * dt);
	}

	/// <summary>
	/// Runs a simple spring damper twice in series for a more nuanced interpolation. Even easier in calculation than the complex version.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void DoubleSpringDamperExact(ref float current, ref float velocity, ref float current2, ref float velocity2,
		in float target, float halflife, float dt) {
		// Each stage gets half the halflife, so the two in series take roughly the requested
		// overall time.
		float halflifeHalved = 0.5f * halflife;
		
		// The inner stage must update first: current then chases this frame's current2. Swapping
		// the calls would make it trail by a frame.
		SimpleSpringDamperExact(ref current2, ref velocity2, in target, halflifeHalved, dt);
		SimpleSpringDamperExact(ref current, ref velocity, in current2, halflifeHalved, dt);
	}
	

	/// <summary>
	/// Fast algorithm that mimics exponent formula.
	/// </summary>
	/// <param name="x">The value to process in the exponent formula.</param>
	/// <returns>The processed float.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private static float FastNegativeExp(float x) {
		// Rational approximation of e^-x for x ≥ 0; x = 0 gives exactly 1, so a zero dt changes
		// nothing. At x = 1 it gives 1/2.715 ≈ 0.368 against e^-1 ≈ 0.368.
		return 1f / (1f + x + 0.48f * x*x + 0.235f * x*x*x);
	}

	/// <summary>
	/// Converts the half-life value to a damping value for linear algorithms- that is, the amount of drag the damping applies.
	/// </summary>
	/// <param name="halflife">Time to reach the halfway target.</param>
	/// <param name="eps">A small adjustment value to prevent division by zero, should be left at default value.</param>
	/// <returns>The damping value of drag.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private static float HalflifeToDamping(float halflife, float eps = 1e-5f) {
		// 2.7725887 is 4·ln 2. With halflife 1 the damping is ≈ 2.77, and half of it, ≈ 1.386, is
		// the decay rate.
		return 2.7725887f/(halflife + eps);
	}

	/// <summary>
	/// Converts the damping value to a half-life value for linear algorithms- that is, the time needed to reach the halfway/chase target.
	/// </summary>
	/// <param name="damping">The damping value (drag).</param>
	/// <param name="eps">A small adjustment value to prevent division by zero, should be left at default value.</param>
	/// <returns>The half-life value needed to reach the chase target, in seconds.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private static float DampingToHalflife(float damping, float eps = 1e-5f) {
		// The same constant works both ways because damping and halflife are reciprocal through
		// it.
		return 2.7725887f/(damping + eps);
	}

	
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private static float Square(float x) => x * x;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private static float FrequencyToStiffness(float frequency) => Square(6.2831855f * frequency);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private static float StiffnessToFrequency(float stiffness) => float.Sqrt(stiffness) / 6.2831855f;

	#region VectorFunctions

	/// <summary>
	/// Performs exponential damping on the float/angle toward target.
	/// </summary>
	/// <param name="current">The xyz values of the current positions/angles- the result will be moved toward target by this value.</param>
	/// <param name="target">The destination xyz values to move to.</param>
	/// <param name="halfLife">The time for the value to close halfway the distance between itself and target.</param>
	/// <param name="dt">Delta time- what fraction of time the calculation should represent</param>
	/// <param name="eps">A small adjustment value to prevent division by zero, should be left at default value.</param>
	/// <returns>A vector which has moved closer to target.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float3 DampingExact(float3 current, float3 target, float halfLife, float dt, float eps = 1e-5f) {
		// Each axis is damped independently with the same halflife.
		return new float3(
			AnimationUtils.DampingExact(current.X, target.X, halfLife, dt, eps),
			AnimationUtils.DampingExact(current.Y, target.Y, halfLife, dt, eps),
			AnimationUtils.DampingExact(current.Z, target.Z, halfLife, dt, eps)
		);
	}

	
	/// <summary>
	/// Perform exponential spring-damper toward target.
	/// </summary>
	/// <param name="current">The current xyz values of the current position/angle- will be moved toward target.</param>
	/// <param name="velocity">The velocity of the current value.</param>
	/// <param name="target">The target xyz values the value should move toward.</param>
	/// <param name="targetVelocity">The velocity of the target. This chases the target effectively, somewhat predicting where it will move toward.</param>
	/// <param name="frequency">Serves as an upper limit to the smoothing, making sure it doesn't undergo higher frequency fluctuations than this value in hertz.</param>
	/// <param name="halfLife">The smoothing value of the interpolation- the time for the distance to close to half.</param>
	/// <param name="dt">Delta time- what fraction of time the calculation represents</param>
	/// <param name="eps">A small adjustment value to prevent division by zero, should be left at default value.</param>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SpringDamperExact(ref float3 current, ref float3 velocity, float3 target, float3 targetVelocity, float frequency, float halfLife, float dt, float eps = 1e-5f) {
		// Axes are solved separately, sharing frequency and halflife, so there is no coupling
		// between components.
		AnimationUtils.SpringDamperExact(ref current.X, ref velocity.X, target.X, targetVelocity.X, frequency, halfLife, dt, eps);
		AnimationUtils.SpringDamperExact(ref current.Y, ref velocity.Y, target.Y, targetVelocity.Y, frequency, halfLife, dt, eps);
		AnimationUtils.SpringDamperExact(ref current.Z, ref velocity.Z, target.Z, targetVelocity.Z, frequency, halfLife, dt, eps);
	}


	/// <summary>
	/// Calculates an approximate position for a middle bone (such as a knee or elbow) used for animation IK- using the lengths of each bone and a pole vector hinting at the direction the joint should pull in.
	/// </summary>
	/// <param name="direction">The vector from the start position to the end position; together with the pole it determines the bend plane.</param>
	/// <param name="lengthA">Length of the first segment (start to midpoint, such as hips to knee).</param>
	/// <param name="lengthB">Length of the second segment (midpoint to end, such as knee to foot).</param>
	/// <param name="pole">A reference position which tells the IK where to pull the midpoint (such as pointing outward the knee).</param>
	/// <returns>The position of the midpoint bone, relative to the start position.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float3 SolveIkTwoBone(float3 direction, float lengthA, float lengthB, float3 pole) {
		// Foot of the mid joint on the start-to-end line, at a fraction 0.5 + 0.5·(a² - b²)/|d|²
		// along direction. With a == b it is the midpoint of the segment.
		float3 E = direction * (0.5f + 0.5f * (lengthA*lengthA - lengthB*lengthB) / float3.Dot(direction, direction));
		// Squared distance of the mid joint from that line: a² minus the squared length of the
		// projection. With |d| = 2 and a = b = √2 this gives h = 2 - 1 = 1.
		float h = lengthA*lengthA - float3.Dot(E, E);
		// When the end is out of reach, h goes negative. Clamping to zero keeps sqrt from
		// returning NaN and leaves the mid joint on the line.
		h = float.Max(h, 0f);

		// The offset runs along the part of pole perpendicular to direction. If pole is parallel
		// to direction, that part is zero and no offset is added.
		float3 dir = float3.NormalizeOrZero(float3.Cross(float3.Cross(direction, pole), direction));
		E += float.Sqrt(h) * dir;

		return E;
	}
	/// <summary>
	/// Calculates a world-space position for the midpoint (elbow/knee) in a 2-bone rig, given the start and end joint positions, segment lengths, and a pole vector hinting which direction the midpoint should bend toward.
	/// </summary>
	/// <param name="start">World position of the root joint (e.g. shoulder, hip).</param>
	/// <param name="end">World position of the tip/foot/wrist (where the IK target lands).</param>
	/// <param name="lengthA">Length of the first bone (start -> mid).</param>
	/// <param name="lengthB">Length of the second bone (mid -> end).</param>
	/// <param name="pole">World-space reference that defines which side the elbow/knee should bulge toward.</param>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float3 SolveIkTwoBone(float3 start, float3 end, float lengthA, float lengthB, float3 pole) {
		return start + SolveIkTwoBone(end - start, lengthA, lengthB, pole);
	}


	/// <summary>
	/// Helper to convert an "exponential map" representation into a quaternion.
	/// exp_map(v)
	/// </summary>
	/// <param name="v">Expects a scaled axis angle (e.g. result of ScaledAngleAxis applied to a quaternion)</param>
	/// <param name="eps">A small adjustment value to prevent division by zero, should be left at default value.</param>
	/// <returns>A quaternion.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static floatQuat QuatExponent(float3 v, float eps = 1e-8f) {
		float m = v.Length();
		// Near zero, sin(m)/m ≈ 1, so v is used directly with W = 1 and normalized rather than
		// dividing by a tiny m.
		if (m < eps) return floatQuat.NormalizeOrZero(new floatQuat(v.X, v.Y, v.Z, 1f));
		float cr = float.Cos(m);
		// Produces a rotation by 2m about v. QuatFromScaledAxisAngle halves its input for that
		// reason.
		float sm = float.Sin(m) / m;
		return new floatQuat(sm * v.X, sm * v.Y, sm * v.Z, cr);
	}

	/// <summary>
	/// Helper to convert "exponential map" quaternion representation back into scaled axis angle representation.
	/// log_map(q)
	/// </summary>
	/// <param name="q">A quaternion.</param>
	/// <param name="eps">A small adjustment value to prevent division by zero, should be left at default value.</param>
	/// <returns>A scaled axis angle.</returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float3 QuatLog(floatQuat q, float eps = 1e-8f) {
		float m = new float3(q.X, q.Y, q.Z).Length();
		// A near-zero m returns the vector part unchanged to avoid dividing by m.
		if (m < eps) return new float3(q.X, q.Y, q.Z);
		float sm = float.Atan2(m, q.W);
		return sm * (new float3(q.X, q.Y, q.Z) / m);
	}

	/// <summary>
	/// Quaternions q and -q represent the same orientation, but the math rotates
	/// start to target along the SHORT arc, which requires taking the dot product of -q with start i.e. -(W * W + Z * Z).
	/// That's negative whenever q was stored in the flipped form (W &lt; 0)
	/// [Used when calculating the offset vector "difference" between quaternion as scaled axis angle]
	/// eg - scaled_angle_axis = 2.0f * quat_log(abs(quat_inv_mul(a, b)), eps)
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static floatQuat QuatAbs(floatQuat x) => (x.W < 0.0f) ? -x : x;

	/// <summary>
	/// Helper Function from FABRIK - runs the exponential map quaternion function after dividing a scaled axis of the input float3 by 2.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static floatQuat QuatFromScaledAxisAngle(float3 aa, float eps = 1e-8f) => QuatExponent(aa/2f, eps);
	
	/// <summary>
	/// Quat to scaled angle axis which most quat functions use. Helper from FABRIK algorithm.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float3 QuatToScaledAxisAngle(floatQuat q, float eps = 1e-8f) => 2f * QuatLog(q, eps);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float3 QuatDiffAngularVelocity(floatQuat prev, floatQuat next, float dt, float eps = 1e-8f) {
		// Relative rotation from prev to next, forced onto the short arc. Dividing the scaled
		// axis-angle by dt gives radians per second.
		floatQuat ab = QuatAbs(next * floatQuat.Inverse(prev));
		return QuatToScaledAxisAngle(ab, eps) / dt;
	}
	/// <summary>
	/// Apply the given angular velocity to the provided quaternion, via angle axis and exponential map.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static floatQuat QuatIntegrateAngularVelocity(floatQuat prev, float3 velocity, float dt, float eps = 1e-8f) {
		return QuatFromScaledAxisAngle(velocity*dt, eps) * prev;
	}
	
	/// <summary>
	/// Perform simple exponential spring-damper toward target for quaternions. Easier in calculation than the complex version.
	/// </summary>
	/// <param name="current">The current value- will be moved toward target.</param>
	/// <param name="velocity">The velocity of the current value.</param>
	/// <param name="target">The target the value should move toward.</param>
	/// <param name="halflife">The smoothing value of the interpolation- the time for the distance to close to half.</param>
	/// <param name="dt">Delta time- what fraction of time the calculation represents</param>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SimpleSpringDamperExact(ref floatQuat current, ref float3 velocity, in floatQuat target, float halflife, float dt) {
		float y = HalflifeToDamping(halflife, 1e-5f) / 2f;
		// Displacement is the rotation from target to current as a scaled axis-angle. That is why
		// line 312 multiplies target on the left.
		float3 j0 = QuatToScaledAxisAngle(QuatAbs(floatQuat.Inverse(target) * current));
		float3 j1 = velocity + j0 * y;
		float eydt = FastNegativeExp(y * dt);

		current = target * QuatFromScaledAxisAngle(eydt * (j0 + j1 * dt));
		velocity = eydt * (velocity - j1 * y * dt);
	}
	

	#endregion

#region MatrixFunctions
/// <summary>
/// Power iteration. The eigenvalue estimate is the Rayleigh quotient v·(M·v) / v·v. It stops
/// when that estimate changes by less than eps, or after the iteration count.
/// </summary>
public static float4 mat4_svd_dominant_eigen(float4x4 matrix, float4 v0, int iterations, float eps) {
	float4 v = v0;
	float vdm = float4.Dot(v, float4x4.Transform(matrix, v)) / float4.Dot(v, v);
	// A non-finite first estimate (zero or NaN v0) returns v0 without iterating.
	if (!float.IsFinite(vdm)) return v;

	for (var i = 0; i < iterations; i++) {
		float4 v1 = float4.Normalize(float4x4.Transform(matrix, v));
		float v1d = float4.Dot(v1, float4x4.Transform(matrix, v1)) / float4.Dot(v1, v1);
		if (float.Abs(vdm - v1d) < eps) break;
		v = v1;
		vdm = v1d;
	}

	return v;
}
#endregion
	
	
	
	
	/* MISC */

	public static float4 TransposedTransform(in float4x4 matrix, in float4 vector) {
		// Each output component dots vector with the same-index component of rows X..W, i.e. it
		// applies the transpose of the matrix.
		float4 outVector = new float4();
		outVector.X = float4.Dot(new float4(matrix.X.X, matrix.Y.X, matrix.Z.X, matrix.W.X), vector);
		outVector.Y = float4.Dot(new float4(matrix.X.Y, matrix.Y.Y, matrix.Z.Y, matrix.W.Y), vector);
		outVector.Z = float4.Dot(new float4(matrix.X.Z, matrix.Y.Z, matrix.Z.Z, matrix.W.Z), vector);
		outVector.W = float4.Dot(new float4(matrix.X.W, matrix.Y.W, matrix.Z.W, matrix.W.W), vector);

		return outVector;
	}
	
	/// <summary>
	/// Pose i uses blendWeights[i]. Weights are applied as given, so they must sum to 1 for a true
	/// average. Each sample list must be no longer than outTransforms.
	/// </summary>
	public static void weighted_average_positions(Span<TransformTRS> outTransforms, NativeList<TransformTRS>[] animSamples, Span<float> blendWeights) {
		for (var i = 0; i < outTransforms.Length; i++) outTransforms[i].Translation = float3.Zero;

		for (var i = 0; i < blendWeights.Length; i++) {
			var samples = animSamples[i].AsSpan();
			for (var j = 0; j < samples.Length; j++)
				outTransforms[j].Translation += blendWeights[i] * samples[j].Translation;
		}
	}

	public static void weighted_average_rotations_ref(
		Span<TransformTRS> outTransforms,
		Span<TransformTRS> reference_rotations,
		Span<TransformTRS> animSamples,
		Span<float> blendWeights) {
		for (var i = 0; i < outTransforms.Length; i++) outTransforms[i].Rotation = floatQuat.Zero;

		for (var i = 0; i < blendWeights.Length; i++) {
			// animSamples is flat: pose i holds bones i·n .. i·n+n-1. With 3 bones, pose 2 starts
			// at index 6.
			var samples = animSamples.Slice(i * outTransforms.Length, outTransforms.Length);
			for (var j = 0; j < samples.Length; j++) {
				floatQuat sampRot = samples[j].Rotation;
				// Rotations are summed relative to the reference and flipped onto one hemisphere,
				// so q and -q do not cancel each other.
				outTransforms[j].Rotation += QuatAbs(floatQuat.Inverse(reference_rotations[j].Rotation) * sampRot) * blendWeights[i];
			}
		}

		for (var i = 0; i < outTransforms.Length; i++)
			outTransforms[i].Rotation = QuatAbs(reference_rotations[i].Rotation * floatQuat.NormalizeOrZero(outTransforms[i].Rotation));
	}
	

	public static void weighted_average_rotations(
		Span<TransformTRS> outTransforms,
		Span<float4x4> accumRotations,
		Span<TransformTRS[]> animSamples,
		Span<float> blendWeights) {
		for (var i = 0; i < outTransforms.Length; i++) outTransforms[i].Rotation = floatQuat.Zero;

		for (var i = 0; i < animSamples.Length; i++) {
			var samples = animSamples[i].AsSpan().Slice(0, outTransforms.Length);
			for (var j = 0; j < samples.Length; j++) {
				floatQuat sampRot = samples[j].Rotation;
				// Adds the weighted outer product q·qᵀ, which is identical for q and -q.
				// accumRotations is only added to, so it must hold the intended starting sums on
				// entry.
				accumRotations[j] += new float4x4(
					sampRot.X*sampRot.X, sampRot.X*sampRot.Y, sampRot.X*sampRot.Z, sampRot.X*sampRot.W,
					sampRot.Y*sampRot.X, sampRot.Y*sampRot.Y, sampRot.Y*sampRot.Z, sampRot.Y*sampRot.W,
					sampRot.Z*sampRot.X, sampRot.Z*sampRot.Y, sampRot.Z*sampRot.Z, sampRot.Z*sampRot.W,
					sampRot.W*sampRot.X, sampRot.W*sampRot.Y, sampRot.W*sampRot.Z, sampRot.W*sampRot.W) * blendWeights[i];
			}
		}

		for (var i = 0; i < outTransforms.Length; i++) {
			var eigin = new float4(0f, 0f, 0f, 1f);
			var eigenvector = mat4_svd_dominant_eigen(accumRotations[i], eigin, 64, 1e-8f);
			var finvec = float4.NormalizeOrZero(TransposedTransform(in accumRotations[i], in eigenvector));
			var finalQuat = QuatAbs(new floatQuat(finvec.X, finvec.Y, finvec.Z, finvec.W));

			outTransforms[i].Rotation = finalQuat;
		}
	}
}
