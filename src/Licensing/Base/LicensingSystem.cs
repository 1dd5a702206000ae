using FennoRel.Helpers;
using Licensing.Products;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Licensing.Base
{
    /// <summary>
    /// The licences of one product group, read from the licence files in PathHelper.LicensesPath.
    /// </summary>
    public class LicensingSystem
    {
        private readonly GroupType Group;

        public LicensingSystem(GroupType group)
        {
            Group = group;
        }

        /// <summary>
        /// The first licence file that parses, belongs to this group, is activated and neither expired
        /// nor blocked; null when there is none.
        /// </summary>
        public License ActiveLicense
        {
            get
            {
                foreach (string file in Directory.GetFiles(PathHelper.LicensesPath))
                {
                    License lic = License.ParseLicense(file);
                    if (lic == null) continue;
                    if (ProductInfo.GroupTypeByCode(lic.license.ProductCode) == Group && lic.isValid && !lic.Blocked && !lic.Expired)
                        return lic;
                    lic.Dispose();
                }
                return null;
            }
        }

        /// <summary>
        /// Identifies this computer and user to the licence server, as hex text.
        /// </summary>
        internal static string BuildIdentification(License lic)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + Environment.UserName));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }
    }
}
