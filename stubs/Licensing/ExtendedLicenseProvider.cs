/*
 * Stand-in for the outside library Xheo.Licensing (a licensing library), which no registry serves
 * here: the licence provider named by the [LicenseProvider] attribute of the main window. The
 * stand-in holds no key and reaches no licence server, so every component it is asked about gets
 * the licence of a copy with no licence: a trial ExtendedLicense. Nothing turns it into a full licence.
 */
using System;
using System.ComponentModel;

namespace Xheo.Licensing
{
    public class ExtendedLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            // No key is held, so the only licence there is to give is the trial one.
            return new ExtendedLicense();
        }
    }
}
