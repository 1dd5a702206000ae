/*
 * Declares the layout of the Wi-Fi block for BinBase, one AddProperty call per field in byte
 * order. Name, SSID and PSK each follow the ushort they name as their size. Four IPAddress fields
 * sit between UseDHCP and SecurityType, and the remote storage type comes last.
 */
using FennoRel.Generic;
using RXD.Base;
using System.Net;

namespace RXD.Blocks
{
    /// <summary>
    /// Wi-Fi access and the remote storage reached through it.
    /// </summary>
    public class BinConfigWiFi : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            NameSize,
            Name,
            SSIDSize,
            SSID,
            UseDHCP,
            StaticIP,
            Mask,
            Gateway,
            DNS,
            SecurityType,
            PSKSize,
            PSK,
            RealTimeSource,
            NoCommunicationRestartTimeOut,
            RemoteStorageType
        }

        public BinConfigWiFi(BinHeader header = null) : base(header, BlockType.ConfigWiFi, 1)
        {
            AddProperty(BinProp.NameSize, typeof(ushort));
            // Each string names the size property added just before it; the two must stay in this
            // order.
            AddProperty(BinProp.Name, typeof(string), BinProp.NameSize);
            AddProperty(BinProp.SSIDSize, typeof(ushort));
            AddProperty(BinProp.SSID, typeof(string), BinProp.SSIDSize);
            AddProperty(BinProp.UseDHCP, typeof(bool));
            // Unlike the strings, these four addresses name no size property. They are laid out
            // whether or not UseDHCP is set.
            AddProperty(BinProp.StaticIP, typeof(IPAddress));
            AddProperty(BinProp.Mask, typeof(IPAddress));
            AddProperty(BinProp.Gateway, typeof(IPAddress));
            AddProperty(BinProp.DNS, typeof(IPAddress));
            AddProperty(BinProp.SecurityType, typeof(byte));
            AddProperty(BinProp.PSKSize, typeof(ushort));
            AddProperty(BinProp.PSK, typeof(string), BinProp.PSKSize);
            AddProperty(BinProp.RealTimeSource, typeof(RealTimeSourceType));
            AddProperty(BinProp.NoCommunicationRestartTimeOut, typeof(uint));
            AddProperty(BinProp.RemoteStorageType, typeof(RemoteStorageType));
        }
    }
}
