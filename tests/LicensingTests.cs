/*
 * Checks that the licensing system reports no active licence when no test licence file is present,
 * and that a file of random bytes neither parses nor makes a licence active.
 */
using FennoRel.Helpers;
using Licensing.Base;
using Licensing.Products;
using System;
using System.IO;
using Xunit;

namespace EllaNor.Tests
{
    public class LicensingTests
    {
        [Fact]
        public void NoValidLicenceLeavesTheGateClosed()
        {
            foreach (string old in Directory.GetFiles(PathHelper.LicensesPath, "test-*.lic")) File.Delete(old);
            Assert.Null(new LicensingSystem(GroupType.ReXdesk).ActiveLicense);

            string broken = Path.Combine(PathHelper.LicensesPath, "test-" + Guid.NewGuid() + ".lic");
            byte[] junk = new byte[2112];
            // The seed 7 makes the junk bytes the same on every run.
            new Random(7).NextBytes(junk);
            File.WriteAllBytes(broken, junk);
            try
            {
                Assert.Null(License.ParseLicense(broken));
                Assert.Null(new LicensingSystem(GroupType.ReXdesk).ActiveLicense);
            }
            finally { File.Delete(broken); }
        }
    }
}
