using Licensing.Products;
using System;
using System.IO;

namespace Licensing.Objects
{
    /// <summary>
    /// The decrypted licence: product code (ushort), generation date and expiry date (DateTime.ToBinary),
    /// expiration type (byte), expiry period in months (ushort), blocked flags (byte: licence, reseller,
    /// company), then the option count (byte) and one byte an option.
    /// </summary>
    internal class LicenseData
    {
        internal ushort ProductCode;
        internal DateTime LicenseGeneration;
        internal ExpirationType Expiration;
        internal DateTime ExpireDate;
        internal ushort ExpirePeriod;
        internal bool LicenseBlocked, ResellerBlocked, CompanyBlocked;
        internal bool[] Options;

        /// <summary>
        /// Null when the data is no licence of a known product.
        /// </summary>
        internal static LicenseData Parse(byte[] raw)
        {
            try
            {
                using (BinaryReader br = new BinaryReader(new MemoryStream(raw)))
                {
                    LicenseData data = new LicenseData
                    {
                        ProductCode = br.ReadUInt16(),
                        LicenseGeneration = DateTime.FromBinary(br.ReadInt64()),
                        Expiration = (ExpirationType)br.ReadByte(),
                        ExpireDate = DateTime.FromBinary(br.ReadInt64()),
                        ExpirePeriod = br.ReadUInt16()
                    };
                    byte blocked = br.ReadByte();
                    data.LicenseBlocked = (blocked & 1) != 0;
                    data.ResellerBlocked = (blocked & 2) != 0;
                    data.CompanyBlocked = (blocked & 4) != 0;
                    data.Options = Array.ConvertAll(br.ReadBytes(br.ReadByte()), b => b != 0);
                    if (ProductInfo.ProductTypeByCode(data.ProductCode) == ProductType.Unknown ||
                        !Enum.IsDefined(typeof(ExpirationType), data.Expiration))
                        return null;
                    return data;
                }
            }
            catch { return null; }
        }
    }
}
