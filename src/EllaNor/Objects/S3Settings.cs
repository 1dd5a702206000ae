/*
 * Holds the S3 upload settings and converts them to and from a binary RXD configuration block.
 * AddToRXD builds a new BinConfigS3, attaches it to the given RXD and writes each setting into it.
 * It converts the check times from seconds to milliseconds and writes each string's length before
 * the string itself. FromRXD reads the same properties back and divides the times by 1000. It
 * tries to decrypt the stored access and secret keys, falling back to the raw values, and
 * generates a fresh label from the bucket. For the AWS type, both directions lowercase the
 * endpoint and strip its http or https scheme.
 */
using System;

namespace EllaNor.Objects
{
    public class S3Settings
    {
        public bool Enabled { get; set; } = false;
        public string EndPoint { get; set; } = "";
        public string Bucket { get; set; } = "";
        public string Region { get; set; } = "";
        public string AccessKey { get; set; } = "";
        public string SecretKey { get; set; } = "";
        public string RootCertificate { get; set; } = "";
        /// <summary>
        /// The three interval properties are in seconds; the block stores them in milliseconds.
        /// </summary>
        public uint ConfigurationCheckTime { get; set; } = 300; //default is 5 minutes
        public uint FirmwareCheckTime { get; set; } = 300;//default is 5 minutes
        public uint StatusSendTime { get; set; } = 300;//default is 5 minutes
        public RXD.Blocks.BinConfigS3.S3_TYPE Type { get; set; }
        public RXD.Blocks.BinConfigS3.S3_Connection_Type ConnectionType { get; set; }
        public int Port { get; set; } = 0;
        public bool AutomaticFirmwareUpdate { get; set; } = false;
        public bool EncryptPass { get; set; } = false;
        public bool KeepLogFileOnDevice { get; set; } = false;
        public bool UploadAllLogsBeforeSleep { get; set; } = false;


        /// <summary>
        /// AddToRXD writes neither UploadLogs nor Label into the block. FromRXD leaves UploadLogs
        /// unchanged and rebuilds Label from the bucket.
        /// </summary>
        public bool UploadLogs { get; set; } = true;
        public string Label { get; set; } = "";


        /// <summary>
        /// Add this S3 settings to this RXD
        /// </summary>
        public RXD.Blocks.BinConfigS3 AddToRXD(RXD.Base.BinRXD rxd, UInt16 UID)
        {
            RXD.Blocks.BinConfigS3 config = new RXD.Blocks.BinConfigS3();
            // The caller's UID becomes the block's unique id in its header.
            config.header.uniqueid = UID;
            // The block is attached to the RXD before its properties are filled, and the same
            // block is also returned.
            rxd.ConfigS3 = config;

            config[RXD.Blocks.BinConfigS3.BinProp.AutomaticFirmwareUpdate] = AutomaticFirmwareUpdate;
            // Seconds become milliseconds, so 300 becomes 300000. This is uint arithmetic, so in
            // the default unchecked context any value above 4294967 seconds wraps around.
            config[RXD.Blocks.BinConfigS3.BinProp.ConfigurationCheckTime] = ConfigurationCheckTime * 1000;
            config[RXD.Blocks.BinConfigS3.BinProp.FirmwareCheckTime] = FirmwareCheckTime * 1000;
            config[RXD.Blocks.BinConfigS3.BinProp.StatusSendTime] = StatusSendTime * 1000;

            config[RXD.Blocks.BinConfigS3.BinProp.S3Type] = Type;
            if (Type == RXD.Blocks.BinConfigS3.S3_TYPE.S3__AWS)
            {
                EndPoint = EndPoint.ToLower().Replace("https://", "");
                EndPoint = EndPoint.Replace("http://", "");
            }
            // Each string is preceded by its size property, taken from string.Length, which counts
            // UTF-16 characters.
            config[RXD.Blocks.BinConfigS3.BinProp.EndPointSize] = EndPoint.Length;
            config[RXD.Blocks.BinConfigS3.BinProp.EndPoint] = EndPoint;

            
            config[RXD.Blocks.BinConfigS3.BinProp.BucketSize] = Bucket.Length;
            config[RXD.Blocks.BinConfigS3.BinProp.Bucket] = Bucket;

            
            config[RXD.Blocks.BinConfigS3.BinProp.RegionSize] = Region.Length;
            config[RXD.Blocks.BinConfigS3.BinProp.Region] = Region;

            config[RXD.Blocks.BinConfigS3.BinProp.ConnectionType] = ConnectionType;
            config[RXD.Blocks.BinConfigS3.BinProp.ConnectionPort] = Port;

            // The keys are written exactly as held here; AddToRXD applies no encryption.
            var tmp = AccessKey;
            config[RXD.Blocks.BinConfigS3.BinProp.AccessKeySize] = tmp.Length;
            config[RXD.Blocks.BinConfigS3.BinProp.AccessKey] = tmp;

            tmp = SecretKey;
            config[RXD.Blocks.BinConfigS3.BinProp.SecretKeySize] = tmp.Length;
            config[RXD.Blocks.BinConfigS3.BinProp.SecretKey] = tmp;

            config[RXD.Blocks.BinConfigS3.BinProp.RootCertificateSize] = RootCertificate.Length;
            config[RXD.Blocks.BinConfigS3.BinProp.RootCertificate] = RootCertificate;

            config[RXD.Blocks.BinConfigS3.BinProp.EncryptPass] = EncryptPass;
            config[RXD.Blocks.BinConfigS3.BinProp.KeepLogFilesOnDevice] = KeepLogFileOnDevice;

            config[RXD.Blocks.BinConfigS3.BinProp.UploadAllLogsBeforeSleep] = UploadAllLogsBeforeSleep;

            return config;
        }


        #pragma warning disable IDE0051 // Remove unused private members
        private string Encrypt(string text)
        {
            var encryptionLibrary = new Dalnono.Objects.Encryption(ActiveRex.ActiveContainerName);
            var cryptBytes = encryptionLibrary.Encrypt(System.Text.Encoding.ASCII.GetBytes(text));
            return Convert.ToBase64String(cryptBytes);
        }
#pragma warning restore IDE0051 // Remove unused private members


        public void FromRXD(RXD.Blocks.BinConfigS3 binConfigS3)
        {
            this.AutomaticFirmwareUpdate = binConfigS3[RXD.Blocks.BinConfigS3.BinProp.AutomaticFirmwareUpdate];
            // Milliseconds become seconds by integer division, so 90500 reads back as 90.
            this.ConfigurationCheckTime = binConfigS3[RXD.Blocks.BinConfigS3.BinProp.ConfigurationCheckTime] / 1000;
            this.FirmwareCheckTime = binConfigS3[RXD.Blocks.BinConfigS3.BinProp.FirmwareCheckTime] / 1000;
            this.StatusSendTime = binConfigS3[RXD.Blocks.BinConfigS3.BinProp.StatusSendTime] / 1000;

            this.Type = binConfigS3[RXD.Blocks.BinConfigS3.BinProp.S3Type];
            this.EndPoint = binConfigS3[RXD.Blocks.BinConfigS3.BinProp.EndPoint];
            // The AWS normalisation is repeated on read, so a block written with a scheme still
            // yields a bare lower-case host.
            if (this.Type == RXD.Blocks.BinConfigS3.S3_TYPE.S3__AWS)
            {
                EndPoint = EndPoint.ToLower().Replace("https://", "");
                EndPoint = EndPoint.Replace("http://", "");
            }

            this.Bucket = binConfigS3[RXD.Blocks.BinConfigS3.BinProp.Bucket];
            this.Region = binConfigS3[RXD.Blocks.BinConfigS3.BinProp.Region];
            this.ConnectionType = binConfigS3[RXD.Blocks.BinConfigS3.BinProp.ConnectionType];
            this.Port = binConfigS3[RXD.Blocks.BinConfigS3.BinProp.ConnectionPort];

            // The encryption object is created with ActiveRex.ActiveContainerName.
            var encryptionLibrary = new Dalnono.Objects.Encryption(ActiveRex.ActiveContainerName);
            // Try decrypting the stored access key first. A null result means it was not
            // encrypted, so the raw stored value is kept as is; so does text that is not Base64.
            byte[] FromBase64(string text)
            {
                try
                {
                    return Convert.FromBase64String(text);
                }
                catch (FormatException)
                {
                    return null;
                }
            }
            // Decrypted bytes are turned back into text as ASCII, which matches the ASCII encoding
            // that Encrypt applies before Base64.
            byte[] cryptBytes = encryptionLibrary.Decrypt(FromBase64(binConfigS3[RXD.Blocks.BinConfigS3.BinProp.AccessKey]));
            if (cryptBytes != null)
                this.AccessKey = System.Text.Encoding.ASCII.GetString(cryptBytes);
            else
                this.AccessKey = binConfigS3[RXD.Blocks.BinConfigS3.BinProp.AccessKey];
            
            // The secret key goes through the same decrypt-or-keep-raw sequence as the access key.
            cryptBytes = encryptionLibrary.Decrypt(FromBase64(binConfigS3[RXD.Blocks.BinConfigS3.BinProp.SecretKey]));
            if (cryptBytes != null)
                this.SecretKey = System.Text.Encoding.ASCII.GetString(cryptBytes);
            else
                this.SecretKey = binConfigS3[RXD.Blocks.BinConfigS3.BinProp.SecretKey];

            this.RootCertificate = binConfigS3[RXD.Blocks.BinConfigS3.BinProp.RootCertificate];
            this.EncryptPass = binConfigS3[RXD.Blocks.BinConfigS3.BinProp.EncryptPass];

            this.KeepLogFileOnDevice = binConfigS3[RXD.Blocks.BinConfigS3.BinProp.KeepLogFilesOnDevice];

            this.UploadAllLogsBeforeSleep = binConfigS3[RXD.Blocks.BinConfigS3.BinProp.UploadAllLogsBeforeSleep];

            // Label is not stored in the block; it is generated from the bucket just read,
            // replacing any earlier label.
            Label = Globals.GenerateNewS3Label(Bucket);
        }
    }
}
