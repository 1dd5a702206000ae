/*
 * Holds LIN bus settings with their defaults, copies them into and out of a binary interface
 * record, and builds a caption. AddToRXD creates the record under the given unique ID, adds it to
 * the container and then writes each setting. FromRXD reads the same six properties back, so the
 * two lists must stay in step.
 */
using System;
using System.Collections.Generic;
using EllaNor.Blocks;
using EllaNor.Objects;
using FennoRel.FileObjects;
using RXD.Base;
using RXD.Blocks;

namespace EllaNor.Busses
{
    public class LinBus : Bus
    {
        public bool LogAll { get; set; }
        public bool LogErrors { get; set; }
        public ushort BitRate { get; set; }
        public byte ProtocolVersion { get; set; }
        public ushort TimeBase { get; set; }
        public ushort TimeJitter { get; set; }
        public byte MasterMode { get; set; }
        public byte PhysicalNumber { get; set; }
        public List<LinMessage> Messages { get; set; }

        /// <summary>
        /// The defaults are protocol version 1, bit rate 9600, time base 5 and jitter 1.
        /// PhysicalNumber and MasterMode stay at 0.
        /// </summary>
        public LinBus()
        {
            ProtocolVersion = 1;
            BitRate = 9600;
            Messages = new List<LinMessage>();
            TimeBase = 5;
            TimeJitter = 1;
        }

        /// <summary>
        /// The record is added to rxd before its properties are written, and the instance returned
        /// is the one now held in rxd.
        /// </summary>
        public BinLinInterface AddToRXD(BinRXD rxd, ushort UID)
        {
            BinLinInterface linDev = new BinLinInterface(null);
            linDev.header.uniqueid = UID;
            rxd.Add(linDev);
            linDev[BinLinInterface.BinProp.PhysicalNumber] = PhysicalNumber;
            linDev[BinLinInterface.BinProp.BitRate] = BitRate;
            linDev[BinLinInterface.BinProp.ProtocolVersion] = ProtocolVersion;
            linDev[BinLinInterface.BinProp.Time_Base] = TimeBase;
            linDev[BinLinInterface.BinProp.Time_Jitter] = TimeJitter;
            linDev[BinLinInterface.BinProp.MasterMode] = MasterMode;
            return linDev;
        }

        public void FromRXD(BinLinInterface binLin)
        {
            this.PhysicalNumber = binLin[BinLinInterface.BinProp.PhysicalNumber];
            this.BitRate = binLin[BinLinInterface.BinProp.BitRate];
            this.ProtocolVersion = (byte)binLin[BinLinInterface.BinProp.ProtocolVersion];
            this.TimeBase = binLin[BinLinInterface.BinProp.Time_Base];
            this.TimeJitter = binLin[BinLinInterface.BinProp.Time_Jitter];
            this.MasterMode = binLin[BinLinInterface.BinProp.MasterMode];
        }

        public override string GetCaption()
        {
            string r = "";
            if (this.LogAll)
            {
                r += "All messages from LIN to Internal Storage Master Partition" + Environment.NewLine;
            }

            // This line depends on the project-wide LIN table rather than on this bus, so every
            // LIN bus shows it while a table exists.
            if (Globals.MainProject.LinTable != null)
            {
                r += "Use LIN Schedule Tables" + Environment.NewLine;
            }

            return r;
        }
    }
}
