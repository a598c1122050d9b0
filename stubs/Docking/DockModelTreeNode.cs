/*
 * Stand-in for the outside library Olvio.Windows.Forms.Docking (a docking-window library): a node of
 * the layout tree DockModel lays out. A node either holds a tool window, or splits its room among its
 * children; a node made with the bool constructor is an empty slot that shows nothing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Olvio.Windows.Forms.Docking
{
    public class DockModelTreeNode
    {
        internal readonly DockPanelToolWindow Window;
        internal readonly DockModelTreeNode[] Children;
        internal readonly DockContainerSplit Split;
        internal Size Size;
        // the control that shows this node in the current layout
        internal Control Host;

        public DockModelTreeNode(bool isEmpty)
        {
            Children = new DockModelTreeNode[0];
        }

        public DockModelTreeNode(DockModelTreeNode[] children, DockContainerSplit split, Size size)
            : this(null, children, split, size)
        {
        }

        public DockModelTreeNode(DockPanelToolWindow window, DockModelTreeNode[] children, DockContainerSplit split, Size size)
        {
            Window = window;
            Children = children ?? new DockModelTreeNode[0];
            Split = split;
            Size = size;
        }

        /// <summary>A node shows when its window has a shown page, or when one of its children shows.</summary>
        internal bool IsShown
        {
            get
            {
                if (Window != null)
                    return Window.HasShownPage;
                foreach (DockModelTreeNode child in Children)
                    if (child.IsShown)
                        return true;
                return false;
            }
        }
    }
}
