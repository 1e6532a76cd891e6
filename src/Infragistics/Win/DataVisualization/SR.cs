namespace Infragistics.Win.DataVisualization
{
    using System;
    using System.Globalization;
    using System.Text;

    /// <summary>
    /// Helper class for obtaining localized loc strings
    /// </summary>
    internal sealed class SR
    {
        #region Fields
        /// <summary>
        /// Single shared instance, created on first use by GetLoader.
        /// </summary>
        private static SR loader;
        private System.Resources.ResourceManager resources;
        #endregion

        #region Constructors

        /// <summary>
        /// Primary constructor
        /// </summary>
        private SR()
        {
            // Resources are looked up under AssemblyRef.BaseResourceName in the assembly that
            // contains SR, so the resource file has to be embedded in that assembly.
            this.resources = new System.Resources.ResourceManager(AssemblyRef.BaseResourceName, this.GetType().Assembly);
        }
        #endregion

        #region Static Methods and Properties

        /// <summary>
        /// Double-checked creation. The outer test skips the lock once the instance exists. The
        /// inner test stops two threads that both saw null from each building an instance.
        /// </summary>
        private static SR GetLoader()
        {
            if (SR.loader == null)
            {
                lock (typeof(SR))
                {
                    if (SR.loader == null)
                    {
                        SR.loader = new SR();
                    }
                }
            }
            return SR.loader;
        }

        /// <summary>
        /// Helper method for retrieving a localized string
        /// </summary>
        /// <param name="name">String name</param>
        /// <returns>Localized string</returns>
        public static string GetString(string name)
        {
            // A null culture makes ResourceManager use the current UI culture.
            return SR.GetString((CultureInfo)null, name);
        }

        /// <summary>
        /// Helper method for retrieving a localized string
        /// </summary>
        /// <param name="name">String name</param>
        /// <param name="args">Additional arguments for string.Format</param>
        /// <returns>Localized string</returns>
        public static string GetString(string name, params object[] args)
        {
            return SR.GetString((CultureInfo)null, name, args);
        }

        /// <summary>
        /// Helper method for retrieving a localized string
        /// </summary>
        /// <param name="culture">Culture to use when retrieving the string</param>
        /// <param name="name">String name</param>
        /// <returns>Localized string</returns>
        public static string GetString(CultureInfo culture, string name)
        {
            // Passing null arguments skips string.Format, so the text is returned exactly as
            // stored.
            return SR.GetString(culture, name, (object[])null);
        }

        /// <summary>
        /// Helper method for retrieving a localized string
        /// </summary>
        /// <param name="culture">Culture to use when retrieving the string</param>
        /// <param name="name">String name</param>
        /// <param name="args">Additional arguments for string.Format</param>
        /// <returns>Localized string</returns>
        public static string GetString(CultureInfo culture, string name, params object[] args)
        {
            SR sr = SR.GetLoader();
            if (sr == null)
            {
                return null;
            }
            string text = sr.resources.GetString(name, culture);
            // Formatting runs only when at least one argument is given, so the overloads without
            // arguments return text with literal braces unchanged. A resource missing for the
            // culture yields null, and string.Format rejects null with an ArgumentNullException.
            if (args != null && args.Length > 0)
            {
                text = string.Format(text, args);
            }
            return text;
        }

        /// <summary>
        /// Helper method for retrieving localized bitmap
        /// </summary>
        /// <param name="name">Bitmap name</param>
        /// <returns>Localized bitmap</returns>
        public static System.Drawing.Bitmap GetBitmap(string name)
        {
            SR sr = SR.GetLoader();
            if (sr == null)
            {
                return null;
            }
            // A missing resource returns null. A resource of any other type makes the cast throw
            // InvalidCastException.
            return (System.Drawing.Bitmap)sr.resources.GetObject(name);
        }
        #endregion
    }

}
