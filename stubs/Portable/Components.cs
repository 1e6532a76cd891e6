// Stand-in for the maker's portable platform: dependency properties, the component container the host
// implements, its rendering context and event proxy, fonts, and the control and text block types
// (Infragistics.Portable.Components, .UI, .UI.Controls).
using System;
using System.Collections.Generic;
using System.Globalization;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components.UI.Controls;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;

namespace Infragistics.Portable.Components
{
    public delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);

    /// <summary>Old and new value of a dependency property change.</summary>
    public class DependencyPropertyChangedEventArgs
    {
        public DependencyPropertyChangedEventArgs(object oldValue, object newValue)
        {
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        public object OldValue { get; }

        public object NewValue { get; }
    }

    /// <summary>A property's default value and change callback.</summary>
    public class PropertyMetadata
    {
        public PropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback)
        {
            this.DefaultValue = defaultValue;
            this.PropertyChangedCallback = propertyChangedCallback;
        }

        internal object DefaultValue { get; }

        internal PropertyChangedCallback PropertyChangedCallback { get; }
    }

    /// <summary>A registered property.</summary>
    public class DependencyProperty
    {
        private DependencyProperty(string name, PropertyMetadata metadata)
        {
            this.Name = name;
            this.Metadata = metadata;
        }

        internal string Name { get; }

        internal PropertyMetadata Metadata { get; }

        public static DependencyProperty Register(string name, Type type, Type ownerType, PropertyMetadata metadata)
        {
            return new DependencyProperty(name, metadata);
        }
    }

    /// <summary>Holds dependency property values per object; reports changes to the property's callback.</summary>
    public class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public object GetValue(DependencyProperty property)
        {
            object value;
            if (this.values.TryGetValue(property, out value))
                return value;
            return property.Metadata != null ? property.Metadata.DefaultValue : null;
        }

        public void SetValue(DependencyProperty property, object value)
        {
            object oldValue = this.GetValue(property);
            this.values[property] = value;
            if (!object.Equals(oldValue, value) && property.Metadata != null && property.Metadata.PropertyChangedCallback != null)
                property.Metadata.PropertyChangedCallback(this, new DependencyPropertyChangedEventArgs(oldValue, value));
        }
    }
}

namespace Infragistics.Portable.Components.UI.Controls
{
    /// <summary>Base of the portable controls.</summary>
    public class Control : DependencyObject
    {
        public object DefaultStyleKey { get; set; }
    }

    /// <summary>A piece of text placed by its top-left corner.</summary>
    public class TextBlock
    {
        public string Text { get; set; }

        public Visibility Visibility { get; set; }

        public double CanvasLeft { get; set; }

        public double CanvasTop { get; set; }

        public Brush Fill { get; set; }
    }
}

namespace Infragistics.Portable.Components.UI
{
    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public delegate void ContainerSizeChangedEventHandler(double width, double height);

    public delegate void ContainerInvalidatedEventHandler(Infragistics.IRenderer renderer);

    public delegate void ContactEventHandler(Point point, bool isFinger);

    /// <summary>The surface a portable component draws on; the host implements it.</summary>
    public abstract class ComponentContainer
    {
        public double Width { get; protected set; }

        public double Height { get; protected set; }

        public event ContainerSizeChangedEventHandler SizeChanged;

        public event ContainerInvalidatedEventHandler Invalidated;

        /// <summary>The font used when the component names none.</summary>
        internal abstract FontInfo DefaultFont { get; }

        public abstract void MakePending(Action action);

        public abstract void Invalidate();

        public abstract void ForceInvalidate();

        public abstract RenderingContext GetRenderingContext(bool flag);

        public abstract EventProxy GetEventProxy();

        public abstract double GetCurrentFontHeight();

        protected void OnSizeChanged(double width, double height)
        {
            if (this.SizeChanged != null)
                this.SizeChanged(width, height);
        }

        protected void OnInvalidated(Infragistics.IRenderer renderer)
        {
            if (this.Invalidated != null)
                this.Invalidated(renderer);
        }
    }

    /// <summary>Draws shapes and text; the host implements it.</summary>
    public abstract class RenderingContext : Infragistics.IRenderer
    {
        public abstract void SetFontInfo(FontInfo font);

        public abstract double MeasureTextBlockWidth(TextBlock tb);

        public abstract void ClearRectangle(double left, double top, double width, double height);

        public abstract void RenderPath(Path path);

        public abstract void RenderTextBlock(TextBlock tb);

        public abstract void Save();

        public abstract void Restore();

        public abstract void ApplyTransform(Transform transform);
    }

    /// <summary>Pointer contacts (down, move, up) in the component's coordinates.</summary>
    public class EventProxy
    {
        public event ContactEventHandler OnContactStarted;

        public event ContactEventHandler OnContactMoved;

        public event ContactEventHandler OnContactCompleted;

        public Rect Viewport { get; set; }

        public void Destroy()
        {
            this.OnContactStarted = null;
            this.OnContactMoved = null;
            this.OnContactCompleted = null;
        }

        internal void RaiseContactStarted(Point point, bool isFinger)
        {
            if (this.OnContactStarted != null)
                this.OnContactStarted(point, isFinger);
        }

        internal void RaiseContactMoved(Point point, bool isFinger)
        {
            if (this.OnContactMoved != null)
                this.OnContactMoved(point, isFinger);
        }

        internal void RaiseContactCompleted(Point point, bool isFinger)
        {
            if (this.OnContactCompleted != null)
                this.OnContactCompleted(point, isFinger);
        }
    }

    /// <summary>A font: family, size in pixels and style.</summary>
    public class FontInfo
    {
        internal string FontFamily { get; set; }

        internal double FontSize { get; set; }

        internal System.Drawing.FontStyle FontStyle { get; set; }

        internal System.Drawing.Font ToFont()
        {
            return new System.Drawing.Font(this.FontFamily ?? "Verdana", (float)(this.FontSize > 0 ? this.FontSize : 14), this.FontStyle, System.Drawing.GraphicsUnit.Pixel);
        }
    }

    /// <summary>Reads font text ("FontFamily;Verdana;FontSize;14;FontStyle;Bold") and font heights.</summary>
    public static class FontUtil
    {
        public static FontInfo ToFontInfo(string font)
        {
            if (font == null)
                return null;

            string family = ReadPart(font, "FontFamily");
            var info = new FontInfo { FontFamily = family != null ? family.Trim() : null };
            string size = ReadPart(font, "FontSize"), style = ReadPart(font, "FontStyle");
            if (size != null)
                info.FontSize = double.Parse(size, CultureInfo.InvariantCulture);
            if (style != null)
                info.FontStyle = (System.Drawing.FontStyle)Enum.Parse(typeof(System.Drawing.FontStyle), style);
            return info;
        }

        /// <summary>The value of a key of the font text's key/value pairs, or null.</summary>
        internal static string ReadPart(string font, string key)
        {
            string[] parts = (font ?? string.Empty).Split(';');
            for (int i = 0; i + 1 < parts.Length; i += 2)
            {
                if (parts[i].Trim() == key)
                    return parts[i + 1];
            }
            return null;
        }

        public static FontInfo GetFont(ComponentContainer container)
        {
            return container != null ? container.DefaultFont : null;
        }

        public static double GetCurrentFontHeight(FontInfo font)
        {
            using (System.Drawing.Font f = font.ToFont())
                return f.Height;
        }

        public static FontInfo GetFontInfo(TextBlock tb, FontInfo defaultFont)
        {
            return defaultFont;
        }
    }
}
