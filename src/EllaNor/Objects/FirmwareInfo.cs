/*
 * Holds a firmware's name, a 16-bit microtype and raw version bytes.
 */
using System;

namespace EllaNor.Objects
{
	public class FirmwareInfo
	{
        public string name { get; set; }    
        public Int16 microtype { get; set; }
        public byte[] version { get; set; }
    }
}
