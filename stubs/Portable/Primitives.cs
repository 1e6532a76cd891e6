// Stand-in for the maker's portable platform (Infragistics.Portable): the geometry value types,
// the animator, the shape pool and the value-changed event types the gauge core uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace Infragistics.Portable
{
    /// <summary>A point in device-independent units.</summary>
    public struct Point
    {
        public Point(double x, double y) { this.X = x; this.Y = y; }

        public double X { get; }

        public double Y { get; }
    }

    /// <summary>A width and a height.</summary>
    public struct Size
    {
        public Size(double width, double height) { this.Width = width; this.Height = height; }

        public double Width { get; }

        public double Height { get; }
    }

    /// <summary>A rectangle; compared by value.</summary>
    public struct Rect
    {
        public Rect(double left, double top, double width, double height)
        {
            this.Left = left;
            this.Top = top;
            this.Width = width;
            this.Height = height;
        }

        public static Rect Empty { get { return new Rect(double.PositiveInfinity, double.PositiveInfinity, double.NegativeInfinity, double.NegativeInfinity); } }

        public double Left { get; }

        public double Top { get; }

        public double Width { get; }

        public double Height { get; }

        public bool IsEmpty { get { return this.Width < 0 || double.IsInfinity(this.Left); } }
    }

    /// <summary>Maps the elapsed fraction of a transition to the fraction of the change applied.</summary>
    public delegate double EasingFunctionHandler(double time);

    /// <summary>
    /// Animates a value from one number to another over IntervalMilliseconds, ticking on the thread
    /// that started it and raising PropertyChanged for TransitionProgress on each tick.
    /// </summary>
    public class DoubleAnimator : INotifyPropertyChanged
    {
        private const int TickMilliseconds = 16;

        private readonly double from;
        private readonly double to;
        private readonly Stopwatch watch = new Stopwatch();
        private System.Windows.Forms.Timer timer;
        private long lastTick;
        private bool active;

        public DoubleAnimator(double from, double to, int intervalMilliseconds)
        {
            this.from = from;
            this.to = to;
            this.IntervalMilliseconds = intervalMilliseconds;
            this.TransitionProgress = from;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public double TransitionProgress { get; private set; }

        public int IntervalMilliseconds { get; set; }

        public EasingFunctionHandler EasingFunction { get; set; }

        public bool NeedsFlush
        {
            get { return this.active && this.watch.ElapsedMilliseconds - this.lastTick >= TickMilliseconds; }
        }

        public void Start()
        {
            this.active = true;
            this.lastTick = 0;
            this.watch.Restart();
            if (this.timer == null)
            {
                this.timer = new System.Windows.Forms.Timer { Interval = TickMilliseconds };
                this.timer.Tick += (s, e) => this.Tick();
            }
            this.timer.Start();
        }

        public void Stop()
        {
            this.active = false;
            this.watch.Stop();
            if (this.timer != null)
                this.timer.Stop();
        }

        public bool AnimationActive()
        {
            return this.active;
        }

        public void Flush()
        {
            if (this.NeedsFlush)
                this.Tick();
        }

        private void Tick()
        {
            if (!this.active)
                return;

            this.lastTick = this.watch.ElapsedMilliseconds;
            double t = this.IntervalMilliseconds <= 0 ? 1 : Math.Min(1, Math.Max(0, (double)this.lastTick / this.IntervalMilliseconds));
            double f = this.EasingFunction != null ? this.EasingFunction(t) : t;
            this.TransitionProgress = t >= 1 ? this.to : this.from + (this.to - this.from) * f;

            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs("TransitionProgress"));
        }
    }

    /// <summary>
    /// Recycles shapes: Pop hands out a pooled or newly created item and activates it, Push returns one
    /// and deactivates it, or, while DeferDisactivate is set, when it is cleared again.
    /// </summary>
    public class StackPool<T>
    {
        private readonly Stack<T> items = new Stack<T>();
        private bool deferDisactivate;

        public Func<T> Create { get; set; }

        public Action<T> Activate { get; set; }

        public Action<T> Deactivate { get; set; }

        public Action<T> Destroy { get; set; }

        public bool DeferDisactivate
        {
            get { return this.deferDisactivate; }
            set
            {
                this.deferDisactivate = value;
                if (!value && this.Deactivate != null)
                {
                    foreach (T item in this.items)
                        this.Deactivate(item);
                }
            }
        }

        public T Pop()
        {
            T item = this.items.Count > 0 ? this.items.Pop() : this.Create();
            if (this.Activate != null)
                this.Activate(item);
            return item;
        }

        public void Push(T item)
        {
            this.items.Push(item);
            if (!this.deferDisactivate && this.Deactivate != null)
                this.Deactivate(item);
        }
    }

    /// <summary>Arguments of a change of a double value.</summary>
    public class DoubleValueChangedEventArgs : EventArgs
    {
        public DoubleValueChangedEventArgs(double oldValue, double newValue)
        {
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        public double OldValue { get; }

        public double NewValue { get; }
    }

    public delegate void DoubleValueChangedEventHandler(object sender, DoubleValueChangedEventArgs e);
}
