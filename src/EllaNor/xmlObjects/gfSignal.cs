/*
 * Represents one signal inside a message: where its bits sit, their byte order and value type, and
 * the CoeffA/CoeffB scaling. UpdateSignalValues decodes a raw value and a scaled value from a
 * message's default bytes. MakeBinBlock serialises the signal as a binSignal block and writes a
 * text dump of it to the FileStream that BuildBIN assigns. A private node list holds the input
 * nodes that MakeBinBlock searches to resolve InputUID[0].
 */
using System;
using FennoRel.FileObjects;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using FennoRel.Generic;
using System.IO;
using EllaNor.Objects;

namespace EllaNor.xmlObjects
{
    public class gfSignal : BaseNode
    {
        public gfCommonMessage Parent;
        public uint UIDMsg;
        public enValueType DataType;
        public DBCSignalType SignalType;
        public ushort StartBit;
        public double MinValue;
        public double MaxValue;
        public double DefaultPhysValue;
        public Int64 DefaultDecValue;

        /// <summary>
        /// Maps between the two byte-order enums; any value other than Motorola maps to Intel in
        /// both directions.
        /// </summary>
        public enByteOrder dbcByteOrder
        {
            get
            {
                if (ByteOrder == EndianType.Motorola)
                    return enByteOrder.btMotorola;
                else
                    return enByteOrder.btIntel;
            }
            set
            {
                if (value == enByteOrder.btMotorola)
                    ByteOrder = EndianType.Motorola;
                else
                    ByteOrder = EndianType.Intel;
            }
        }
        public EndianType ByteOrder;
        
        List<BaseNode> Nodes = new List<BaseNode>();

        public string Units = "";
        public byte BitCount = 8;
        #region public methods
        public gfSignal(uint uid)
        {
            UID = uid;
            NodeType = NodeType.Signal;
            // The two coefficients match CoeffA and CoeffB, which decoding and serialising use.
            // The single input UID is read as InputUID[0] in MakeBinBlock.
            CoeffCount = 2;
            InputUIDCount = 1;
        }

        public BaseNode Node(int idx) { return Nodes[idx]; }
        #region BaseHeader Nodes
        public int NodeCount { get { return Nodes.Count; } }
        /// <summary>
        /// Linear scan that returns the first node with a matching UID, or null.
        /// </summary>
        public BaseNode NodeFind(uint uid)
        {
            for (int i = 0; i < NodeCount; i++)
                if (Node(i).UID == uid)
                    return Node(i);

            return null;
        }

        public void NodeDel(BaseNode baseNode)
        {
            for (int i = 0; i < NodeCount; i++)
                if (Node(i) == baseNode)
                {
                    Nodes.Remove(baseNode);
                    return;
                }
        }
        /// <summary>
        /// Requires Parent and Parent.Parent to be set, since the added node takes its Root from
        /// them.
        /// </summary>
        public BaseNode NodeAdd(NodeType nodeType, uint uid, BaseNode predefinedNode = null)
        {
            BaseNode node;
            node = null;
            if (nodeType == NodeType.Signal)
                node = predefinedNode;
            // A signal only takes a given signal node; with none there is nothing to add.
            if (node == null)
                return null;
            node.Root = Parent.Parent.Root;
            
            Nodes.Add(node);
            return node;
        }
        #endregion
        /// <summary>
        /// Extracts BitCount bits from DefHex, returns the raw integer in DecVal and returns DecVal
        /// * CoeffA + CoeffB in PhysVal. Intel example: StartBit 12 and BitCount 8 give StartByte
        /// 1, in-byte offset 4, ByteCount 2 and mask 0xFF, so bytes 1 and 2 are read, shifted right
        /// by 4 and masked. DefHex must hold StartByte + ByteCount bytes, and BitCount must be 1 to
        /// 64 with ByteCount at most 8.
        /// </summary>
        public void UpdateSignalValues(byte[] DefHex, out Int64 DecVal, out Double PhysVal)
        {
            UInt16 StartByte = (UInt16)(this.StartBit / 8);

            UInt16 StartBit;
            if (this.ByteOrder == EndianType.Intel)
                StartBit = (UInt16)(this.StartBit % 8);
            else
                StartBit = (UInt16)((65 - this.BitCount + this.StartBit) % 8);

            UInt64 MaskBits = UInt64.MaxValue >> (64 - this.BitCount);
            UInt16 ByteCount = (UInt16)Math.Ceiling((float)(this.BitCount + StartBit) / (float)8);
            UInt64 SignMask = (UInt64)1 << (this.BitCount - 1);
            byte[] DataToConvert = new byte[8];

            for (int i = 0; i < DataToConvert.Length; i++)
                DataToConvert[i] = 0;
            if (this.ByteOrder == EndianType.Intel)
                for (int i = 0; i < ByteCount; i++)
                    DataToConvert[i] = DefHex[StartByte + i];
            if (this.ByteOrder == EndianType.Motorola)
                for (int i = 0; i < ByteCount; i++)
                    DataToConvert[ByteCount - i - 1] = DefHex[StartByte + i];

            Int64 Mask = BitConverter.ToInt64(DataToConvert, 0);
            Mask = Mask >> StartBit;
            Mask = Mask & (Int64)MaskBits;
            DecVal = 0; PhysVal = 0.0;
            switch (this.DataType)
            {
                case enValueType.vtSigned:
                    // Sign extension: with the top bit set, DecVal starts as -2^(BitCount-1) and
                    // the OR fills in the low bits. For 8 bits, raw 0xF0 gives -128 | 0xF0 = -16.
                    if ((Mask & (Int64)SignMask) == (Int64)SignMask)
                        DecVal = -1 * ((Int64)1 << (this.BitCount - 1));
                    else
                        DecVal = 0;

                    DecVal = (Int64)DecVal | Mask;
                    PhysVal = (double)DecVal * this.CoeffA + this.CoeffB;
                    break;
                case enValueType.vtUnsigned:
                    DecVal = Mask;
                    PhysVal = (double)DecVal * this.CoeffA + this.CoeffB;
                    break;
                case enValueType.vtIEEEFloat:
                    DecVal = Mask;
                    PhysVal = Helper.ToSingle((Int64)DecVal) * this.CoeffA + this.CoeffB;
                    break;
                case enValueType.vtDouble:
                    DecVal = Mask;
                    PhysVal = Helper.ToDouble((Int64)DecVal) * this.CoeffA + this.CoeffB;
                    break;
                default:
                    break;
            }
        }
        #region BinFileConfiguration
        /// <summary>
        /// Returns false when CheckisWritten returns false. Otherwise it resizes buff to the
        /// binSignal size, fills it, and writes a text dump ending with the hex of buff to
        /// FileStream.
        /// </summary>
        public override bool MakeBinBlock(ref byte[] buff, ref int Size)
        {
            // Intel start bits pass through unchanged. Motorola example: StartBit 7, BitCount 8
            // gives st 0, en 0, cnt 1, so the result is 0.
            UInt16 CalcStartBit()
            {
                if (this.ByteOrder == EndianType.Motorola)
                {
                    UInt16 st = (UInt16)(this.StartBit / 8);
                    UInt16 en = (UInt16)((65 - this.BitCount + this.StartBit) % 8);
                    UInt16 cnt = (UInt16)((this.BitCount + en) / 8);
                    if ((this.BitCount + en) % 8 > 0) cnt++;
                    // A second Motorola case: StartBit 7 and BitCount 16 give st 0, en 0 and cnt
                    // 2, so the stored start bit is (0 + 2 - 1) * 8 + 0 = 8.
                    return (UInt16)((st + cnt - 1) * 8 + en);
                }
                else
                    return this.StartBit;
            }

            if (!CheckisWritten()) return false;

            Size = Marshal.SizeOf(typeof(EllaNor.xmlObjects.binSignal));
            Array.Resize(ref buff, Size);

            //Fill structure
            EllaNor.xmlObjects.binSignal config = new EllaNor.xmlObjects.binSignal();

            config.hdr.UniqueID = (ushort)UID;
            config.hdr.ID = 4; config.hdr.Version = 1; config.hdr.Size = (ushort)Size;
            // Signals of output messages take a common input; signals of any other direction take
            // a message input.
            if (Parent.Direction == MessageDirection.Output)
                config.InputType = SignalInputType.Common;
            else
                config.InputType = SignalInputType.Message;

            // InputUID[0] is resolved only among this signal's own nodes; if no node matches, 0 is
            // stored.
            BaseNode node = this.NodeFind(InputUID[0]);
            if (node != null)
                config.InputUID = (ushort)node.UID;
            else
                config.InputUID = 0;

            config.MessageUID = (UInt16)Parent.UID;
            config.StartBit = CalcStartBit();
            config.BitCount = this.BitCount;
            config.ByteOrder = this.ByteOrder;
            config.CoeffA = (float)this.CoeffA;
            config.CoeffB = (float)this.CoeffB;
            config.DataType = this.DataType;
            config.CRC = 0; config.DefaultValue = 0;

            using (PinObj pin = new PinObj(buff))
            {
                Marshal.StructureToPtr(config, pin, false);
            }


            // Create the checksum for this configuration
            MakeCRC(buff, ref config.CRC);

            //Add free text
            string SignalBlockHeader = "SignalCAN";
            // The text header tells signals of SD messages apart from all others.
            if (Parent is gfSDMessage) SignalBlockHeader = "SignalSD";

            string s = Root.HeaderStr(SignalBlockHeader, Size) +
                EndLine + "ID: " + Convert.ToString(config.hdr.ID) +
                EndLine + "Version: " + Convert.ToString(config.hdr.Version) +
                EndLine + "Size: " + Convert.ToString(config.hdr.Size) +
                EndLine + "UID: " + Convert.ToString(config.hdr.UniqueID) +
                EndLine + "InputType: " + Convert.ToString((object)config.InputType) +
                EndLine + "InputUID: " + Convert.ToString(config.InputUID) +
                EndLine + "MessageUID: " + Convert.ToString(config.MessageUID) +
                EndLine + "StartBit: " + Convert.ToString(config.StartBit) +
                EndLine + "BitCount: " + Convert.ToString(config.BitCount) +
                EndLine + "ByteOrder: " + Convert.ToString((object)config.ByteOrder) +
                EndLine + "DefaultValue: " + Convert.ToString(config.DefaultValue) +
                EndLine + "Coeff1: " + Convert.ToString(config.CoeffA) +
                EndLine + "Coeff2: " + Convert.ToString(config.CoeffB) +
                EndLine + "DataType: " + Convert.ToString((object)config.DataType) +
                EndLine + "CRC: " + Convert.ToString(config.CRC) + EndLine;
            s = s + Root.DataToHexStr(buff, Size) + EndLine + EndLine;
            AddText(FileStream, s);

            return true;
        }
        #endregion
        #endregion

    }
}
