/*
 * Builds the byte frames for device commands. Each CmdStruct holds a command code and two length
 * values, and ToBytes lays out a 6-byte header followed by the bytes of any parameters. RexCmds
 * holds one preset CmdStruct per command, so a caller can send a bare header through the implicit
 * byte[] conversion or call ToBytes with arguments.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using FennoRel.Generic;

namespace EllaNor.RexSocket
{
    class CmdStruct
    {
        public UInt16 cmd;
        public Int16 tx_len;
        public Int16 rx_len;

        public CmdStruct(UInt16 cmd, Int16 tx_len, Int16 rx_len)
        {
            this.cmd = cmd;
            this.tx_len = tx_len;
            this.rx_len = rx_len;
        }

        /// <summary>
        /// Converts with no parameters, so the result is only the 6-byte header.
        /// </summary>
        public static implicit operator byte[](CmdStruct obj)
        {
            return obj.ToBytes();
        }

        /// <summary>
        /// Layout is tx_len at offset 0, rx_len at 2 and cmd at 4, each two bytes in BitConverter's
        /// host byte order, then the bytes of each parameter in argument order. Example on a
        /// little-endian host: GET_LOGCOUNT.ToBytes() gives 02 00 08 00 0F 00.
        /// </summary>
        public byte[] ToBytes(params object[] param)
        {
            // A call that passes an explicit null array is treated like a call with no parameters.
            param = param ?? new object[0];
            List<byte[]> param_bytes = new List<byte[]>();

            int param_len = 0;
            foreach (object p in param) param_bytes.Add(Bytes.ObjectToBytes(p));
            if (param_bytes.Count > 0) param_len = param_bytes.Sum(p => p.Length);

            // The array is sized to exactly the header plus all parameter bytes; nothing checks
            // that total against tx_len.
            byte[] result = new byte[param_len + 6];
            BitConverter.GetBytes(this.tx_len).CopyTo(result, 0);
            BitConverter.GetBytes(this.rx_len).CopyTo(result, 2);
            BitConverter.GetBytes(this.cmd).CopyTo(result, 4);

            int index_count = 6;
            foreach (byte[] p in param_bytes)
            {
                p.CopyTo(result, index_count);
                index_count += p.Length;
            }
            return result;
        }
    }

    internal static class RexCmds
    {
        public static byte USB_COMMUNICATION_ERROR = 0x06;



        /// <summary>
        /// Constructor order is command code, tx_len, rx_len, which is not the order in which
        /// ToBytes writes them.
        /// </summary>
        public static CmdStruct GET_LOGCOUNT = new CmdStruct(0x0F, 0x02, 0x08);
        public static CmdStruct GET_REXGEN_INFO = new CmdStruct(0x27, 0x02, 0x11);
        public static CmdStruct GET_PARTITION_LOGCOUNT = new CmdStruct(0x25, 0x03, 0x08);
        public static CmdStruct GET_MMC_INFO = new CmdStruct(0x1B, 0x02, 0x17);
        public static CmdStruct GET_LOG_INFO = new CmdStruct(0x10, 0x04, 0x132);
        public static CmdStruct GET_PARTITION_LOG_INFO = new CmdStruct(0x26, 0x05, 0x132);
        public static CmdStruct STOP_SEND_DATA = new CmdStruct(0x14, 0x02, 0x06);
        public static CmdStruct START_SEND_DATA = new CmdStruct(0x13, 0x0C, 0x06);
        public static CmdStruct SD_FORMAT = new CmdStruct(0x0E, 0x04, 0x8);
        public static CmdStruct GET_TIME = new CmdStruct(0x11, 0x02, 0x0A);
        public static CmdStruct SET_TIME = new CmdStruct(0x12, 0x06, 0x06);
        public static CmdStruct IS_DEVICE_LOCKED = new CmdStruct(0x2B, 0x02, 0x07);
        public static CmdStruct GET_ACTIVE_CONFIG_INFO = new CmdStruct(0x0A, 0x02, 0x1A);
        public static CmdStruct GET_ACTIVE_CONFIG = new CmdStruct(0x1C, 0x04, 0x00);
        public static CmdStruct INIT_SEND_CONFIG = new CmdStruct(0x0B, 0x16, 0x08);
        public static CmdStruct SEND_CONFIG = new CmdStruct(0x0C, 0x1F6, 0x08);
        public static CmdStruct FINISH_SEND_CONFIG = new CmdStruct(0x0D, 0x04, 0x08);
        public static CmdStruct REFLASH_INIT = new CmdStruct(0x07, 0x0A, 0x08);
        public static CmdStruct REFLASH_SEND = new CmdStruct(0x08, 0x00, 0x08);
        public static CmdStruct REFLASH_FINISH = new CmdStruct(0x09, 0x04, 0x08);
        public static CmdStruct GET_FIRMWARE = new CmdStruct(0x02, 0x02, 0x0F);
        public static CmdStruct GET_MICRO_TYPE = new CmdStruct(0x2E, 0x02, 0x07);
        public static CmdStruct GET_EEPROM_PAGE = new CmdStruct(0x23, 0x03, 0x46);
        public static CmdStruct GET_SERIAL_NUMBER = new CmdStruct(0x15, 0x02, 0x86);
        public static CmdStruct GET_ENCRYPTED_KEY = new CmdStruct(0x29, 0x02, 0x86);
        public static CmdStruct CONFIRM_ENCRYPTED_KEY = new CmdStruct(0x2A, 0x0C, 0x07);
        public static CmdStruct LIVE_DATA_START = new CmdStruct(0x19, 0x03, 0x07);
        public static CmdStruct LIVE_DATA_STOP = new CmdStruct(0x1A, 0x03, 0x07);
    }
}
