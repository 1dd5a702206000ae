/*
 * Represents the USB interface node and serialises it as a binUSBInterface block that carries only
 * a header and a checksum. It also writes a matching "BusUSB" text entry to the FileStream that
 * BuildBIN assigns.
 */
using System;
using System.IO;
using EllaNor.Objects;
using System.Runtime.InteropServices;
using FennoRel.Generic;

namespace EllaNor.xmlObjects
{
    public class gfUSB : BaseNode
    {
        #region public methods
        public gfUSB()
        {
            NodeType = NodeType.USB;
        }
        #region BinFileConfiguration
        public override bool MakeBinBlock(ref byte[] buff, ref int Size)
        {
            // When CheckisWritten returns false, nothing is produced and BuildBIN appends nothing
            // for this node.
            if (!CheckisWritten()) return false;

            Size = Marshal.SizeOf(typeof(EllaNor.xmlObjects.binUSBInterface));
            Array.Resize(ref buff, Size);

            //Fill structure
            EllaNor.xmlObjects.binUSBInterface config = new EllaNor.xmlObjects.binUSBInterface();

            config.hdr.UniqueID = (ushort)UID;
            // No field beyond the header and CRC is set, so the block's content depends only on
            // UID and the struct size.
            config.hdr.ID = 16; config.hdr.Version = 1; config.hdr.Size = (ushort)Size;
            config.CRC = 0;

            using (PinObj pin = new PinObj(buff)) Marshal.StructureToPtr(config, pin, false);

            // Create the checksum for this configuration
            MakeCRC(buff, ref config.CRC);

            //Add free text
            string s = Root.HeaderStr("BusUSB", Size) +
                EndLine + "ID: " + Convert.ToString(config.hdr.ID) +
                EndLine + "Version: " + Convert.ToString(config.hdr.Version) +
                EndLine + "Size: " + Convert.ToString(config.hdr.Size) +
                EndLine + "UID: " + Convert.ToString(config.hdr.UniqueID) +
                EndLine + "CRC: " + Convert.ToString(config.CRC) +
                EndLine + Root.DataToHexStr(buff, Size)+
                EndLine + EndLine;
            AddText(FileStream, s);

            return true;
        }
        #endregion
        #endregion
    }
}
