/*
 * Shows a tree of saved project files grouped by folder, with one root node for the connected
 * logger's active configuration, and lets the user open, delete, open externally or upload a
 * project to the logger. Each node's kind is known only from its image index, and every handler
 * checks that index before acting; Tag holds the file path, folder path or configuration name.
 * BuildProjectsTree recreates the logger node first so it sits at index 0, which SetRexgenProject
 * and SelectProject rely on. Uploading loads an .xml directly or extracts an archive to a temp
 * folder and loads the xml inside, then converts it to binary and reconfigures the logger.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

using EllaNor.Objects;
using EllaNor.Properties;

using FennoRel.Helpers;

using RXD.Base;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace EllaNor.Forms
{
    public partial class FormProjects : MetroForm
    {
        /// <summary>
        /// Values are also indexes into imageList1 (0 folder closed, 1 folder opened, 2 file, 3
        /// logger), in the same order as the keys set on the image list.
        /// </summary>
        enum TreeNodeImage { FolderClosed, FolderOpened, File, Logger }

        public FormProjects()
        {
            // Must run before SetRexgenProject, which reads and fills tvProjects.
            InitializeComponent();

            // Registers this instance so the static UploadConfiguration can rename the logger node
            // after a successful upload.
            Globals.FormProjects = this;
            SetRexgenProject(ActiveRex.ActiveConfiguration);
        }

        private void FormProjects_Load(object sender, EventArgs e)
        {
            // Rebuilds the whole tree, then bolds the last opened project if its node exists.
            BuildProjectsTree();
            SelectProject(Globals.ProjectManager.LastProject);
        }

        private void tvProjects_DoubleClick(object sender, EventArgs e)
        {
            if (tvProjects.SelectedNode != null)
            {
                // Level 1 nodes are children of a root node, i.e. project files; folder and logger
                // nodes are level 0 and go to the else branch.
                if (tvProjects.SelectedNode.Level == 1) // file node
                {
                    var n = tvProjects.SelectedNode;

                    // With unsaved work the user is asked first; Cancel aborts, so nothing is
                    // opened and LastProject stays unchanged.
                    if (!Globals.ProjectSaved)
                    {
                        if (Globals.FormMain.ShowSaveDialog() == DialogResult.Cancel)
                            return;
                    }
                    Globals.FormMain.DoOpenProject(n.Tag.ToString());
                    SelectProject(n.Tag.ToString());
                    Globals.ProjectManager.LastProject = n.Tag.ToString();
                    Globals.ProjectManager.LastSavedProject = Globals.ProjectManager.LastProject;
                }
                else // Logger
                {
                    // Folder nodes fail the image check and do nothing here; a disconnected logger
                    // node is skipped because it has no configuration to fetch.
                    if (tvProjects.SelectedNode.ImageIndex == (int)TreeNodeImage.Logger && 
                        tvProjects.SelectedNode.Text != "ReXgen: " + "Not Connected")
                    {
                        // Starts a fresh project, records the configuration name, bolds the logger
                        // node (SelectProject matches "ReXgen: " plus the name), then reads the
                        // configuration from the logger.
                        Globals.FormMain.StartNewProject();
                        Globals.ProjectManager.LastProject = tvProjects.SelectedNode.Tag.ToString();
                        SelectProject(tvProjects.SelectedNode.Tag.ToString());
                        Globals.FormMain.GetActiveConfig(true);
                    }
                }
            }
        }

        /// <summary>
        /// Updates node 0 in place when the tree has nodes, assuming it is the logger node;
        /// otherwise creates it with the logger icon. An empty name becomes "Not Connected", and
        /// any exception is swallowed.
        /// </summary>
        public void SetRexgenProject(string projectName)
        {
            try
            {
                if (projectName == "")
                    projectName = "Not Connected";

                TreeNode n;
                if (tvProjects.Nodes.Count > 0)
                {
                    n = tvProjects.Nodes[0];
                    n.Tag = projectName;
                    n.Text = "ReXgen: " + projectName;
                }
                else
                {
                    n = new TreeNode("ReXgen: " + projectName);
                    tvProjects.Nodes.Add(n);
                    n.Tag = projectName;
                    n.ImageIndex = (int)TreeNodeImage.Logger;
                    n.SelectedImageIndex = (int)TreeNodeImage.Logger;
                }

                if (projectName == "Not Connected")
                {
                    // Resets the font so a logger node that was bold from an earlier selection
                    // does not stay bold after disconnecting.
                    n.NodeFont = new System.Drawing.Font(tvProjects.Font, System.Drawing.FontStyle.Regular);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Keeps the drive and the last two segments. For "C:\Work\Cars\Engine" the split gives
        /// ["C:", "Work", "Cars", "Engine"], length 4, so path becomes "...\Cars\Engine" and the
        /// result is "C:\...\Cars\Engine"; for "C:\Data" the length is 2, path is already rooted
        /// and Path.Combine returns "C:\Data" unchanged.
        /// </summary>
        private string GetShorterFilePath(string path)
        {
            var spl = path.Split(Path.DirectorySeparatorChar);
            if (spl.Length > 2)
            {
                path = Path.Combine("...", spl[spl.Length - 2], spl[spl.Length - 1]);
            }

            return Path.Combine(spl[0] + "\\", path);
        }

        /// <summary>
        /// Clears and refills the tree between BeginUpdate and EndUpdate. Without the project
        /// manager option only the folder of LastSavedProject is listed; with it, every folder from
        /// GetFolders. Listing errors are swallowed, so the tree may be left partly filled.
        /// </summary>
        public void BuildProjectsTree()
        {
            try
            {
                tvProjects.BeginUpdate();
                tvProjects.Nodes.Clear();

                // Added first so the logger node is always Nodes[0].
                SetRexgenProject(ActiveRex.ActiveConfiguration.ToString());

                if (!Globals.LicOptions.EnableProjectManager)
                {
                    try
                    {
                        if (Globals.ProjectManager.LastSavedProject != "")
                        {
                            var fp = Path.GetDirectoryName(Globals.ProjectManager.LastSavedProject);
                            var folderNode = AddFolderNode(fp);

                            // folderNode.Tag is the full directory path fp, not the shortened
                            // label.
                            var pinfo = Globals.ProjectManager.GetProjects(folderNode.Tag.ToString());
                            foreach (var item in pinfo)
                            {
                                AddFileNode(folderNode, item.FileName);
                            }
                        }
                    }
                    catch (Exception) { }
                }
                else
                {
                    try
                    {
                        List<string> fullNames = Globals.ProjectManager.GetFolders();
                        if (fullNames != null && fullNames.Count > 0)
                        {
                            foreach (var path in fullNames)
                            {
                                var folderNode = AddFolderNode(path);

                                var pinfo = Globals.ProjectManager.GetProjects(path);
                                foreach (var item in pinfo)
                                {
                                    AddFileNode(folderNode, item.FileName);
                                }
                            }
                        }
                    }
                    catch (Exception) { }
                }
            }
            finally
            {
                tvProjects.EndUpdate();
            }
        }

        /// <summary>
        /// The label is shortened for display, while Tag and the tooltip keep the full folder path
        /// used for lookups and deletion.
        /// </summary>
        private TreeNode AddFolderNode(string folder)
        {
            var n = new TreeNode(GetShorterFilePath(folder));
            n.Tag = folder;
            n.ToolTipText = folder;
            tvProjects.Nodes.Add(n);

            n.ImageIndex = (int)TreeNodeImage.FolderClosed;
            n.SelectedImageIndex = (int)TreeNodeImage.FolderClosed;
            return n;
        }

        /// <summary>
        /// Shows only the file name; the full path in Tag is what opening, deleting, running and
        /// SelectProject compare against.
        /// </summary>
        private static void AddFileNode(TreeNode folderNode, string fullFilePath)
        {
            var fn = new TreeNode(Path.GetFileName(fullFilePath));
            fn.Tag = fullFilePath;
            folderNode.Nodes.Add(fn);

            fn.ImageIndex = (int)TreeNodeImage.File;
            fn.SelectedImageIndex = (int)TreeNodeImage.File;
        }

        /// <summary>
        /// Unlike AddFolderNode, the folder node shows the path unshortened and gets no Tag or
        /// tooltip, and file nodes are labelled with ProjectName instead of the file name.
        /// </summary>
        public void AddFolder(string folder)
        {
            try
            {
                tvProjects.BeginUpdate();

                var fn = new TreeNode(folder);
                tvProjects.Nodes.Add(fn);

                fn.ImageIndex = (int)TreeNodeImage.FolderClosed;
                fn.SelectedImageIndex = (int)TreeNodeImage.FolderClosed;

                var pinfo = Globals.ProjectManager.GetProjects(folder);
                foreach (var p in pinfo)
                {
                    var file = new TreeNode(p.ProjectName);
                    file.Tag = p.FileName;
                    fn.Nodes.Add(file);

                    file.ImageIndex = (int)TreeNodeImage.File;
                    file.SelectedImageIndex = (int)TreeNodeImage.File;
                }
            }
            finally
            {
                tvProjects.EndUpdate();
            }
        }

        /// <summary>
        /// Searches the children of each root node depth first and returns the first node whose Tag
        /// text equals filePath; root nodes themselves are not compared, so the logger node never
        /// matches.
        /// </summary>
        private TreeNode FindFileNode(string filePath)
        {
            foreach (TreeNode folder in tvProjects.Nodes)
            {
                var node = FindFileNode(filePath, folder);
                if (node != null)
                    return node;
            }
            return null;
        }

        private TreeNode FindFileNode(string filePath, TreeNode folderNode)
        {
            foreach (TreeNode node in folderNode.Nodes)
            {
                if (node.Tag != null && node.Tag.ToString() == filePath)
                    return node;

                if (node.Nodes.Count > 0)
                {
                    var n = FindFileNode(filePath, node);
                    if (n != null)
                        return n;
                }
            }
            return null;
        }

        /// <summary>
        /// The file is deleted before the node is looked up, so if File.Delete throws the node
        /// stays in the tree; a path with no matching node is only deleted from disk.
        /// </summary>
        public void DeleteRpfFile(string filePath)
        {
            File.Delete(filePath);

            var n = FindFileNode(filePath);
            if (n != null)
                n.Remove();
        }

        private void tvProjects_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Swaps to the opened-folder icon; only folder nodes have children, so only they can
            // expand.
            if (e.Node != null)
                e.Node.ImageIndex = e.Node.SelectedImageIndex = (int)TreeNodeImage.FolderOpened;
        }

        private void tvProjects_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (e.Node != null)
                e.Node.ImageIndex = e.Node.SelectedImageIndex = (int)TreeNodeImage.FolderClosed;
        }

        private void btnOpenProject_Click(object sender, EventArgs e)
        {
            Globals.FormMain.btnOpenProject_Click(sender, e);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Both folder icons mean a folder node, whatever its expanded state; its Tag path is
            // handed to DeleteFolder after confirmation.
            if ((tvProjects.SelectedNode.ImageIndex == (int)TreeNodeImage.FolderOpened ||
                tvProjects.SelectedNode.ImageIndex == (int)TreeNodeImage.FolderClosed))
            {
                if (MessageBox.Show("Do you want to delete all projects in the selected folder?", "",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Globals.ProjectManager.DeleteFolder(tvProjects.SelectedNode.Tag.ToString());
                    tvProjects.SelectedNode.Remove();
                }
                return;
            }

            // Logger nodes match neither branch and are left alone; AfterSelect also keeps the
            // button disabled for them.
            if (tvProjects.SelectedNode.ImageIndex == (int)TreeNodeImage.File)
            {
                if (MessageBox.Show("Do you want to delete the selected project?", "",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Globals.ProjectManager.Delete(tvProjects.SelectedNode.Tag.ToString());
                    tvProjects.SelectedNode.Remove();
                }
            }
        }

        /// <summary>
        /// Bolds the node whose Tag equals filename and un-bolds any other bold file node. Without
        /// the project manager option a non-empty name first triggers a rebuild, which lists the
        /// folder of LastSavedProject.
        /// </summary>
        public void SelectProject(string filename)
        {
            if (!Globals.LicOptions.EnableProjectManager)
            {
                if (filename != "")
                    BuildProjectsTree();
            }

            try
            {
                tvProjects.BeginUpdate();
                // Only direct children of root nodes are scanned, which is where AddFileNode
                // places files.
                foreach (TreeNode folder in tvProjects.Nodes)
                {
                    foreach (TreeNode file in folder.Nodes)
                    {
                        if (file.Tag != null)
                        {
                            if (file.Tag.ToString() == filename)
                            {
                                tvProjects.SelectedNode = file;
                                file.EnsureVisible();
                                file.NodeFont = new System.Drawing.Font(tvProjects.Font, System.Drawing.FontStyle.Bold);
                            }
                            else if (file.NodeFont != null && file.NodeFont.Bold)
                                file.NodeFont = new System.Drawing.Font(tvProjects.Font, System.Drawing.FontStyle.Regular);
                        }
                    }
                }
                // Node 0 is the logger node; e.g. filename "Engine" with node text "ReXgen:
                // Engine" makes it bold, any other name makes it regular.
                if (("ReXgen: " + filename) == tvProjects.Nodes[0].Text)
                {
                    tvProjects.Nodes[0].NodeFont = new System.Drawing.Font(tvProjects.Font, System.Drawing.FontStyle.Bold);
                }
                else
                {
                    tvProjects.Nodes[0].NodeFont = new System.Drawing.Font(tvProjects.Font, System.Drawing.FontStyle.Regular);
                }
            }
            finally
            {
                tvProjects.EndUpdate();
            }
        }

        private void tvProjects_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Open-external only for files, delete for files and folders, run for files only while
            // the logger is connected and not locked.
            btnOpenInExternal.Enabled = e.Node.SelectedImageIndex == (int)TreeNodeImage.File;
            btnDelete.Enabled = e.Node.SelectedImageIndex != (int)TreeNodeImage.Logger;
            btnRunConfig.Enabled = e.Node.SelectedImageIndex == (int)TreeNodeImage.File &&
                ActiveRex.Interface.Connected && !ActiveRex.IsLocked;
        }

        public void EnableDisableRunMenu()
        {
            // Same run rule as AfterSelect, also applied to the popup item; with no selected node
            // the nullable comparison is false, so both are disabled.
            btnRunConfig.Enabled = PopupRun.Enabled = tvProjects.SelectedNode?.ImageIndex == (int)TreeNodeImage.File &&
                ActiveRex.Interface.Connected && !ActiveRex.IsLocked;
        }

        private void btnRunConfig_Click(object sender, EventArgs e)
        {
            RunSelectedConfig();
        }

        private void RunSelectedConfig()
        {
            if (tvProjects.SelectedNode.SelectedImageIndex == (int)TreeNodeImage.File)
            {
                BinRXD binRXD = null;
                string filename = tvProjects.SelectedNode.Tag.ToString();

                // An .xml file is loaded as it is; anything else is treated as a zip archive.
                if (Path.GetExtension(filename).ToLower() == ".xml")
                {
                    binRXD = BinRXD.Load(filename);
                    if (binRXD.Error != "")
                    {
                        MessageBox.Show("Validation of xml schema was failed with error:" + Environment.NewLine + Environment.NewLine
                            + binRXD.Error, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    // The temp folder is emptied first so files from an earlier extraction cannot
                    // be picked up.
                    var ESLDir = Path.Combine(PathHelper.TempPath, "CurrProject");
                    if (Directory.Exists(ESLDir))
                        Directory.Delete(ESLDir, true);
                    Directory.CreateDirectory(ESLDir);

                    ZipFile.ExtractToDirectory(filename, ESLDir);

                    // Takes an .xml that is not a layout screen file; if several qualify the last
                    // one returned by GetFiles wins, and if none does, filename stays the archive
                    // path.
                    foreach (var f in Directory.GetFiles(ESLDir))
                    {
                        if (Path.GetExtension(f).ToLower() == ".xml" && !f.Contains("_layout_screen.xml"))
                            filename = f;
                    }

                    binRXD = BinRXD.Load(filename);
                    if (binRXD == null)
                    {
                        MessageBox.Show("Error loading Configuration!", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (binRXD.Error != "")
                    {
                        MessageBox.Show("Validation of rxc file failed with error:" + Environment.NewLine + Environment.NewLine
                            + binRXD.Error, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                }

                // The name shown on the logger node is the chosen file's name without extension,
                // e.g. an extracted "Engine.xml" gives "Engine".
                UploadConfiguration(binRXD, Path.GetFileNameWithoutExtension(filename));
            }
        }

        /// <summary>
        /// Runs the configuration on the logger and says how that went; true when it was taken.
        /// The logger node then shows name.
        /// </summary>
        internal static bool UploadConfiguration(BinRXD binRXD, string name)
        {
            // The same temp file is overwritten on every upload and handed to Reconfigure by path.
            string outputFile = PathHelper.TempPath + "\\External.bin";
            binRXD.ToRXD(outputFile, true);

            USBDll.ConfigureResult ret = ActiveRex.Interface.Reconfigure(outputFile);
            switch (ret)
            {
                case USBDll.ConfigureResult.Ok:
                    // Null-conditional so uploads still work when no projects form has been
                    // created.
                    Globals.FormProjects?.SetRexgenProject(name);
                    MessageBox.Show("Configuration Uploaded Successfully", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                case USBDll.ConfigureResult.Fail:
                    MessageBox.Show("Reconfigure Failed", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case USBDll.ConfigureResult.BadConfig:
                    MessageBox.Show("Configuration Error", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            // Reached after Fail or BadConfig, and also for any other result value, which shows no
            // message.
            return false;
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Open-external follows btnDelete, so it is also enabled for folders; its click
            // handler then does nothing unless a file node is selected.
            PopupDelete.Enabled = PopupOpenInExternal.Enabled = btnDelete.Enabled;
            PopupRun.Enabled = btnRunConfig.Enabled;
        }

        private void PopupDelete_Click(object sender, EventArgs e)
        {
            btnDelete_Click(sender, e);
        }

        private void PopupRun_Click(object sender, EventArgs e)
        {
            RunSelectedConfig();
        }

        private void btnOpenInExternal_Click(object sender, EventArgs e)
        {
            if (tvProjects.SelectedNode.SelectedImageIndex == (int)TreeNodeImage.File)
            {
                // Opens the file with the application associated with its type.
                System.Diagnostics.Process.Start(tvProjects.SelectedNode.Tag.ToString());
            }
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Delegates to the toolbar handler, which applies the file check.
        /// </summary>
        private void PopupOpenInExternal_Click(object sender, EventArgs e)
        {
            btnOpenInExternal_Click(sender, e);
        }
    }
}
