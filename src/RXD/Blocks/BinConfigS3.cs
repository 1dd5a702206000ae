/*
 * Declares the layout of the S3 block for BinBase, one AddProperty call per field in byte order.
 * The storage type and connection type are stored through the byte enums defined here. Five
 * strings (EndPoint, Bucket, Region, AccessKey, SecretKey) and the root certificate each follow
 * the ushort they name as their size. The flags and three uint times close the block.
 */
using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// S3 storage the logger uploads logs to.
    /// </summary>
    public class BinConfigS3 : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            S3Type,
            ConnectionType,
            ConnectionPort,
            EndPointSize,
            EndPoint,
            BucketSize,
            Bucket,
            RegionSize,
            Region,
            AccessKeySize,
            AccessKey,
            SecretKeySize,
            SecretKey,
            RootCertificateSize,
            RootCertificate,
            EncryptPass,
            KeepLogFilesOnDevice,
            AutomaticFirmwareUpdate,
            ConfigurationCheckTime,
            FirmwareCheckTime,
            StatusSendTime,
            UploadAllLogsBeforeSleep
        }

        /// <summary>
        /// In the order of the S3 form's type list (AWS, COMPATIBLE).
        /// </summary>
        public enum S3_TYPE : byte
        {
            /// <summary>
            /// The value is both the byte stored in the block and the position in the form's list,
            /// so renumbering changes both.
            /// </summary>
            S3__AWS = 0,
            S3__COMPATIBLE = 1
        }

        /// <summary>
        /// In the order of the S3 form's connection list (Plain, SSL).
        /// </summary>
        public enum S3_Connection_Type : byte
        {
            /// <summary>
            /// Stored as a byte through ConnectionType; ConnectionPort is a separate ushort.
            /// </summary>
            PLAIN = 0,
            SSL = 1
        }

        public BinConfigS3(BinHeader header = null) : base(header, BlockType.ConfigS3, 1)
        {
            AddProperty(BinProp.S3Type, typeof(S3_TYPE));
            AddProperty(BinProp.ConnectionType, typeof(S3_Connection_Type));
            AddProperty(BinProp.ConnectionPort, typeof(ushort));
            AddProperty(BinProp.EndPointSize, typeof(ushort));
            // Every string names the size property added just before it; the pair must stay
            // adjacent and in order.
            AddProperty(BinProp.EndPoint, typeof(string), BinProp.EndPointSize);
            AddProperty(BinProp.BucketSize, typeof(ushort));
            AddProperty(BinProp.Bucket, typeof(string), BinProp.BucketSize);
            AddProperty(BinProp.RegionSize, typeof(ushort));
            AddProperty(BinProp.Region, typeof(string), BinProp.RegionSize);
            AddProperty(BinProp.AccessKeySize, typeof(ushort));
            AddProperty(BinProp.AccessKey, typeof(string), BinProp.AccessKeySize);
            AddProperty(BinProp.SecretKeySize, typeof(ushort));
            AddProperty(BinProp.SecretKey, typeof(string), BinProp.SecretKeySize);
            AddProperty(BinProp.RootCertificateSize, typeof(ushort));
            // The certificate is a sized string like the keys, limited to what a ushort size can
            // state.
            AddProperty(BinProp.RootCertificate, typeof(string), BinProp.RootCertificateSize);
            AddProperty(BinProp.EncryptPass, typeof(bool));
            AddProperty(BinProp.KeepLogFilesOnDevice, typeof(bool));
            AddProperty(BinProp.AutomaticFirmwareUpdate, typeof(bool));
            AddProperty(BinProp.ConfigurationCheckTime, typeof(uint));
            AddProperty(BinProp.FirmwareCheckTime, typeof(uint));
            AddProperty(BinProp.StatusSendTime, typeof(uint));
            AddProperty(BinProp.UploadAllLogsBeforeSleep, typeof(bool));
        }
    }
}
