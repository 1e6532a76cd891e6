using System;
using System.Drawing;
using System.Linq;
using Infragistics.Controls.Gauges;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Win.DataVisualization;
using Xunit;
using Brush = Infragistics.Win.DataVisualization.Brush;
using static UltraGauges.Tests.UltraRadialGaugeTests;

namespace UltraGauges.Tests
{
    /// <summary>The scaler, label, needle, range and brush rules the features rest on.</summary>
    public class GaugeCoreTests
    {
        [Fact]
        public void Scaler_maps_both_sweep_directions_onto_a_clockwise_arc()
        {
            var clockwise = new RadialGaugeScaler(0, 100, 135, 45, SweepDirection.Clockwise);
            Assert.Equal(135, Degrees(clockwise.StartAngle), 9);
            Assert.Equal(405, Degrees(clockwise.EndAngle), 9);
            Assert.Equal(270, Degrees(clockwise.Scale(50)), 9);
            Assert.Equal(-10, clockwise.Unscale(clockwise.Scale(-10)), 9);

            var counterclockwise = new RadialGaugeScaler(0, 100, 135, 45, SweepDirection.Counterclockwise);
            Assert.Equal(45, Degrees(counterclockwise.StartAngle), 9);
            Assert.Equal(135, Degrees(counterclockwise.EndAngle), 9);
            Assert.Equal(135, Degrees(counterclockwise.Scale(0)), 9);
            Assert.Equal(90, Degrees(counterclockwise.Scale(50)), 9);
            Assert.Equal(150, counterclockwise.Unscale(counterclockwise.StartAngle - Math.PI / 4), 9);

            var full = new RadialGaugeScaler(0, 100, -90, 270, SweepDirection.Clockwise);
            Assert.Equal(360, Degrees(full.EndAngle - full.StartAngle), 9);

            Tuple<double, double> ordered = RadialGaugeScaler.NormalizeAngles(counterclockwise.Scale(10), counterclockwise.Scale(40), SweepDirection.Counterclockwise);
            Assert.True(ordered.Item1 < ordered.Item2);
        }

        [Fact]
        public void Counterclockwise_ranges_are_drawn_between_their_values()
        {
            using (var host = new GaugeHost())
            {
                UltraRadialGauge gauge = host.Gauge;
                gauge.ScaleStartAngle = 45;
                gauge.ScaleEndAngle = 135;
                gauge.ScaleSweepDirection = SweepDirection.Counterclockwise;
                gauge.Ranges.Add(new RadialGaugeRange { StartValue = 0, EndValue = 40, Brush = new Brush { Color = Color.Lime }, OuterEndExtent = 0.7 });
                host.Pump();

                using (Bitmap bitmap = host.Draw())
                {
                    Func<double, double, int> at = (v, extent) => { System.Drawing.Point p = gauge.GetPointForValue(v, extent); return bitmap.GetPixel(p.X, p.Y).ToArgb(); };
                    Assert.True(gauge.GetPointForValue(21, 0.535).X > 150);
                    Assert.Equal(Color.Lime.ToArgb(), at(21, 0.535));
                    Assert.NotEqual(Color.Lime.ToArgb(), at(79, 0.535));
                    // the outer end extent applies at the range's end value
                    Assert.Equal(Color.Lime.ToArgb(), at(35, 0.62));
                    Assert.NotEqual(Color.Lime.ToArgb(), at(1, 0.62));
                }
            }
        }

        [Theory]
        [InlineData(RadialGaugeDuplicateLabelOmissionStrategy.OmitFirst, "10", "100")]
        [InlineData(RadialGaugeDuplicateLabelOmissionStrategy.OmitLast, "0", "90")]
        [InlineData(RadialGaugeDuplicateLabelOmissionStrategy.OmitBoth, "10", "90")]
        public void A_full_circle_omits_the_duplicate_label(RadialGaugeDuplicateLabelOmissionStrategy strategy, string first, string last)
        {
            using (var host = new GaugeHost())
            {
                host.Gauge.ScaleStartAngle = 270;
                host.Gauge.ScaleEndAngle = 270;
                host.Gauge.DuplicateLabelOmissionStrategy = strategy;
                var labels = host.Export().ScaleLabels.Select(l => l.LabelValue).ToList();

                Assert.Equal(first, labels.First());
                Assert.Equal(last, labels.Last());
            }
        }

        [Fact]
        public void Every_needle_and_pivot_shape_has_its_own_geometry()
        {
            using (var host = new GaugeHost())
            {
                var needles = Enum.GetValues(typeof(RadialGaugeNeedleShape)).Cast<RadialGaugeNeedleShape>().Select(shape =>
                {
                    host.Gauge.NeedleShape = shape;
                    return host.Export().NeedlePath.Serialize();
                }).ToList();
                Assert.Equal(needles.Count, needles.Distinct().Count());

                var pivots = Enum.GetValues(typeof(RadialGaugePivotShape)).Cast<RadialGaugePivotShape>().Select(shape =>
                {
                    host.Gauge.NeedlePivotShape = shape;
                    var data = host.Export();
                    return data.OverlayPath.Serialize() + data.UnderlayPath.Serialize() + data.NeedlePath.Serialize();
                }).ToList();
                Assert.Equal(pivots.Count, pivots.Distinct().Count());
            }
        }

        [Fact]
        public void A_range_added_during_a_transition_grows_into_place()
        {
            using (var host = new GaugeHost())
            {
                UltraRadialGauge gauge = host.Gauge;
                gauge.TransitionDuration = 400;
                host.Pump();
                gauge.Ranges.Add(new RadialGaugeRange { StartValue = 0, EndValue = 100, Brush = new Brush { Color = Color.Lime } });
                host.Pump(120);

                var moving = Path(gauge.ExportVisualData().Ranges.Single().RangePath);
                Assert.True(gauge.Animating);
                Assert.Equal("#00FF00", moving.Fill);

                host.Pump(500);
                var settled = Path(host.Export().Ranges.Single().RangePath);
                Assert.NotEqual(moving.Serialize(), settled.Serialize());
                System.Drawing.Point end = gauge.GetPointForValue(100, 0.57);
                Assert.Contains(settled.Points, p => Math.Abs(p.X - end.X) < 1 && Math.Abs(p.Y - end.Y) < 1);
            }
        }

        [Fact]
        public void Range_brush_collections_compare_by_colour_and_mirror_their_changes()
        {
            var target = new Infragistics.Portable.Graphics.Media.BrushCollection();
            var brushes = new Infragistics.Win.DataVisualization.BrushCollection(target);
            brushes.Add(new Brush { Color = Color.Red });
            brushes.Add(new Brush { Color = Color.FromArgb(64, 0, 0, 255) });
            brushes[0] = new Brush { Color = Color.Green };
            brushes.RemoveAt(1);
            Assert.Equal(new[] { "#008000" }, target.Select(b => b.Fill));

            var clone = brushes.CloneInternal();
            Assert.NotSame(target, clone.Target);
            Assert.True(Infragistics.Win.DataVisualization.BrushCollection.IsSameAs(brushes, clone));
            clone.Add(new Brush { Color = Color.Green });
            Assert.False(Infragistics.Win.DataVisualization.BrushCollection.IsSameAs(brushes, clone));
            Assert.False(Infragistics.Win.DataVisualization.BrushCollection.IsSameAs(brushes, null));
            brushes.Clear();
            Assert.Empty(target);
        }
    }
}
