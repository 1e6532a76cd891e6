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
    /// <summary>One test per feature of the gauge's public surface, through the control as a program hosts it.</summary>
    public class UltraRadialGaugeTests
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

                // brushes the user set outlive a style update; a full turn with a sloped inner edge keeps its outer edge
                gauge.Ranges.Clear();
                gauge.RangeBrushes = new Infragistics.Win.DataVisualization.BrushCollection(new Infragistics.Portable.Graphics.Media.BrushCollection()) { new Brush { Color = Color.Red } };
                gauge.StyleUpdated();
                gauge.ScaleStartAngle = 270;
                gauge.ScaleEndAngle = 270;
                gauge.Ranges.Add(new RadialGaugeRange { StartValue = 0, EndValue = 100, InnerEndExtent = 0.4 });
                Assert.Equal("#FF0000", Path(host.Export().Ranges.Single().RangePath).Fill);
                using (Bitmap bitmap = host.Draw())
                {
                    Point ring = gauge.GetPointForValue(44, 0.56);
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(ring.X, ring.Y).ToArgb());
                }
            }
        }

        [Fact]
        public void Brushes_reach_the_drawn_shapes_and_null_brings_the_default_back()
        {
            using (var host = new GaugeHost())
            {
                UltraRadialGauge gauge = host.Gauge;
                gauge.NeedleBrush = new Brush { Color = Color.Red };
                gauge.NeedleOutline = new Brush { Color = Color.Blue };
                gauge.NeedlePivotBrush = new Brush { Color = Color.Green };
                gauge.NeedlePivotOutline = new Brush { Color = Color.Navy };
                gauge.BackingBrush = new Brush { Color = Color.Yellow };
                gauge.BackingOutline = new Brush { Color = Color.Olive };
                gauge.ScaleBrush = new Brush { Color = Color.Purple };
                gauge.TickBrush = new Brush { Color = Color.Teal };
                gauge.MinorTickBrush = new Brush { Color = Color.FromArgb(128, 255, 0, 0) };
                gauge.FontBrush = new Brush { Color = Color.Maroon };
                var data = host.Export();

                Assert.Equal("#FF0000", Path(data.NeedlePath).Fill);
                Assert.Equal("#0000FF", Path(data.NeedlePath).Stroke);
                Assert.Equal("#008000", Path(data.OverlayPath).Fill);
                Assert.Equal("#000080", Path(data.OverlayPath).Stroke);
                Assert.Equal("#FFFF00", Path(data.BackingPath).Fill);
                Assert.Equal("#808000", Path(data.BackingPath).Stroke);
                Assert.Equal("#800080", Path(data.ScalePath).Fill);
                Assert.Equal(11, data.ScaleTickmarks.Count(t => Path(t.TickPath).Stroke == "#008080"));
                Assert.Equal(30, data.ScaleTickmarks.Count(t => Path(t.TickPath).Stroke == "rgba(255,0,0,0.502)"));
                Assert.All(data.ScaleLabels, l => Assert.Equal("#800000", l.Appearance.Color));

                gauge.NeedleBrush = null;
                gauge.ScaleBrush = null;
                gauge.FontBrush = null;
                data = host.Export();
                Assert.Equal("#CED3D8", Path(data.NeedlePath).Fill);
                Assert.Equal("#0000FF", Path(data.NeedlePath).Stroke);
                Assert.Equal("#FFC73C", Path(data.ScalePath).Fill);
                Assert.All(data.ScaleLabels, l => Assert.Equal("black", l.Appearance.Color));
            }
        }

        [Fact]
        public void Fonts_round_trip_through_the_font_text_and_size_the_labels()
        {
            using (var host = new GaugeHost())
            {
                UltraRadialGauge gauge = host.Gauge;
                var before = host.Export().ScaleLabels.Single(l => l.LabelValue == "100").LabelSize;

                gauge.FontFamily = "DejaVu Serif";
                gauge.FontSize = 28;
                gauge.FontStyle = FontStyle.Bold;
                Assert.Equal("DejaVu Serif", gauge.FontFamily);
                Assert.Equal(28, gauge.FontSize);
                Assert.Equal(FontStyle.Bold, gauge.FontStyle);
                Assert.Equal("FontFamily;DejaVu Serif;FontSize;28;FontStyle;Bold", host.Core.Font);

                var after = host.Export().ScaleLabels.Single(l => l.LabelValue == "100").LabelSize;
                Assert.True(after.Width > before.Width * 1.8);
                Assert.True(after.Height > before.Height * 1.8);
            }
        }

        [Fact]
        public void Label_events_format_and_align_the_labels()
        {
            using (var host = new GaugeHost())
            {
                UltraRadialGauge gauge = host.Gauge;
                var before = host.Export().ScaleLabels.Single(l => l.LabelValue == "50");

                double angle = double.NaN;
                Infragistics.Win.DataVisualization.FormatRadialGaugeLabelHandler percent = (sender, e) => { e.Label = e.Value + "%"; };
                Infragistics.Win.DataVisualization.AlignRadialGaugeLabelHandler shift = (sender, e) =>
                {
                    if (e.Value == 50) angle = e.Angle;
                    e.OffsetX += 7;
                    e.OffsetY -= 3;
                };
                int formats = 0, aligns = 0;
                Infragistics.Win.DataVisualization.FormatRadialGaugeLabelHandler countFormats = (sender, e) => formats++;
                Infragistics.Win.DataVisualization.AlignRadialGaugeLabelHandler countAligns = (sender, e) => aligns++;
                gauge.FormatLabel += percent;
                gauge.AlignLabel += shift;
                gauge.FormatLabel += countFormats;
                gauge.AlignLabel += countAligns;
                host.Core.Refresh();
                var data = host.Export();

                Assert.Equal(Enumerable.Range(0, 11).Select(i => i * 10 + "%"), data.ScaleLabels.Select(l => l.LabelValue));
                var after = data.ScaleLabels.Single(l => l.LabelValue == "50%");
                Assert.Equal(gauge.ScaleValue(50), angle, 9);
                // the wider text moves its left edge by half the extra width, then by the offset
                double grown = after.LabelSize.Width - before.LabelSize.Width;
                Assert.Equal(before.LabelPosition.X - grown / 2 + 7, after.LabelPosition.X, 6);
                Assert.Equal(before.LabelPosition.Y - 3, after.LabelPosition.Y, 6);
                Assert.Equal(11, formats);
                Assert.Equal(11, aligns);

                gauge.FormatLabel -= percent;
                gauge.AlignLabel -= shift;
                gauge.FormatLabel -= countFormats;
                gauge.AlignLabel -= countAligns;
                gauge.FormatLabel += countFormats;
                gauge.AlignLabel += countAligns;
                formats = aligns = 0;
                host.Core.Refresh();
                host.Export();
                Assert.Equal(11, formats);
                Assert.Equal(11, aligns);
            }
        }

        [Fact]
        public void Animation_eases_the_needle_to_the_new_value()
        {
            using (var host = new GaugeHost())
            {
                UltraRadialGauge gauge = host.Gauge;
                int calls = 0;
                gauge.TransitionDuration = 400;
                gauge.CustomEasingFunction = t => { calls++; return t * t; };
                gauge.TransitionEasingFunctionType = EasingFunctionType.CustomEase;
                host.Pump();

                gauge.Value = 80;
                host.Pump(60);
                Assert.True(gauge.Animating);
                double progress = gauge.TransitionProgress;
                Assert.InRange(progress, 0, 0.99);
                double angle = host.Gauge.ExportVisualData().Needle.Angle;
                Assert.NotEqual(Degrees(gauge.ScaleValue(80)), angle, 3);

                host.Pump(100);
                Assert.True(gauge.TransitionProgress > progress);
                Assert.True(calls > 0);

                host.Pump(500);
                Assert.False(gauge.Animating);
                Assert.Equal(1, gauge.TransitionProgress);
                Assert.Equal(Degrees(gauge.ScaleValue(80)), host.Export().Needle.Angle, 6);
            }
        }

        [Fact]
        public void Needle_dragging_follows_the_mouse()
        {
            using (var host = new GaugeHost())
            {
                UltraRadialGauge gauge = host.Gauge;
                gauge.Value = 30;
                host.Pump();

                host.Mouse("OnMouseDown", gauge.GetPointForValue(30, 0.4));
                host.Mouse("OnMouseMove", gauge.GetPointForValue(70, 0.4));
                host.Mouse("OnMouseUp", gauge.GetPointForValue(70, 0.4));
                Assert.Equal(30, gauge.Value);

                gauge.IsNeedleDraggingEnabled = true;
                host.Mouse("OnMouseDown", gauge.GetPointForValue(30, 0.4));
                host.Mouse("OnMouseMove", gauge.GetPointForValue(70, 0.4));
                Assert.Equal(70, gauge.Value, 0);

                // into the gap under the centre: unconstrained the value leaves the scale, constrained it clamps to the nearer end
                var nearStart = new System.Drawing.Point(140, 250);
                var nearEnd = new System.Drawing.Point(160, 250);
                gauge.IsNeedleDraggingConstrained = false;
                host.Mouse("OnMouseMove", nearStart);
                Assert.True(gauge.Value < 0);
                gauge.IsNeedleDraggingConstrained = true;
                host.Mouse("OnMouseMove", nearEnd);
                Assert.Equal(100, gauge.Value);
                host.Mouse("OnMouseMove", nearStart);
                Assert.Equal(0, gauge.Value);
                // the gap's middle lies between the scale's ends, also when the minimum is not zero
                gauge.MinimumValue = 50;
                gauge.MaximumValue = 150;
                host.Pump();
                host.Mouse("OnMouseMove", nearEnd);
                Assert.Equal(150, gauge.Value);

                host.Mouse("OnMouseUp", nearStart);
                host.Mouse("OnMouseMove", gauge.GetPointForValue(50, 0.4));
                Assert.Equal(150, gauge.Value);
            }
        }

        [Fact]
        public void Coordinates_scale_unscale_and_hit_test()
        {
            using (var host = new GaugeHost())
            {
                UltraRadialGauge gauge = host.Gauge;
                gauge.Value = 25;
                host.Pump();

                Assert.Equal(63, gauge.UnscaleValue(gauge.ScaleValue(63)), 9);
                Assert.Equal(63, gauge.GetValueForPoint(gauge.GetPointForValue(63, 0.8)), 0);
                Assert.True(gauge.NeedleContainsPoint(gauge.GetPointForValue(25, 0.3)));
                Assert.False(gauge.NeedleContainsPoint(gauge.GetPointForValue(60, 0.3)));
            }
        }

        [Fact]
        public void Export_serializes_and_scales_by_viewport()
        {
            using (var host = new GaugeHost(400, 200))
            {
                var data = host.Export();
                string text = data.Serialize();
                Assert.Contains("needle: { angle: 135}", text);
                Assert.Contains("viewport: {left: 0, top: 0, width: 400, height: 200}", text);
                Assert.Contains("scaleLabels: [{ labelValue: '0'", text);

                data.ScaleByViewport();
                var all = new[] { data.BackingPath, data.ScalePath, data.NeedlePath }.SelectMany(p => Path(p).Points)
                    .Concat(data.ScaleTickmarks.SelectMany(t => Path(t.TickPath).Points));
                Assert.All(all, p => { Assert.InRange(p.X, 0, 1); Assert.InRange(p.Y, 0, 1); });
                Assert.InRange(data.ScaleLabels[0].LabelPosition.X, 0, 1);
                Assert.InRange(data.ScaleLabels[0].LabelSize.Height, 0, 0.2);

                // tick marks and ranges without a path still serialize
                data.ScaleTickmarks.Add(new Infragistics.Portable.Gauges.VisualData.ScaleTickmarkVisualData());
                data.Ranges.Add(new Infragistics.Portable.Gauges.VisualData.RangeVisualData());
                text = data.Serialize();
                Assert.Contains("{ tickPath: null}", text);
                Assert.Contains("{ rangePath: null}", text);
            }
        }

        [Fact]
        public void Reset_brings_back_every_default_and_ShouldSerialize_reports_changes()
        {
            using (var host = new GaugeHost())
            {
                UltraRadialGauge gauge = host.Gauge;
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(gauge);
                Func<string[]> changed = () => properties.Cast<PropertyDescriptor>()
                    .Where(p => p.ComponentType == typeof(UltraRadialGauge) && p.ShouldSerializeValue(gauge)).Select(p => p.Name).OrderBy(n => n).ToArray();
                Assert.Empty(changed());

                gauge.MinimumValue = 10;
                gauge.Value = 50;
                gauge.ScaleSweepDirection = SweepDirection.Counterclockwise;
                gauge.NeedleShape = RadialGaugeNeedleShape.Triangle;
                gauge.BackingShape = RadialGaugeBackingShape.Fitted;
                gauge.NeedleBrush = new Brush { Color = Color.Red };
                gauge.FontSize = 20;
                gauge.TransitionEasingFunctionType = EasingFunctionType.SineEase;
                gauge.RangeBrushes.Add(new Brush { Color = Color.Red });
                gauge.Ranges.Add(new RadialGaugeRange { StartValue = 1, EndValue = 2 });
                Assert.Equal(new[] { "BackingShape", "FontSize", "MinimumValue", "NeedleBrush", "NeedleShape", "RangeBrushes", "Ranges", "ScaleSweepDirection", "TransitionEasingFunctionType", "Value" }, changed());

                gauge.Reset();
                Assert.Empty(changed());
                Assert.Empty(host.Core.Ranges);
                Assert.Equal(5, host.Core.RangeBrushes.Count);
                Assert.Null(host.Core.TransitionEasingFunction);
            }
        }

        [Fact]
        public void Initialization_holds_range_brushes_until_EndInit()
        {
            using (var host = new GaugeHost())
            {
                UltraRadialGauge gauge = host.Gauge;
                ((ISupportInitialize)gauge).BeginInit();
                gauge.RangeBrushes.Clear();
                gauge.RangeBrushes.Add(new Brush { Color = Color.Red });
                gauge.Ranges.Add(new RadialGaugeRange { StartValue = 10, EndValue = 30 });
                Assert.Equal(5, host.Core.RangeBrushes.Count);

                ((ISupportInitialize)gauge).EndInit();
                Assert.Equal("#FF0000", host.Core.RangeBrushes.Single().Fill);
                Assert.Equal("#FF0000", Path(host.Export().Ranges.Single().RangePath).Fill);

                gauge.RangeBrushes.Add(new Brush { Color = Color.Blue });
                Assert.Equal(2, host.Core.RangeBrushes.Count);
            }
        }

        [Fact]
        public void Property_grid_reads_the_string_table_and_converts_brushes()
        {
            using (var host = new GaugeHost())
            {
                PropertyDescriptor minimum = TypeDescriptor.GetProperties(host.Gauge)["MinimumValue"];
                Assert.Equal("Gets or sets the minimum value of this gauge as a float", minimum.Description);
                Assert.Equal("Behavior", minimum.Category);
                Assert.Equal("Gets or sets the value of this gauge's needle expressed in terms of the scale that the gauge represents",
                    TypeDescriptor.GetProperties(host.Gauge)["Value"].Description);

                TypeConverter converter = TypeDescriptor.GetProperties(host.Gauge)["NeedleBrush"].Converter;
                Assert.Equal("Red", converter.ConvertToInvariantString(new Brush { Color = Color.Red }));
                Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), ((Brush)converter.ConvertFromInvariantString("10, 20, 30")).Color.ToArgb());
            }
        }

        [Fact]
        public void Resize_moves_the_viewport_and_Flush_repaints()
        {
            using (var host = new GaugeHost())
            {
                UltraRadialGauge gauge = host.Gauge;
                System.Drawing.Point before = gauge.GetPointForValue(0, 1);
                host.Form.ClientSize = new System.Drawing.Size(500, 500);
                host.Pump();
                Assert.NotEqual(before, gauge.GetPointForValue(0, 1));
                Assert.Equal(250, gauge.GetPointForValue(50, 0).X);

                int paints = 0;
                gauge.Paint += (sender, e) => paints++;
                gauge.Value = 60;
                gauge.Flush();
                Assert.True(paints > 0);
                Assert.Equal(Degrees(gauge.ScaleValue(60)), gauge.ExportVisualData().Needle.Angle, 6);
            }
        }
}
}
