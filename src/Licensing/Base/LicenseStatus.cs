using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml.Serialization;
using FennoRel.Helpers;
using Licensing.Encrypt;
using Licensing.Objects;
using Licensing.Products;
using Licensing.Properties;

namespace Licensing.Base
{
    /// <summary>
    /// lsUnavailable is 0, the default before any status is assigned.
    /// </summary>
    public enum LicenseStatus : byte { lsUnavailable, lsNotActivated, lsActive, lsExpired, lsBlocked }
}
