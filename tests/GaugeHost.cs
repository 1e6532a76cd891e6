using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Infragistics.Controls.Gauges;
using Infragistics.Portable.Gauges.VisualData;
using Infragistics.Win.DataVisualization;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace UltraGauges.Tests
{
    /// <summary>
    /// Creates an UltraRadialGauge behind its licence check, the way its constructor does after the
    /// LicenseManager.Validate line, and hosts it in a shown Form.
    /// </summary>
    internal sealed class GaugeHost : IDisposable
    {
        public GaugeHost(int width = 300, int height = 300)
        {
            var gauge = (UltraRadialGauge)FormatterServices.GetUninitializedObject(typeof(UltraRadialGauge));
            typeof(DVBaseControl).GetConstructor(Type.EmptyTypes).Invoke(gauge, null);
            typeof(UltraRadialGauge).GetField("_XamRadialGaugeImplementation", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(gauge, new XamRadialGauge());
            typeof(UltraRadialGauge).GetMethod("OnCreateRadialGauge", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(gauge, null);

            this.Gauge = gauge;
            this.Form = new Form { ClientSize = new System.Drawing.Size(width, height), StartPosition = FormStartPosition.Manual };
            gauge.Dock = DockStyle.Fill;
            this.Form.Controls.Add(gauge);
            this.Form.Show();
            this.Pump();
        }

        public UltraRadialGauge Gauge { get; }

        public Form Form { get; }

        public XamRadialGauge Core
        {
            get { return this.Gauge.Implementation; }
        }

        /// <summary>Processes pending messages until the gauge has arranged and painted.</summary>
        public void Pump(int milliseconds = 50)
        {
            var until = DateTime.UtcNow.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            while (DateTime.UtcNow < until);
            this.Gauge.Flush();
        }

        /// <summary>Arranges and paints what changed, then exports what the gauge drew.</summary>
        public GaugeVisualData Export()
        {
            this.Pump(20);
            return this.Gauge.ExportVisualData();
        }

        /// <summary>Paints the gauge into a bitmap.</summary>
        public System.Drawing.Bitmap Draw()
        {
            var bitmap = new System.Drawing.Bitmap(this.Gauge.Width, this.Gauge.Height);
            this.Gauge.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height));
            return bitmap;
        }

        /// <summary>Sends a mouse message to the control's mouse handler (OnMouseDown, OnMouseMove, OnMouseUp).</summary>
        public void Mouse(string handler, System.Drawing.Point point)
        {
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(this.Gauge, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
        }

        public void Dispose()
        {
            this.Form.Dispose();
        }
    }
}
