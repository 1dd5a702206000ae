// Stand-in for the Syncfusion Essential Studio DockingManager (a paid UI library that no registry
// here serves), written from the program's callers (FormMain, FormConfigScheme, Bus, FormRXD).
// It docks a control into its host on the side asked, in a panel with a caption and a Splitter;
// controls docked with Fill into an already docked control share its panel as tabs; it floats a
// control in a small tool window, shows and hides docked controls and raises the events the
// program subscribes to. SaveDockState/LoadDockState keep each control's side, size, float
// rectangle, visibility and tab group, by its dock label. Dragging windows between docks is not provided;
// the appearance-only properties are plain properties.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Syncfusion.Drawing;
using Syncfusion.Runtime.Serialization;

namespace Syncfusion.Windows.Forms.Tools
{
    public enum DockingStyle
    {
        Left,
        Right,
        Bottom,
        Fill
    }

    public enum DockBehavior
    {
        VS2005
    }

    public enum DockLabelAlignmentStyle
    {
        Center
    }

    public enum DockTabAlignmentStyle
    {
        Left
    }

    public enum DragProviderStyle
    {
        VS2012
    }

    public enum DockAbility
    {
        All
    }

    public enum CaptionButtonType
    {
        Close,
        Pin,
        Maximize,
        Restore,
        Menu
    }

    public class CaptionButton
    {
        public CaptionButton(CaptionButtonType type, string name)
        {
            Type = type;
            Name = name;
        }

        public CaptionButton(CaptionButtonType type, string name, int imageIndex, Color imageForeColor, string toolTipText)
            : this(type, name)
        {
        }

        public CaptionButtonType Type { get; }

        public string Name { get; }
    }

    public class CaptionButtonsCollection : Collection<CaptionButton>
    {
    }

    public class DockWindowStyleInfo
    {
        public Color ActiveCaptionBackColor { get; set; }

        public Color BorderColor { get; set; }

        public Color FocusedBorderColor { get; set; }
    }

    public class FloatWindowStyleInfo
    {
        public Color ActiveCaptionBackColor { get; set; }
    }

    public class DockingManagerStyleInfo
    {
        public Color DockPreviewBackColor { get; set; }

        public Color DockPreviewBorderColor { get; set; }

        public DockWindowStyleInfo DockWindowStyle { get; } = new DockWindowStyleInfo();

        public FloatWindowStyleInfo FloatWindowStyle { get; } = new FloatWindowStyleInfo();
    }

    public delegate void DragAllowEventHandler(object sender, DragAllowEventArgs arg);

    public delegate void DockAllowEventHandler(object sender, DockAllowEventArgs arg);

    public delegate void DockStateChangeEventHandler(object sender, DockStateChangeEventArgs arg);

    public delegate void DockVisibilityChangedEventHandler(object sender, DockVisibilityChangedEventArgs arg);

    /// <summary>
    /// Raised before a docked control is torn off its dock (a double click on its caption);
    /// Cancel keeps it docked.
    /// </summary>
    public class DragAllowEventArgs : CancelEventArgs
    {
        public DragAllowEventArgs(Control control)
        {
            Control = control;
        }

        public Control Control { get; }
    }

    /// <summary>
    /// Raised before a control is docked; Cancel refuses the docking.
    /// </summary>
    public class DockAllowEventArgs : CancelEventArgs
    {
        public DockAllowEventArgs(Control control)
        {
            Control = control;
        }

        public Control Control { get; }
    }

    /// <summary>
    /// Raised after controls were docked, floated or released by the manager.
    /// </summary>
    public class DockStateChangeEventArgs : EventArgs
    {
        public DockStateChangeEventArgs(Control[] controls)
        {
            Controls = controls;
        }

        public Control[] Controls { get; }
    }

    public class DockVisibilityChangedEventArgs : EventArgs
    {
        public DockVisibilityChangedEventArgs(Control control)
        {
            Control = control;
        }

        public Control Control { get; }
    }

    /// <summary>
    /// Raised when another docked control becomes the active one (a tab is selected or
    /// ActivateControl is called).
    /// </summary>
    public class DockControlActivatingEventArgs : EventArgs
    {
        public DockControlActivatingEventArgs(Control newValue, Control oldValue)
        {
            NewValue = newValue;
            OldValue = oldValue;
        }

        public Control NewValue { get; }

        public Control OldValue { get; }
    }

    public class PreviewDockHintsEventArgs : EventArgs
    {
        public DockAbility DockAbility { get; set; }
    }

    public class DockingManager : Component, ISupportInitialize
    {
        static readonly MethodInfo updateZOrder = typeof(Control).GetMethod("UpdateZOrder", BindingFlags.Instance | BindingFlags.NonPublic);
        readonly List<DockInfo> infos = new List<DockInfo>();
        Control activeControl;
        Control hostControl;

        public DockingManager()
        {
        }

        public DockingManager(IContainer container)
            : this()
        {
            container?.Add(this);
        }

        #region Appearance and layout settings
        public BrushInfo ActiveCaptionBackground { get; set; }

        public Font ActiveCaptionFont { get; set; }

        public Color ActiveDockTabBackColor { get; set; }

        public Color ActiveDockTabForeColor { get; set; }

        public bool AnimateAutoHiddenWindow { get; set; }

        public Font AutoHideTabFont { get; set; }

        public Color AutoHideTabForeColor { get; set; }

        public int AutoHideTabHeight { get; set; }

        public Color BorderColor { get; set; }

        public bool CloseTabOnMiddleClick { get; set; }

        public DockBehavior DockBehavior { get; set; }

        public DockLabelAlignmentStyle DockLabelAlignment { get; set; }

        public MemoryStream DockLayoutStream { get; set; }

        public DockTabAlignmentStyle DockTabAlignment { get; set; }

        public Color DockTabBackColor { get; set; }

        public Font DockTabFont { get; set; }

        public int DockTabHeight { get; set; }

        public Color DockTabPanelBackColor { get; set; }

        public Color DockTabSeparatorColor { get; set; }

        public bool DockToFill { get; set; }

        public DragProviderStyle DragProviderStyle { get; set; }

        public bool EnableContextMenu { get; set; }

        public bool EnableDocumentMode { get; set; }

        public bool ForwardMenuShortcuts { get; set; }

        public bool HostFormClientBorder { get; set; }

        public BrushInfo InActiveCaptionBackground { get; set; }

        public Font InActiveCaptionFont { get; set; }

        public Color InActiveCaptionForeGround { get; set; }

        public bool MenuButtonEnabled { get; set; }

        public Color MetroButtonColor { get; set; }

        public Color MetroColor { get; set; }

        public Color MetroSplitterBackColor { get; set; }

        public Office2007Theme Office2007MdiColorScheme { get; set; }

        public Office2007Theme Office2007Theme { get; set; }

        public Office2010Theme Office2010Theme { get; set; }

        public bool ReduceFlickeringInRtl { get; set; }

        public bool ShowDockTabScrollButton { get; set; }

        public bool ShowMetroCaptionDottedLines { get; set; }

        public string ThemeName { get; set; }

        public DockingManagerStyleInfo ThemeStyle { get; } = new DockingManagerStyleInfo();

        public VisualStyle VisualStyle { get; set; }

        public CaptionButtonsCollection CaptionButtons { get; } = new CaptionButtonsCollection();
        #endregion

        /// <summary>
        /// The form whose client area the docked controls share. Its docks are fitted to its size
        /// when it is shown.
        /// </summary>
        public Control HostControl
        {
            get { return hostControl; }
            set
            {
                hostControl = value;
                value.VisibleChanged += (s, e) => infos.Select(i => i.Group).Where(g => g != null).Distinct().ToList().ForEach(g => g.Fit());
            }
        }

        /// <summary>
        /// Height of the caption above a docked control.
        /// </summary>
        public int CaptionHeight { get; set; } = 22;

        /// <summary>
        /// Shows the close button on the captions; a closed control is hidden, not disposed.
        /// </summary>
        public bool CloseEnabled { get; set; } = true;

        /// <summary>
        /// Icons for the tabs, picked with SetDockIcon.
        /// </summary>
        public ImageList ImageList { get; set; }

        /// <summary>
        /// The controls the manager holds (docking enabled), in the order they were first given.
        /// </summary>
        public Control[] ControlsArray
        {
            get { return infos.Select(i => i.Control).ToArray(); }
        }

        public event DragAllowEventHandler DragAllow;

        public event DockAllowEventHandler DockAllow;

        public event DockStateChangeEventHandler DockStateChanged;

        public event DockVisibilityChangedEventHandler DockVisibilityChanged;

        public event EventHandler<DockControlActivatingEventArgs> DockControlActivating;

        // Raised while a window is dragged over dock hints; the stand-in has no drag docking.
#pragma warning disable CS0067
        public event EventHandler<PreviewDockHintsEventArgs> PreviewDockHints;
#pragma warning restore CS0067

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void SetEnableDocking(Control ctrl, bool enable)
        {
            if (enable)
            {
                GetInfo(ctrl);
                return;
            }

            DockInfo info = FindInfo(ctrl);
            if (info == null)
                return;

            Release(info);
            DockStateChanged?.Invoke(this, new DockStateChangeEventArgs(new Control[] { ctrl }));
        }

        public void SetAllowFloating(Control ctrl, bool allow)
        {
            GetInfo(ctrl).AllowFloating = allow;
        }

        public void SetDockLabel(Control ctrl, string label)
        {
            DockInfo info = GetInfo(ctrl);
            info.Label = label;
            info.Group?.UpdateLayout();
            if (info.FloatWindow != null)
                info.FloatWindow.Text = label;
        }

        public void SetDockIcon(Control ctrl, int imageIndex)
        {
            DockInfo info = GetInfo(ctrl);
            info.ImageIndex = imageIndex;
            info.Group?.UpdateLayout();
        }

        /// <summary>
        /// Recorded only: the stand-in shows such controls as tabs of their dock like any other.
        /// </summary>
        public void SetAsMDIChild(Control ctrl, bool value)
        {
            GetInfo(ctrl).MdiChild = value;
        }

        public void DockControl(Control ctrl, Control host, DockingStyle style, int size)
        {
            DockControl(ctrl, host, style, size, false);
        }

        /// <summary>
        /// Docks ctrl on the given side of host with the given width or height (-1 keeps the
        /// control's own). When host is a control this manager has docked and style is Fill, ctrl
        /// joins host's dock as another tab; with another style it is docked beside host's dock.
        /// The last flag is accepted and changes nothing in the stand-in.
        /// </summary>
        public void DockControl(Control ctrl, Control host, DockingStyle style, int size, bool flag)
        {
            DockInfo info = GetInfo(ctrl);

            DockAllowEventArgs allow = new DockAllowEventArgs(ctrl);
            DockAllow?.Invoke(this, allow);
            if (allow.Cancel)
                return;

            Detach(info);
            PrepareChild(ctrl);
            info.Visible = true;

            DockInfo hostInfo = host == null ? null : FindInfo(host);
            if (hostInfo != null && hostInfo.Group != null && style == DockingStyle.Fill)
            {
                hostInfo.Group.Add(info);
            }
            else
            {
                Control container = host;
                if (hostInfo != null)
                    container = hostInfo.Group != null ? hostInfo.Group.Parent : HostControl;
                if (container == null)
                    container = HostControl;
                if (container == null)
                    throw new InvalidOperationException("DockingManager.HostControl is not set.");

                if (size < 0)
                    size = style == DockingStyle.Bottom ? ctrl.Height : ctrl.Width;

                DockPanel group = new DockPanel(this, style, size);
                group.Attach(container, hostInfo?.Group);
                group.Add(info);
            }

            ctrl.Visible = true;
            DockStateChanged?.Invoke(this, new DockStateChangeEventArgs(new Control[] { ctrl }));
        }

        /// <summary>
        /// Shows ctrl in its own tool window at the given screen rectangle. Closing that window
        /// hides the control; DockControl docks it again.
        /// </summary>
        public void FloatControl(Control ctrl, Rectangle bounds)
        {
            DockInfo info = GetInfo(ctrl);
            if (!info.AllowFloating)
                return;

            Detach(info);
            PrepareChild(ctrl);
            info.Visible = true;

            FloatWindow window = new FloatWindow(this, info);
            window.Bounds = bounds;
            ctrl.Dock = DockStyle.Fill;
            window.Controls.Add(ctrl);
            ctrl.Visible = true;
            info.FloatWindow = window;

            Form owner = HostControl?.FindForm();
            if (owner != null && owner != ctrl)
                window.Owner = owner;
            window.Show();

            DockStateChanged?.Invoke(this, new DockStateChangeEventArgs(new Control[] { ctrl }));
        }

        public void SetDockVisibility(Control ctrl, bool visible)
        {
            DockInfo info = FindInfo(ctrl);
            if (info == null || info.Visible == visible)
                return;

            info.Visible = visible;
            if (info.Group != null)
                info.Group.UpdateLayout();
            else if (info.FloatWindow != null)
                info.FloatWindow.Visible = visible;
            ctrl.Visible = visible;

            DockVisibilityChanged?.Invoke(this, new DockVisibilityChangedEventArgs(ctrl));
        }

        /// <summary>
        /// Shows ctrl, brings its tab to the front and makes it the active control.
        /// </summary>
        public void ActivateControl(Control ctrl)
        {
            DockInfo info = FindInfo(ctrl);
            if (info == null)
                return;

            SetDockVisibility(ctrl, true);
            if (info.Group != null)
                info.Group.Select(info);
            else if (info.FloatWindow != null)
                info.FloatWindow.Activate();

            OnControlActivated(ctrl);
        }

        /// <summary>
        /// Puts each managed control's dock label, side, size, float rectangle and visibility in
        /// the serializer, in docking order: innermost dock first, a dock's tabs in their order,
        /// each tab after the first naming the first as its host.
        /// </summary>
        public void SaveDockState(AppStateSerializer serializer)
        {
            serializer.Document.Root.RemoveNodes();
            serializer.Document.Root.Add(DockState());
        }

        IEnumerable<XElement> DockState()
        {
            foreach (DockInfo info in infos.OrderBy(i => i.Group == null ? int.MaxValue : i.Group.Parent.Controls.GetChildIndex(i.Group)).ThenBy(i => i.Group?.members.IndexOf(i)))
            {
                Rectangle bounds = info.FloatWindow != null ? info.FloatWindow.Bounds : Rectangle.Empty;
                DockStyle dock = info.Group != null ? info.Group.Dock : DockStyle.None;
                int size = info.Group == null ? 0 : dock == DockStyle.Bottom ? info.Group.Height : info.Group.Width;
                yield return new XElement("Control",
                    new XAttribute("Label", info.Label ?? ""),
                    new XAttribute("Visible", info.Visible),
                    new XAttribute("Dock", dock),
                    new XAttribute("Size", size),
                    new XAttribute("Float", info.FloatWindow != null ? string.Join(",", bounds.X, bounds.Y, bounds.Width, bounds.Height) : ""),
                    info.Group != null && info.Group.members[0] != info ? new XAttribute("Host", info.Group.members[0].Label) : null);
            }
        }

        /// <summary>
        /// Docks or floats each managed control as the serializer holds it, matched by dock label,
        /// in the saved order (each dock outside the ones before it, a tab into its host's dock);
        /// false when the serializer holds no state. Docked controls that the state does not name
        /// are docked again after it as they are, so they keep their place outside or beside it.
        /// </summary>
        public bool LoadDockState(AppStateSerializer serializer)
        {
            if (!serializer.Document.Root.HasElements)
                return false;
            IEnumerable<XElement> elements = serializer.Document.Root.Elements("Control");
            List<XElement> kept = DockState().Where(e => (string)e.Attribute("Dock") != "None" && !elements.Any(n => (string)n.Attribute("Label") == (string)e.Attribute("Label"))).ToList();
            // The tabs the state names leave their docks first, so that a dock a tab would hold alone
            // takes no room from its host when the host is docked again.
            foreach (DockInfo tab in infos.Where(i => elements.Any(e => e.Attribute("Host") != null && (string)e.Attribute("Label") == i.Label)).ToList())
                Detach(tab);
            foreach (XElement element in elements.Concat(kept))
            {
                DockInfo info = infos.FirstOrDefault(i => i.Label == (string)element.Attribute("Label"));
                if (info == null)
                    continue;
                string[] bounds = ((string)element.Attribute("Float")).Split(',');
                if (bounds.Length == 4)
                {
                    int[] b = bounds.Select(int.Parse).ToArray();
                    FloatControl(info.Control, new Rectangle(b[0], b[1], b[2], b[3]));
                }
                else if (infos.FirstOrDefault(i => i.Label == (string)element.Attribute("Host")) is DockInfo host && host.Group != null)
                    DockControl(info.Control, host.Control, DockingStyle.Fill, 0);
                // The saved DockStyle names the DockingStyle it was docked with (None: not docked).
                else if (Enum.TryParse((string)element.Attribute("Dock"), out DockingStyle style))
                    DockControl(info.Control, HostControl, style, (int)element.Attribute("Size"));
                SetDockVisibility(info.Control, (bool)element.Attribute("Visible"));
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (DockInfo info in infos.ToArray())
                {
                    if (info.FloatWindow != null && !info.FloatWindow.IsDisposed)
                        info.FloatWindow.CloseByManager();
                }
            }

            base.Dispose(disposing);
        }

        internal void OnControlActivated(Control ctrl)
        {
            if (ctrl == activeControl)
                return;

            Control old = activeControl;
            activeControl = ctrl;
            DockControlActivating?.Invoke(this, new DockControlActivatingEventArgs(ctrl, old));
        }

        /// <summary>
        /// A double click on a caption tears the control off into a floating window, unless
        /// floating is not allowed for it or a DragAllow handler cancels.
        /// </summary>
        internal void FloatFromCaption(DockInfo info, Point screenLocation)
        {
            if (!info.AllowFloating)
                return;

            DragAllowEventArgs e = new DragAllowEventArgs(info.Control);
            DragAllow?.Invoke(this, e);
            if (e.Cancel)
                return;

            Size size = info.Control.Size;
            FloatControl(info.Control, new Rectangle(screenLocation, new Size(Math.Max(size.Width, 200), Math.Max(size.Height + CaptionHeight, 150))));
        }

        DockInfo FindInfo(Control ctrl)
        {
            return infos.FirstOrDefault(i => i.Control == ctrl);
        }

        DockInfo GetInfo(Control ctrl)
        {
            if (ctrl == null)
                throw new ArgumentNullException(nameof(ctrl));

            DockInfo info = FindInfo(ctrl);
            if (info == null)
            {
                info = new DockInfo(ctrl);
                infos.Add(info);
                ctrl.Disposed += Control_Disposed;
            }

            return info;
        }

        void Control_Disposed(object sender, EventArgs e)
        {
            DockInfo info = FindInfo(sender as Control);
            if (info != null)
                Release(info);
        }

        /// <summary>
        /// Takes the control out of the manager: out of its dock or floating window, and out of
        /// ControlsArray.
        /// </summary>
        void Release(DockInfo info)
        {
            Detach(info);
            info.Control.Disposed -= Control_Disposed;
            infos.Remove(info);
            if (activeControl == info.Control)
                activeControl = null;
        }

        /// <summary>
        /// Takes the control out of its dock or floating window; an emptied dock is removed.
        /// </summary>
        void Detach(DockInfo info)
        {
            if (info.Group != null)
                info.Group.Remove(info);

            if (info.FloatWindow != null)
            {
                FloatWindow window = info.FloatWindow;
                info.FloatWindow = null;
                if (!window.Disposing && !window.IsDisposed)
                {
                    if (!info.Control.IsDisposed)
                        window.Controls.Remove(info.Control);
                    window.CloseByManager();
                }
            }
        }

        /// <summary>
        /// Stacks the windows under parent in their z-order again. Under Mono a form moved into a
        /// panel that has its window already gets new windows, stacked in the order they were made
        /// (a caption's picture box, made after its label, then hides the label); a new tab page or
        /// floating window makes the form's windows afresh, in their z-order.
        /// </summary>
        static void Restack(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                updateZOrder.Invoke(child, null);
                Restack(child);
            }
        }

        static void PrepareChild(Control ctrl)
        {
            // A form is shown inside a dock only as a child window, under the dock's caption
            // instead of its own.
            if (ctrl is Form form)
            {
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
            }
        }

        internal class DockInfo
        {
            public DockInfo(Control control)
            {
                Control = control;
                Label = control.Text;
            }

            public Control Control { get; }

            public string Label { get; set; }

            public bool AllowFloating { get; set; } = true;

            public int ImageIndex { get; set; } = -1;

            public bool MdiChild { get; set; }

            public bool Visible { get; set; } = true;

            public DockPanel Group { get; set; }

            public FloatWindow FloatWindow { get; set; }

            public TabPage Page { get; set; }
        }

        /// <summary>
        /// One dock: a caption with a close button over either the single visible control or a
        /// TabControl holding the visible controls, plus a Splitter toward the rest of the host.
        /// </summary>
        internal class DockPanel : Panel
        {
            readonly DockingManager manager;
            internal readonly List<DockInfo> members = new List<DockInfo>();
            readonly Panel caption;
            readonly Label captionLabel;
            readonly Button closeButton;
            readonly Panel body;
            readonly TabControl tabs;
            Splitter splitter;
            bool updating;

            public DockPanel(DockingManager manager, DockingStyle style, int size)
            {
                this.manager = manager;
                Dock = ToDockStyle(style);
                if (Dock == DockStyle.Left || Dock == DockStyle.Right)
                    Width = size;
                else if (Dock == DockStyle.Bottom)
                    Height = size;

                body = new Panel { Dock = DockStyle.Fill };
                tabs = new TabControl { Dock = DockStyle.Fill, Visible = false };
                tabs.SelectedIndexChanged += Tabs_SelectedIndexChanged;
                body.Controls.Add(tabs);

                caption = new Panel { Dock = DockStyle.Top, Height = manager.CaptionHeight };
                caption.BackColor = manager.MetroColor.IsEmpty ? SystemColors.ActiveCaption : manager.MetroColor;
                captionLabel = new Label
                {
                    Dock = DockStyle.Fill,
                    TextAlign = ContentAlignment.MiddleLeft,
                    ForeColor = Color.White,
                    AutoEllipsis = true
                };
                if (manager.ActiveCaptionFont != null)
                    captionLabel.Font = manager.ActiveCaptionFont;
                captionLabel.DoubleClick += Caption_DoubleClick;
                closeButton = new Button
                {
                    Dock = DockStyle.Right,
                    Width = manager.CaptionHeight,
                    Text = "×",
                    FlatStyle = FlatStyle.Flat,
                    ForeColor = Color.White,
                    TabStop = false,
                    Visible = manager.CloseEnabled
                };
                closeButton.FlatAppearance.BorderSize = 0;
                closeButton.Click += CloseButton_Click;
                caption.Controls.Add(captionLabel);
                caption.Controls.Add(closeButton);
                // Documents docked with Fill show only their tabs, no caption.
                caption.Visible = Dock != DockStyle.Fill;

                Controls.Add(body);
                Controls.Add(caption);
            }

            static DockStyle ToDockStyle(DockingStyle style)
            {
                switch (style)
                {
                    case DockingStyle.Left:
                        return DockStyle.Left;
                    case DockingStyle.Right:
                        return DockStyle.Right;
                    case DockingStyle.Bottom:
                        return DockStyle.Bottom;
                    default:
                        return DockStyle.Fill;
                }
            }

            /// <summary>
            /// Adds the dock to the container with a Splitter on its inner side: along the whole side,
            /// outside the docks already there (the container's own bars stay outside it), or, beside
            /// another dock, just inside that one. Controls that fill the container stay last in the
            /// docking order.
            /// </summary>
            public void Attach(Control container, DockPanel beside)
            {
                container.SuspendLayout();
                container.Controls.Add(this);
                BringToFront();
                if (Dock != DockStyle.Fill)
                {
                    splitter = new Splitter { Dock = Dock };
                    container.Controls.Add(splitter);
                    splitter.BringToFront();

                    // The docking order runs from the back (outermost) to the front.
                    List<Control> order = container.Controls.Cast<Control>().Skip(2).ToList();
                    DockPanel outermost = order.OfType<DockPanel>().LastOrDefault(d => d.splitter != null);
                    int index = beside?.splitter != null ? order.IndexOf(beside.splitter) : outermost == null ? 0 : order.IndexOf(outermost) + 1;
                    order.InsertRange(index, new Control[] { splitter, this });
                    for (int i = 0; i < order.Count; i++)
                        container.Controls.SetChildIndex(order[i], i);

                    foreach (Control fill in container.Controls.Cast<Control>().Where(c => c.Dock == DockStyle.Fill).ToList())
                        fill.BringToFront();
                    Fit();
                }
                container.ResumeLayout(true);
            }

            /// <summary>
            /// Gives a dock that is docked or shown again no more than the room its container has
            /// left beside the bars and docks on the same axis; along the bottom at most half of it,
            /// so the side docks above keep a usable height. It is called before the dock is laid
            /// out, since Mono fails on windows that were laid out with no room. Before the container
            /// is shown its size is not known yet.
            /// </summary>
            public void Fit()
            {
                bool bottom = Dock == DockStyle.Bottom;
                if (Parent == null || !Parent.Visible || Dock == DockStyle.Fill)
                    return;
                int room = bottom ? Parent.DisplayRectangle.Height : Parent.DisplayRectangle.Width;
                foreach (Control other in Parent.Controls)
                    if (other != this && (other.Visible || other == splitter) && (bottom ? other.Dock == DockStyle.Top || other.Dock == DockStyle.Bottom : other.Dock == DockStyle.Left || other.Dock == DockStyle.Right))
                        room -= bottom ? other.Height : other.Width;
                if (bottom)
                    Height = Math.Min(Height, room / 2);
                else if (Width / 2 > room)
                {
                    // Where not even half its width is left, the side docks share the room there is, each by its width.
                    List<Control> sides = Parent.Controls.OfType<DockPanel>().Where(d => (d.Visible || d == this) && (d.Dock == DockStyle.Left || d.Dock == DockStyle.Right)).ToList<Control>();
                    int space = room + sides.Where(d => d != this).Sum(d => d.Width), total = sides.Sum(d => d.Width);
                    sides.ForEach(d => d.Width = d.Width * space / total);
                }
                else
                    Width = Math.Min(Width, room);
            }

            DockInfo ActiveMember
            {
                get
                {
                    List<DockInfo> visible = members.Where(m => m.Visible).ToList();
                    if (visible.Count == 1)
                        return visible[0];

                    return tabs.SelectedTab == null ? null : visible.FirstOrDefault(m => m.Page == tabs.SelectedTab);
                }
            }

            public void Add(DockInfo info)
            {
                members.Add(info);
                info.Group = this;
                UpdateLayout();
                Select(info);
            }

            public void Remove(DockInfo info)
            {
                members.Remove(info);
                info.Group = null;
                // While the dock itself is being disposed (its form closes) nothing is rearranged.
                if (Disposing || IsDisposed)
                    return;

                if (!info.Control.IsDisposed && info.Control.Parent != null)
                    info.Control.Parent.Controls.Remove(info.Control);
                if (info.Page != null)
                {
                    tabs.TabPages.Remove(info.Page);
                    info.Page.Dispose();
                    info.Page = null;
                }

                if (members.Count == 0)
                    Close();
                else
                    UpdateLayout();
            }

            public void Select(DockInfo info)
            {
                if (info.Page != null && tabs.SelectedTab != info.Page)
                    tabs.SelectedTab = info.Page;
            }

            /// <summary>
            /// Shows the visible members: none hides the dock, one fills it, more become tabs.
            /// </summary>
            public void UpdateLayout()
            {
                if (IsDisposed)
                    return;

                updating = true;
                SuspendLayout();
                try
                {
                    List<DockInfo> visible = members.Where(m => m.Visible).ToList();
                    tabs.ImageList = manager.ImageList;

                    // A hidden control leaves its page before the page goes: under Mono a selected last
                    // page that still holds the focus cannot be removed.
                    foreach (DockInfo hidden in members.Where(m => !m.Visible && m.Page != null))
                    {
                        hidden.Page.Controls.Remove(hidden.Control);
                        tabs.TabPages.Remove(hidden.Page);
                        hidden.Page.Dispose();
                        hidden.Page = null;
                    }

                    if (visible.Count == 1)
                    {
                        DockInfo single = visible[0];
                        if (single.Page != null)
                        {
                            tabs.TabPages.Remove(single.Page);
                            single.Page.Controls.Remove(single.Control);
                            single.Page.Dispose();
                            single.Page = null;
                        }
                        tabs.Visible = false;
                        single.Control.Dock = DockStyle.Fill;
                        if (single.Control.Parent != body)
                        {
                            body.Controls.Add(single.Control);
                            Restack(single.Control);
                        }
                        single.Control.BringToFront();
                    }
                    else if (visible.Count > 1)
                    {
                        TabPage selected = tabs.SelectedTab;
                        for (int i = 0; i < visible.Count; i++)
                        {
                            DockInfo member = visible[i];
                            if (member.Page == null)
                            {
                                member.Page = new TabPage();
                                member.Control.Dock = DockStyle.Fill;
                                member.Page.Controls.Add(member.Control);
                            }
                            member.Page.Text = member.Label;
                            member.Page.ImageIndex = member.ImageIndex;
                            int index = tabs.TabPages.IndexOf(member.Page);
                            if (index != i)
                            {
                                if (index >= 0)
                                    tabs.TabPages.Remove(member.Page);
                                tabs.TabPages.Insert(i, member.Page);
                            }
                        }
                        if (selected != null && tabs.TabPages.Contains(selected))
                            tabs.SelectedTab = selected;
                        tabs.Visible = true;
                        tabs.BringToFront();
                    }

                    DockInfo active = ActiveMember;
                    captionLabel.Text = active == null ? "" : active.Label;
                    if (visible.Count > 0 && !Visible)
                        Fit();
                    Visible = visible.Count > 0;
                    if (splitter != null)
                        splitter.Visible = visible.Count > 0;
                }
                finally
                {
                    ResumeLayout(true);
                    updating = false;
                }
            }

            void Tabs_SelectedIndexChanged(object sender, EventArgs e)
            {
                DockInfo active = ActiveMember;
                captionLabel.Text = active == null ? "" : active.Label;
                if (!updating && active != null)
                    manager.OnControlActivated(active.Control);
            }

            void CloseButton_Click(object sender, EventArgs e)
            {
                DockInfo active = ActiveMember;
                if (active != null)
                    manager.SetDockVisibility(active.Control, false);
            }

            void Caption_DoubleClick(object sender, EventArgs e)
            {
                DockInfo active = ActiveMember;
                if (active != null)
                    manager.FloatFromCaption(active, caption.PointToScreen(Point.Empty));
            }

            /// <summary>
            /// Removes the emptied dock and its Splitter from the container.
            /// </summary>
            void Close()
            {
                Control container = Parent;
                if (container != null)
                {
                    container.Controls.Remove(this);
                    if (splitter != null)
                        container.Controls.Remove(splitter);
                }
                splitter?.Dispose();
                Dispose();
            }
        }

        /// <summary>
        /// The tool window of a floating control. Closing it hides the control.
        /// </summary>
        internal class FloatWindow : Form
        {
            readonly DockingManager manager;
            readonly DockInfo info;
            bool closingByManager;

            public FloatWindow(DockingManager manager, DockInfo info)
            {
                this.manager = manager;
                this.info = info;
                Text = info.Label;
                FormBorderStyle = FormBorderStyle.SizableToolWindow;
                StartPosition = FormStartPosition.Manual;
                ShowInTaskbar = false;
            }

            public void CloseByManager()
            {
                closingByManager = true;
                Close();
                Dispose();
            }

            protected override void OnFormClosing(FormClosingEventArgs e)
            {
                if (!closingByManager && e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    manager.SetDockVisibility(info.Control, false);
                }

                base.OnFormClosing(e);
            }

            protected override void OnActivated(EventArgs e)
            {
                base.OnActivated(e);
                manager.OnControlActivated(info.Control);
            }
        }
    }
}
