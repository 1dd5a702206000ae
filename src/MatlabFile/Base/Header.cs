using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace MatlabFile.Base
{
    /// <summary>
    /// The 128-byte header of a MAT (level 5) file: descriptive text (116 bytes, padded with
    /// spaces), subsystem data offset (0: none), version 0x0100 and the endian indicator "IM"
    /// (little-endian).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct Header
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 116)]
        public string Text;
        public UInt64 SubsystemOffset;
        public UInt16 Version;
        public UInt16 Endian;

        public Header()
        {
            Text = "MATLAB 5.0 MAT-file, Created on: " + DateTime.Now.ToString("ddd MMM dd HH:mm:ss yyyy", CultureInfo.InvariantCulture);
            SubsystemOffset = 0; Version = 0x0100; Endian = 'M' << 8 | 'I';
        }

        public void Write(BinaryWriter bw)
        {
            bw.Write(Encoding.ASCII.GetBytes(Text.PadRight(116).Substring(0, 116)));
            bw.Write(SubsystemOffset); bw.Write(Version); bw.Write(Endian);
        }
    }
}
