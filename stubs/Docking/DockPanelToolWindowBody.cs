/*
 * Stand-in for the outside library Olvio.Windows.Forms.Docking (a docking-window library): the
 * container control a tool-window page shows. The page docks it to fill the page area.
 */
using System.Windows.Forms;

namespace Olvio.Windows.Forms.Docking
{
    public class DockPanelToolWindowBody : Panel
    {
    }
}
