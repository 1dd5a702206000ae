/*
 * Wraps a license buffer: the constructor keeps the raw bytes and has a Cryptography object read
 * them for this instance, and the properties derive dates and status from the license and
 * activation records. Instances are created only through the ParseLicense overloads, which turn
 * any failure into null. The file overload also remembers the path, so the activation step can
 * later rewrite that same file. Both expiration and blocking treat a missing activation as a
 * failed state.
 */
using Licensing.Objects;
using System;
using System.IO;

namespace Licensing.Base
{
    public class License : IDisposable
    {
        protected internal string LicenseFileName;
        protected internal byte[] hVector = new byte[32]; protected internal byte[] vVector = new byte[32];
        internal LicenseData license;
        internal Activation activation;
        internal byte[] rawdata; internal static String DatePattern = "dd MMMM yyyy";

        public DateTime GenerationDate
        {
            get
            {
                if (license != null)
                    return (license.LicenseGeneration);
                return DateTime.MinValue;
            }
        }
        public DateTime ActivationDate
        {
            get
            {
                if (activation != null)
                    return (activation.ActivationDate);
                return DateTime.MinValue;
            }
        }
        public DateTime ExpirationDate
        {
            get
            {
                // Without an activation the result is MinValue, so Expired reports true. For the
                // period kinds the months count from activation: activated 15 March with
                // ExpirePeriod 6 gives 15 September.
                if (activation != null)
                    switch (license.Expiration)
                    {
                        case ExpirationType.ExpireDate: return (license.ExpireDate);
                        case ExpirationType.StopDate: return (license.ExpireDate);
                        case ExpirationType.ExpirePeriod: return (activation.ActivationDate.AddMonths((int)license.ExpirePeriod));
                        case ExpirationType.StopPeriod: return (activation.ActivationDate.AddMonths((int)license.ExpirePeriod));
                        case ExpirationType.Unlimited: return DateTime.MaxValue;
                    }
                return (DateTime.MinValue);
            }
        }
        public bool Expired
        {
            get
            {
                // Unlimited yields MaxValue, so this never turns true for it. The comparison uses
                // the local clock, not any server time.
                return (DateTime.Now > ExpirationDate);
            }
        }
        public bool Blocked
        {
            get
            {
                // A license-level flag, an activation flag, or no activation at all each count as
                // blocked.
                return (
                    license.LicenseBlocked ||
                    license.ResellerBlocked ||
                    license.CompanyBlocked ||
                    activation == null ||
                    activation.UserBlocked ||
                    activation.ComputerBlocked ||
                    activation.ActivationBlocked ||
                    activation.LicenseBlocked ||
                    activation.Deactivated);
            }
        }

        private bool disposedValue;
        private protected License(byte[] buffer)
        {
            rawdata = buffer;
            // rawdata is assigned first because the Cryptography object is built from this
            // instance and read at once. Any exception here reaches ParseLicense, which returns
            // null.
            using (Cryptography crypt = new Cryptography(this)) { crypt.Read(); }
        }
        protected virtual void Dispose(bool disposing)
        {
            // Only the first call sets disposedValue; later calls do nothing.
            if (!disposedValue)
                disposedValue = true;
        }
        public void Dispose()
        { Dispose(true); GC.SuppressFinalize(this); }
        public static License ParseLicense(String LicenseFileName)
        {
            try
            {
                License lic = ParseLicense(File.ReadAllBytes(LicenseFileName));
                // The path is stored only on success, so GetActivation can reopen the same file.
                if (lic != null) lic.LicenseFileName = LicenseFileName;
                return lic;
            }
            catch { return null; }
        }
        public static License ParseLicense(byte[] buffer)
        {
            try
            {
                return new License(buffer);
            }
            catch { return null; }
        }
        /// <summary>
        /// Only the activation's flags are checked, so a license blocked at license, reseller or
        /// company level can still report valid while Blocked is true.
        /// </summary>
        public bool isValid { get { return (activation != null && !activation.Deactivated && !activation.ActivationBlocked && !activation.ComputerBlocked && !activation.LicenseBlocked && !activation.UserBlocked); } }

    }
}
