using System;
using System.IO;

namespace FennoRel.Helpers
{
    /// <summary>
    /// The program's folders, under the user's local application data. Each exists once asked for;
    /// no path ends with a separator.
    /// </summary>
    public static class PathHelper
    {
        private const string AppFolder = "EllaNor";

        private static string Folder(string root, params string[] parts)
        {
            string path = Path.Combine(root, AppFolder);
            foreach (string part in parts) path = Path.Combine(path, part);
            Directory.CreateDirectory(path);
            return path;
        }

        private static string LocalRoot { get { return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData); } }

        public static string AppDataLocalPath { get { return Folder(LocalRoot); } }
        public static string TempPath { get { return Folder(LocalRoot, "Temp"); } }
        public static string ProjectFilesPath { get { return Folder(LocalRoot, "Projects"); } }
        public static string IniFilesPath { get { return Folder(LocalRoot, "IniFiles"); } }
        public static string LogFilesPath { get { return Folder(LocalRoot, "Logs"); } }
        public static string LicensesPath { get { return Folder(LocalRoot, "Licenses"); } }

        /// <summary>
        /// The settings file for every user of the machine.
        /// </summary>
        public static string GlobalSettingsFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), AppFolder, "ReXdesk.xml"); }
        }
    }
}
