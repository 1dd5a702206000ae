/*
 * Declares the layout of the mobile network block for BinBase, one AddProperty call per field in
 * byte order. Each string (APN, User, Pass, PIN) is preceded by the ushort it names as its size.
 * RealTimeSource and the restart timeout (uint) follow the strings.
 */
using FennoRel.Generic;
using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// Mobile network access (APN, user, PIN).
    /// </summary>
    public class BinConfigMobile : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            UseAPN,
            APNSize,
            APN,
            UserSize,
            User,
            PassSize,
            Pass,
            PinSize,
            PIN,
            RealTimeSource,
            NoCommunicationRestartTimeOut
        }

        public BinConfigMobile(BinHeader header = null) : base(header, BlockType.ConfigMobile, 1)
        {
            // UseAPN is stored ahead of APNSize and APN, which are still laid out when it is
            // false.
            AddProperty(BinProp.UseAPN, typeof(bool));
            AddProperty(BinProp.APNSize, typeof(ushort));
            AddProperty(BinProp.APN, typeof(string), BinProp.APNSize);
            AddProperty(BinProp.UserSize, typeof(ushort));
            AddProperty(BinProp.User, typeof(string), BinProp.UserSize);
            AddProperty(BinProp.PassSize, typeof(ushort));
            AddProperty(BinProp.Pass, typeof(string), BinProp.PassSize);
            AddProperty(BinProp.PinSize, typeof(ushort));
            AddProperty(BinProp.PIN, typeof(string), BinProp.PinSize);
            AddProperty(BinProp.RealTimeSource, typeof(RealTimeSourceType));
            AddProperty(BinProp.NoCommunicationRestartTimeOut, typeof(uint));
        }
    }
}
