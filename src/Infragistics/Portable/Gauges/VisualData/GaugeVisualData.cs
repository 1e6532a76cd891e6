/*
 * Snapshot of a rendered gauge, holding its paths, scale labels, tickmarks, needle angle, ranges,
 * name and viewport. ScaleByViewport rewrites the geometry that is present relative to Viewport,
 * in place. Serialize writes the data as JavaScript-object-like text with unquoted keys and
 * single-quoted strings; it skips null members and always writes viewport last. Each helper type
 * writes its own part, and Escape is shared for string values.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Infragistics.Portable.VisualData;
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable.Gauges.VisualData
{
    [DontObfuscate]
    public class GaugeVisualData
    {
        /// <summary>
        /// Each path may be null; both ScaleByViewport and Serialize skip null paths.
        /// </summary>
        public PrimitiveVisualData ScalePath { get; set; }

        public PrimitiveVisualData NeedlePath { get; set; }

        public PrimitiveVisualData BackingPath { get; set; }

        public PrimitiveVisualData UnderlayPath { get; set; }

        public PrimitiveVisualData OverlayPath { get; set; }

        public ScaleVisualData Scale { get; set; }

        public ScaleLabelVisualDataList ScaleLabels { get; set; }

        public ScaleTickmarkVisualDataList ScaleTickmarks { get; set; }

        /// <summary>
        /// Serialize writes only the needle's angle; ScaleByViewport leaves it unchanged.
        /// </summary>
        public NeedleVisualData Needle { get; set; }
        
        public RangeVisualDataList Ranges { get; set; }

        public string Name { get; set; }

		/// <summary>
		/// Maps every non-null path, each scale label, and each tickmark and range that has a path
		/// into Viewport-relative coordinates. Scale and Needle are not touched. Label values are
		/// replaced in place, so a second call maps them again.
		/// </summary>
		public void ScaleByViewport()
		{
			if (this.ScalePath != null)
			{
				this.ScalePath.ScaleByViewport(this.Viewport);
			}

			if (this.NeedlePath != null)
			{
				this.NeedlePath.ScaleByViewport(this.Viewport);
			}

			if (this.BackingPath != null)
			{
				this.BackingPath.ScaleByViewport(this.Viewport);
			}

			if (this.UnderlayPath != null)
			{
				this.UnderlayPath.ScaleByViewport(this.Viewport);
			}

			if (this.OverlayPath != null)
			{
				this.OverlayPath.ScaleByViewport(this.Viewport);
			}

			if (this.ScaleLabels != null)
			{
				// Label items are scaled directly, without a per-item null check, unlike the
				// tickmark and range paths below.
				foreach (var item in this.ScaleLabels)
				{
					item.ScaleByViewport(this.Viewport);
				}
			}

			if (this.ScaleTickmarks != null)
			{
				foreach (var item in this.ScaleTickmarks)
				{
					if (item.TickPath != null)
					{
						item.TickPath.ScaleByViewport(this.Viewport); 
					}
				}
			}

			if (this.Ranges != null)
			{
				foreach (var item in this.Ranges)
				{
					if (item.RangePath != null)
					{
						item.RangePath.ScaleByViewport(this.Viewport); 
					}
				}
			}
		}


        /// <summary>
        /// Each member is written as "key: value" on its own line, with ", " before every member
        /// except the first. For example, the name a'b is written as name: 'a\'b'. Lists are
        /// written as "[item, item]".
        /// </summary>
        public string Serialize()
        {
            var builder = new StringBuilder();
            bool isFirst = true;
            builder.AppendLine("{");

            if (ScalePath != null)
            {
                if (isFirst == false) { builder.Append(", "); } isFirst = false;

                builder.Append("scalePath: ");
                builder.AppendLine(ScalePath.Serialize());
            }

            if (NeedlePath != null)
            {
                if (isFirst == false) { builder.Append(", "); } isFirst = false;

                builder.Append("needlePath: ");
                builder.AppendLine(NeedlePath.Serialize());
            }

            if (BackingPath != null)
            {
                if (isFirst == false) { builder.Append(", "); } isFirst = false;

                builder.Append("backingPath: ");
                builder.AppendLine(BackingPath.Serialize());
            }

            if (UnderlayPath != null)
            {
                if (isFirst == false) { builder.Append(", "); } isFirst = false;

                builder.Append("underlayPath: ");
                builder.AppendLine(UnderlayPath.Serialize());
            }

            if (OverlayPath != null)
            {
                if (isFirst == false) { builder.Append(", "); } isFirst = false;

                builder.Append("overlayPath: ");
                builder.AppendLine(OverlayPath.Serialize());
            }


            if (ScaleLabels != null)
            {
                if (isFirst == false) { builder.Append(", "); } isFirst = false;
                
                bool isFirstInner = true;
                builder.Append("scaleLabels: [");
                foreach (ScaleLabelVisualData item in ScaleLabels)
                {
                    if (isFirstInner == false) { builder.Append(", "); } isFirstInner = false;

                    builder.AppendLine(item.Serialize());
                }
                builder.AppendLine("]");
            }
            
            if (ScaleTickmarks != null)
            {
                if (isFirst == false) { builder.Append(", "); } isFirst = false;

                bool isFirstInner = true;
                builder.Append("scaleTickmarks: [");
                foreach (ScaleTickmarkVisualData item in ScaleTickmarks)
                {
                    if (isFirstInner == false) { builder.Append(", "); } isFirstInner = false;

                    builder.AppendLine(item.Serialize());
                }
                builder.AppendLine("]");
            }

            if (Needle != null)
            {
                if (isFirst == false) { builder.Append(", "); } isFirst = false;

                builder.Append("needle: ");
                builder.AppendLine(Needle.Serialize());
            }

            if (Ranges != null)
            {
                if (isFirst == false) { builder.Append(", "); } isFirst = false;

                bool isFirstInner = true;
                builder.Append("ranges: [");
                foreach (RangeVisualData item in Ranges)
                {
                    if (isFirstInner == false) { builder.Append(", "); } isFirstInner = false;

                    builder.AppendLine(item.Serialize());
                }
                builder.AppendLine("]");
            }

            if (Name != null)
            {
                if (isFirst == false) { builder.Append(", "); } isFirst = false;

                builder.Append("name: '");
                builder.Append(Escape(Name));
                builder.AppendLine("'");
            }

			// Viewport is always written, so the separator is needed whenever any earlier member
			// was present.
			if (isFirst == false) { builder.Append(", "); } isFirst = false;

			builder.Append("viewport: {");
			// The invariant culture keeps a dot as the decimal separator, so 0.5 never becomes 0,5
			// on other locales.
			builder.Append( "left: "); builder.Append( this.Viewport.Left.ToString(CultureInfo.InvariantCulture));
			builder.Append( ", top: "); builder.Append(this.Viewport.Top.ToString(CultureInfo.InvariantCulture));
			builder.Append( ", width: "); builder.Append(this.Viewport.Width.ToString(CultureInfo.InvariantCulture));
			builder.Append( ", height: "); builder.Append(this.Viewport.Height.ToString(CultureInfo.InvariantCulture));
			builder.AppendLine("}");


            builder.AppendLine("}");

            return builder.ToString();
        }

        /// <summary>
        /// Reference rectangle that ScaleByViewport maps coordinates against and that Serialize
        /// writes out.
        /// </summary>
        public RectData Viewport { get; set; }

        /// <summary>
        /// Escapes the backslashes and quotes of a text written between single quotes.
        /// </summary>
        internal static string Escape(string text)
        {
            // Backslashes are doubled first, so the backslashes added before quotes are not
            // doubled again. For example, it's becomes it\'s and c:\d becomes c:\\d. Null stays
            // null.
            return text != null ? text.Replace("\\", "\\\\").Replace("'", "\\'") : null;
        }
    }



    [DontObfuscate]
    public class CommonData
    {
        public string BorderBrush { get; set; }

        public string BorderThickness { get; set; }

    }

    /// <summary>
    /// Has no members, and Serialize does not write it.
    /// </summary>
    [DontObfuscate]
    public class ScaleVisualData
    {
    }

    [DontObfuscate]
    public class ScaleLabelVisualDataList : List<ScaleLabelVisualData>
    {
    }

    [DontObfuscate]
    public class ScaleLabelVisualData
    {
        public string LabelValue { get; set; }
        public SizeData LabelSize { get; set; }
        public PointData LabelPosition { get; set; }

        public LabelAppearanceData Appearance { get; set; }

		/// <summary>
		/// Turns position and size into fractions of the viewport: x' = (x − left)/width. For
		/// example, left 10, width 200 and x 110 give 0.5, and a label 40 wide becomes 0.2.
		/// </summary>
		public void ScaleByViewport( RectData viewport)
		{
			this.LabelPosition = new PointData((this.LabelPosition.X - viewport.Left) / viewport.Width, (this.LabelPosition.Y - viewport.Top) / viewport.Height);
			this.LabelSize = new SizeData(this.LabelSize.Width / viewport.Width, this.LabelSize.Height / viewport.Height);
		}

		public string Serialize()
        {
            // The label value is escaped and placed in single quotes, and numbers use the
            // invariant culture, matching the format of GaugeVisualData.Serialize.
            return "{ labelValue: '"
                + GaugeVisualData.Escape(this.LabelValue)
                + "', labelSize: { width: "
                + this.LabelSize.Width.ToString(CultureInfo.InvariantCulture)
                + ", height: "
                + this.LabelSize.Height.ToString(CultureInfo.InvariantCulture)
                + "}, labelPosition: { x: "
                + this.LabelPosition.X.ToString(CultureInfo.InvariantCulture)
                + ", y: "
                + this.LabelPosition.Y.ToString(CultureInfo.InvariantCulture)
                + "}, appearance: "
                + this.Appearance.Serialize()
                + "}";
        }
    }

    [DontObfuscate]
    public class ScaleTickmarkVisualDataList : List<ScaleTickmarkVisualData>
    {
    }

    [DontObfuscate]
    public class ScaleTickmarkVisualData
    {
        public PrimitiveVisualData TickPath
        {
            get;

            set;
        }

        public string Serialize()
        {
            // A missing path is written as the literal null, so every tickmark keeps its place in
            // the list.
            return "{ tickPath: " + (TickPath != null ? TickPath.Serialize() : "null") + "}";
        }
    }

    [DontObfuscate]
    public class NeedleVisualData
    {
        public double Angle
        {
            get;
            set;
        }

        public string Serialize()
        {
            // The angle is written as it is stored, in the invariant culture.
            return "{ angle: " + Angle.ToString(CultureInfo.InvariantCulture) + "}";
        }
    }

    [DontObfuscate]
    public class RangeVisualDataList : List<RangeVisualData>
    {
    }

    [DontObfuscate]
    public class RangeVisualData
    {
        public PrimitiveVisualData RangePath
        {
            get;

            set;
        }

        public string Serialize()
        {
            // A missing path is written as null, as for tickmarks.
            return "{ rangePath: " + (RangePath != null ? RangePath.Serialize() : "null") + "}";
        }
    }
}
