// Stand-in for the maker's Windows Forms data-visualization layer: the public brush and brush collection
// types, the point and font converters, and the design-time brush converter and About editor.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using PortableBrush = Infragistics.Portable.Graphics.Media.Brush;
using PortableBrushCollection = Infragistics.Portable.Graphics.Media.BrushCollection;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>A solid colour brush.</summary>
    [TypeConverter(typeof(Design.BrushConverter))]
    public class Brush
    {
        public System.Drawing.Color Color { get; set; }

        /// <summary>The portable brush of the same colour.</summary>
        public static PortableBrush ToBrush(Brush brush)
        {
            return brush == null ? null : PortableBrush.FromColor(brush.Color);
        }
    }

    /// <summary>
    /// A collection of brushes over a portable <see cref="PortableBrushCollection"/> (its Target): changes are
    /// mirrored into the target at once, or, when not syncing immediately, by <see cref="Sync"/>.
    /// </summary>
    public class BrushCollection : Collection<Brush>
    {
        private bool syncImmediately;

        public BrushCollection(PortableBrushCollection target)
            : this(target, true)
        {
        }

        public BrushCollection(PortableBrushCollection target, bool syncImmediately)
        {
            this.Target = target;
            if (target != null)
            {
                foreach (PortableBrush brush in target)
                    this.Items.Add(brush == null ? null : new Brush { Color = brush.Color });
            }
            this.syncImmediately = syncImmediately;
        }

        public PortableBrushCollection Target { get; }

        /// <summary>Pushes the held brushes into the target; from then on every change is mirrored at once.</summary>
        public void Sync()
        {
            this.syncImmediately = true;
            if (this.Target == null)
                return;
            this.Target.Clear();
            foreach (Brush brush in this)
                this.Target.Add(Brush.ToBrush(brush));
        }

        public static bool IsSameAs(BrushCollection a, BrushCollection b)
        {
            if (a == null || b == null)
                return a == b;
            if (a.Count != b.Count)
                return false;
            for (int i = 0; i < a.Count; i++)
            {
                if ((a[i] == null) != (b[i] == null) || (a[i] != null && a[i].Color.ToArgb() != b[i].Color.ToArgb()))
                    return false;
            }
            return true;
        }

        public BrushCollection CloneInternal()
        {
            var clone = new BrushCollection(new PortableBrushCollection(), true);
            foreach (Brush brush in this)
                clone.Add(brush == null ? null : new Brush { Color = brush.Color });
            return clone;
        }

        protected override void InsertItem(int index, Brush item)
        {
            base.InsertItem(index, item);
            if (this.syncImmediately && this.Target != null)
                this.Target.Insert(index, Brush.ToBrush(item));
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            if (this.syncImmediately && this.Target != null)
                this.Target.RemoveAt(index);
        }

        protected override void SetItem(int index, Brush item)
        {
            base.SetItem(index, item);
            if (this.syncImmediately && this.Target != null)
                this.Target[index] = Brush.ToBrush(item);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            if (this.syncImmediately && this.Target != null)
                this.Target.Clear();
        }
    }
}

namespace Infragistics.DataVisualization
{
    /// <summary>Converts between portable and System.Drawing points.</summary>
    public static class DVAPIConverters
    {
        public static System.Drawing.Point ConvertPoint(Infragistics.Portable.Point point)
        {
            return new System.Drawing.Point((int)Math.Round(point.X), (int)Math.Round(point.Y));
        }

        public static Infragistics.Portable.Point ToPoint(this System.Drawing.Point point)
        {
            return new Infragistics.Portable.Point(point.X, point.Y);
        }
    }
}

namespace Infragistics
{
    using Infragistics.Portable.Components.UI;

    /// <summary>Reads and rewrites the pairs of the gauge's font text ("FontFamily;Verdana;FontSize;14").</summary>
    public static class APIConverters
    {
        public static string GetFontFamily(string font)
        {
            return FontUtil.ReadPart(font, "FontFamily");
        }

        public static string SetFontFamily(string font, string family)
        {
            return SetPart(font, "FontFamily", family);
        }

        public static double GetFontSize(string font)
        {
            string size = FontUtil.ReadPart(font, "FontSize");
            return size == null ? double.NaN : double.Parse(size, CultureInfo.InvariantCulture);
        }

        public static string SetFontSize(string font, double size)
        {
            return SetPart(font, "FontSize", size.ToString(CultureInfo.InvariantCulture));
        }

        public static System.Drawing.FontStyle GetFontStyle(string font)
        {
            string style = FontUtil.ReadPart(font, "FontStyle");
            return style == null ? System.Drawing.FontStyle.Regular : (System.Drawing.FontStyle)Enum.Parse(typeof(System.Drawing.FontStyle), style);
        }

        public static string SetFontStyle(string font, System.Drawing.FontStyle style)
        {
            return SetPart(font, "FontStyle", style.ToString());
        }

        private static string SetPart(string font, string key, string value)
        {
            string[] parts = string.IsNullOrEmpty(font) ? new string[0] : font.Split(';');
            for (int i = 0; i + 1 < parts.Length; i += 2)
            {
                if (parts[i].Trim() == key)
                {
                    parts[i + 1] = value;
                    return string.Join(";", parts);
                }
            }
            return parts.Length == 0 ? key + ";" + value : font + ";" + key + ";" + value;
        }
    }
}

namespace Infragistics.Win.DataVisualization.Design
{
    /// <summary>Converts a <see cref="Brush"/> to and from its colour as text, as ColorConverter writes it.</summary>
    public class BrushConverter : TypeConverter
    {
        private static readonly System.Drawing.ColorConverter ColorConverter = new System.Drawing.ColorConverter();

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = value as string;
            if (text == null)
                return base.ConvertFrom(context, culture, value);
            if (text.Trim().Length == 0)
                return null;
            return new Brush { Color = (System.Drawing.Color)ColorConverter.ConvertFrom(context, culture, text) };
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                var brush = value as Brush;
                return brush == null ? string.Empty : ColorConverter.ConvertTo(context, culture, brush.Color, typeof(string));
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Plain stand-in for the maker's design-time About box editor: the About dialog isn't rebuilt, so it opens nothing.
    /// </summary>
    public class AboutDialogEditor : UITypeEditor
    {
    }
}
