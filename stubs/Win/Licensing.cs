// Stand-in for the maker's licensing service (Infragistics.Win.DataVisualization licensing), which isn't here.
// It always refuses: no licence is ever granted, so LicenseManager.Validate throws LicenseException.
using System;
using System.ComponentModel;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>Refuses every licence request.</summary>
    public class UltraLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            if (allowExceptions)
                throw new LicenseException(type, instance, "No licence for " + type.Name + " is installed on this machine.");
            return null;
        }
    }

    /// <summary>A licence of the maker's products; none can be created here.</summary>
    public sealed class UltraLicense : License
    {
        private UltraLicense()
        {
        }

        public override string LicenseKey
        {
            get { return null; }
        }

        public override void Dispose()
        {
        }
    }

    /// <summary>Names the product a component is licensed as.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class UltraLicenseAttribute : Attribute
    {
        public UltraLicenseAttribute(string productName)
        {
        }
    }

    /// <summary>A component that holds a licence.</summary>
    public interface IUltraLicensedComponent
    {
        UltraLicense License { get; }
    }
}
