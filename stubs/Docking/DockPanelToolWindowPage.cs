/*
 * Stand-in for the outside library Olvio.Windows.Forms.Docking (a docking-window library): one page
 * of a tool window, shown as a tab whose caption is Text and whose area is filled by Body. Visible
 * hides the page's tab and shows it again.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Olvio.Windows.Forms.Docking
{
    public class DockPanelToolWindowPage : Component, ISupportInitialize
    {
        internal readonly TabPage Tab = new TabPage();
        internal DockPanelToolWindow Window;
        private readonly DockPanelToolWindowPageSelector selector = new DockPanelToolWindowPageSelector();
        private DockPanelToolWindowBody body;
        private bool visible = true;

        /// <summary>The tab caption.</summary>
        public string Text
        {
            get { return Tab.Text; }
            set { Tab.Text = value; }
        }

        /// <summary>The control that fills the page.</summary>
        public DockPanelToolWindowBody Body
        {
            get { return body; }
            set
            {
                Tab.Controls.Clear();
                body = value;
                if (body != null)
                {
                    body.Dock = DockStyle.Fill;
                    Tab.Controls.Add(body);
                }
            }
        }

        /// <summary>The tab's fonts.</summary>
        public DockPanelToolWindowPageSelector Selector
        {
            get { return selector; }
        }

        /// <summary>
        /// Whether the page's tab is shown. Hiding the last shown page of a tool window hides the
        /// window; showing a page puts its tab back in its place and selects it.
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                    return;
                visible = value;
                if (Window != null)
                    Window.OnPageVisibleChanged(this);
            }
        }

        internal void SetVisibleCore(bool value)
        {
            visible = value;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Tab.Dispose();
            base.Dispose(disposing);
        }
    }

    public class DockPanelToolWindowPageSelector
    {
        private Font font;
        private Font selectedFont;

        /// <summary>The font of the page's tab; the tool window uses its first page's Font for its tabs.</summary>
        public Font Font
        {
            get { return font; }
            set { font = value; }
        }

        /// <summary>Stored only: the stand-in draws every tab with Font.</summary>
        public Font SelectedFont
        {
            get { return selectedFont; }
            set { selectedFont = value; }
        }
    }
}
