using System;
using System.IO;

namespace Licensing.Objects
{
    /// <summary>
    /// The decrypted activation: activation date (DateTime.ToBinary), then a byte of flags: user,
    /// computer, activation and licence blocked, deactivated.
    /// </summary>
    internal class Activation
    {
        internal DateTime ActivationDate;
        internal bool UserBlocked, ComputerBlocked, ActivationBlocked, LicenseBlocked, Deactivated;

        /// <summary>
        /// Null when the data is too short or holds no valid date.
        /// </summary>
        internal static Activation Parse(byte[] raw)
        {
            try
            {
                using (BinaryReader br = new BinaryReader(new MemoryStream(raw)))
                {
                    Activation act = new Activation { ActivationDate = DateTime.FromBinary(br.ReadInt64()) };
                    byte flags = br.ReadByte();
                    act.UserBlocked = (flags & 1) != 0;
                    act.ComputerBlocked = (flags & 2) != 0;
                    act.ActivationBlocked = (flags & 4) != 0;
                    act.LicenseBlocked = (flags & 8) != 0;
                    act.Deactivated = (flags & 16) != 0;
                    return act;
                }
            }
            catch { return null; }
        }
    }
}
