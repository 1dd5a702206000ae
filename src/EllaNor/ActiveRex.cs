/*
 * Keeps state for a connected device in static properties with defaults, so any code can read or
 * set firmware, serials, lock state and the command interface without an instance.
 */
using System;
using EllaNor.Interfaces;
using USBDll;

namespace EllaNor
{
    static class ActiveRex
    {
        public static Byte Version { get; set; } = 0;

        /// <summary>
        /// Forwards to the public PartitionCountVar, so both names always hold the same value.
        /// </summary>
        public static Byte PartitionCount
        {
            get
            {
                return PartitionCountVar;
            }
            set
            {
                PartitionCountVar = value;
            }
        }

        public static Byte PartitionCountVar { get; set; } = 0;

        public static string Firmware { get; set; } = "";
        public static string SerialNumber { get; set; } = "";
        public static string SerialNumberFull { get; set; } = "";
        public static string ActiveConfiguration { get; set; } = "";
        public static bool IsLocked { get; set; } = false;
        public static Guid ActiveGUID { get; set; }
        public static string ActiveContainerName { get; set; } = "ReXgen";
        public static short MicroType { get; set; } = 0xff;
        public static RexCmdInterface Interface { get; set; } = new UsbInterface();

        /// <summary>
        /// Null until assigned, so callers must check before invoking it.
        /// </summary>
        public static Action<string> LogMessage { get; set; } = null;
        public static bool IsRexgenPro { get; set; } = false;
    }
}
