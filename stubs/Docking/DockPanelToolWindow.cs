/*
 * Stand-in for the outside library Olvio.Windows.Forms.Docking (a docking-window library): a tool
 * window, placed by DockModel from its layout tree. It shows a caption (WindowName, or the current
 * tab's text when IsCaptionCurrentTab) above its shown Pages as tabs. AutoHideSide and
 * PreferredFloatingSize are only stored: the stand-in neither auto-hides nor floats windows.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Olvio.Windows.Forms.Docking
{
    public class DockPanelToolWindow : Control
    {
        private readonly Label caption = new Label();
        private readonly TabControl tabs = new TabControl();
        private readonly DockPanelToolWindowHeader header = new DockPanelToolWindowHeader();
        private readonly DockPanelToolWindowPageCollection pages;
        private string windowName = string.Empty;
        private bool isCaptionCurrentTab = true;
        private AutoHideSide autoHideSide = AutoHideSide.Right;
        private Size preferredFloatingSize;
        internal DockModel Model;

        public DockPanelToolWindow()
        {
            pages = new DockPanelToolWindowPageCollection(this);
            caption.Dock = DockStyle.Top;
            caption.TextAlign = ContentAlignment.MiddleLeft;
            caption.BackColor = SystemColors.ActiveCaption;
            caption.ForeColor = SystemColors.ActiveCaptionText;
            tabs.Dock = DockStyle.Fill;
            tabs.SelectedIndexChanged += new EventHandler(OnSelectedTabChanged);
            Controls.Add(tabs);
            Controls.Add(caption);
        }

        public DockPanelToolWindowHeader Header
        {
            get { return header; }
        }

        public DockPanelToolWindowPageCollection Pages
        {
            get { return pages; }
        }

        public string WindowName
        {
            get { return windowName; }
            set
            {
                windowName = value ?? string.Empty;
                UpdateCaption();
            }
        }

        /// <summary>When true the caption shows the selected page's Text instead of WindowName.</summary>
        public bool IsCaptionCurrentTab
        {
            get { return isCaptionCurrentTab; }
            set
            {
                isCaptionCurrentTab = value;
                UpdateCaption();
            }
        }

        public AutoHideSide AutoHideSide
        {
            get { return autoHideSide; }
            set { autoHideSide = value; }
        }

        public Size PreferredFloatingSize
        {
            get { return preferredFloatingSize; }
            set { preferredFloatingSize = value; }
        }

        internal DockPanelToolWindowPage SelectedPage
        {
            get
            {
                foreach (DockPanelToolWindowPage page in pages)
                    if (page.Tab == tabs.SelectedTab)
                        return page;
                return null;
            }
            set
            {
                if (value != null && value.Visible && tabs.TabPages.Contains(value.Tab))
                    tabs.SelectedTab = value.Tab;
            }
        }

        internal bool HasShownPage
        {
            get
            {
                foreach (DockPanelToolWindowPage page in pages)
                    if (page.Visible)
                        return true;
                return false;
            }
        }

        /// <summary>Rebuilds the tab strip from the shown pages, keeping the selected one.</summary>
        internal void RefreshTabs()
        {
            DockPanelToolWindowPage selected = SelectedPage;
            tabs.SuspendLayout();
            tabs.TabPages.Clear();
            foreach (DockPanelToolWindowPage page in pages)
                if (page.Visible)
                    tabs.TabPages.Add(page.Tab);
            if (pages.Count > 0 && pages[0].Selector.Font != null)
                tabs.Font = pages[0].Selector.Font;
            tabs.ResumeLayout();
            SelectedPage = selected;
            caption.Padding = new Padding(header.CaptionPadding.Left, header.CaptionPadding.Top,
                header.CaptionPadding.Right, header.CaptionPadding.Bottom);
            caption.Height = caption.Font.Height + 4 + header.CaptionPadding.Top + header.CaptionPadding.Bottom;
            UpdateCaption();
        }

        internal void OnPageVisibleChanged(DockPanelToolWindowPage page)
        {
            RefreshTabs();
            if (page.Visible)
                SelectedPage = page;
            if (Model != null)
                Model.Relayout();
        }

        private void OnSelectedTabChanged(object sender, EventArgs e)
        {
            UpdateCaption();
        }

        private void UpdateCaption()
        {
            DockPanelToolWindowPage selected = SelectedPage;
            caption.Text = isCaptionCurrentTab && selected != null ? selected.Text : windowName;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                foreach (DockPanelToolWindowPage page in pages)
                    page.Dispose();
            base.Dispose(disposing);
        }
    }

    public class DockPanelToolWindowHeader
    {
        private DockPaddingEdges captionPadding;

        /// <summary>Space around the caption text.</summary>
        public DockPaddingEdges CaptionPadding
        {
            get { return captionPadding; }
            set { captionPadding = value; }
        }
    }

    /// <summary>The pages of one tool window, in tab order.</summary>
    public class DockPanelToolWindowPageCollection : Collection<DockPanelToolWindowPage>
    {
        private readonly DockPanelToolWindow owner;

        internal DockPanelToolWindowPageCollection(DockPanelToolWindow owner)
        {
            this.owner = owner;
        }

        public void AddRange(DockPanelToolWindowPage[] pages)
        {
            foreach (DockPanelToolWindowPage page in pages)
                Add(page);
        }

        protected override void InsertItem(int index, DockPanelToolWindowPage item)
        {
            base.InsertItem(index, item);
            item.Window = owner;
            owner.RefreshTabs();
        }

        protected override void SetItem(int index, DockPanelToolWindowPage item)
        {
            this[index].Window = null;
            base.SetItem(index, item);
            item.Window = owner;
            owner.RefreshTabs();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Window = null;
            base.RemoveItem(index);
            owner.RefreshTabs();
        }

        protected override void ClearItems()
        {
            foreach (DockPanelToolWindowPage page in this)
                page.Window = null;
            base.ClearItems();
            owner.RefreshTabs();
        }
    }
}
