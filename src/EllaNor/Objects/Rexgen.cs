using System;
using System.Text;
using EllaNor;

namespace ReXconfig
{
    /// <summary>
    /// The connected logger's serial number, read from its 128-byte serial block
    /// (DPGetSerialNumber). The block holds the serial as ASCII text, NUL-padded, for instance
    /// "REXGEN 1234567"; the number is the last run of digits in that text.
    /// </summary>
    internal class Rexgen
    {
        public const int SerialBlockSize = 128;

        /// <summary>
        /// The serial text of the block ("" until read, or when the read failed).
        /// </summary>
        public string SNLong { get; private set; } = "";

        /// <summary>
        /// The numeric serial, the last run of digits in SNLong (0 when it has none).
        /// </summary>
        public uint Number { get; private set; }

        /// <summary>
        /// Reads the serial block through ActiveRex.Interface and decodes it. On a failed read
        /// both SNLong and Number are cleared.
        /// </summary>
        public void ReadSerial()
        {
            byte[] data;
            byte status;
            try
            {
                status = ActiveRex.Interface.DPGetSerialNumber(out data);
            }
            catch (Exception)
            {
                status = 1;
                data = null;
            }
            if (status != 0 || data == null)
            {
                SNLong = "";
                Number = 0;
                return;
            }
            Decode(data);
        }

        /// <summary>
        /// Text up to the first NUL, with control characters dropped and spaces trimmed.
        /// </summary>
        public void Decode(byte[] data)
        {
            int length = Array.IndexOf(data, (byte)0);
            if (length < 0)
            {
                length = data.Length;
            }
            StringBuilder text = new StringBuilder();
            foreach (char c in Encoding.ASCII.GetString(data, 0, length))
            {
                if (!char.IsControl(c))
                {
                    text.Append(c);
                }
            }
            SNLong = text.ToString().Trim();
            Number = LastNumber(SNLong);
        }

        private static uint LastNumber(string text)
        {
            int end = text.Length - 1;
            while (end >= 0 && !char.IsDigit(text[end]))
            {
                end--;
            }
            if (end < 0)
            {
                return 0;
            }
            int start = end;
            while (start > 0 && char.IsDigit(text[start - 1]))
            {
                start--;
            }
            uint number;
            // A run too long for a uint keeps its last nine digits.
            string digits = text.Substring(start, end - start + 1);
            if (digits.Length > 9)
            {
                digits = digits.Substring(digits.Length - 9);
            }
            return uint.TryParse(digits, out number) ? number : 0;
        }
    }
}
