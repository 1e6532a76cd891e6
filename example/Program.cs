using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.DataVisualization;

namespace Example
{
    /// <summary>A form hosting a radial gauge with a value, an interval and two ranges.</summary>
    public class GaugeForm : Form
    {
        public GaugeForm()
        {
            this.Text = "UltraRadialGauge";
            this.ClientSize = new Size(400, 400);

            var gauge = new UltraRadialGauge { Dock = DockStyle.Fill, Value = 72, Interval = 20, MinorTickCount = 4 };
            gauge.Ranges.Add(new RadialGaugeRange { StartValue = 0, EndValue = 60, Brush = new Infragistics.Win.DataVisualization.Brush { Color = Color.SeaGreen } });
            gauge.Ranges.Add(new RadialGaugeRange { StartValue = 80, EndValue = 100, Brush = new Infragistics.Win.DataVisualization.Brush { Color = Color.Firebrick } });
            this.Controls.Add(gauge);
        }

        [STAThread]
        public static int Main()
        {
            try
            {
                Application.Run(new GaugeForm());
                return 0;
            }
            catch (LicenseException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
