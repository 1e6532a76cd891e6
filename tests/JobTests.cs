using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Infragistics.Controls.Gauges;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.VisualData;
using Infragistics.Win.DataVisualization;
using Xunit;
using Brush = Infragistics.Win.DataVisualization.Brush;

namespace UltraGauges.Tests
{
    /// <summary>One test per job the gauge's public surface offers, through the control as a program hosts it.</summary>
    public class JobTests
    {
        internal static PathVisualData Path(PrimitiveVisualData data)
        {
            return (PathVisualData)data;
        }

        internal static double Degrees(double radians)
        {
            return radians * 180 / Math.PI;
        }

        [Fact]
        public void Licence_the_constructor_is_refused()
        {
            var e = Assert.Throws<LicenseException>(() => new UltraRadialGauge());
            Assert.Contains("No licence", e.Message);
        }

        [Fact]
        public void Show_paints_backing_scale_labels_ticks_needle_and_pivot()
        {
            using (var host = new GaugeHost())
            {
                var data = host.Export();

                Assert.NotEmpty(Path(data.BackingPath).Points);
                Assert.NotEmpty(Path(data.ScalePath).Points);
                Assert.NotEmpty(Path(data.NeedlePath).Points);
                Assert.NotEmpty(Path(data.OverlayPath).Points);
                Assert.Equal(Enumerable.Range(0, 11).Select(i => (i * 10).ToString()), data.ScaleLabels.Select(l => l.LabelValue));
                Assert.Equal(11 + 30, data.ScaleTickmarks.Count);

                using (Bitmap bitmap = host.Draw())
                {
                    Point onScale = host.Gauge.GetPointForValue(44, 0.535);
                    Assert.Equal(Color.FromArgb(0xFF, 0xC7, 0x3C).ToArgb(), bitmap.GetPixel(onScale.X, onScale.Y).ToArgb());
                }
            }
        }

        [Fact]
        public void Scale_values_interval_and_angles_decide_labels_and_ticks()
        {
            using (var host = new GaugeHost())
            {
                UltraRadialGauge gauge = host.Gauge;
                gauge.MinimumValue = 200;
                gauge.MaximumValue = 100;
                gauge.Interval = 20;
                gauge.LabelInterval = 50;
                gauge.MinorTickCount = 1;
                gauge.ScaleStartAngle = 180;
                gauge.ScaleEndAngle = 0;
                var data = host.Export();

                Assert.Equal(100, gauge.ActualMinimumValue);
                Assert.Equal(200, gauge.ActualMaximumValue);
                Assert.Equal(new[] { "100", "150", "200" }, data.ScaleLabels.Select(l => l.LabelValue));
                Assert.Equal(6 + 5, data.ScaleTickmarks.Count);

                // clockwise from the left the scale runs over the top; counterclockwise under the bottom
                var middle = data.ScaleLabels.Single(l => l.LabelValue == "150");
                Assert.True(middle.LabelPosition.Y + middle.LabelSize.Height < 150);
                Assert.True(gauge.GetPointForValue(100, 0.5).X < 150);

                gauge.ScaleSweepDirection = SweepDirection.Counterclockwise;
                data = host.Export();
                middle = data.ScaleLabels.Single(l => l.LabelValue == "150");
                Assert.True(middle.LabelPosition.Y > 150);
                Assert.True(gauge.GetPointForValue(100, 0.5).X < 150);
            }
        }

        [Fact]
        public void Value_moves_the_needle_and_its_shapes_change_its_geometry()
        {
            using (var host = new GaugeHost())
            {
                UltraRadialGauge gauge = host.Gauge;
                gauge.Value = 40;
                var data = host.Export();
                Assert.Equal(Degrees(gauge.ScaleValue(40)), data.Needle.Angle, 6);

                string needle = data.NeedlePath.Serialize();
                var overlay = Path(data.OverlayPath).Points.Count;
                gauge.NeedleShape = RadialGaugeNeedleShape.Rectangle;
                gauge.NeedlePivotShape = RadialGaugePivotShape.CircleUnderlayWithHole;
                data = host.Export();

                Assert.NotEqual(needle, data.NeedlePath.Serialize());
                Assert.Empty(Path(data.OverlayPath).Points);
                Assert.NotEqual(overlay, Path(data.UnderlayPath).Points.Count);
            }
        }

        [Fact]
        public void Backing_shape_circular_or_fitted()
        {
            using (var host = new GaugeHost())
            {
                UltraRadialGauge gauge = host.Gauge;
                string circular = host.Export().BackingPath.Serialize();
                int circularBottom = BottomPixel(host);
                gauge.BackingShape = RadialGaugeBackingShape.Fitted;
                gauge.BackingOversweep = 10;
                gauge.BackingCornerRadius = 8;

                Assert.NotEqual(circular, host.Export().BackingPath.Serialize());
                // the fitted backing leaves the gap under the centre open
                Assert.Equal(Color.FromArgb(0xEB, 0xED, 0xEF).ToArgb(), circularBottom);
                Assert.Equal(Color.White.ToArgb(), BottomPixel(host));
            }
        }

        private static int BottomPixel(GaugeHost host)
        {
            using (Bitmap bitmap = host.Draw())
                return bitmap.GetPixel(150, 262).ToArgb();
        }

        [Fact]
        public void Ranges_are_drawn_between_their_values_and_mirrored_into_the_core()
        {
            using (var host = new GaugeHost())
            {
                UltraRadialGauge gauge = host.Gauge;
                var green = new RadialGaugeRange { StartValue = 0, EndValue = 40, Brush = new Brush { Color = Color.Lime } };
                var red = new RadialGaugeRange { StartValue = 60, EndValue = 100, Brush = new Brush { Color = Color.Red } };
                gauge.Ranges.Add(green);
                gauge.Ranges.Add(red);
                var data = host.Export();

                Assert.Equal(new[] { "#00FF00", "#FF0000" }, data.Ranges.Select(r => Path(r.RangePath).Fill).OrderBy(f => f));
                using (Bitmap bitmap = host.Draw())
                {
                    Func<double, int> at = v => { Point p = gauge.GetPointForValue(v, 0.535); return bitmap.GetPixel(p.X, p.Y).ToArgb(); };
                    Assert.Equal(Color.Lime.ToArgb(), at(21));
                    Assert.Equal(Color.Red.ToArgb(), at(79));
                    Assert.NotEqual(Color.Lime.ToArgb(), at(50));
                    Assert.NotEqual(Color.Red.ToArgb(), at(50));
                }

                var blue = new RadialGaugeRange { StartValue = 40, EndValue = 60 };
                gauge.Ranges[0] = blue;
                gauge.Ranges.Move(0, 1);
                Assert.Equal(new[] { red.Implementation, blue.Implementation }, host.Core.Ranges);
                gauge.Ranges.RemoveAt(0);
                Assert.Equal(new[] { blue.Implementation }, host.Core.Ranges);
                gauge.Ranges.Clear();
                Assert.Empty(host.Core.Ranges);

                // without a brush a range takes RangeBrushes[i % count]
                for (int i = 0; i < 7; i++)
                    gauge.Ranges.Add(new RadialGaugeRange { StartValue = i * 10, EndValue = i * 10 + 5 });
                data = host.Export();
                string[] fills = data.Ranges.Select(r => Path(r.RangePath).Fill).ToArray();
                Assert.Equal(7, fills.Length);
                Assert.Equal(2, fills.Count(f => f == Brush.ToBrush(gauge.RangeBrushes[0]).Fill));
                Assert.Equal(2, fills.Count(f => f == Brush.ToBrush(gauge.RangeBrushes[1]).Fill));
                Assert.Equal(1, fills.Count(f => f == Brush.ToBrush(gauge.RangeBrushes[4]).Fill));
            }
        }
    }
}
