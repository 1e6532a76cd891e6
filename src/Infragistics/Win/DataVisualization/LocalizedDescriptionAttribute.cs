using System;
using System.ComponentModel;

namespace Infragistics.Win.DataVisualization
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
    { 
        private bool loaded = false;

        public LocalizedDescriptionAttribute (string description)
            : base(description)
        {
        }

        public override string Description
        {
            get
            {
                if (!loaded)
                {
                    // Set before the lookup so the key is translated once; if the lookup throws,
                    // the key stays as the description.
                    this.loaded = true;
                    // Until this runs, base.Description still returns the resource key passed to
                    // the constructor.
                    this.DescriptionValue = SR.GetString(base.Description);
                }

                return base.Description;
            }
        }

    }
}
