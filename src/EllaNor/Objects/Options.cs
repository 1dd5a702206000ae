/*
 * Holds option settings and copies them into and out of a BinRXD configuration. DigitalIn creates
 * a BinDigitalIn block with the given unique id, adds it to the BinRXD, fills in its four
 * properties, and can read them back from such a block. ConfigEncryption writes its encryption
 * settings into the BinRXD's Config properties and reads them back.
 */
using RXD.Blocks;
using RXD.Base;
using System;

namespace EllaNor.Objects
{
    public class DigitalIn
    {
        public DigitalActiveState State { get; set; }
        public DigitalType Type { get; set; }
        public byte PhysicalNumber { get; set; }
        public ushort SamplingRate { get; set; }

        public DigitalIn()
        {
            // The other properties keep their type defaults until ReadFromRXD or the caller sets
            // them.
            Type = DigitalType.DIGITAL;
        }
        internal BinDigitalIn AddToRXD(BinRXD rxd, ushort UID)
        {
            BinDigitalIn digital = new BinDigitalIn(null);
            // The unique id is set in the header before the block is added to the RXD.
            digital.header.uniqueid = UID;
            rxd.Add(digital);

            digital[BinDigitalIn.BinProp.ActiveState] = State;
            digital[BinDigitalIn.BinProp.DigitalType] = Type;
            digital[BinDigitalIn.BinProp.PhysicalNumber] = PhysicalNumber;
            digital[BinDigitalIn.BinProp.SamplingRate] = SamplingRate;
            return digital;
        }
        internal void ReadFromRXD(BinDigitalIn binDigitalIn)
        {
            PhysicalNumber = binDigitalIn[BinDigitalIn.BinProp.PhysicalNumber];
            SamplingRate = binDigitalIn[BinDigitalIn.BinProp.SamplingRate];
            State = binDigitalIn[BinDigitalIn.BinProp.ActiveState];
            Type = binDigitalIn[BinDigitalIn.BinProp.DigitalType];
        }
        public string GetDescription()
        {
            // For example, a SamplingRate of 100 gives "Rate : 100ms".
            return "Rate : " + SamplingRate.ToString() + "ms";
        }
    }
    public class ConfigEncryption
    {
        public Encrypt_Type EncryptType;
        public string Key;
        public bool LockDevice;
        public bool EncryptDatalog;
        public bool EncryptCredentials;

        public ConfigEncryption()
        {
            Key = "";
        }
        /// <summary>
        /// Returns a new array with the bytes in reverse order and leaves the input unchanged, e.g.
        /// {1,2,3} gives {3,2,1}.
        /// </summary>
        private static byte[] CopyAndReverse(byte[] data)
        {
            byte[] result = new byte[data.Length];
            Array.Copy(data, 0, result, 0, data.Length);
            Array.Reverse(result);
            return result;
        }
        internal void ToRXD(BinRXD rxd)
        {
            // The stored type depends only on whether Key is non-empty, so an empty Key writes
            // No_Encryption whatever EncryptType holds.
            rxd.Config[BinConfig.BinProp.EncryptType] = (Key.Length > 0) ? Encrypt_Type.RSA : Encrypt_Type.No_Encryption;
            // The stored key size is the string's length in characters.
            rxd.Config[BinConfig.BinProp.EncryptKeySize] = Key.Length;
            rxd.Config[BinConfig.BinProp.EncryptKey] = Key;
            rxd.Config[BinConfig.BinProp.LockDevice] = LockDevice;
            rxd.Config[BinConfig.BinProp.EncryptDataLog] = EncryptDatalog;
        }

        internal void FromRXD(BinRXD rxd)
        {
            // Reads back the stored type directly rather than deriving it from the key.
            EncryptType = rxd.Config[BinConfig.BinProp.EncryptType];
            Key = rxd.Config[BinConfig.BinProp.EncryptKey];
            LockDevice = rxd.Config[BinConfig.BinProp.LockDevice];
            EncryptDatalog = rxd.Config[BinConfig.BinProp.EncryptDataLog];
        }
    }
}
