/*
 * Holds trigger settings and serialises a trigger as a binTrigger block with a matching
 * "TriggerCAN" text entry. Only the UID and the message referenced by MessageUID reach the block;
 * the timing, action, activity and condition fields are not read here.
 */
using System;
using EllaNor.Objects;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using FennoRel.Generic;

namespace EllaNor.xmlObjects
{
    /// <summary>
    /// Plain data record kept in gfTrigger.Conditions; MakeBinBlock does not read it.
    /// </summary>
    public class TriggerCondition
    {
        public string Name;
        public UInt32 BusUID;
        public TriggerType Type;
    }

    public class gfTrigger : BaseNode
    {
        public byte BusIdx;
        public UInt32 CANID;

        public bool Active;
        public bool WhileActive;
        public TriggerAction Action;
        public TriggerType Type;

        public UInt32 PosTriggerTime;
        public UInt32 PreTriggerTime;

        public string Desc;
        public UInt32 MessageUID;

        public int ActionIdx;
        public int TypeIdx;

        public List<TriggerCondition> Conditions = new List<TriggerCondition>();
        #region public methods
        public gfTrigger(UInt32 uid)
        {
            NodeType = NodeType.Trigger;
            UID = uid;
        }
        #region BinFileConfiguration
        /// <summary>
        /// BuildBIN calls this only for ByCANId triggers. It returns false and leaves buff
        /// unchanged when CheckisWritten returns false.
        /// </summary>
        public override bool MakeBinBlock(ref byte[] buff, ref int Size)
        {
            if (!CheckisWritten()) return false;

            Size = Marshal.SizeOf(typeof(binTrigger));
            Array.Resize(ref buff, Size);

            binTrigger config = new binTrigger();

            config.hdr.UniqueID = (ushort)UID;
            config.hdr.ID = 18; config.hdr.Version = 1; config.hdr.Size = (ushort)Size;
            // Keep-active time, timeout and operator condition are fixed at 0; PosTriggerTime and
            // PreTriggerTime are not used.
            config.KeepActiveTime = 0;
            config.DoNotActivateTimeOut = 0;
            // Root translates MessageUID into the UID of the matching input-message object, and
            // the cast cuts it to 16 bits. InputUID2 stays 0, so only one input is ever set.
            config.InputUID1 = (ushort)Root.FindUIDFromObject(MessageUID, ObjectType.InputMessage);
            config.InputUID2 = 0;
            config.OperatorCondition = 0; config.CRC = 0;

            using (PinObj pin = new PinObj(buff))
            {
                Marshal.StructureToPtr(config, pin, false);
            }

            // Create the checksum for this configuration
            MakeCRC(buff, ref config.CRC);

            //Add free text
            string s = Root.HeaderStr("TriggerCAN", Size) + 
                EndLine + "ID: " + Convert.ToString(config.hdr.ID) +
                EndLine + "Version: " + Convert.ToString(config.hdr.Version) +
                EndLine + "Size: " + Convert.ToString(config.hdr.Size) +
                EndLine + "UID: " + Convert.ToString(config.hdr.UniqueID) +
                EndLine + "InputUID1: " + Convert.ToString(config.InputUID1) +
                EndLine + "InputUID2: " + Convert.ToString(config.InputUID2) +
                EndLine + "KeepActiveTime: " + Convert.ToString(config.KeepActiveTime) +
                EndLine + "DoNotActivateTimeOut: " + Convert.ToString(config.DoNotActivateTimeOut) +
                EndLine + "OperatorCondition: " + Convert.ToString(config.OperatorCondition) +
                EndLine + "CRC: " + Convert.ToString(config.CRC) + EndLine;
            s = s + Root.DataToHexStr(buff, Size) + EndLine + EndLine;
            AddText(FileStream, s);

            return true;
        }
        #endregion
        #endregion
    }
}
