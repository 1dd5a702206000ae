/*
 * Byte-backed enums for protocol, CAN FD frame kind, real-time source and remote storage; only
 * RealTimeSourceType pins its values explicitly.
 */
namespace FennoRel.Generic
{
    public enum Protocol_Type : byte
    { NO, UDS }

    public enum CanFDMessageType : byte
    { NORMAL_CAN, FD_CAN, FD_FAST_CAN }

    public enum RealTimeSourceType : byte
    { No = 0, Mobile = 1, NTP = 2 };

    public enum RemoteStorageType : byte
    {
	    FTP,
	    S3
    };

}
