/*
 * Turns the XML form of a transform into a double4x4 held in Value. OnDataLoad first lets each
 * child vector load, then builds the matrix either from explicit rows or from translation,
 * rotation and scale parts. Value is only correct after OnDataLoad has run. IsValid checks the
 * same inputs, using the same rule about when rows are present.
 */
using System.Xml.Serialization;
using Ellatix.Numerics;

namespace ModLibrary.Valdetor;

public class TransformValue : IModValue
{
    [XmlElement("R0")] public Vector4Value? Row0;
    [XmlElement("R1")] public Vector4Value? Row1;
    [XmlElement("R2")] public Vector4Value? Row2;
    [XmlElement("R3")] public Vector4Value? Row3;

    [XmlElement("Translation")] public Vector3Value? Translation;
    [XmlElement("Rotation")] public Vector4Value? Rotation;
    [XmlElement("RotationEuler")] public Vector3Value? RotationEuler;
    [XmlElement("PYRDegrees")] public Vector3Value? PYRDegrees;
    [XmlElement("Scale")] public Vector3Value? Scale;
    
    [XmlIgnore]
    public double4x4 Value;

    /// <summary>
    /// Value starts as the identity, so a transform that was never loaded still works as a no-op.
    /// </summary>
    public TransformValue()
    {
        Value = double4x4.Identity;
    }

    public void OnDataLoad(Mod mod)
    {
        Row0?.OnDataLoad(mod);
        Row1?.OnDataLoad(mod);
        Row2?.OnDataLoad(mod);
        Row3?.OnDataLoad(mod);
        Translation?.OnDataLoad(mod);
        Rotation?.OnDataLoad(mod);
        RotationEuler?.OnDataLoad(mod);
        PYRDegrees?.OnDataLoad(mod);
        Scale?.OnDataLoad(mod);

        // If any one row is given, the matrix comes from rows alone. A missing row falls back to
        // the matching identity row, so giving only R1 changes only Y.
        if (HasMatrixRows())
        {
            Value = new double4x4
            {
                X = Row0 != null ? (double4)Row0 : double4.UnitX,
                Y = Row1 != null ? (double4)Row1 : double4.UnitY,
                Z = Row2 != null ? (double4)Row2 : double4.UnitZ,
                W = Row3 != null ? (double4)Row3 : double4.UnitW
            };
            // This return skips the part-based path, so Translation, Rotation and Scale are
            // ignored whenever a row exists.
            return;
        }

        double3 translation = Translation != null ? (double3)Translation : double3.Zero;
        // The rotation sources are tried in order: quaternion, then RotationEuler in radians, then
        // PYRDegrees. In both Euler forms Y is yaw, X is pitch and Z is roll.
        doubleQuat rotation =
                Rotation != null
                    ? new doubleQuat(Rotation.X, Rotation.Y, Rotation.Z, Rotation.W)
                    : RotationEuler != null
                        ? doubleQuat.CreateFromYawPitchRoll(RotationEuler.Y, RotationEuler.X, RotationEuler.Z)
                        : PYRDegrees != null
                            ? doubleQuat.CreateFromYawPitchRoll(
                                double.DegreesToRadians(PYRDegrees.Y),
                                double.DegreesToRadians(PYRDegrees.X),
                                double.DegreesToRadians(PYRDegrees.Z))
                            : doubleQuat.Identity;

        double3 scale = Scale != null ? (double3)Scale : double3.One;

        // The three parts are multiplied in scale, rotation, translation order. Each missing part
        // is zero translation, identity rotation or unit scale.
        Value = double4x4.CreateScale(scale)
                * double4x4.CreateFromQuaternion(rotation)
                * double4x4.CreateTranslation(translation);
    }

    /// <summary>
    /// A null part counts as valid. When rows exist, only the rows are checked.
    /// </summary>
    public bool IsValid()
    {
        if (HasMatrixRows())
        {
            return IsValidRow(Row0)
                   && IsValidRow(Row1)
                   && IsValidRow(Row2)
                   && IsValidRow(Row3);
        }

        return IsValidVector3(Translation)
               && IsValidVector4(Rotation)
               && IsValidVector3(RotationEuler)
               && IsValidVector3(PYRDegrees)
               && IsValidVector3(Scale);
    }

    private bool HasMatrixRows()
    {
        return Row0 != null || Row1 != null || Row2 != null || Row3 != null;
    }

    private static bool IsValidRow(Vector4Value? row)
    {
        return row == null || row.IsValid();
    }

    private static bool IsValidVector3(Vector3Value? value)
    {
        return value == null || value.IsValid();
    }

    private static bool IsValidVector4(Vector4Value? value)
    {
        return value == null || value.IsValid();
    }

    /// <summary>
    /// Only the computed Value is copied. The source's row and part fields are not copied, so
    /// running OnDataLoad again would rebuild Value from this instance's own fields.
    /// </summary>
    public TransformValue CopyFrom(TransformValue src)
    {
        Value = src.Value;
        return this;
    }
}
