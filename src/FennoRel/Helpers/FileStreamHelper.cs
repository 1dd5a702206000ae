using System;
using System.IO;

namespace FennoRel.Helpers
{
    public static class FileStreamHelper
    {
        /// <summary>
        /// Appends length bytes of source, starting at offset, to the end of target. A length of
        /// -1 (any negative value) copies up to the end of source; an offset at or past the end of
        /// source appends nothing. Target is created when it does not exist.
        /// </summary>
        public static void Append(string source, string target, long offset, long length)
        {
            if (offset < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(offset));
            }

            using (var src = new FileStream(source, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var dst = new FileStream(target, FileMode.Append, FileAccess.Write, FileShare.Read))
            {
                if (offset >= src.Length)
                {
                    return;
                }
                src.Seek(offset, SeekOrigin.Begin);
                long remaining = length < 0 ? src.Length - offset : Math.Min(length, src.Length - offset);
                byte[] buffer = new byte[81920];
                while (remaining > 0)
                {
                    int read = src.Read(buffer, 0, (int)Math.Min(buffer.Length, remaining));
                    if (read <= 0)
                    {
                        break;
                    }
                    dst.Write(buffer, 0, read);
                    remaining -= read;
                }
            }
        }
    }
}
