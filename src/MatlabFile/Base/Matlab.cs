using FennoRel.Generic;
using FennoRel.Helpers;
using MatlabFile.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace MatlabFile.Base
{
    /// <summary>
    /// MATLAB MAT (level 5) file.
    /// </summary>
    public class Matlab
    {
        public static readonly string Extension = ".mat";

        public static readonly string Filter = "Matlab file (*.mat)|*.mat";

        /// <summary>
        /// One double matrix per channel, named after it: a row per sample, time (seconds from
        /// the start) in the first column, value in the second.
        /// </summary>
        public static void Write(DataHelper.ExportData data, string path)
        {
            MCollection mat = new MCollection();
            HashSet<string> names = new HashSet<string>();
            foreach (var channel in data.Channels)
            {
                MElement matrix = mat.CreateMatrix2D(VariableName(channel.ChannelName, names), MMatrixType.DoubleArray, 2, (UInt32)channel.Timestamps.Count);
                matrix.Childs[3].Data = Bytes.ArrayToBytes(channel.Timestamps.Concat(channel.Values).ToArray());
            }
            using (BinaryWriter bw = new BinaryWriter(new FileStream(path, FileMode.Create)))
            {
                mat.header.Write(bw);
                mat.ForEach(e => e.Write(bw));
            }
        }

        /// <summary>
        /// A valid MATLAB name (a letter, then letters, digits or underscores, at most 63) not
        /// in names yet: other characters become underscores, a name not starting with a
        /// letter gets an "x" before it, a taken name "_2", "_3"... after it.
        /// </summary>
        static string VariableName(string name, HashSet<string> names)
        {
            string valid = Regex.Replace(name, "[^A-Za-z0-9_]", "_");
            valid = Regex.IsMatch(valid, "^[A-Za-z]") ? valid : "x" + valid;
            string unique = valid.Substring(0, Math.Min(valid.Length, 63));
            for (int i = 2; !names.Add(unique); i++)
            {
                string suffix = "_" + i;
                unique = valid.Substring(0, Math.Min(valid.Length, 63 - suffix.Length)) + suffix;
            }
            return unique;
        }
    }
}
