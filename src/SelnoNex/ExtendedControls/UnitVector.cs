using System;
using System.Drawing;

namespace SelnoNex.ExtendedControls
{
    /// <summary>
    /// Defines a direction of a particular length.
    /// </summary>
    struct UnitVector
    {
        double _rise, _run;
        PointF _startPoint;

        /// <summary>
        /// Starts at a given point with a given length and angle.
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="length"></param>
        /// <param name="angleInDegrees"></param>
        public void SetValues(PointF startPoint, int length, double angleInDegrees)
        {
            _startPoint = startPoint;

            // Converts degrees to radians; the wrap below then keeps the angle within 0 to 2π, so
            // -90° is treated like 270° and 450° like 90°.
            double angleInRadians = (Math.PI * angleInDegrees) / 180;

            // Normalize angle
            angleInRadians %= 2 * Math.PI;
            if (angleInRadians < 0)
                angleInRadians += 2 * Math.PI;

            // Screen Y grows downward, so positive angles turn clockwise. Length 10 at 90° gives
            // rise 10, run about 0: the end point is 10 pixels below the start.
            _rise = Math.Sin(angleInRadians) * length;
            _run = Math.Cos(angleInRadians) * length;
        }

        /// <summary>
        /// Gets the representative endpoint of this unit vector.
        /// </summary>
        public PointF EndPoint
        {
            get
            {
                var y = (float)(_startPoint.Y + _rise);
                var x = (float)(_startPoint.X + _run);

                return new PointF(x, y);
            }
        }
    }
}
