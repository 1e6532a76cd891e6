using System;

namespace Infragistics.Win.DataVisualization
{
    internal class EasingFunctionManager
    {
        private const int NUMBER_OF_BOUNCES = 3;

        /// <summary>
        /// Gets the easing function.
        /// </summary>
        /// <param name="easingFunctionType">Type of the easing function.</param>
        public static Infragistics.Portable.EasingFunctionHandler ProvideEasingFunction(Infragistics.Controls.Gauges.EasingFunctionType easingFunctionType)
        {
            // CustomEase and any unlisted value return null, so callers must cope with having no
            // easing function. Each listed case builds a new delegate on every call.
            switch (easingFunctionType)
            {
                case Infragistics.Controls.Gauges.EasingFunctionType.QuadricEase:
                    return QuadricEase;
                case Infragistics.Controls.Gauges.EasingFunctionType.CubicEase:
                    return CubicEase;
                case Infragistics.Controls.Gauges.EasingFunctionType.QuarticEase:
                    return QuarticEase;
                case Infragistics.Controls.Gauges.EasingFunctionType.QuinticEase:
                    return QuinticEase;
                case Infragistics.Controls.Gauges.EasingFunctionType.SineEase:
                    return SineEase;
                case Infragistics.Controls.Gauges.EasingFunctionType.BounceEase:
                    return BounceEase;
                case Infragistics.Controls.Gauges.EasingFunctionType.CircleEase:
                    return CircleEase;
                case Infragistics.Controls.Gauges.EasingFunctionType.CustomEase:
                default:
                    return null;
            }
        }

        /// <summary>
        /// Gets the QuadricEase function.
        /// </summary>
        private static Infragistics.Portable.EasingFunctionHandler QuadricEase
        {
            get
            {
                // The power eases all map 0 to 0 and 1 to 1. At time 0.5 this gives 0.25, the
                // cubic 0.125, the quartic 0.0625 and the quintic 0.03125.
                return new Infragistics.Portable.EasingFunctionHandler((time) =>
                {
                    return Math.Pow(time, 2);
                });
            }
        }

        /// <summary>
        /// Gets the CubicEase function.
        /// </summary>
        private static Infragistics.Portable.EasingFunctionHandler CubicEase
        {
            get
            {
                return new Infragistics.Portable.EasingFunctionHandler((time) =>
                {
                    return Math.Pow(time, 3);
                });
            }
        }

        /// <summary>
        /// Gets the QuarticEase function.
        /// </summary>
        private static Infragistics.Portable.EasingFunctionHandler QuarticEase
        {
            get
            {
                return new Infragistics.Portable.EasingFunctionHandler((time) =>
                {
                    return Math.Pow(time, 4);
                });
            }
        }

        /// <summary>
        /// Gets the QuinticEase function.
        /// </summary>
        private static Infragistics.Portable.EasingFunctionHandler QuinticEase
        {
            get
            {
                return new Infragistics.Portable.EasingFunctionHandler((time) =>
                {
                    return Math.Pow(time, 5);
                });
            }
        }

        /// <summary>
        /// Gets the SineEase function.
        /// </summary>
        private static Infragistics.Portable.EasingFunctionHandler SineEase
        {
            get
            {
                return new Infragistics.Portable.EasingFunctionHandler((time) =>
                {
                    // The angle reaches 1.5π at time 1, and Abs folds up the negative half. The
                    // result peaks at 1 at time 1/3, falls to 0 at 2/3 and returns to 1 at time 1.
                    double angle = time + (time / 2);
                    return Math.Abs(Math.Sin(angle * Math.PI));
                });
            }
        }

        /// <summary>
        /// Gets the BounceEase function.
        /// </summary>
        private static Infragistics.Portable.EasingFunctionHandler BounceEase
        {
            get
            {
                return new Infragistics.Portable.EasingFunctionHandler((time) =>
                {
                    // (3 - 0.5)π = 2.5π, so the sine is zero at time 0, 0.4 and 0.8 and equals 1
                    // at time 1. Multiplying by time makes each bounce taller and lands exactly on
                    // 1.
                    double angle = Math.Abs(Math.Sin(time * (NUMBER_OF_BOUNCES - 0.5) * Math.PI));
                    return angle * time;
                });
            }
        }

        /// <summary>
        /// Gets the CircleEase function.
        /// </summary>
        private static Infragistics.Portable.EasingFunctionHandler CircleEase
        {
            get
            {
                return new Infragistics.Portable.EasingFunctionHandler((time) =>
                {
                    // Defined for time between -1 and 1. Beyond that range the square root is
                    // taken of a negative number and gives NaN. Example: time 0.6 gives 1 - 0.8 =
                    // 0.2.
                    return 1 - Math.Sqrt(1 - Math.Pow(time, 2));
                });
            }
        }
    }
}
