/*
 * Stand-in for the outside library Xheo.Licensing (a licensing library): the licence object that
 * ExtendedLicenseProvider gives. It carries no key, so it is always a trial licence.
 */
using System.ComponentModel;

namespace Xheo.Licensing
{
    public class ExtendedLicense : License
    {
        internal ExtendedLicense()
        {
        }

        /// <summary>The key this licence was granted with; empty, as no key is ever held.</summary>
        public override string LicenseKey
        {
            get { return string.Empty; }
        }

        /// <summary>True when the licence carries no key, which is every licence this stand-in gives.</summary>
        public bool IsTrial
        {
            get { return LicenseKey.Length == 0; }
        }

        /// <summary>Holds nothing to release.</summary>
        public override void Dispose()
        {
        }
    }
}
