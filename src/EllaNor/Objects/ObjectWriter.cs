/*
 * Serializes objects to disk with GroBuf. The one-argument Write picks a file name from the
 * object's type (DBC, LDF or A2lParser) and writes the file under the shared project files path.
 * It then copies that file into the main project's directory.
 */
using GroBuf;
using GroBuf.DataMembersExtracters;
using FennoRel.FileObjects;
using FennoRel.Helpers;

namespace EllaNor.Objects
{
    public static class ObjectWriter
    {
        public static bool Write<T>(T obj)
        {
            string fileToWrite = "";
            if (obj is DBC)
                fileToWrite = (obj as FennoRel.FileObjects.DBC).FileNameSerialized;
            else if (obj is LDF)
                fileToWrite = (obj as FennoRel.FileObjects.LDF).FileNameSerialized;
            else if (obj is A2lParserLib.A2lParser)
                fileToWrite = (obj as A2lParserLib.A2lParser).FileNameSerialized;
            var returnObj = Write<T>(obj, PathHelper.ProjectFilesPath+"\\"+ fileToWrite);
            // The directory is created first, because File.Copy needs its destination folder to
            // exist.
            if (!System.IO.Directory.Exists(Globals.MainProject.ProjectDir)) {
                System.IO.Directory.CreateDirectory(Globals.MainProject.ProjectDir);
            }
            // The copy happens only when the file is missing, so an existing copy in the project
            // directory is kept.
            if (!System.IO.File.Exists(Globals.MainProject.ProjectDir + fileToWrite)) {
                System.IO.File.Copy(PathHelper.ProjectFilesPath + "\\" + fileToWrite, Globals.MainProject.ProjectDir + fileToWrite);
            }
            return returnObj;
        }
        public static bool Write<T>(T obj, string fileName)
        {
            var ser = new Serializer(new PropertiesExtractor(), null, GroBufOptions.MergeOnRead);
            var bt = ser.Serialize(obj);
            // An empty name writes nothing and returns false, though the object is still
            // serialized.
            if (fileName != "")
            {
                System.IO.File.WriteAllBytes(fileName, bt);
                return true;
            }
            return false;
        }
    }
}
