/*
 * Turns GroBuf-serialized bytes back into typed objects, read either from a file path or from a
 * whole stream. It also builds a cache file name from a source file's name and its last write
 * time. Both readers set up the serializer the same way as the writer side, so written bytes can
 * be read back.
 */
using GroBuf;
using GroBuf.DataMembersExtracters;
using FennoRel.FileObjects;
using System;

namespace EllaNor.Objects
{
    public static class ObjectReader
    {
        public static string GetSerializerFileName(string fileName)
        {
            string f = System.IO.Path.GetFileName(fileName);
            string dt = System.IO.File.GetLastWriteTime(fileName).ToString("ddMMyyyyhhmmss");
            // The name is lowercased so that the same file always maps to the same cache name,
            // whatever the letter case.
            return (f+dt+ ".isf").ToLower();
        }
        public static T Read<T>(string fileName)
        {
            // MergeOnRead matches the options used when writing.
            Serializer ser = new Serializer(new PropertiesExtractor(), null, GroBufOptions.MergeOnRead);
            byte[] content = System.IO.File.ReadAllBytes(fileName);
            var content1 = ser.Deserialize<T>(content);
            return (T)Convert.ChangeType(content1, typeof(T));
        }
        public static T Read<T>(System.IO.Stream fileStream)
        {
            Serializer ser = new Serializer(new PropertiesExtractor(), null, GroBufOptions.MergeOnRead);
            // The buffer is sized to the full stream length, so the stream's length must be known
            // and fit in an int.
            byte[] content = new byte[fileStream.Length];
            fileStream.Read(content, 0, (int)fileStream.Length);
            var content1 = ser.Deserialize<T>(content);
            return (T)Convert.ChangeType(content1, typeof(T));
        }        
    }
}
