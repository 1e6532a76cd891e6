/*
 * Draws a radial gauge onto a container's rendering context and manages its brushes. The view owns
 * the backing, scale, needle, underlay and overlay paths, and it pools labels, tick paths and
 * range paths that the gauge fills with geometry. Once a container is provided, the view forwards
 * pointer contacts to the gauge and resets the gauge viewport on resize. On invalidation it runs
 * any pending arrange and then renders. ScheduleArrange and Arrange share the _scheduled flag, so
 * repeated requests lead to a single gauge arrange pass. Default brushes are written under the
 * _ignoreBrushChanged guard, and brushes the user sets are remembered so that reapplying defaults
 * leaves them alone.
 */
using System;
using System.Collections.Generic;
using Infragistics.Portable;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components.UI.Controls;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Gauges.VisualData;
using Infragistics.Portable.VisualData;
using Brush = Infragistics.Portable.Graphics.Media.Brush;

namespace Infragistics.Controls.Gauges
{
    internal class XamRadialGaugeView
    {
        /// <summary>
        /// Keys inside each per-element dictionary of _actualBrushes; UpdateBrush turns the first
        /// into a fill brush and the second into an outline brush.
        /// </summary>
        private const string FILL_COLOR_NAME = "background-color";
        private const string OUTLINE_COLOR_NAME = "border-color";
        /// <summary>
        /// Default hex colour strings, applied by OnInit and reapplied through OnBrushChanged and
        /// UpdateBrush when a user brush is cleared.
        /// </summary>
        private const string NEEDLE_FILL_COLOR_STRING = "#CED3D8";
        private const string NEEDLE_OUTLINE_COLOR_STRING = "#B2B9C0";
        private const string TICK_FILL_COLOR_STRING = "#617583";
        private const string SCALE_FILL_COLOR_STRING = "#FFC73C";
        private const string BACKING_FILL_COLOR_STRING = "#EBEDEF";
        private const string BACKING_OUTLINE_COLOR_STRING = "#B2B9C0";
        private const string NEEDLEPIVOT_FILL_COLOR_STRING = "#CED3D8";
        private const string NEEDLEPIVOT_OUTLINE_COLOR_STRING = "#B2B9C0";
        private const string MINORTICK_FILL_COLOR_STRING = "rgba(100,107,114,.74)";
        private const double TEXT_MARGIN = 0;

        /// <summary>
        /// Paths owned by this view; the gauge gets them through the getters and fills in their
        /// geometry, and Render draws them in a fixed order.
        /// </summary>
        private Path _needlePath = new Path();
        private Path _scalePath = new Path();
        private Path _backingPath = new Path();
        private Path _overlayPath = new Path();
        private Path _underlayPath = new Path();
        /// <summary>
        /// Replaced each time a container is provided; the previous proxy's handlers are removed
        /// and the proxy is destroyed first.
        /// </summary>
        private EventProxy EventProxy;
        
        /// <summary>
        /// Order in which UpdateBrushes visits elements; only names that have an entry in
        /// _actualBrushes are processed.
        /// </summary>
        string[] _brushNames = new string[] {"needle",	"needlePivot", "backing", "scale", "tick", "minorTick", "label"};
        
        Brush _fontBrush = new Brush();
        /// <summary>
        /// Fallback fill for labels passed to SetTextBrush without their own brush; replaced
        /// whenever UpdateBrush handles the "label" entry.
        /// </summary>
        Brush _labelBrush = new Brush() { Fill = "black" };
		/// <summary>
		/// NaN means not yet measured; GetLabelSize fills it lazily, and UpdateStyle resets it to
		/// NaN when the gauge has no font.
		/// </summary>
		double _currentFontHeight = double.NaN;

        /// <summary>
        /// Element name mapped to property key mapped to colour string, rebuilt by OnBrushChanged
        /// and read by UpdateBrushes.
        /// </summary>
        Dictionary<string, Dictionary<string, string>> _actualBrushes;
        /// <summary>
        /// Range paths in the order Render draws them; null means no ranges are drawn.
        /// </summary>
        List<Path> _rangesInOrder;

        int _canvasWidth = -1;
        int _canvasHeight = -1;

        // user settable brushes for the nonrange elements
        Brush _userNeedleBrush;
        /// <summary>
        /// A non-null value means the user set that brush, so UpdateBrush will not overwrite the
        /// matching gauge property with a default.
        /// </summary>
        Brush _userNeedleOutline;
        Brush _userNeedlePivotBrush;
        Brush _userNeedlePivotOutline;
        Brush _userBackingBrush;
        Brush _userBackingOutline;
        Brush _userScaleBrush;
        Brush _userTickBrush;
        Brush _userMinorTickBrush;
        BrushCollection _userRangeBrushes;
        BrushCollection _userRangeOutlines;

        // default colors for the range elements	
        BrushCollection _rangeBrushes;
        BrushCollection _rangeOutlines;

        /// <summary>
        /// Set while the view itself writes gauge brush properties, so the change callbacks that
        /// follow are not recorded as user settings.
        /// </summary>
        bool _ignoreBrushChanged;

        /// <summary>
        /// True from ScheduleArrange until Arrange runs; while set, further ScheduleArrange calls
        /// queue nothing.
        /// </summary>
        bool _scheduled;

        FontInfo _font;
        ComponentContainer _container;
        RenderingContext _context;

        public XamRadialGaugeView(XamRadialGauge gauge)
            : base()
        {
            this.Gauge = gauge;
            _actualBrushes = new Dictionary<string, Dictionary<string, string>>();

            this.ActiveLabels = new List<TextBlock>();
            this.ActivePaths = new List<Path>();
            this.ActiveRangePaths = new List<Path>();
        }

        protected XamRadialGauge Gauge { get; set; }

        /// <summary>
        /// Label pool callbacks. Create adds the label to ActiveLabels, which Render draws and
        /// ExportViewShapes reads. Activate and Deactivate only toggle visibility, so deactivated
        /// labels stay in the list until Destroy removes them.
        /// </summary>
        public void LabelActivate(TextBlock tb)
        {
            tb.Visibility = Visibility.Visible;
        }

        public void LabelDeactivate(TextBlock tb)
        {
            tb.Visibility = Visibility.Collapsed;
        }

        public void LabelDestroy(TextBlock tb)
        {
            this.ActiveLabels.Remove(tb);
        }

        public TextBlock LabelCreate()
        {
            var label = new TextBlock();
            this.ActiveLabels.Add(label);

            return label;
        }

        /// <summary>
        /// Tick path pool callbacks; these paths live in ActivePaths, which Render draws after the
        /// labels and ExportViewShapes exports as tickmarks.
        /// </summary>
        public void PathActivate(Path p)
        {
            p.Visibility = Visibility.Visible;
        }

        public void PathDeactivate(Path p)
        {
            p.Visibility = Visibility.Collapsed;
        }

        public void PathDestroy(Path p)
        {
            this.ActivePaths.Remove(p);
        }

        public Path PathCreate()
        {
            var path = new Path();
            this.ActivePaths.Add(path);

            return path;
        }

        /// <summary>
        /// Range path pool callbacks. ActiveRangePaths is read only by ExportViewShapes; on screen,
        /// ranges are drawn from the list given to SetRangeRenderOrder.
        /// </summary>
        public void RangePathActivate(Path p)
        {
            p.Visibility = Visibility.Visible;
        }

        public void RangePathDeactivate(Path p)
        {
            p.Visibility = Visibility.Collapsed;
        }

        public void RangePathDestroy(Path p)
        {
            this.ActiveRangePaths.Remove(p);
        }

        public Path RangePathCreate()
        {
            var path = new Path();
            this.ActiveRangePaths.Add(path);

            return path;
        }

        private List<Path> ActiveRangePaths { get; set; }

        private List<Path> ActivePaths { get; set; }

        private List<TextBlock> ActiveLabels { get; set; }

        public bool Ready()
        {
            return true;
        }

        public Path GetNeedlePath()
        {
            return _needlePath;
        }

        public Path GetScalePath()
        {
            return _scalePath;
        }

        /// <summary>
        /// Returns 0 when the element is not a TextBlock, has null text, or no context exists yet
        /// (before OnContainerProvided). The current font is applied first so the measurement
        /// matches how labels are drawn.
        /// </summary>
        internal double GetDesiredWidth(object element)
        {
            TextBlock tb = element as TextBlock;
            if (tb != null && tb.Text != null && this._context != null)
            {
                _context.SetFontInfo(this._font);

                return _context.MeasureTextBlockWidth(tb);
            }

            return 0;
        }

        /// <summary>
        /// Width is measured per label, but height is the shared font height, so every label
        /// reports the same height. If it is unset, the container's font height is taken and
        /// cached.
        /// </summary>
        public Size GetLabelSize(TextBlock tb)
        {
            if (double.IsNaN(this._currentFontHeight)) 
            {
                this._currentFontHeight = this.GetCurrentFontHeight(null);
            }

            double width = this.GetDesiredWidth(tb);

            double height = this._currentFontHeight;

            return new Size(width, height);
        }

        /// <summary>
        /// Builds fresh default range collections and pushes them to the gauge only where the user
        /// has not supplied their own. The guard stops OnRangeBrushesChanged from recording these
        /// defaults as user values.
        /// </summary>
        private void GetDefaultColors()
        {
            _ignoreBrushChanged = true;

            GetDefaultBrushColors(out _rangeBrushes, out _rangeOutlines);

            if (_userRangeBrushes == null) { Gauge.RangeBrushes = _rangeBrushes; }
            if (_userRangeOutlines == null) { Gauge.RangeOutlines = _rangeOutlines; }

            _ignoreBrushChanged = false;
        }

        /// <summary>
        /// Five default range fills and a single transparent outline; each call returns new
        /// collections.
        /// </summary>
        internal void GetDefaultBrushColors(out BrushCollection rangeBrushes, out BrushCollection rangeOutlines)
        {
            // set range colors
            rangeBrushes = new BrushCollection();
            rangeBrushes.Add(new Brush() { Fill = "#50A8BE" }); // blue
            rangeBrushes.Add(new Brush() { Fill = "#FC6754" }); // red
            rangeBrushes.Add(new Brush() { Fill = "#FEC33C" }); // orange
            rangeBrushes.Add(new Brush() { Fill = "#3C6399" }); // darkblue
            rangeBrushes.Add(new Brush() { Fill = "#91AF49" }); // green

            rangeOutlines = new BrushCollection();
            rangeOutlines.Add(new Brush() { Fill = "Transparent" });
        }

        /// <summary>
        /// Guarded because UpdateBrush assigns gauge brush properties, whose change callbacks would
        /// otherwise store the defaults as user brushes.
        /// </summary>
        private void UpdateBrushes()
        {
            _ignoreBrushChanged = true;

            for (int i = 0, len = _brushNames.Length; i < len; i++)
            {
                string name = _brushNames[i];

                if (this._actualBrushes.ContainsKey(name))
                {
                    this.UpdateBrush(name, this._actualBrushes[name]);
                }
            }

            _ignoreBrushChanged = false;
        }

        /// <summary>
        /// Keys are copied to an array before iterating. Keys that are absent leave b or outline
        /// null, and that null is still assigned below when the user field is null. A null colour
        /// value yields a brush with no Fill set.
        /// </summary>
        private void UpdateBrush(string name, Dictionary<string, string> actualValues)
        {
            Brush b = null; Brush outline = null;

            string[] keys = new string[actualValues.Keys.Count];
            actualValues.Keys.CopyTo(keys, 0);

            for (int i = 0; i < keys.Length; i++)
            {
                string key = keys[i];
                switch (key)
                {
                    case FILL_COLOR_NAME:
                        b = new Brush();
                        if (actualValues[key] != null)
                        {
                            b.Fill = actualValues[key];
                        }
                        break;
                    case OUTLINE_COLOR_NAME:
                        outline = new Brush();
                        if (actualValues[key] != null)
                        {
                            outline.Fill = actualValues[key];
                        }
                        break;
                }
            }
			
            // Each gauge property is written only when the matching user field is null; "scale",
            // "tick" and "minorTick" take only the fill brush.
            switch (name)
            {
                case "needle":
                    if (this._userNeedleBrush == null)
                    {
                        this.Gauge.NeedleBrush = b;
                    }

                    if (this._userNeedleOutline == null)
                    {
                        this.Gauge.NeedleOutline = outline;
                    }
                    break;

                case "needlePivot":
                    if (this._userNeedlePivotBrush == null)
                    {
                        Gauge.NeedlePivotBrush = b;
                    }

                    if (this._userNeedlePivotOutline == null)
                    {
                        Gauge.NeedlePivotOutline = outline;
                    }
                    break;

                case "backing":
                    if (this._userBackingBrush == null)
                    {
                        this.Gauge.BackingBrush = b;
                    }

                    if (this._userBackingOutline == null)
                    {
                        Gauge.BackingOutline = outline;
                    }
                    break;

                case "scale":
                    if (this._userScaleBrush == null)
                    {
                        Gauge.ScaleBrush = b;
                    }
                    break;

                case "tick":
                    if (this._userTickBrush == null)
                    {
                        Gauge.TickBrush = b;
                    }
                    break;

                case "minorTick":
                    if (this._userMinorTickBrush == null)
                    {
                        Gauge.MinorTickBrush = b;
                    }
                    break;

                // The label brush has no user counterpart, so it is always replaced, even with
                // null if no fill key was present.
                case "label":
                    _labelBrush = b;
                    break;
            }
        }

        /// <summary>
        /// Writes the default brushes under the guard so they are not recorded as user brushes.
        /// Range brushes are not set here; StyleUpdated supplies them through GetDefaultColors.
        /// </summary>
        public void OnInit()
        {
            this._ignoreBrushChanged = true;

            Gauge.NeedleBrush = new Brush() { Fill = NEEDLE_FILL_COLOR_STRING };
            Gauge.NeedleOutline = new Brush() { Fill = NEEDLE_OUTLINE_COLOR_STRING };
            Gauge.TickBrush = new Brush() { Fill = TICK_FILL_COLOR_STRING };
            Gauge.ScaleBrush = new Brush() { Fill = SCALE_FILL_COLOR_STRING };
            Gauge.BackingBrush = new Brush() { Fill = BACKING_FILL_COLOR_STRING };
            Gauge.BackingOutline = new Brush() { Fill = BACKING_OUTLINE_COLOR_STRING };
            Gauge.NeedlePivotBrush = new Brush() { Fill = NEEDLEPIVOT_FILL_COLOR_STRING };
            Gauge.NeedlePivotOutline = new Brush() { Fill = NEEDLEPIVOT_OUTLINE_COLOR_STRING };
            Gauge.MinorTickBrush = new Brush() { Fill = MINORTICK_FILL_COLOR_STRING };

            this._ignoreBrushChanged = false;
        }

        /// <summary>
        /// If no container exists yet, the flag is still set but nothing is queued. Later calls
        /// then skip queuing too, so the pending arrange runs at the next invalidation through
        /// HandleInvalidated.
        /// </summary>
        public void ScheduleArrange()
        {
            if (!this._scheduled)
            {
                this._scheduled = true;

                if (this._container != null)
                {
                    this._container.MakePending(Arrange);
                }
            }
        }

        /// <summary>
        /// Clears the flag before arranging, so a ScheduleArrange call made during ArrangeGauge
        /// queues a fresh pass. When it runs both from the queue and from HandleInvalidated, the
        /// second call does nothing.
        /// </summary>
        public void Arrange()
        {
            if (this._scheduled)
            {
                this._scheduled = false;

                this.Gauge.ArrangeGauge();
            }
        }

        /// <summary>
        /// Needs a provided container; _container is dereferenced without a check.
        /// </summary>
        public void Flush()
        {
            this._container.ForceInvalidate();
        }

        internal void PositionLabel(TextBlock tb, double x, double y)
        {
            tb.CanvasLeft = x;
            tb.CanvasTop = y;
        }

        /// <summary>
        /// The rendering context is obtained before OnContainerResized and StyleUpdated, which
        /// depend on the container. Resizing comes before the style update so the gauge viewport
        /// matches the container before an arrange is scheduled.
        /// </summary>
        internal void OnContainerProvided(object container)
        {
            ComponentContainer componentContainer = (ComponentContainer)container;
            _container = componentContainer;

            this._context = this._container.GetRenderingContext(false);

            componentContainer.SizeChanged += new ContainerSizeChangedEventHandler(this.HandleSizeChanged);
            componentContainer.Invalidated += new ContainerInvalidatedEventHandler(this.HandleInvalidated);

            if (this.EventProxy != null)
            {
                this.EventProxy.OnContactStarted -= EventProxy_OnContactStarted;
                this.EventProxy.OnContactMoved -= EventProxy_OnContactMoved;
                this.EventProxy.OnContactCompleted -= EventProxy_OnContactCompleted;

                this.EventProxy.Destroy();
            }

            this.EventProxy = this._container.GetEventProxy();
            this.EventProxy.OnContactStarted += EventProxy_OnContactStarted;
            this.EventProxy.OnContactMoved += EventProxy_OnContactMoved;
            this.EventProxy.OnContactCompleted += EventProxy_OnContactCompleted;

            this.OnContainerResized();
			this.StyleUpdated();
        }

        /// <summary>
        /// Contact handlers forward points to the gauge; the completed contact ignores isFinger.
        /// </summary>
        void EventProxy_OnContactCompleted(Portable.Point point, bool isFinger)
        {
            if (this.Gauge != null)
            {
                this.Gauge.OnMouseUp(point);
            }
        }

        void EventProxy_OnContactMoved(Portable.Point point, bool isFinger)
        {
            if (this.Gauge != null)
            {
                this.Gauge.OnMouseMove(point, isFinger);
            }
        }

        void EventProxy_OnContactStarted(Portable.Point point, bool isFinger)
        {
            if (this.Gauge != null)
            {
                this.Gauge.OnMouseDown(point, isFinger);
            }
        }

        void HandleSizeChanged(double width, double height)
        {
            this.OnContainerResized();
        }

        /// <summary>
        /// Runs a pending arrange first so Render draws geometry that is up to date.
        /// </summary>
        void HandleInvalidated(Infragistics.IRenderer renderContext)
        {
            if (this._scheduled)
            {
                this.Arrange();
            }

            this.Render();
        }

        /// <summary>
        /// A null brush falls back to _labelBrush, the label colour from UpdateBrush or black by
        /// default.
        /// </summary>
        internal void SetTextBrush(TextBlock tb, Brush b)
        {
            if (b != null)
            {
                tb.Fill = b;
            }
            else
            {
                tb.Fill = this._labelBrush;
            }
        }

        /// <summary>
        /// Order matters: default colours, then the font, then an arrange that will use both.
        /// </summary>
        internal void StyleUpdated()
        {
            this.GetDefaultColors();
            this.UpdateStyle();
            this.ScheduleArrange();
        }

        /// <summary>
        /// Uses the gauge font when set, otherwise the container's default font. The height is
        /// computed only for a gauge font; otherwise it is left NaN so GetLabelSize asks the
        /// container lazily.
        /// </summary>
        internal void UpdateStyle()
        {
            var font = this.Gauge.Font;
            if (font != null)
            {
                this._font = this.Gauge.GetFontInfo();
            }
            else
            {
                this._font = FontUtil.GetFont(this._container);
            }

            if (_context != null && _font != null) { _context.SetFontInfo(_font); }
            this._currentFontHeight = font != null ? this.GetCurrentFontHeight(this._font) : double.NaN;
        }

        /// <summary>
        /// Invalidating the container leads to HandleInvalidated, which calls Render.
        /// </summary>
        public void ArrangeComplete()
        {
            if (this._container != null)
            {
                this._container.Invalidate();
            }
        }
        
        /// <summary>
        /// Invoked when rendering is to be done
        /// </summary>
        void Render()
        {
            // Clears the viewport, then paints back to front: backing, scale, ranges in the given
            // order, labels, tick paths, and finally underlay, needle and overlay. The last three
            // share the needle's transform, which is wrapped in Save and Restore only when present
            // so it does not affect later drawing.
            _context.ClearRectangle(Gauge.Viewport.Left, Gauge.Viewport.Top, this.Gauge.Viewport.Width, this.Gauge.Viewport.Height);

            this._context.RenderPath(this._backingPath);
            this._context.RenderPath(this._scalePath);

            if (_rangesInOrder != null)
            {
                for (int i = 0; i < this._rangesInOrder.Count; i++)
                {
                    this._context.RenderPath(this._rangesInOrder[i]);
                }
            }

            for (int i = 0; i < this.ActiveLabels.Count; i++)
            {
                this._context.SetFontInfo(this._font);
                this._context.RenderTextBlock(this.ActiveLabels[i]);
            }

            for (int i = 0; i < this.ActivePaths.Count; i++)
            {
                this._context.RenderPath(this.ActivePaths[i]);
            }

            if (this._needlePath.RenderTransform != null)
            {
                this._context.Save();
                this._context.ApplyTransform(this._needlePath.RenderTransform);
            }

            this._context.RenderPath(this._underlayPath);
            this._context.RenderPath(this._needlePath);
            this._context.RenderPath(this._overlayPath);
            
            if (this._needlePath.RenderTransform != null)
            {
                this._context.Restore();
            }
        }

        /// <summary>
        /// A null font falls back to the container's font height, so a container must already be
        /// provided.
        /// </summary>
        internal double GetCurrentFontHeight(FontInfo font)
        {
            if (font == null)
            {
                return this._container.GetCurrentFontHeight();
            }

            return FontUtil.GetCurrentFontHeight(font);
        }

        /// <summary>
        /// Stores the caller's list itself, so later changes to that list show up in the next
        /// Render.
        /// </summary>
        public void SetRangeRenderOrder(List<Path> ranges)
        {
            this._rangesInOrder = ranges;
        }

        public Path GetBackingPath()
        {
            return this._backingPath;
        }

        public Path GetUnderlayPath()
        {
            return this._underlayPath;
        }

        public Path GetOverlayPath()
        {
            return this._overlayPath;
        }

        /// <summary>
        /// The viewport always starts at the origin with the container's size; the event proxy gets
        /// the same rectangle.
        /// </summary>
        internal void OnContainerResized()
        {
            var width = this._container.Width;
            var height = this._container.Height;

            this.Gauge.Viewport = new Rect(0, 0, width, height);

            if (this.EventProxy != null)
            {
                this.EventProxy.Viewport = this.Gauge.Viewport;
            }
        }

        /// <summary>
        /// The needle angle cast requires RenderTransform to be a TransformGroup whose first child
        /// is a RotateTransform; otherwise this throws. Only visible labels, ticks and ranges are
        /// exported, and ranges come from ActiveRangePaths, not the render order list.
        /// </summary>
        protected internal virtual void ExportViewShapes(GaugeVisualData gauge)
        {
            gauge.ScalePath = new PathVisualData("Scale", _scalePath);
            gauge.NeedlePath = new PathVisualData("Needle", _needlePath);

            gauge.Needle.Angle = ((RotateTransform)((TransformGroup)this._needlePath.RenderTransform).Children[0]).Angle;
            gauge.BackingPath = new PathVisualData("Backing", _backingPath);
            gauge.OverlayPath = new PathVisualData("Overlay", _overlayPath);
            gauge.UnderlayPath = new PathVisualData("Underlay", _underlayPath);

            foreach (var label in this.ActiveLabels)
            {
                if (label.Visibility == Visibility.Visible)
                {
                    var font = FontUtil.GetFontInfo(label, this._font);
                    ScaleLabelVisualData labelData = new ScaleLabelVisualData();
                    labelData.LabelValue = label.Text;
                    labelData.LabelPosition = new PointData(label.CanvasLeft, label.CanvasTop);
                    // May trigger the lazy font height lookup in GetLabelSize.
                    labelData.LabelSize = SizeData.FromSize(GetLabelSize(label));
                    labelData.Appearance = AppearanceHelper.FromTextElement(label, font);

                    gauge.ScaleLabels.Add(labelData);
                }
            }

            foreach (var tick in this.ActivePaths)
            {
                if (tick.Visibility == Visibility.Visible)
                {
                    ScaleTickmarkVisualData tickData = new ScaleTickmarkVisualData();
                    tickData.TickPath = new PathVisualData("tickmarks", tick);

                    gauge.ScaleTickmarks.Add(tickData);
                }
            }

            foreach (var range in this.ActiveRangePaths)
            {
                if (range.Visibility == Visibility.Visible)
                {
                    RangeVisualData rangeData = new RangeVisualData();
                    rangeData.RangePath = new PathVisualData("range", range);

                    gauge.Ranges.Add(rangeData);
                }
            }
        }

        /// <summary>
        /// Clears _actualBrushes on every call, even when guarded. For a user change, it records
        /// the new brush and seeds the element's entry with default colours. Defaults are applied
        /// only when the new brush is null: setting NeedleBrush to null clears _userNeedleBrush,
        /// and UpdateBrushes then restores the default needle fill, plus the default outline if no
        /// user outline exists.
        /// </summary>
        internal void OnBrushChanged(string propertyName, object oldValue, object newValue)
        {
            Brush nb = (Brush)newValue;

            _actualBrushes.Clear(); //force update according to the values specified

            if (!this._ignoreBrushChanged)
            {
                switch (propertyName)
                {
                    case "NeedleBrush":
                        _userNeedleBrush = nb;
                        _actualBrushes.Add("needle", new Dictionary<string, string>());
                        _actualBrushes["needle"].Add(FILL_COLOR_NAME, NEEDLE_FILL_COLOR_STRING);
                        _actualBrushes["needle"].Add(OUTLINE_COLOR_NAME, NEEDLE_OUTLINE_COLOR_STRING);
                        break;
                    case "NeedleOutline":
                        _userNeedleOutline = nb;
                        _actualBrushes.Add("needle", new Dictionary<string, string>());
                        _actualBrushes["needle"].Add(FILL_COLOR_NAME, NEEDLE_FILL_COLOR_STRING);
                        _actualBrushes["needle"].Add(OUTLINE_COLOR_NAME, NEEDLE_OUTLINE_COLOR_STRING);
                        break;
                    case "NeedlePivotBrush":
                        _userNeedlePivotBrush = nb;
                        _actualBrushes.Add("needlePivot", new Dictionary<string, string>());
                        _actualBrushes["needlePivot"].Add(FILL_COLOR_NAME, NEEDLE_FILL_COLOR_STRING);
                        _actualBrushes["needlePivot"].Add(OUTLINE_COLOR_NAME, NEEDLE_OUTLINE_COLOR_STRING);
                        break;
                    case "NeedlePivotOutline":
                        _userNeedlePivotOutline = nb;
                        _actualBrushes.Add("needlePivot", new Dictionary<string, string>());
                        _actualBrushes["needlePivot"].Add(FILL_COLOR_NAME, NEEDLE_FILL_COLOR_STRING);
                        _actualBrushes["needlePivot"].Add(OUTLINE_COLOR_NAME, NEEDLE_OUTLINE_COLOR_STRING);
                        break;
                    case "BackingBrush":
                        _userBackingBrush = nb;
                        _actualBrushes.Add("backing", new Dictionary<string, string>());
                        _actualBrushes["backing"].Add(OUTLINE_COLOR_NAME, BACKING_OUTLINE_COLOR_STRING);
                        _actualBrushes["backing"].Add(FILL_COLOR_NAME, BACKING_FILL_COLOR_STRING);
                        break;
                    case "BackingOutline":
                        _userBackingOutline = nb;
                        _actualBrushes.Add("backing", new Dictionary<string, string>());
                        _actualBrushes["backing"].Add(FILL_COLOR_NAME, BACKING_FILL_COLOR_STRING);
                        _actualBrushes["backing"].Add(OUTLINE_COLOR_NAME, BACKING_OUTLINE_COLOR_STRING);
                        break;
                    case "ScaleBrush":
                        _userScaleBrush = nb;
                        _actualBrushes.Add("scale", new Dictionary<string, string>());
                        _actualBrushes["scale"].Add(FILL_COLOR_NAME, SCALE_FILL_COLOR_STRING);
                        break;
                    case "TickBrush":
                        _userTickBrush = nb;
                        _actualBrushes.Add("tick", new Dictionary<string, string>());
                        _actualBrushes["tick"].Add(FILL_COLOR_NAME, TICK_FILL_COLOR_STRING);
                        break;
                    case "MinorTickBrush":
                        _userMinorTickBrush = nb;
                        _actualBrushes.Add("minorTick", new Dictionary<string, string>());
                        _actualBrushes["minorTick"].Add(FILL_COLOR_NAME, MINORTICK_FILL_COLOR_STRING);
                        break;
                }

                if (nb == null)
                {
                    this.UpdateBrushes();
                }
            }
        }

        /// <summary>
        /// Setting the collection to null restores the defaults from the last GetDefaultColors
        /// call, which are null if none have been built yet.
        /// </summary>
        internal void OnRangeBrushesChanged(BrushCollection oldValue, BrushCollection newValue)
        {
            if (!this._ignoreBrushChanged)
            {
                _userRangeBrushes = newValue;
                if (_userRangeBrushes == null)
                {
                    this.Gauge.RangeBrushes = _rangeBrushes;
                }
            }
        }

        /// <summary>
        /// Same rule as OnRangeBrushesChanged, applied to range outlines.
        /// </summary>
        internal void OnRangeOutlinesChanged(BrushCollection oldValue, BrushCollection newValue)
        {
            if (!this._ignoreBrushChanged)
            {
                this._userRangeOutlines = newValue;
                if (this._userRangeOutlines == null)
                {
                    this.Gauge.RangeOutlines = _rangeOutlines;
                }
            }
        }

        internal void PixelScalingRatioChanged()
        {

        }
    }
}
