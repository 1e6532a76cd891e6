namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Handles the <see cref="UltraRadialGauge.FormatLabel"/> event.
    /// </summary>
    public delegate void FormatRadialGaugeLabelHandler(object sender, FormatRadialGaugeLabelEventArgs e);

    /// <summary>
    /// Handles the <see cref="UltraRadialGauge.AlignLabel"/> event.
    /// </summary>
    public delegate void AlignRadialGaugeLabelHandler(object sender, AlignRadialGaugeLabelEventArgs e);
}
