/*
 * Shows the project's signal library (DBC, LDF and A2L files, with their messages and signals) in
 * a multi-column tree that other controls can host. It also imports files into the library and
 * removes them when nothing uses them. Each file, message and signal object is mapped to its tree
 * node in LibraryDict, so the text filter can detach nodes and later reattach the same nodes in
 * update mode without building them again. The tree is filled by LoadLibrary only while its
 * container is really on screen, and only then does the form listen to the library's change event.
 * Imported files can be tied to bus channels through a link dialog, after which node icons and an
 * open Export Settings are refreshed.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using FennoRel.Helpers;
using FennoRel.Enumerators;
using Oscilloscope.Windows;
using EllaNor.Objects;
using FennoRel.FileObjects;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using EllaNor.Forms;


namespace EllaNor.Forms
{
    /// <summary>
    /// InitInstance does not show this form; it moves LibContainer into another control, so the
    /// tree and toolbar live there while this class keeps their logic and state.
    /// </summary>
    public class FormDbcLibrary : MetroForm
    {
        /// <summary>
        /// Visibility last seen by UpdateVisibility; it decides whether library changes reload the
        /// tree and keeps the change handler attached at most once.
        /// </summary>
        bool TreeVisible;
        /// <summary>
        /// When true, each imported file is followed by a FormLinkLibrary dialog for tying it to
        /// channels.
        /// </summary>
        public bool ShowLinkDialog = false;

        /// <summary>
        /// Maps every file, message and signal object that has been added to its node. Entries stay
        /// while a filter detaches nodes, which lets update mode in AddDbc, AddLdf and AddA2L put
        /// the same nodes back. Only LoadLibrary clears it, when files were removed. The
        /// constructor also hangs it on treeLib.Tag for code that holds only the tree.
        /// </summary>
        Dictionary<object, TreeNodeAdv> LibraryDict = new Dictionary<object, TreeNodeAdv>();
        /// <summary>
        /// Column flags; set them through the LibraryColumns property so UpdateColumns runs.
        /// </summary>
        LibraryColumns TreeColumns = LibraryColumns.Tree;
        /// <summary>
        /// Depth the tree is built to, compared with &gt;= when nodes are created. It also picks
        /// the node level the filter matches and which names go into autocomplete. Nodes already
        /// built are not rebuilt when it changes, so it must be set before the first load.
        /// </summary>
        public LibraryTreeLevel TreeLevel = LibraryTreeLevel.Signal;

        public FormDbcLibrary()
        {
            InitializeComponent();
            DalnonoThemeHelper.ThemeUpdate(this);
            // Applies the default Tree column flags; the tree's columns exist only after
            // InitializeComponent.
            UpdateColumns();
            Globals.UpdateOnHint(this);
            treeLib.Tag = LibraryDict;
        }

        /// <summary>
        /// Builds a library form and moves its LibContainer into ParentControl. The object
        /// initializer runs after the constructor, so UpdateColumns runs again for libColumns.
        /// Setting Parent raises ParentChanged, which checks visibility and loads the tree once the
        /// container sits on a visible form.
        /// </summary>
        public static MetroForm InitInstance(Control ParentControl, LibraryColumns libColumns, LibraryTreeLevel libTreeLevel, bool libCheckboxes, out MultiColumnTreeView LibraryTree)
        {
            FormDbcLibrary formInstance = new FormDbcLibrary() { LibraryColumns = libColumns, TreeLevel = libTreeLevel, ShowCheckboxes = libCheckboxes };
            formInstance.LibContainer.Parent = ParentControl;
            LibraryTree = formInstance.treeLib;

            return formInstance;
        }

        /// <summary>
        /// Brings the tree in line with the library by building nodes for files that have none.
        /// When the tree has more top-level nodes than the library has files, all nodes are thrown
        /// away first, so a removed file disappears and the rest are rebuilt. Example: three files
        /// shown and one removed gives 3 &gt; 2, so the tree is cleared and both remaining files
        /// are added again.
        /// </summary>
        public void LoadLibrary()
        {
            Library library = Globals.MainProject.Library;
            if (treeLib.Nodes.Count > library.DBCFiles.Count + library.LDFFiles.Count + library.A2LFiles.Count)         // update for more DBC
            {
                LibraryDict.Clear();
                treeLib.Nodes.Clear();
                // Autocomplete names are added per file in AddDbc and AddLdf, so they are cleared
                // together with the nodes, which drops the names of removed files.
                tbFindText.AutoCompleteCustomSource.Clear();
            }

            foreach (DBC dbc in Globals.MainProject.Library.DBCFiles)     // In update mode, new nodes will be added
            {
                // A file detached by an active filter is not among the top-level nodes. AddDbc
                // then finds it in LibraryDict and returns without adding it a second time.
                if (!IsDBCAdded(dbc))
                    AddDbc(dbc);
            }

            foreach (LDF ldf in Globals.MainProject.Library.LDFFiles)     // In update mode, new nodes will be added
            {
                if (!IsLDFAdded(ldf))
                    AddLdf(ldf);
            }

            foreach (A2lParserLib.A2lParser a2l in Globals.MainProject.Library.A2LFiles)
            {
                if (!IsA2LAdded(a2l))
                    AddA2L(a2l);
            }

            // Nodes built again start unlinked; the icons follow the channel configuration.
            UpdateLinkedFile();
        }

        #region File adding management
        /// <summary>
        /// True when an attached top-level node carries this DBC by Equals; nodes detached by the
        /// filter are not seen here.
        /// </summary>
        bool IsDBCAdded(DBC dbc)
        {
            foreach (TreeNodeAdv node in treeLib.Nodes)
            {
                if (node.TagObject is DBC && (node.TagObject as DBC).Equals(dbc))
                    return true;
            }

            return false;
        }

        bool IsLDFAdded(LDF ldf)
        {
            foreach (TreeNodeAdv node in treeLib.Nodes)
            {
                if (node.TagObject is LDF && (node.TagObject as LDF).Equals(ldf))
                    return true;
            }

            return false;
        }

        bool IsA2LAdded(A2lParserLib.A2lParser a2l)
        {
            foreach (TreeNodeAdv node in treeLib.Nodes)
            {
                if (node.TagObject is A2lParserLib.A2lParser && ((node.TagObject) as A2lParserLib.A2lParser).Equals(a2l))
                    return true;
            }

            return false;
        }

        #endregion

        #region Properties setter/getter
        /// <summary>
        /// Setting it re-applies column visibility at once.
        /// </summary>
        public LibraryColumns LibraryColumns
        {
            get { return TreeColumns; }
            set { TreeColumns = value; UpdateColumns(); }
        }

        /// <summary>
        /// Passes straight through to the tree control.
        /// </summary>
        public bool ShowCheckboxes
        {
            get { return treeLib.ShowCheckBoxes; }
            set { treeLib.ShowCheckBoxes = value; }
        }
        #endregion

        #region Columns Managment

        /// <summary>
        /// Shows each of the twelve columns by the flags it belongs to. Column 0 shows with Tree or
        /// TreeExtended, 1 and 2 with Message, and 4 to 8 with Signal. Columns 3 and 9 show with
        /// either Message or Signal, and 10 and 11 with TreeExtended. Indices follow the order the
        /// columns are added in InitializeComponent.
        /// </summary>
        void UpdateColumns()
        {
            treeLib.Columns[0].Visible = TreeColumns.HasFlag(LibraryColumns.Tree) || TreeColumns.HasFlag(LibraryColumns.TreeExtended);
            treeLib.Columns[1].Visible = TreeColumns.HasFlag(LibraryColumns.Message);
            treeLib.Columns[2].Visible = TreeColumns.HasFlag(LibraryColumns.Message);
            treeLib.Columns[3].Visible = TreeColumns.HasFlag(LibraryColumns.Message) || TreeColumns.HasFlag(LibraryColumns.Signal);
            treeLib.Columns[4].Visible = TreeColumns.HasFlag(LibraryColumns.Signal);
            treeLib.Columns[5].Visible = TreeColumns.HasFlag(LibraryColumns.Signal);
            treeLib.Columns[6].Visible = TreeColumns.HasFlag(LibraryColumns.Signal);
            treeLib.Columns[7].Visible = TreeColumns.HasFlag(LibraryColumns.Signal);
            treeLib.Columns[8].Visible = TreeColumns.HasFlag(LibraryColumns.Signal);
            treeLib.Columns[9].Visible = TreeColumns.HasFlag(LibraryColumns.Message) || TreeColumns.HasFlag(LibraryColumns.Signal);
            treeLib.Columns[10].Visible = TreeColumns.HasFlag(LibraryColumns.TreeExtended);
            treeLib.Columns[11].Visible = TreeColumns.HasFlag(LibraryColumns.TreeExtended);
        }
        #endregion

        #region Events
        /// <summary>
        /// Handler for Library.OnChange, attached only while the tree is visible. It rechecks
        /// visibility first, which may itself load the tree. Calling LoadLibrary again then adds
        /// nothing, since files that already have nodes are skipped.
        /// </summary>
        void LibraryChangeHandler()
        {
            UpdateVisibility();

            if (TreeVisible)
                LoadLibrary();
        }

        /// <summary>
        /// Imports each chosen file by its lowercased extension: A2L, LDF, DBC or ARXML; other
        /// extensions are skipped. The project is marked unsaved for every chosen file before its
        /// load is tried.
        /// </summary>
        private void btnImportDBC_Click(object sender, EventArgs e)
        {
            if (dlgOpenDBC.ShowDialog() != DialogResult.OK)
                return;

            foreach (string filename in dlgOpenDBC.FileNames)
            {
                Globals.ProjectSaved = false;


                //  Function is responsible for loading A2L file
                if (Path.GetExtension(filename).ToLower() == ".a2l")
                {
                    lock (new object())
                    {
                        LoadA2LFile(filename, ShowLinkDialog);
                    }
                }

                //  Function is responsible for loading LDF file
                else if (Path.GetExtension(filename).ToLower() == ".ldf")
                {
                    LoadLdfFile(filename, ShowLinkDialog);
                }

                //  Function is responsible for loading DBC file
                else if (Path.GetExtension(filename).ToLower() == ".dbc")
                {
                    LoadDbcFile(filename, ShowLinkDialog);
                }

                //  Function is responsible for loading ARXML file
                else if (Path.GetExtension(filename).ToLower() == ".arxml")
                {
                    LoadARXMLFile(filename, ShowLinkDialog);
                }
            }
        }

        private  void ShowA2LProgress()
        {
            
        }
        /// <summary>
        /// Reads an ARXML file and asks the library to turn its CAN content into a DBC; a null
        /// result means no CAN frames were found, and the user is told so. Each of the four checked
        /// CAN boxes adds the DBC to that channel's references and marks its node linked. On OK the
        /// export configuration is refreshed, even when no box is checked.
        /// </summary>
        public FennoRel.FileObjects.DBC LoadARXMLFile(string filename, bool showLinkDialog)
        {
            FennoRel.FileObjects.ARXML ARXMLFile = new ARXML();
            ARXMLFile.LoadFromFile(filename);
            var Dbc = Globals.MainProject.Library.CANfromARXMLFile(ARXMLFile);
            if(Dbc == null)
            {
                MessageBox.Show("Not found CAN frames in this file.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }

            if (ShowLinkDialog)
            {
                FormLinkLibrary dlg = new FormLinkLibrary() { Text = Path.GetFileNameWithoutExtension(Dbc.FileName) };
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (dlg.chbCAN0.Checked) { Dbc.AddToReferenceCollection(Globals.MainProject.BusChannelsConfig, 0); UpdateIcon(Dbc.FileNameSerialized, (int)LibraryItemImage.dbc_linked); }
                    if (dlg.chbCAN1.Checked) { Dbc.AddToReferenceCollection(Globals.MainProject.BusChannelsConfig, 1); UpdateIcon(Dbc.FileNameSerialized, (int)LibraryItemImage.dbc_linked); }
                    if (dlg.chbCAN2.Checked) { Dbc.AddToReferenceCollection(Globals.MainProject.BusChannelsConfig, 2); UpdateIcon(Dbc.FileNameSerialized, (int)LibraryItemImage.dbc_linked); }
                    if (dlg.chbCAN3.Checked) { Dbc.AddToReferenceCollection(Globals.MainProject.BusChannelsConfig, 3); UpdateIcon(Dbc.FileNameSerialized, (int)LibraryItemImage.dbc_linked); }

                    // Refresh export configuration if exist
                    RefreshExportConfiguration();
                }
            }
            // The DBC is returned whether or not the link dialog was shown or confirmed.
            return Dbc;
        }

        /// <summary>
        /// Opens a DBC into the library and, with the link dialog on, lets the user tie it to
        /// channels.
        /// </summary>
        public DBC LoadDbcFile(string filename, bool showLinkDialog)
        {
            DBC dbc = Globals.MainProject.Library.OpenDBCFile(filename);

            if (ShowLinkDialog)
                AddLibraryReference(dbc);

            return dbc;
        }

        /// <summary>
        /// Link dialog for a DBC. Channels 0 to 3 each map to one checkbox, and every checked box
        /// adds the DBC to that channel's references and switches the file node's icon to linked.
        /// Cancel leaves references, icons and Export Settings as they were.
        /// </summary>
        void AddLibraryReference(DBC dbc)
        {
            FormLinkLibrary dlg = new FormLinkLibrary() { Text = Path.GetFileNameWithoutExtension(dbc.FileName) };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (dlg.chbCAN0.Checked) { dbc.AddToReferenceCollection(Globals.MainProject.BusChannelsConfig, 0); UpdateIcon(dbc.FileNameSerialized, (int)LibraryItemImage.dbc_linked); }
                if (dlg.chbCAN1.Checked) { dbc.AddToReferenceCollection(Globals.MainProject.BusChannelsConfig, 1); UpdateIcon(dbc.FileNameSerialized, (int)LibraryItemImage.dbc_linked); }
                if (dlg.chbCAN2.Checked) { dbc.AddToReferenceCollection(Globals.MainProject.BusChannelsConfig, 2); UpdateIcon(dbc.FileNameSerialized, (int)LibraryItemImage.dbc_linked); }
                if (dlg.chbCAN3.Checked) { dbc.AddToReferenceCollection(Globals.MainProject.BusChannelsConfig, 3); UpdateIcon(dbc.FileNameSerialized, (int)LibraryItemImage.dbc_linked); }

                // Refresh export configuration if exist
                RefreshExportConfiguration();
            }
        }

        /// <summary>
        /// Shows the project's links in an open Export Settings. Its library tree follows the
        /// library only while it is shown, so behind another tab it is brought up to date first,
        /// and a filter on it is turned off, as a click on the filter button does: the links are
        /// looked up among all its nodes.
        /// </summary>
        static void RefreshExportConfiguration()
        {
            // Only the export form whose rxdMain is null is refreshed; export forms belonging to a
            // loaded file are left alone.
            FormDbcToBus rxdChild = Application.OpenForms.OfType<FormDbcToBus>().FirstOrDefault(f => f.rxdMain == null);
            if (rxdChild == null)
                return;
            foreach (FormDbcLibrary library in Application.OpenForms.OfType<FormDbcLibrary>().Where(rxdChild.Contains).ToList())
            {
                library.LoadLibrary();
                if (library.btnFindText.Checked)
                    library.btnFindText.PerformClick();
            }
            rxdChild.RestoreConfiguration(Globals.MainProject.BusChannelsConfig);
        }

        /// <summary>
        /// Opens an LDF into the library. The LIN link dialog offers one channel, read through
        /// chbCAN0, which adds the LDF to channel 0's references and gives its node the linked LDF
        /// icon.
        /// </summary>
        public LDF LoadLdfFile(string fileName, bool showLinkDialog)
        {
            LDF ldf = Globals.MainProject.Library.OpenLDFFile(fileName);

            // A file that can't be read is not in the library: nothing to link.
            if (ldf != null && showLinkDialog)
            {
                FormLinkLibrary dlg = new FormLinkLibrary();
                dlg.SetAsLIN();
                dlg.Text = Path.GetFileNameWithoutExtension(ldf.FileName);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (dlg.chbCAN0.Checked) { ldf.AddToReferenceCollection(Globals.MainProject.BusChannelsConfig, 0); UpdateIcon(ldf.FileNameSerialized, (int)LibraryItemImage.ldf_linked); }

                    // Refresh export configuration if exist
                    RefreshExportConfiguration();
                }
            }

            return ldf;
        }

        /// <summary>
        /// Opens an A2L file into the library. In the A2L link dialog a checked chbCAN0 switches
        /// the node to the linked A2L icon, and no channel reference is added here. On OK the
        /// export configuration is refreshed.
        /// </summary>
        public A2lParserLib.A2lParser LoadA2LFile(string fileName, bool showLinkDialog)
        {
            A2lParserLib.A2lParser a2l = Globals.MainProject.Library.OpenA2LFile(fileName);

            if (showLinkDialog)
            {
                FormLinkLibrary dlg = new FormLinkLibrary();
                dlg.SetAsA2L();
                dlg.Text = Path.GetFileNameWithoutExtension(fileName);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (dlg.chbCAN0.Checked) { UpdateIcon(a2l.FileNameSerialized, (int)LibraryItemImage.a2l_linked); }

                    // Refresh export configuration if exist
                    RefreshExportConfiguration();
                }
            }
            return a2l;
        }

        /// <summary>
        /// Builds or restores the subtree of one DBC. In add mode it creates file, message and
        /// signal nodes down to TreeLevel and records each of them in LibraryDict. In update mode
        /// it reattaches, under their old parents, only the nodes a filter had hidden and detached;
        /// these are appended at the end of the parent's list.
        /// </summary>
        void AddDbc(DBC dbc, bool UpdateMode = false)
        {
            // Pads a node with empty sub-items, one per column after the first, since column 0
            // shows the node text. With twelve columns that makes eleven, so the sub-item indices
            // used below are in range.
            void CreateColumns(TreeNodeAdv node)
            {
                while (node.SubItems.Count < treeLib.Columns.Count - 1)
                    node.SubItems.Add(new TreeNodeAdvSubItem());
            }

            // Add mode runs only for a DBC not yet in LibraryDict, and update mode only for one
            // already in it; any other call does nothing. This keeps LoadLibrary from duplicating
            // nodes and keeps update mode from reading missing keys.
            if (UpdateMode != LibraryDict.ContainsKey(dbc))
                return;

            treeLib.BeginUpdate();

            TreeNodeAdv dbcNode;
            if (UpdateMode)
            {
                dbcNode = LibraryDict[dbc];
                // A node is invisible here only after FilterByText, which also removed it from its
                // parent, so it is added back before being shown again.
                if (!dbcNode.Visible)
                {
                    treeLib.Nodes.Add(dbcNode);
                    dbcNode.Visible = true;
                }
            }
            else
            {
                // The file node shows the name without extension, puts the file location in its
                // own column, and starts with the unlinked icon until UpdateLinkedFile or a link
                // dialog changes it.
                dbcNode = treeLib.Nodes.Add(dbc.FileNameNoExt);
                CreateColumns(dbcNode);
                dbcNode.SubItems[(int)LibraryColumnIndex.FileLocation].Text = dbc.FileLocation;
                dbcNode.LeftImageIndices = new int[] { (int)LibraryItemImage.dbc_unlinked };
                dbcNode.TagObject = dbc;
                LibraryDict.Add(dbc, dbcNode);
            }

            if (TreeLevel >= LibraryTreeLevel.Message)
            {
                foreach (DbcMessage msg in dbc.Messages)
                {
                    TreeNodeAdv msgNode;
                    if (UpdateMode)
                    {
                        msgNode = LibraryDict[msg];
                        if (!msgNode.Visible)
                        {
                            dbcNode.Nodes.Add(msgNode);
                            msgNode.Visible = true;
                        }
                    }
                    else
                    {
                        // The message text is the hex identifier in brackets followed by the name,
                        // and the filter matches against this whole text.
                        msgNode = dbcNode.Nodes.Add("[" + msg.HexIdent + "] " + msg.Name);
                        msgNode.LeftImageIndices = new int[] { (int)LibraryItemImage.message };
                        msgNode.TagObject = msg;
                        LibraryDict.Add(msg, msgNode);
                    }

                    if (TreeLevel >= LibraryTreeLevel.Signal)
                    {
                        foreach (DbcItem sig in msg.Items)
                        {
                            TreeNodeAdv sigNode;
                            if (UpdateMode)
                            {
                                sigNode = LibraryDict[sig];
                                if (!sigNode.Visible)
                                {
                                    msgNode.Nodes.Add(sigNode);
                                    sigNode.Visible = true;
                                }
                            }
                            else
                            {
                                sigNode = msgNode.Nodes.Add(sig.Name);
                                sigNode.LeftImageIndices = new int[] { (int)LibraryItemImage.item };
                                sigNode.TagObject = sig;
                                LibraryDict.Add(sig, sigNode);
                            }
                        }
                    }
                }
            }

            treeLib.EndUpdate();

            // Fills the column texts for every message node at Level 2 and every signal node at
            // Level 3 in LibraryDict, not only this file's, so nodes of files added earlier are
            // written again. File nodes sit at Level 1.
            if (!UpdateMode)
            {
                foreach (KeyValuePair<object, TreeNodeAdv> kv in LibraryDict)
                {
                    if (kv.Value.Level == 2 && kv.Key is DbcMessage)
                    {
                        if (TreeLevel >= LibraryTreeLevel.Message)
                        {
                            DbcMessage msg = (DbcMessage)kv.Key;
                            CreateColumns(kv.Value);
                            kv.Value.SubItems[(int)LibraryColumnIndex.Length].Text = msg.DLC.ToString();
                            kv.Value.SubItems[(int)LibraryColumnIndex.MessageType].Text = DbcHelper.ToDisplayName(msg.MsgType);
                            kv.Value.SubItems[(int)LibraryColumnIndex.MessageChannel].Text = msg.Transmitter;
                            kv.Value.SubItems[(int)LibraryColumnIndex.Comment].Text = msg.Comment;
                        }
                    }
                    if (kv.Value.Level == 3 && kv.Key is DbcItem && TreeLevel >= LibraryTreeLevel.Signal)
                    {
                        DbcItem item = (DbcItem)kv.Key;
                        CreateColumns(kv.Value);
                        // Sub-item i shows column i+1, so positions 1 to 8 land on Type, Units,
                        // Pos, Length, Order, Value type, Formula and Comment.
                        kv.Value.SubItems[1].Text = item.DisplayType;
                        kv.Value.SubItems[2].Text = item.Units;
                        kv.Value.SubItems[3].Text = item.StartBit.ToString();
                        kv.Value.SubItems[4].Text = item.BitCount.ToString();
                        kv.Value.SubItems[5].Text = item.ByteOrder.ToString();
                        kv.Value.SubItems[6].Text = item.ValueType.ToString();
                        // A missing conversion leaves the Formula cell empty through the
                        // null-conditional call.
                        kv.Value.SubItems[7].Text = item.Conversion?.ToString();
                        kv.Value.SubItems[8].Text = item.Comment;
                    }
                }

                // Autocomplete gets the names at the tree's deepest level: message names at
                // Message level and signal names at Signal level. No names are added when only
                // files are shown.
                if (TreeLevel == LibraryTreeLevel.Message)
                    tbFindText.AutoCompleteCustomSource.AddRange(dbc.Messages.Select(m => m.Name).ToArray());
                else if (TreeLevel == LibraryTreeLevel.Signal)
                    tbFindText.AutoCompleteCustomSource.AddRange(dbc.Messages.SelectMany(m => m.Items).Select(s => s.Name).ToArray());
            }
        }

        /// <summary>
        /// Same add and update modes and the same guard as AddDbc, for an LDF with LdfMessage and
        /// LdfItem children. The publisher goes into the channel column, and the signal cells are
        /// addressed through LibraryColumnIndex.
        /// </summary>
        void AddLdf(LDF ldf, bool UpdateMode = false)
        {
            void CreateColumns(TreeNodeAdv node)
            {
                while (node.SubItems.Count < treeLib.Columns.Count - 1)
                    node.SubItems.Add(new TreeNodeAdvSubItem());
            }

            if (UpdateMode != LibraryDict.ContainsKey(ldf))
                return;

            treeLib.BeginUpdate();

            TreeNodeAdv ldfNode;
            if (UpdateMode)
            {
                ldfNode = LibraryDict[ldf];
                if (!ldfNode.Visible)
                {
                    treeLib.Nodes.Add(ldfNode);
                    ldfNode.Visible = true;
                }
            }
            else
            {
                ldfNode = treeLib.Nodes.Add(ldf.FileNameNoExt);
                CreateColumns(ldfNode);
                ldfNode.SubItems[(int)LibraryColumnIndex.FileLocation].Text = ldf.FileLocation;
                ldfNode.LeftImageIndices = new int[] { (int)LibraryItemImage.ldf_unlinked };
                ldfNode.TagObject = ldf;
                LibraryDict.Add(ldf, ldfNode);
            }

            if (TreeLevel >= LibraryTreeLevel.Message)
            {
                foreach (LdfMessage msg in ldf.Messages)
                {
                    TreeNodeAdv msgNode;
                    if (UpdateMode)
                    {
                        msgNode = LibraryDict[msg];
                        if (!msgNode.Visible)
                        {
                            ldfNode.Nodes.Add(msgNode);
                            msgNode.Visible = true;
                        }
                    }
                    else
                    {
                        msgNode = ldfNode.Nodes.Add("[" + msg.HexIdent + "] " + msg.Name);
                        msgNode.LeftImageIndices = new int[] { (int)LibraryItemImage.message };
                        msgNode.TagObject = msg;
                        LibraryDict.Add(msg, msgNode);
                    }

                    if (TreeLevel >= LibraryTreeLevel.Signal)
                    {
                        foreach (LdfItem sig in msg.Items)
                        {
                            TreeNodeAdv sigNode;
                            if (UpdateMode)
                            {
                                sigNode = LibraryDict[sig];
                                if (!sigNode.Visible)
                                {
                                    msgNode.Nodes.Add(sigNode);
                                    sigNode.Visible = true;
                                }
                            }
                            else
                            {
                                sigNode = msgNode.Nodes.Add(sig.Name);
                                sigNode.LeftImageIndices = new int[] { (int)LibraryItemImage.item };
                                sigNode.TagObject = sig;
                                LibraryDict.Add(sig, sigNode);
                            }
                        }
                    }

                }
            }

            treeLib.EndUpdate();

            if (!UpdateMode)
            {
                foreach (KeyValuePair<object, TreeNodeAdv> kv in LibraryDict)
                {
                    if (kv.Value.Level == 2)
                    {
                        if (TreeLevel >= LibraryTreeLevel.Message && kv.Key is LdfMessage)
                        {
                            LdfMessage msg = (LdfMessage)kv.Key;
                            CreateColumns(kv.Value);
                            kv.Value.SubItems[(int)LibraryColumnIndex.Length].Text = msg.DLC.ToString();
                            kv.Value.SubItems[(int)LibraryColumnIndex.MessageType].Text = msg.MsgType.ToString();
                            kv.Value.SubItems[(int)LibraryColumnIndex.MessageChannel].Text = msg.Publisher;
                            kv.Value.SubItems[(int)LibraryColumnIndex.Comment].Text = msg.Comment;
                        }
                    }
                    if (kv.Value.Level == 3 && TreeLevel >= LibraryTreeLevel.Signal && kv.Key is LdfItem)
                    {
                        LdfItem item = (LdfItem)kv.Key;
                        CreateColumns(kv.Value);
                        kv.Value.SubItems[(int)LibraryColumnIndex.Units].Text = item.Units;
                        kv.Value.SubItems[(int)LibraryColumnIndex.StartBit].Text = item.StartBit.ToString();
                        kv.Value.SubItems[(int)LibraryColumnIndex.BitCount].Text = item.BitCount.ToString();
                        kv.Value.SubItems[(int)LibraryColumnIndex.ByteOrder].Text = item.ByteOrder.ToString();
                        kv.Value.SubItems[(int)LibraryColumnIndex.MessageValueType].Text = item.ValueType.ToString();
                        kv.Value.SubItems[(int)LibraryColumnIndex.Conversion].Text = item.Conversion.ToString();
                        kv.Value.SubItems[(int)LibraryColumnIndex.Comment].Text = item.Comment;
                    }
                }

                if (TreeLevel == LibraryTreeLevel.Message)
                    tbFindText.AutoCompleteCustomSource.AddRange(ldf.Messages.Select(m => m.Name).ToArray());
                else if (TreeLevel == LibraryTreeLevel.Signal)
                    tbFindText.AutoCompleteCustomSource.AddRange(ldf.Messages.SelectMany(m => m.Items).Select(s => s.Name).ToArray());
            }
        }


        /// <summary>
        /// Same mode guard as AddDbc. The node text comes from the parser's ToString, and no
        /// sub-items are created for it.
        /// </summary>
        void AddA2L(A2lParserLib.A2lParser a2l, bool UpdateMode = false)
        {
            if (UpdateMode != LibraryDict.ContainsKey(a2l))
                return;

            // An A2L file shows as a file node without children; its measurements are chosen in
            // the XCP editor.
            if (UpdateMode)
            {
                TreeNodeAdv a2lNode = LibraryDict[a2l];
                if (!a2lNode.Visible)
                {
                    treeLib.Nodes.Add(a2lNode);
                    a2lNode.Visible = true;
                }
            }
            else
            {
                TreeNodeAdv a2lNode = treeLib.Nodes.Add(a2l.ToString());
                a2lNode.LeftImageIndices = new int[] { (int)LibraryItemImage.a2l_unlinked };
                a2lNode.TagObject = a2l;
                LibraryDict.Add(a2l, a2lNode);
            }
        }

        /// <summary>
        /// Hides and detaches every node at the matching depth whose text lacks searchtext,
        /// ignoring case, and then every node above it that is left with no visible child. The
        /// matching depth is the one whose Level minus one equals TreeLevel's value. Nodes stay in
        /// LibraryDict, so update mode can reattach them later.
        /// </summary>
        void FilterByText(string searchtext)
        {
            bool FilterNode(TreeNodeAdv node)
            {
                if (node.Level - 1 == (int)TreeLevel)
                {
                    node.Visible = node.Text.IndexOf(searchtext, StringComparison.OrdinalIgnoreCase) >= 0;
                    if (!node.Visible)
                        node.Remove();

                    return node.Visible;
                }

                bool Visible = false;
                // Children are walked backwards because a failing child is removed from this same
                // collection during the loop; walking forward would skip the child that follows
                // it.
                for (int i = node.Nodes.Count - 1; i >= 0; i--)
                {
                    if (FilterNode(node.Nodes[i]))
                        Visible = true;
                }

                // A node above the matching depth with no children, such as an A2L file node, ends
                // here invisible and detached.
                node.Visible = Visible;
                if (!node.Visible)
                    node.Remove();

                return Visible;
            }

            treeLib.BeginUpdate();
            // Top-level nodes are walked backwards for the same reason, since a failing file node
            // removes itself from treeLib.Nodes.
            for (int i = treeLib.Nodes.Count - 1; i >= 0; i--)
                FilterNode(treeLib.Nodes[i]);
            treeLib.EndUpdate();
        }

        /// <summary>
        /// The button has already toggled its Checked state when this runs. The search text is
        /// trimmed, and blank text unchecks the button again without filtering. Checking it only
        /// happens after the tree was restored, so the filter starts from the full tree.
        /// </summary>
        private void btnFindText_Click(object sender, EventArgs e)
        {
            if (btnFindText.Checked)
            {
                string fstring = tbFindText.Text.Trim().ToLower();
                if (fstring == "")
                {
                    btnFindText.Checked = false;
                    return;
                }

                FilterByText(fstring);
            }
            else
            {
                // Unchecking the filter reattaches every detached node of every DBC, LDF and A2L file.
                foreach (DBC dbc in Globals.MainProject.Library.DBCFiles)     // update so that if invisible node become visible, add it
                {
                    AddDbc(dbc, true);
                }

                foreach (LDF ldf in Globals.MainProject.Library.LDFFiles)
                {
                    AddLdf(ldf, true);
                }

                foreach (A2lParserLib.A2lParser a2l in Globals.MainProject.Library.A2LFiles)
                {
                    AddA2L(a2l, true);
                }
            }
        }

        /// <summary>
        /// Starts a copy drag with the dragged item taken as an array of nodes; a drop target reads
        /// the DBC, message or signal from each node's TagObject.
        /// </summary>
        private void treeLib_ItemDrag(object sender, ItemDragEventArgs e)
        {
            DoDragDrop(e.Item as TreeNodeAdv[], DragDropEffects.Copy);
        }

        #region Visible state managment
        /// <summary>
        /// Recomputes whether LibContainer is really on screen and acts only on a change. Becoming
        /// visible loads the library and attaches the OnChange handler, and becoming hidden
        /// detaches it, so a hidden tree is not rebuilt on each library change.
        /// </summary>
        void UpdateVisibility()
        {
            // True only if the control and all its parents are visible and the chain ends at a
            // Form; a container with no form above it counts as hidden.
            bool isVisible(Control c)
            {
                if (!c.Visible)
                    return false;
                if (c.Parent == null)
                    return c is Form;

                return isVisible(c.Parent);
            }

            void SetEvents(bool State)
            {
                // Removing the handler first keeps it attached at most once, whatever the previous
                // state was.
                Globals.MainProject.Library.OnChange -= LibraryChangeHandler;

                if (!State)
                    return;

                Globals.MainProject.Library.OnChange += LibraryChangeHandler; // update the display after the signal library is changed
            }

            bool Visible = isVisible(LibContainer);
            if (Visible != TreeVisible)
            {
                // Loading on becoming visible catches up on library changes made while hidden,
                // when no handler was attached.
                if (Visible)
                    LoadLibrary();

                SetEvents(Visible);

                TreeVisible = Visible;
            }

        }

        private void LibContainer_VisibleChanged(object sender, EventArgs e)
        {
            UpdateVisibility();
        }

        /// <summary>
        /// Parent changes count too, since InitInstance and Export Settings move the container
        /// between controls.
        /// </summary>
        private void LibContainer_ParentChanged(object sender, EventArgs e)
        {
            UpdateVisibility();
        }
        #endregion
        #endregion

        #region External TreeControl management
        /// <summary>
        /// Selects the node mapped to a library object, expands its parent and scrolls it into
        /// view; a node without a parent is not selected. An object that was never added, such as a
        /// signal when TreeLevel stops at messages, is not found.
        /// </summary>
        public bool SelectNode(object obj)
        {
            if (LibraryDict.TryGetValue(obj, out TreeNodeAdv node))
            {
                if (node.Parent == null)
                    return false;

                treeLib.SelectedNode = node;
                node.Parent.Expand();
                treeLib.EnsureVisible(node);
            }

            return false;
        }

        /// <summary>
        /// Finds a message by file and CAN identifier. Top-level DBC nodes are matched on
        /// FileNameSerialized, then their children on CANID, and the method returns true once the
        /// node is selected and scrolled into view. Only attached nodes are searched, so a match
        /// hidden by the filter gives false.
        /// </summary>
        public bool SelectNode(string fileNameSerialized, uint canIdent)
        {
            foreach (TreeNodeAdv node in treeLib.Nodes)
            {
                if ((node.TagObject is DBC) && ((node.TagObject as DBC).FileNameSerialized == fileNameSerialized))
                {
                    foreach (TreeNodeAdv msgNode in node.Nodes)
                    {
                        if ((msgNode.TagObject as DbcMessage).CANID == canIdent)
                        {
                            treeLib.SelectedNode = msgNode;
                            msgNode.Parent.Expand();
                            treeLib.EnsureVisible(msgNode);
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same search down to the signal, which is matched on its node text exactly and
        /// case-sensitively; both the file and message nodes are expanded.
        /// </summary>
        public bool SelectNode(string fileNameSerialized, uint canIdent, string sigName)
        {
            foreach (TreeNodeAdv node in treeLib.Nodes)
            {
                if ((node.TagObject is DBC) && ((node.TagObject as DBC).FileNameSerialized == fileNameSerialized))
                {
                    foreach (TreeNodeAdv msgNode in node.Nodes)
                    {
                        if ((msgNode.TagObject as DbcMessage).CANID == canIdent)
                        {
                            foreach (TreeNodeAdv sigNode in msgNode.Nodes)
                            {
                                if (sigNode.Text == sigName)
                                {
                                    treeLib.SelectedNode = sigNode;
                                    msgNode.Parent.Expand();
                                    msgNode.Expand();
                                    treeLib.EnsureVisible(sigNode);
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Enter applies the typed text as the filter. When a filter is already on, all detached
        /// nodes are reattached first, so the new text is matched against the whole tree rather
        /// than what the old filter left.
        /// </summary>
        private void tbFindText_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string fstring = tbFindText.Text.Trim().ToLower();
                if (fstring == "")
                {
                    // Cleared: the filter goes off as a click on its button takes it off, every node back.
                    if (btnFindText.Checked)
                        btnFindText.PerformClick();
                    return;
                }

                if (btnFindText.Checked)  // If it is already filtered
                {
                    foreach (DBC dbc in Globals.MainProject.Library.DBCFiles)     // update so that if invisible node become visible, add it
                    {
                        AddDbc(dbc, true);
                    }

                    foreach (LDF ldf in Globals.MainProject.Library.LDFFiles)
                    {
                        AddLdf(ldf, true);
                    }

                    foreach (A2lParserLib.A2lParser a2l in Globals.MainProject.Library.A2LFiles)
                    {
                        AddA2L(a2l, true);
                    }
                }

                // Setting Checked in code does not raise Click, so the filter is applied here
                // directly with the trimmed, lowercased text.
                btnFindText.Checked = true;
                FilterByText(fstring);
            }
        }

        /// <summary>
        /// Gives each top-level node an unlinked icon: the LDF icon for LDF files and the DBC icon
        /// for all others.
        /// </summary>
        internal void ResetIcons()
        {
            foreach (TreeNodeAdv nd in treeLib.Nodes)
            {
                if (nd.TagObject is LDF)
                    nd.LeftImageIndices = new int[] { (int)LibraryItemImage.ldf_unlinked };

                else
                    nd.LeftImageIndices = new int[] { (int)LibraryItemImage.dbc_unlinked };


            }
        }


        /// <summary>
        /// Sets the icon of each attached top-level node whose file's FileNameSerialized equals
        /// fileName; message and signal nodes are not touched. imageIndex indexes imageList1.
        /// </summary>
        public void UpdateIcon(string fileName, int imageIndex)
        {
            foreach (TreeNodeAdv nd in treeLib.Nodes)
            {
                // DBC, LDF and A2L files alike.
                if (nd.TagObject is SignalDatabaseFile file && file.FileNameSerialized == fileName)
                {
                    nd.LeftImageIndices = new int[] { imageIndex };
                }

            }
        }

        /// <summary>
        /// Marks DBC and LDF file nodes linked when the bus channel configuration has them
        /// assigned, and unlinked otherwise; A2L nodes keep their icon.
        /// </summary>
        public void UpdateLinkedFile()
        {

            List<DBC> assignedDbc = Globals.MainProject.BusChannelsConfig.GetAssignedDbc();

            foreach (TreeNodeAdv nd in treeLib.Nodes)
            {
                if (nd.TagObject is DBC)
                {
                    nd.LeftImageIndices = new int[] { (assignedDbc.Contains(nd.TagObject as DBC)) ? (int)LibraryItemImage.dbc_linked : (int)LibraryItemImage.dbc_unlinked };

                }

            }


            List<LDF> assignedLdf = Globals.MainProject.BusChannelsConfig.GetAssignedLdf();

            foreach (TreeNodeAdv nd in treeLib.Nodes)
            {
                if (nd.TagObject is LDF)
                {
                    nd.LeftImageIndices = new int[] { (assignedLdf.Contains(nd.TagObject as LDF)) ? (int)LibraryItemImage.ldf_linked : (int)LibraryItemImage.ldf_unlinked };
                }

            }
        }


        /// <summary>
        /// Removes the first selected file node from the library after three checks, each of which
        /// stops with a warning: use in Export Settings, use in the export form of a loaded file,
        /// and use in triggers. Only DBC and LDF nodes are handled, so a selected message, signal
        /// or A2L node does nothing.
        /// </summary>
        private void btnRemoveDBC_Click(object sender, EventArgs e)
        {
            if (treeLib.SelectedNodes.Count == 0)
            {
                return;
            }
            TreeNodeAdv node = treeLib.SelectedNodes[0];
            if (node.TagObject is DBC)
            {
                DBC dbcObject = (node.TagObject as DBC);
                FormDbcToBus dbcExportForm = Application.OpenForms.OfType<FormDbcToBus>().
                    FirstOrDefault(f => !FormRXD.isRxdChild(f));
                // With an open Export Settings form that does not belong to a loaded file, that
                // form is asked about the node; without one, the project's bus configuration is
                // asked about the DBC itself.
                if (dbcExportForm == null ? Globals.MainProject.BusChannelsConfig.IsInUse(dbcObject) : dbcExportForm.IsInUse(node))
                {
                    MessageBox.Show("DBC is in use in Export Settings.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                foreach (FormDbcToBus rxdForm in Application.OpenForms.OfType<FormDbcToBus>().Where(r => FormRXD.isRxdChild(r)))
                {
                    if (rxdForm.IsInUse(node))
                    {
                        MessageBox.Show("DBC is used in loaded file " + rxdForm.rxdMain.Text, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                if (Globals.MainProject.IsDBCUsedInTriggers(dbcObject))
                {
                    MessageBox.Show("DBC is used in triggers", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                Globals.MainProject.Library.RemoveDBC(dbcObject);
                Globals.ProjectSaved = false;
            }
            else if (node.TagObject is LDF)
            {
                LDF ldfObject = (node.TagObject as LDF);
                FormDbcToBus dbcExportForm = Application.OpenForms.OfType<FormDbcToBus>().FirstOrDefault(f => !FormRXD.isRxdChild(f));
                if (dbcExportForm == null ? Globals.MainProject.BusChannelsConfig.IsInUse(ldfObject) : dbcExportForm.IsInUse(node))
                {
                    MessageBox.Show("LDF is in use in Export Settings.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                foreach (FormDbcToBus rxdForm in Application.OpenForms.OfType<FormDbcToBus>().Where(r => FormRXD.isRxdChild(r)))
                {
                    if (rxdForm.IsInUse(node))
                    {
                        MessageBox.Show("LDF is used in loaded file " + rxdForm.rxdMain.Text, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                if (Globals.MainProject.IsLDFUsedInTriggers(ldfObject))
                {
                    MessageBox.Show("LDF is used in triggers", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                Globals.MainProject.Library.RemoveLDF(ldfObject);
                Globals.ProjectSaved = false;
            }
        }

        #region Metro form generated
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Accepts several files at once, limited by its filter to the four supported extensions.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog dlgOpenDBC;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Public so InitInstance and other forms can move it into their own controls.
        /// </summary>
        public System.Windows.Forms.ToolStripContainer LibContainer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripTextBox tbFindText;
        /// <summary>
        /// Its Checked state is the filter-on flag; the button checks itself on click.
        /// </summary>
        private System.Windows.Forms.ToolStripButton btnFindText;
        /// <summary>
        /// Public so a host receives it from InitInstance; its Tag holds LibraryDict.
        /// </summary>
        public Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.MultiColumnTreeView treeLib;
        private Syncfusion.Windows.Forms.Tools.ToolStripEx toolStrip1;
        public System.Windows.Forms.ToolStripButton btnImportDBC;
        private System.Windows.Forms.ToolStripButton btnDelete;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The twelve columns are added in the order that UpdateColumns and the
        /// sub-item positions rely on. The container's VisibleChanged and ParentChanged events
        /// drive UpdateVisibility, and the tree's ItemDrag starts drags.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo_1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvStyleInfo();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvSubItemStyleInfo treeNodeAdvSubItemStyleInfo_1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvSubItemStyleInfo();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdvStyleInfo treeColumnAdvStyleInfo_1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdvStyleInfo();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv_1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv_2 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv_3 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv_4 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv_5 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv_6 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv_7 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv_8 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv_9 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv_10 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv_11 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv_12 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDbcLibrary));
            this.LibContainer = new System.Windows.Forms.ToolStripContainer();
            this.treeLib = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.MultiColumnTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new Syncfusion.Windows.Forms.Tools.ToolStripEx();
            this.btnImportDBC = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbFindText = new System.Windows.Forms.ToolStripTextBox();
            this.btnFindText = new System.Windows.Forms.ToolStripButton();
            this.dlgOpenDBC = new System.Windows.Forms.OpenFileDialog();
            this.LibContainer.ContentPanel.SuspendLayout();
            this.LibContainer.TopToolStripPanel.SuspendLayout();
            this.LibContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeLib)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LibContainer
            // 
            // 
            // LibContainer.ContentPanel
            // 
            this.LibContainer.ContentPanel.Controls.Add(this.treeLib);
            this.LibContainer.ContentPanel.Size = new System.Drawing.Size(321, 512);
            this.LibContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LibContainer.Location = new System.Drawing.Point(0, 0);
            this.LibContainer.Name = "LibContainer";
            this.LibContainer.Size = new System.Drawing.Size(321, 543);
            this.LibContainer.TabIndex = 0;
            this.LibContainer.Text = "toolStripContainer1";
            // 
            // LibContainer.TopToolStripPanel
            // 
            this.LibContainer.TopToolStripPanel.Controls.Add(this.toolStrip1);
            this.LibContainer.VisibleChanged += new System.EventHandler(this.LibContainer_VisibleChanged);
            this.LibContainer.ParentChanged += new System.EventHandler(this.LibContainer_ParentChanged);
            // 
            // treeLib
            // 
            this.treeLib.AllowDrop = true;
            this.treeLib.AutoAdjustMultiLineHeight = true;
            this.treeLib.AutoGenerateColumns = false;
            this.treeLib.BackColor = System.Drawing.Color.White;
            treeNodeAdvStyleInfo_1.CheckBoxTickThickness = 1;
            treeNodeAdvStyleInfo_1.CheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            treeNodeAdvStyleInfo_1.DisabledCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            treeNodeAdvStyleInfo_1.DisabledOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            treeNodeAdvStyleInfo_1.HoverCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            treeNodeAdvStyleInfo_1.HoverOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(236)))), ((int)(((byte)(249)))));
            treeNodeAdvStyleInfo_1.InteractiveCheckBox = true;
            treeNodeAdvStyleInfo_1.IntermediateCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            treeNodeAdvStyleInfo_1.IntermediateDisabledCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            treeNodeAdvStyleInfo_1.IntermediateHoverCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            treeNodeAdvStyleInfo_1.NoChildrenImgIndex = -1;
            treeNodeAdvStyleInfo_1.OptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            treeNodeAdvStyleInfo_1.SelectedOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            treeNodeAdvStyleInfo_1.ShowPlusMinus = true;
            treeColumnAdvStyleInfo_1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            treeColumnAdvStyleInfo_1.BorderSides = System.Windows.Forms.Border3DSide.Right;
            treeColumnAdvStyleInfo_1.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
            treeColumnAdvStyleInfo_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            treeColumnAdvStyleInfo_1.HighlightBorderColor = System.Drawing.Color.Transparent;
            treeColumnAdvStyleInfo_1.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            this.treeLib.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard", treeNodeAdvStyleInfo_1),
            new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard - SubItem", treeNodeAdvSubItemStyleInfo_1),
            new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard - Column", treeColumnAdvStyleInfo_1)});
            this.treeLib.BeforeTouchSize = new System.Drawing.Size(321, 512);
            this.treeLib.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.treeLib.BorderSides = System.Windows.Forms.Border3DSide.Middle;
            this.treeLib.BorderSingle = System.Windows.Forms.ButtonBorderStyle.None;
            this.treeLib.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            treeColumnAdv_1.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            treeColumnAdv_1.BorderSides = System.Windows.Forms.Border3DSide.Right;
            treeColumnAdv_1.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
            treeColumnAdv_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            treeColumnAdv_1.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv_1.HighlightBorderColor = System.Drawing.Color.Transparent;
            treeColumnAdv_1.Highlighted = false;
            treeColumnAdv_1.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            treeColumnAdv_1.Text = "Message/Signal";
            treeColumnAdv_1.Width = 320;
            treeColumnAdv_2.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            treeColumnAdv_2.BorderSides = System.Windows.Forms.Border3DSide.Right;
            treeColumnAdv_2.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
            treeColumnAdv_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            treeColumnAdv_2.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv_2.HighlightBorderColor = System.Drawing.Color.Transparent;
            treeColumnAdv_2.Highlighted = false;
            treeColumnAdv_2.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            treeColumnAdv_2.Text = "Size";
            treeColumnAdv_2.Width = 33;
            treeColumnAdv_3.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            treeColumnAdv_3.BorderSides = System.Windows.Forms.Border3DSide.Right;
            treeColumnAdv_3.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
            treeColumnAdv_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            treeColumnAdv_3.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv_3.HighlightBorderColor = System.Drawing.Color.Transparent;
            treeColumnAdv_3.Highlighted = false;
            treeColumnAdv_3.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            treeColumnAdv_3.Text = "Type";
            treeColumnAdv_3.Width = 108;
            treeColumnAdv_4.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            treeColumnAdv_4.BorderSides = System.Windows.Forms.Border3DSide.Right;
            treeColumnAdv_4.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
            treeColumnAdv_4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            treeColumnAdv_4.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv_4.HighlightBorderColor = System.Drawing.Color.Transparent;
            treeColumnAdv_4.Highlighted = false;
            treeColumnAdv_4.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            treeColumnAdv_4.Text = "Units/Transmitter";
            treeColumnAdv_4.Width = 108;
            treeColumnAdv_5.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            treeColumnAdv_5.BorderSides = System.Windows.Forms.Border3DSide.Right;
            treeColumnAdv_5.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
            treeColumnAdv_5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            treeColumnAdv_5.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv_5.HighlightBorderColor = System.Drawing.Color.Transparent;
            treeColumnAdv_5.Highlighted = false;
            treeColumnAdv_5.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            treeColumnAdv_5.Text = "Pos";
            treeColumnAdv_5.Width = 30;
            treeColumnAdv_6.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            treeColumnAdv_6.BorderSides = System.Windows.Forms.Border3DSide.Right;
            treeColumnAdv_6.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
            treeColumnAdv_6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            treeColumnAdv_6.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv_6.HighlightBorderColor = System.Drawing.Color.Transparent;
            treeColumnAdv_6.Highlighted = false;
            treeColumnAdv_6.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            treeColumnAdv_6.Text = "Length";
            treeColumnAdv_6.Width = 48;
            treeColumnAdv_7.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            treeColumnAdv_7.BorderSides = System.Windows.Forms.Border3DSide.Right;
            treeColumnAdv_7.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
            treeColumnAdv_7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            treeColumnAdv_7.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv_7.HighlightBorderColor = System.Drawing.Color.Transparent;
            treeColumnAdv_7.Highlighted = false;
            treeColumnAdv_7.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            treeColumnAdv_7.Text = "Order";
            treeColumnAdv_7.Width = 58;
            treeColumnAdv_8.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            treeColumnAdv_8.BorderSides = System.Windows.Forms.Border3DSide.Right;
            treeColumnAdv_8.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
            treeColumnAdv_8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            treeColumnAdv_8.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv_8.HighlightBorderColor = System.Drawing.Color.Transparent;
            treeColumnAdv_8.Highlighted = false;
            treeColumnAdv_8.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            treeColumnAdv_8.Text = "Value type";
            treeColumnAdv_8.Width = 80;
            treeColumnAdv_9.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            treeColumnAdv_9.BorderSides = System.Windows.Forms.Border3DSide.Right;
            treeColumnAdv_9.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
            treeColumnAdv_9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            treeColumnAdv_9.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv_9.HighlightBorderColor = System.Drawing.Color.Transparent;
            treeColumnAdv_9.Highlighted = false;
            treeColumnAdv_9.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            treeColumnAdv_9.Text = "Formula";
            treeColumnAdv_10.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            treeColumnAdv_10.BorderSides = System.Windows.Forms.Border3DSide.Right;
            treeColumnAdv_10.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
            treeColumnAdv_10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            treeColumnAdv_10.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv_10.HighlightBorderColor = System.Drawing.Color.Transparent;
            treeColumnAdv_10.Highlighted = false;
            treeColumnAdv_10.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            treeColumnAdv_10.Text = "Comment";
            treeColumnAdv_10.Width = 200;
            treeColumnAdv_11.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            treeColumnAdv_11.BorderSides = System.Windows.Forms.Border3DSide.Right;
            treeColumnAdv_11.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
            treeColumnAdv_11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            treeColumnAdv_11.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv_11.HighlightBorderColor = System.Drawing.Color.Transparent;
            treeColumnAdv_11.Highlighted = false;
            treeColumnAdv_11.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            treeColumnAdv_11.Text = "CAN 0";
            treeColumnAdv_12.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            treeColumnAdv_12.BorderSides = System.Windows.Forms.Border3DSide.Right;
            treeColumnAdv_12.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Solid;
            treeColumnAdv_12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            treeColumnAdv_12.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv_12.HighlightBorderColor = System.Drawing.Color.Transparent;
            treeColumnAdv_12.Highlighted = false;
            treeColumnAdv_12.HorizontalAlignment = System.Drawing.StringAlignment.Near;
            treeColumnAdv_12.Text = "CAN 1";
            this.treeLib.Columns.AddRange(new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv[] {
            treeColumnAdv_1,
            treeColumnAdv_2,
            treeColumnAdv_3,
            treeColumnAdv_4,
            treeColumnAdv_5,
            treeColumnAdv_6,
            treeColumnAdv_7,
            treeColumnAdv_8,
            treeColumnAdv_9,
            treeColumnAdv_10,
            treeColumnAdv_11,
            treeColumnAdv_12});
            this.treeLib.ColumnsHeaderBackground = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.treeLib.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeLib.Filter = null;
            this.treeLib.FilterLevel = Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.FilterLevel.Extended;
            this.treeLib.ForeColor = System.Drawing.SystemColors.ControlText;
            this.treeLib.FullRowSelect = true;
            this.treeLib.HeaderHeight = 20;
            this.treeLib.HelpTextControl.BaseThemeName = null;
            this.treeLib.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeLib.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.treeLib.HelpTextControl.Name = "m_helpText";
            this.treeLib.HelpTextControl.Size = new System.Drawing.Size(49, 15);
            this.treeLib.HelpTextControl.TabIndex = 0;
            this.treeLib.HelpTextControl.Text = "help text";
            this.treeLib.HideSelection = false;
            this.treeLib.InactiveSelectedNodeBackground = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.PaleTurquoise);
            this.treeLib.InactiveSelectedNodeForeColor = System.Drawing.Color.Black;
            this.treeLib.InteractiveCheckBoxes = true;
            this.treeLib.ItemHeight = 20;
            this.treeLib.KeepDottedSelection = false;
            this.treeLib.KeepDragCapturePoint = true;
            this.treeLib.LeftImageList = this.imageList1;
            this.treeLib.Location = new System.Drawing.Point(0, 0);
            this.treeLib.MetroColor = System.Drawing.Color.LightSeaGreen;
            this.treeLib.MetroScrollBars = true;
            this.treeLib.Name = "treeLib";
            this.treeLib.NoChildrenImgIndex = -1;
            this.treeLib.NodeHoverColor = System.Drawing.Color.Empty;
            this.treeLib.SelectedNodeBackground = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.PaleTurquoise);
            this.treeLib.SelectedNodeForeColor = System.Drawing.Color.Black;
            this.treeLib.SelectionMode = Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeSelectionMode.MultiSelectAll;
            this.treeLib.Size = new System.Drawing.Size(321, 512);
            this.treeLib.Style = Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.MultiColumnVisualStyle.Metro;
            this.treeLib.TabIndex = 3;
            this.treeLib.ThemeName = "Metro";
            this.treeLib.ThemeStyle.TreeColumnAdvStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.treeLib.ThemeStyle.TreeColumnAdvStyle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeLib.ThemeStyle.TreeNodeAdvStyle.CheckBoxBorderColor = System.Drawing.Color.LightSeaGreen;
            this.treeLib.ThemeStyle.TreeNodeAdvStyle.CheckBoxTickThickness = 0;
            this.treeLib.ThemeStyle.TreeNodeAdvStyle.CheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.treeLib.ThemeStyle.TreeNodeAdvStyle.DisabledCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.treeLib.ThemeStyle.TreeNodeAdvStyle.DisabledOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.treeLib.ThemeStyle.TreeNodeAdvStyle.EnabledButtons = true;
            this.treeLib.ThemeStyle.TreeNodeAdvStyle.HoverCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.treeLib.ThemeStyle.TreeNodeAdvStyle.HoverOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(236)))), ((int)(((byte)(249)))));
            this.treeLib.ThemeStyle.TreeNodeAdvStyle.IntermediateCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.treeLib.ThemeStyle.TreeNodeAdvStyle.IntermediateDisabledCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.treeLib.ThemeStyle.TreeNodeAdvStyle.IntermediateHoverCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.treeLib.ThemeStyle.TreeNodeAdvStyle.OptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.treeLib.ThemeStyle.TreeNodeAdvStyle.SelectedOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.treeLib.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.treeLib.ToolTipControl.BaseThemeName = null;
            this.treeLib.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeLib.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.treeLib.ToolTipControl.Name = "m_toolTip";
            this.treeLib.ToolTipControl.Size = new System.Drawing.Size(41, 15);
            this.treeLib.ToolTipControl.TabIndex = 1;
            this.treeLib.ToolTipControl.Text = "toolTip";
            this.treeLib.TransparentControls = true;
            this.treeLib.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeLib_ItemDrag);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "dbc file 16.png");
            this.imageList1.Images.SetKeyName(1, "Message_16.png");
            this.imageList1.Images.SetKeyName(2, "DBC Signal Item 16.png");
            this.imageList1.Images.SetKeyName(3, "checked.png");
            this.imageList1.Images.SetKeyName(4, "dbc linked white.png");
            this.imageList1.Images.SetKeyName(5, "Load LDF.png");
            this.imageList1.Images.SetKeyName(6, "ldf linked.png");
            this.imageList1.Images.SetKeyName(7, "ldf small dark.png");
            this.imageList1.Images.SetKeyName(8, "ldf small.png");
            this.imageList1.Images.SetKeyName(9, "a2l_16.png");
            this.imageList1.Images.SetKeyName(10, "a2l_16_linked.png");
            this.imageList1.Images.SetKeyName(11, "Measurement item 16.png");
            // 
            // toolStrip1
            // 
            this.toolStrip1.ClickThrough = true;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Image = null;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnImportDBC,
            this.btnDelete,
            this.toolStripSeparator1,
            this.tbFindText,
            this.btnFindText});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Office12Mode = false;
            this.toolStrip1.ShowCaption = false;
            this.toolStrip1.ShowItemToolTips = true;
            this.toolStrip1.Size = new System.Drawing.Size(246, 31);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.ThemeName = "Office2016White";
            this.toolStrip1.VisualStyle = Syncfusion.Windows.Forms.Tools.ToolStripExStyle.Office2016White;
            // 
            // btnImportDBC
            // 
            this.btnImportDBC.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnImportDBC.Image = ((System.Drawing.Image)(resources.GetObject("btnImportDBC.Image")));
            this.btnImportDBC.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnImportDBC.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImportDBC.Name = "btnImportDBC";
            this.btnImportDBC.Size = new System.Drawing.Size(28, 28);
            this.btnImportDBC.Text = "Import DBC";
            this.btnImportDBC.Click += new System.EventHandler(this.btnImportDBC_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(28, 28);
            this.btnDelete.Text = "Delete DBC";
            this.btnDelete.Click += new System.EventHandler(this.btnRemoveDBC_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // tbFindText
            // 
            this.tbFindText.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tbFindText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.tbFindText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbFindText.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.tbFindText.Name = "tbFindText";
            this.tbFindText.Size = new System.Drawing.Size(120, 31);
            this.tbFindText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbFindText_KeyUp);
            // 
            // btnFindText
            // 
            this.btnFindText.CheckOnClick = true;
            this.btnFindText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFindText.Image = ((System.Drawing.Image)(resources.GetObject("btnFindText.Image")));
            this.btnFindText.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnFindText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFindText.Name = "btnFindText";
            this.btnFindText.Size = new System.Drawing.Size(28, 28);
            this.btnFindText.ToolTipText = "Filter";
            this.btnFindText.Click += new System.EventHandler(this.btnFindText_Click);
            // 
            // dlgOpenDBC
            // 
            this.dlgOpenDBC.Filter = "DBC, LDF,ARXML,A2L|*.dbc;*.ldf;*.arxml;*.a2l;";
            this.dlgOpenDBC.Multiselect = true;
            // 
            // FormDbcLibrary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSeaGreen;
            this.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.CaptionBarColor = System.Drawing.Color.LightSeaGreen;
            this.CaptionButtonColor = System.Drawing.Color.WhiteSmoke;
            this.CaptionButtonHoverColor = System.Drawing.Color.White;
            this.CaptionFont = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CaptionForeColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(321, 543);
            this.Controls.Add(this.LibContainer);
            this.MetroColor = System.Drawing.Color.LightSeaGreen;
            this.Name = "FormDbcLibrary";
            this.ShowIcon = false;
            this.Text = "Library";
            this.LibContainer.ContentPanel.ResumeLayout(false);
            this.LibContainer.TopToolStripPanel.ResumeLayout(false);
            this.LibContainer.TopToolStripPanel.PerformLayout();
            this.LibContainer.ResumeLayout(false);
            this.LibContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeLib)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
