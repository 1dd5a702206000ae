/*
 * Lets the user build a bus configuration by dragging DBC and LDF files or messages from a library
 * tree, supplied by a setup hook into the left panel, onto fixed CAN 0–3 and LIN root nodes of
 * busTree. Dropped items are copied as a bus → file → message → signal hierarchy, with TagObject
 * pointing back to the library objects. UpdateConfiguration and RestoreConfiguration convert that
 * tree to and from a ReferenceCollection of one entry per signal. GetExportCollection turns the
 * same tree into export messages. The Delete menu is enabled only for nodes below bus level.
 */
using Oscilloscope.Base;
using System;
using System.Collections.Generic;
using System.Linq;

using Syncfusion.Windows.Forms;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;

using FennoRel.FileObjects;

namespace Oscilloscope.Windows
{
	public partial class FormDbcToBus : MetroForm
	{
		 /// <summary>
		 /// Parent form given to the constructor; the same object is also stored in Tag.
		 /// </summary>
		 internal readonly FormRXD rxdMain = null;
		
		/// <summary>
		/// Library tree created by OscilloscopeSetup.OnInitDbcLibraryInstance. DragOver uses it to
		/// accept only nodes from this tree, and RestoreConfiguration reads its Tag as an
		/// object-to-node dictionary.
		/// </summary>
		MultiColumnTreeView sourcelib;
		
		/// <summary>
		/// The five bus roots are kept here, but other methods find bus nodes by their text, for
		/// example "CAN 2" or "LIN".
		/// </summary>
		TreeNodeAdv Can0;
		TreeNodeAdv Can1;
		TreeNodeAdv Can2;
		TreeNodeAdv Can3;
		TreeNodeAdv Lin0;

		public FormDbcToBus(FormRXD ParentForm)
		{
            this.rxdMain = ParentForm;

			InitializeComponent();

			this.Tag = ParentForm;

            OscilloscopeSetup.OnFormInit?.Invoke(this);

            // Bus nodes are direct children of Root, so they have Level 1. Image 4 is the CAN bus
            // icon and image 5 the LIN bus icon in imageList1.
            this.Can0 = this.busTree.Nodes.Add($"CAN 0");
            this.Can0.LeftImageIndices = new int[] { 4 };
            this.Can0.Expand();

            this.Can1 = this.busTree.Nodes.Add($"CAN 1");
            this.Can1.LeftImageIndices = new int[] { 4 };
            this.Can1.Expand();

            this.Can2 = this.busTree.Nodes.Add($"CAN 2");
            this.Can2.LeftImageIndices = new int[] { 4 };
            this.Can2.Expand();

            this.Can3 = this.busTree.Nodes.Add($"CAN 3");
            this.Can3.LeftImageIndices = new int[] { 4 };
            this.Can3.Expand();

            this.Lin0 = this.busTree.Nodes.Add($"LIN");
            this.Lin0.LeftImageIndices = new int[] { 5 };
            this.Lin0.Expand();

            // Runs after the bus nodes exist and gets the library tree through the out parameter.
            // If the hook is not set, sourcelib stays null.
            OscilloscopeSetup.OnInitDbcLibraryInstance?.Invoke(splitContainerMain.Panel1, out this.sourcelib);
           
        }

        /// <summary>
        /// Searches only the direct children of TargetParentNode and returns the first one whose
        /// TagObject equals DbcNode's TagObject, or null. Matching on library objects, not text, is
        /// what stops CopyChannel from adding duplicates.
        /// </summary>
        TreeNodeAdv FindDestChild(TreeNodeAdv TargetParentNode, TreeNodeAdv DbcNode)
        {
            foreach (TreeNodeAdv nd in TargetParentNode.Nodes)
            {
                if (object.Equals(nd.TagObject, DbcNode.TagObject))
                {
                    return nd;
                }
            }

            return null;
        }

        private void busTree_DragDrop(object sender, DragEventArgs e)
		{
            TreeNodeAdv TargetParentNode = busTree.GetNodeAtPoint(busTree.PointToClient(new System.Drawing.Point(e.X, e.Y)));

            if (TargetParentNode == null)
                return;

            // A drop onto any file, message or signal row is redirected to its bus node (Level 1),
            // so copies always start at bus level.
            while (TargetParentNode.Level > 1)
                TargetParentNode = TargetParentNode.Parent;

            if (e.Data.GetData(typeof(TreeNodeAdv[])) is TreeNodeAdv[] Nodes)
                foreach (TreeNodeAdv DbcNode in Nodes)
                    CopyChannel(DbcNode, TargetParentNode);
        }

        /// <summary>
        /// Copies TagObject from each source node to the dest node at the same position,
        /// recursively. Dest must have at least as many children at every level as source, which
        /// holds for a Clone of source.
        /// </summary>
        private void CopySubTagObjects(TreeNodeAdv source, TreeNodeAdv dest)
        {
            dest.TagObject = source.TagObject;

            for (int i = 0; i < source.Nodes.Count; i++)
                 CopySubTagObjects(source.Nodes[i], dest.Nodes[i]);
        }

        /// <summary>
        /// Copies the ancestor path of sourceNode under destNode and merges with what is already
        /// there. Example: a message node (Level 2) fills stack[0] with its file and stack[1] with
        /// the message, and stack[2] stays null. The file is reused or cloned with its children
        /// cleared. The message is cloned whole, or, if it is already present, only its missing
        /// signals are added.
        /// </summary>
        private void CopyChannel(TreeNodeAdv sourceNode, TreeNodeAdv destNode)
        {
            // destNodes[level] is the parent for the copy made at that level, and destNodes[0] is
            // the bus node. Slot 3 receives the signal-level copy.
            TreeNodeAdv[] destNodes = new TreeNodeAdv[] { destNode, null, null,  null };
            TreeNodeAdv[] stack = new TreeNodeAdv[3];

            int orgLevel = sourceNode.Level;

            // The library has three levels (file, message, signal). Anything deeper is reduced to
            // its level-3 ancestor.
            while (sourceNode.Level > stack.Length)
                sourceNode = sourceNode.Parent;

            do
            {
                stack[sourceNode.Level - 1] = sourceNode;
                sourceNode = sourceNode.Parent;
            }
            while (sourceNode.Level > 0);

            for (int level = 0; level < stack.Length; level++)
            {
                if (stack[level] == null)
                    break;
                
                destNode = FindDestChild(destNodes[level], stack[level]);
             
                if (destNode == null)
                {
                    destNodes[level + 1] = stack[level].Clone();
                    destNodes[level + 1].TagObject = stack[level].TagObject;

                    // Only the dragged node keeps its children. Ancestors are copied empty, so
                    // dragging one message does not bring in its sibling messages.
                    if (orgLevel-1 == level)
                         CopySubTagObjects(stack[level], destNodes[level + 1]);
                    else
                        destNodes[level + 1].Nodes.Clear();

                    destNodes[level].Nodes.Add(destNodes[level + 1]);      
                }
                else
                {
                    destNodes[level + 1] = destNode;

                    if (orgLevel-1 == level)
                    {
                        foreach (TreeNodeAdv DbcNode in stack[level].Nodes)
                        {
	                        destNode = FindDestChild(destNodes[level + 1], DbcNode);

                            if (destNode == null)
                            {
	                             destNode = DbcNode.Clone();
                                 CopySubTagObjects(DbcNode, destNode);

	                             destNodes[level + 1].Nodes.Add(destNode);
                            }
                        }                        
                    }
                }
            }
        }

        /// <summary>
        /// Marks the drag as a copy only when it holds TreeNodeAdv[] from sourcelib and the pointer
        /// is over a bus row. A LIN bus takes only LDF files or messages, other buses take only DBC
        /// files or messages, so signal nodes are refused. Because each node ORs in the selection
        /// check again, the last library node decides the result.
        /// </summary>
        private void busTree_DragOver(object sender, DragEventArgs e)
		{
            bool IsValidDrag = false;

            if (e.Data.GetDataPresent(typeof(TreeNodeAdv[])))
            {
                TreeNodeAdv[] NodesDragged = (TreeNodeAdv[])e.Data.GetData(typeof(TreeNodeAdv[]));
                TreeNodeAdv Node = busTree.GetNodeAtPoint(busTree.PointToClient(new System.Drawing.Point(e.X, e.Y)));

                if (Node != null)
                    while (Node.Level>1)
                        Node = Node.Parent;

                foreach (TreeNodeAdv nd in NodesDragged)
                    if (nd.TreeView == sourcelib)  
                    { 
                        // Selecting the bus under the pointer highlights the drop target and also
                        // raises AfterSelect, which updates the Delete menu.
                        this.busTree.SelectedNode = Node;
                        IsValidDrag = IsValidDrag || this.busTree.SelectedNode != null;

                        if(Node != null)
                            if(Node.Text.Contains("LIN"))                        
                                IsValidDrag = IsValidDrag && (nd.TagObject is LdfMessage || nd.TagObject is LDF);
                            else
                                IsValidDrag = IsValidDrag && (nd.TagObject is DbcMessage || nd.TagObject is DBC);                        
                    }
            }

            if (IsValidDrag)
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Reports true when any bus already holds a file-level node whose TagObject matches that
        /// of the given node. Messages and signals are not searched.
        /// </summary>
        public bool IsInUse(object node)
        {
            foreach (TreeNodeAdv rootChild in busTree.Root.Nodes)
                if (FindDestChild(rootChild, node as TreeNodeAdv) != null)
                    return true;

            return false;
        }

        /// <summary>
        /// Example: ("CAN", 2) orders the four CAN nodes and returns the one whose text is exactly
        /// "CAN 2", or null. ("LIN", any id) matches one node and returns it without checking the
        /// id. With no match, First() throws.
        /// </summary>
        public TreeNodeAdv FindBusNode(string name, int id)
        {
            string bname = name + " " + id;

            var node = from TreeNodeAdv n in busTree.Root.Nodes
                       where n.Text.Contains(name) 
                       orderby n.Text  
                       select n;

            return (node.Count() <= 1) ? node.First() : node.FirstOrDefault(delegate (TreeNodeAdv b) { return b.Text == bname; }); 
        }

        /// <summary>
        /// Rebuilds the bus tree from saved references. Each reference is resolved to its file, its
        /// message and then its signal, and the signal's library node is copied onto its bus
        /// through CopyChannel. Repeated paths merge instead of duplicating.
        /// </summary>
        public void RestoreConfiguration(ReferenceCollection collection)
		{
            Dictionary<object, TreeNodeAdv> ReferenceToNode = (Dictionary<object, TreeNodeAdv>)sourcelib.Tag;

            foreach (ReferenceChannel reference in collection)
			{
                // Locate dbc file
				if (reference is ReferenceDbcChannel)
				{
					var dc = reference as ReferenceDbcChannel;

					DBC dbcfile = collection.ObjLibrary.DBCFiles.FirstOrDefault(d => d.FileNameSerialized == dc.FileName);

					if (dbcfile != null)
					{
						DbcMessage dbcmessage = dbcfile.Messages.FirstOrDefault(m => m.FullID == dc.MessageID);

						if (dbcmessage != null)
						{
							DbcItem dbcsignal = dbcmessage.Items.FirstOrDefault(s => s.Name == dc.SignalName);

	                        // A missing signal, like a missing file or message, skips only this
	                        // reference.
	                        if (dbcsignal == null)
		                        continue;

                            CopyChannel(ReferenceToNode[dbcsignal] , FindBusNode("CAN", dc.BusChannelIndex));
                        }
					}
				}
				else if (reference is ReferenceLdfChannel)
				{
					var dc = reference as ReferenceLdfChannel;

					LDF ldffile = collection.ObjLibrary.LDFFiles.FirstOrDefault(d => d.FileNameSerialized == dc.FileName);

					if (ldffile != null)
					{
						LdfMessage ldfmessage = ldffile.Messages.FirstOrDefault(m => m.ID == dc.MessageID);

						if (ldfmessage != null)
						{
							LdfItem ldfsignal = ldfmessage.Items.FirstOrDefault(s => s.Name == dc.SignalName);

							if (ldfsignal == null)
	                            continue;

                            CopyChannel(ReferenceToNode[ldfsignal], FindBusNode("LIN", dc.BusChannelIndex));
                        }
					}
				}
			}
		}

		/// <summary>
		/// Reads the number after the first space: "CAN 3" gives 3, and "LIN" has no second part,
		/// so it gives 0.
		/// </summary>
		public byte BusIdFromName(string name)
		{
			string[] namesplit = name.Split(' ');
			if(namesplit.Length>1 && Int32.TryParse(namesplit[1], out var intVal))
				return (byte)intVal;
			
			return 0;
		}
		
		/// <summary>
		/// Replaces the collection's contents with one reference per signal node. A message or file
		/// with no signals under it produces no entry, so it will not be restored.
		/// </summary>
		public void UpdateConfiguration(ReferenceCollection collection)
		{
			collection.Clear();
			
			foreach(TreeNodeAdv channelNode in busTree.Root.Nodes)
			{
				byte busId = BusIdFromName(channelNode.Text);
				
				foreach(TreeNodeAdv fileNode in channelNode.Nodes)
				{
					foreach(TreeNodeAdv messageNode in fileNode.Nodes)
					{
						foreach(TreeNodeAdv itemNode in messageNode.Nodes)
						{
							if(channelNode.Text.Contains("CAN"))
						    {
						      collection.Add(new ReferenceDbcChannel()
						                     {
							                       BusChannelIndex = busId,
							                       FileName = (fileNode.TagObject as DBC).FileNameSerialized,
							                       MessageID = (messageNode.TagObject as DbcMessage).FullID,
							                       SignalName = (itemNode.TagObject as DbcItem).Name
						                     });
						    }
							else if(channelNode.Text.Contains("LIN"))
						    {
						      collection.Add(new ReferenceLdfChannel()
						                     {
							                       BusChannelIndex = busId,
							                       FileName = (fileNode.TagObject as LDF).FileNameSerialized,
							                       MessageID = (byte)(messageNode.TagObject as LdfMessage).ID,
							                       SignalName = (itemNode.TagObject as LdfItem).Name
						                     });
						    }
						}
					}
				}
			}
		}

		/// <summary>
		/// Unlike UpdateConfiguration, this adds every message, even one without signal children,
		/// and then attaches that message's signals.
		/// </summary>
		public ExportCollections GetExportCollection()
		{
            ExportCollections collections = new ExportCollections();

            foreach (TreeNodeAdv channelNode in busTree.Root.Nodes)
            {
                byte busId = BusIdFromName(channelNode.Text);

                foreach (TreeNodeAdv fileNode in channelNode.Nodes)
                {
                    foreach (TreeNodeAdv messageNode in fileNode.Nodes)
                    {
                        if (channelNode.Text.Contains("CAN"))
                        {
                            ExportDbcMessage msg = collections.dbcCollection.AddMessage(busId, (DbcMessage)messageNode.TagObject);

                            foreach (TreeNodeAdv itemNode in messageNode.Nodes)
                            {
                                msg.AddSignal((DbcItem)itemNode.TagObject);
                            }
                        }
                        else if (channelNode.Text.Contains("LIN"))
                        {
                            ExportLdfMessage msg = collections.ldfCollection.AddMessage(busId, (LdfMessage)messageNode.TagObject);

                            foreach (TreeNodeAdv itemNode in messageNode.Nodes)
                            {
                                msg.AddSignal((LdfItem)itemNode.TagObject);
                            }
                        }
                    }
                }
            }

            return collections;
        }

		/// <summary>
		/// Removes the selected node together with its subtree. It does not check the level itself
		/// and relies on UpdatePopup disabling the menu item, and with it the Delete shortcut, for
		/// bus nodes.
		/// </summary>
		private void DeleteTargetSelection()
		{
            var node = this.busTree.SelectedNode;

            if (node != null)
                node.Parent.Nodes.Remove(node);
        }

		private void popupDelete_Click(object sender, EventArgs e)
		{
			DeleteTargetSelection();
		}
		
		private void UpdatePopup()
		{
            var node = this.busTree.SelectedNode;

            // Level 1 means a bus node, so only files, messages and signals can be deleted.
            if (node!=null)
                popupDelete.Enabled = node.Level > 1;
			else
				popupDelete.Enabled = false;
		}

		private void busTree_AfterSelect(object sender, EventArgs e)
		{
			UpdatePopup();
        }

		private void busTree_Enter(object sender, EventArgs e)
		{
			UpdatePopup();
		}
	}
}
