using System;

namespace Valdetor
{
public static class CameraUtil{//Camera debugging to debug distance and scale (nah tbh there is def a better way to handle this distance rather than looking at what it looks like on my screen and doing maths, because all the unit* length scales extrapolate)
        public static uint GetObjectDiameterPixels(this Camera camera, double objectDiameter, double distance)
        {
            //Size of 1m on the screen, if diameter of screen, is f(dist)=2*Atan2(objectDiamter/2*dist)
            //So size in the maybe so for convert, if rect height==1vm (1000um(2000um)) where 2rad~=Fov
            //f(Rad)=Rad*2000/PI=Size on screen (if only fit 1/4 per dim we actually get 1x2pi though)
            //f(Vm)=1um=2/PI Vm (tiny lol)
            
            return (uint)GetObjectDiameterPixelsFrac(camera, objectDiameter, distance);
        }
        public static double GetObjectDiameterPixelsFrac(this Camera camera, double objectDiameter, double distance)
        {
            // Angle in radians that the object spans: 2*atan(d/(2*dist)); for example, 1m at 1m
            // gives 2*atan(0.5), about 0.927 rad.
            double anglewFov = 2*Math.Atan(objectDiameter/(2*distance));
            //Textured size is 2*Atan(x/2)


            float fov = camera.Fov;
            float vpYPixels = camera.GetCameraState().rect.Y;
            // Pixels per unit of angle over the viewport height; the result is only in pixels if
            // Fov is in radians.
            float ratio=vpYPixels/fov; // If < 1, fits 1/FOV* of objdiam (if ~= Fov) else FOV/Actual * objDiam
            double size = anglewFov * ratio;
            // Clamped so the uint cast in GetObjectDiameterPixels stays in range; distance 0 gives
            // an angle of pi, and a NaN size is returned unchanged.
            return Math.Clamp(size, 0,uint.MaxValue);
        }
        public static double GetObjectDiameterPixelsAsDouble(this Camera camera, double objectDiameter, double distance)
        {
            //Size of 1m on the screen, if diameter of screen, is f(dist)=2*Atan2(objectDiamter/2*dist)
            //So size in the maybe so for convert, if rect height==1vm (1000um(2000um)) where 2rad~=Fov
            //f(Rad)=Rad*2000/PI=Size on screen (if only fit 1/4 per dim we actually get 1x2pi though)
            //f(Vm)=1um=2/PI Vm (tiny lol)
            double anglewFov = 2*Math.Atan(objectDiameter/(2*distance)); //Textured size is 2*Atan(x/2)

            float fov = camera.Fov;
            float vpYPixels = camera.GetCameraState().rect.Y;
            float ratio=vpYPixels/fov; // If < 1, fits 1/FOV* of objdiam (if ~= Fov) else FOV/Actual * objDiam
            // Same as the fractional version but without the clamp, so it can be negative when
            // distance is negative.
            return anglewFov * ratio;
        }
}
}
