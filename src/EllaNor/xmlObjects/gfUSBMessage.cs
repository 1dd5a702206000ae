/*
 * Represents a message routed to the USB interface. It serialises as a binUSBMessage block that
 * carries its interface, input message, direction and identifier range, with a fixed DLC, extended
 * flag and period. It also writes a matching "MessageUSB" text entry.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using EllaNor.Objects;
using FennoRel.Generic;

namespace EllaNor.xmlObjects
{
    public class gfUSBMessage : gfCommonMessage
    {
        #region public methods
        public gfUSBMessage(UInt32 uid) : base(uid)
        {
            NodeType = NodeType.Message;
            // The default range covers every 32-bit identifier; BuildBIN replaces it with the
            // source message's range before writing this block.
            IdentStart = 0x0;
            IdentEnd = 0xffffffff;
        }
        #region BinFileConfiguration
        public override bool MakeBinBlock(ref byte[] buff, ref int Size)
        {            
            if (!CheckisWritten()) return false;

            Size = Marshal.SizeOf(typeof(binUSBMessage));
            Array.Resize(ref buff, Size);

            //Fill structure
            binUSBMessage config = new binUSBMessage();

            config.hdr.UniqueID = (ushort)UID;
            config.hdr.ID = 14; config.hdr.Version = 1; config.hdr.Size = (ushort)Size;
            // The ushort casts cut UIDInterface and InputMessageID to 16 bits.
            config.InterfaceID = (ushort)UIDInterface;
            config.InputMessageID = (ushort)InputMessageID;
            config.Direction = Direction;
            config.IdentStart = IdentStart;
            config.IdentEnd = IdentEnd;
            // These values are fixed here regardless of the source message: 8 data bytes, a
            // standard identifier, period 0, and an 8-byte DefaultHex of zeros.
            config.DLC = 8; config.IsExtended = false; config.Period = 0;
            config.DefaultHex = new byte[8];
            config.CRC = 0;
            using (PinObj pin = new PinObj(buff))
            {
                Marshal.StructureToPtr(config, pin, false);
            }
            // Create the checksum for this configuration
            MakeCRC(buff, ref config.CRC);

            //Add free text
            string s = Root.HeaderStr("MessageUSB", Size) +
                EndLine + "ID: " + Convert.ToString(config.hdr.ID) +
                EndLine + "Version: " + Convert.ToString(config.hdr.Version) +
                EndLine + "Size: " + Convert.ToString(config.hdr.Size) +
                EndLine + "UID: " + Convert.ToString(config.hdr.UniqueID) +
                EndLine + "UIDInterface: " + Convert.ToString(config.InterfaceID) +
                EndLine + "InputMessageID: " + Convert.ToString(config.InputMessageID) +
                EndLine + "Ident: 0x" + config.IdentStart.ToString("X8") + " ... 0x" + config.IdentEnd.ToString("X8") + 
                EndLine + "Direction: " + Convert.ToString((object)config.Direction) +
                EndLine + "DLC: " + Convert.ToString(config.DLC) +
                EndLine + "IsExtended: " + Convert.ToString(config.IsExtended) +
                EndLine + "Period: " + Convert.ToString(config.Period) +
                EndLine + Root.DataToHexStr(config.DefaultHex, config.DLC, "DefaultHex: ") +
                EndLine + "CRC: " + Convert.ToString(config.CRC) + EndLine;
            s = s + Root.DataToHexStr(buff, Size) + EndLine + EndLine;
            AddText(FileStream, s);
            return true;
        }
        #endregion
        #endregion
    }
}
