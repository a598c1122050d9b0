/*
 * Stand-in for the outside library Olvio.Windows.Forms.Docking (a docking-window library), which no
 * registry serves here: its small value types. ThemeTemplate and AutoHideSide are only stored (the
 * stand-in draws one plain theme and does not auto-hide); DockContainerSplit says how a tree node
 * lays out its children; DockPaddingEdges is the padding of a tool window's caption.
 */
namespace Olvio.Windows.Forms.Docking
{
    public enum ThemeTemplate
    {
        MSOffice2003
    }

    public enum AutoHideSide
    {
        Left,
        Top,
        Right,
        Bottom
    }

    /// <summary>Vertical stacks a node's children top to bottom, Horizontal side by side.</summary>
    public enum DockContainerSplit
    {
        Horizontal,
        Vertical
    }

    public struct DockPaddingEdges
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public DockPaddingEdges(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }
    }
}
