using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using EllaNor.Objects;
using FennoRel.Helpers;
using GroBuf;
using GroBuf.DataMembersExtracters;

namespace EllaNor.Forms
{
    /// <summary>
    /// The encryption key manager. It keeps the user's list of keys (KeyList), stored in
    /// IniFilesPath\strings the way FormEncryptionOptions writes it. ContainerName is the key
    /// container the logger's active key is copied into ("ReXgen").
    /// </summary>
    public class FormEncryption : Form
    {
        /// <summary>
        /// The file name of the key list in PathHelper.IniFilesPath.
        /// </summary>
        public const string KeyListFileName = "strings";

        public FormEncryption(string containerName)
        {
            ContainerName = containerName;
            Text = "Encryption Manager";
            StartPosition = FormStartPosition.CenterParent;
            KeyList = LoadKeyList();
        }

        public string ContainerName { get; private set; }

        /// <summary>
        /// The keys in stored order; empty when the file is missing or can't be read.
        /// </summary>
        public List<KeyLabel> KeyList { get; private set; }

        public static string KeyListFile
        {
            get { return Path.Combine(PathHelper.IniFilesPath, KeyListFileName); }
        }

        private static Serializer CreateSerializer()
        {
            return new Serializer(new PropertiesExtractor(), null, GroBufOptions.WriteEmptyObjects);
        }

        /// <summary>
        /// Reads the key list file; entries without a label are left out.
        /// </summary>
        public static List<KeyLabel> LoadKeyList()
        {
            List<KeyLabel> keys = new List<KeyLabel>();
            string file = KeyListFile;
            if (!File.Exists(file))
            {
                return keys;
            }
            try
            {
                List<KeyLabel> read = CreateSerializer().Deserialize<List<KeyLabel>>(File.ReadAllBytes(file));
                if (read != null)
                {
                    foreach (KeyLabel key in read)
                    {
                        if (key != null && !string.IsNullOrEmpty(key.Label))
                        {
                            keys.Add(key);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // An unreadable file counts as no keys; it is rewritten on the next save.
            }
            return keys;
        }
    }
}
