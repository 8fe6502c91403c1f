/*
 * Describes how to render a model into an icon of the given Size, with camera and light settings
 * as nested XML elements that each default to a usable value. The getters turn authored angles
 * into radians, falling back when a value is invalid.
 */
using Ellatix.Numerics;
using Valdetor;
using static Valdetor.Camera;
using System;
using System.Xml.Serialization;

namespace ModLibrary.Valdetor
{
    public class IconRenderValue : ModValue
    {
        [XmlAttribute("Override")]
        public bool Override = false;

        [XmlElement("Model")]
        public ModelNode Subject;

        [XmlAttribute("Size")]
        public int Size = 64;

        [XmlAttribute("Supersample")]
        public int Supersample = 2;

        [XmlElement("Transform")]
        public TransformValue Transform = new TransformValue();

        [XmlElement("Camera")]
        public IconCameraValue Camera = new IconCameraValue();

        [XmlElement("Light")]
        public IconLightValue Light = new IconLightValue();

        /// <summary>
        /// Only Size is checked; the subject and nested values are not.
        /// </summary>
        public override bool IsValid() => Size > 0;
    }

    public class IconCameraValue : ModValue
    {
        [XmlAttribute("Projection")]
        public ProjectionMode Projection = ProjectionMode.Orthographic;

        [XmlAttribute("Fit")]
        public float Fit = 0.9f;

        [XmlElement("Yaw")]
        public RadianValue Yaw = RadianValue.FromDegrees(35);

        [XmlElement("Pitch")]
        public RadianValue Pitch = RadianValue.FromDegrees(25);

        [XmlElement("Fov")]
        public RadianValue Fov = RadianValue.FromDegrees(30);

        /// <summary>35mm-equivalent focal length in mm; overrides Fov when set (>0).</summary>
        [XmlAttribute("FocalLength")]
        public float FocalLength = float.NaN;

        /// <summary>
        /// A positive FocalLength wins, using a 36 mm-wide frame: 2·atan(18/f), so 50 mm gives
        /// about 0.72 rad (41°). NaN or a non-positive length falls back to Fov, and an invalid Fov
        /// to 30°, about 0.524 rad.
        /// </summary>
        public float GetFovRadians()
        {
            if (!float.IsNaN(FocalLength) && FocalLength > 0)
                return 2f * MathF.Atan(18f / FocalLength);
            if (!Fov.IsValid())
                return 30.0f / (180.0f / MathF.PI);
            return (float)Fov.GetRadians();
        }

        /// <summary>
        /// An invalid angle yields 0, not the field's default.
        /// </summary>
        public float GetYawRadians()
        {
            if (!Yaw.IsValid())
                return 0.0f;
            return (float)Yaw.GetRadians();
        }

        public float GetPitchRadians()
        {
            if (!Pitch.IsValid())
                return 0.0f;
            return (float)Pitch.GetRadians();
        }
    }

    public class IconLightValue : ModValue
    {
        public enum LightSpace { View, Model }

        [XmlAttribute("Space")]
        public LightSpace Space = LightSpace.View;

        [XmlElement("Yaw")]
        public RadianValue Yaw = RadianValue.FromDegrees(-40);

        [XmlElement("Pitch")]
        public RadianValue Pitch = RadianValue.FromDegrees(45);

        [XmlAttribute("Intensity")]
        public float Intensity = 3;

        [XmlElement("Color")]
        public RGBValue Color = new RGBValue();

        /// <summary>
        /// As with the camera, an invalid angle gives 0 radians.
        /// </summary>
        public float GetYawRadians()
        {
            if (!Yaw.IsValid())
                return 0.0f;
            return (float)Yaw.GetRadians();
        }

        public float GetPitchRadians()
        {
            if (!Pitch.IsValid())
                return 0.0f;
            return (float)Pitch.GetRadians();
        }
    }
}
