/*
 * Stand-in for the outside library Olvio.Windows.Forms.Docking (a docking-window library): the
 * control that hosts the tool windows. At EndInit it lays them out from RootNode: a Vertical node
 * stacks its shown children top to bottom (a Horizontal one side by side), each sized from its node
 * with a splitter between them, the last one taking the rest. A tool window with no shown page is
 * left out. SaveLayout/LoadLayout write and read the node sizes, the shown pages and the selected
 * page of each window as an XML file. ThemeTemplate is only stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace Olvio.Windows.Forms.Docking
{
    public class DockModel : Control, ISupportInitialize
    {
        private DockModelTreeNode rootNode;
        private ThemeTemplate themeTemplate;
        private bool initializing;
        // panels and splitters made by the current layout, disposed when it is rebuilt
        private readonly List<Control> hostPanels = new List<Control>();

        public DockModel()
        {
            Dock = DockStyle.Fill;
        }

        public ThemeTemplate ThemeTemplate
        {
            get { return themeTemplate; }
            set { themeTemplate = value; }
        }

        public DockModelTreeNode RootNode
        {
            get { return rootNode; }
            set
            {
                rootNode = value;
                if (!initializing)
                    Relayout();
            }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            foreach (DockModelTreeNode node in PreOrder())
                if (node.Window != null)
                {
                    node.Window.Model = this;
                    node.Window.RefreshTabs();
                }
            Relayout();
        }

        /// <summary>Writes the current layout (node sizes, shown pages, selected pages) to an XML file.</summary>
        public void SaveLayout(string path)
        {
            StoreSizes();
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("dockLayout");
            doc.AppendChild(root);
            foreach (DockModelTreeNode node in PreOrder())
            {
                XmlElement element = doc.CreateElement("node");
                element.SetAttribute("width", node.Size.Width.ToString(CultureInfo.InvariantCulture));
                element.SetAttribute("height", node.Size.Height.ToString(CultureInfo.InvariantCulture));
                if (node.Window != null)
                {
                    element.SetAttribute("selected", node.Window.Pages.IndexOf(node.Window.SelectedPage).ToString(CultureInfo.InvariantCulture));
                    foreach (DockPanelToolWindowPage page in node.Window.Pages)
                    {
                        XmlElement pageElement = doc.CreateElement("page");
                        pageElement.SetAttribute("shown", page.Visible ? "true" : "false");
                        element.AppendChild(pageElement);
                    }
                }
                root.AppendChild(element);
            }
            doc.Save(path);
        }

        /// <summary>
        /// Reads a layout written by SaveLayout and applies it. Nodes are matched in tree order and
        /// pages by their place in Pages. A file that does not read leaves the layout unchanged.
        /// </summary>
        public void LoadLayout(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNodeList elements = doc.DocumentElement.SelectNodes("node");
            List<DockModelTreeNode> nodes = PreOrder();
            // read everything first, so that a bad value changes nothing
            Size[] sizes = new Size[Math.Min(nodes.Count, elements.Count)];
            int[] selected = new int[sizes.Length];
            List<bool[]> shown = new List<bool[]>();
            for (int i = 0; i < sizes.Length; i++)
            {
                XmlElement element = (XmlElement)elements[i];
                sizes[i] = new Size(int.Parse(element.GetAttribute("width"), CultureInfo.InvariantCulture),
                    int.Parse(element.GetAttribute("height"), CultureInfo.InvariantCulture));
                XmlNodeList pageElements = element.SelectNodes("page");
                bool[] flags = new bool[pageElements.Count];
                for (int j = 0; j < flags.Length; j++)
                    flags[j] = bool.Parse(((XmlElement)pageElements[j]).GetAttribute("shown"));
                shown.Add(flags);
                selected[i] = element.HasAttribute("selected")
                    ? int.Parse(element.GetAttribute("selected"), CultureInfo.InvariantCulture) : -1;
            }
            for (int i = 0; i < sizes.Length; i++)
            {
                DockModelTreeNode node = nodes[i];
                node.Size = sizes[i];
                node.Host = null;
                if (node.Window == null)
                    continue;
                DockPanelToolWindowPageCollection pages = node.Window.Pages;
                for (int j = 0; j < pages.Count && j < shown[i].Length; j++)
                    pages[j].SetVisibleCore(shown[i][j]);
                node.Window.RefreshTabs();
                if (selected[i] >= 0 && selected[i] < pages.Count)
                    node.Window.SelectedPage = pages[selected[i]];
            }
            Relayout();
        }

        /// <summary>Rebuilds the controls from RootNode, keeping the sizes the user dragged to.</summary>
        internal void Relayout()
        {
            if (rootNode == null || initializing)
                return;
            StoreSizes();
            SuspendLayout();
            Controls.Clear();
            foreach (Control panel in hostPanels)
            {
                panel.Controls.Clear();
                panel.Dispose();
            }
            hostPanels.Clear();
            foreach (DockModelTreeNode node in PreOrder())
                node.Host = null;
            if (rootNode.Window != null)
            {
                if (rootNode.IsShown)
                {
                    Control host = HostOf(rootNode);
                    host.Dock = DockStyle.Fill;
                    Controls.Add(host);
                }
            }
            else
            {
                PlaceChildren(rootNode, this);
            }
            ResumeLayout(true);
        }

        // Docks the shown children of a split node into host: all but the last at their node size,
        // each followed by a splitter; the last fills the rest.
        private void PlaceChildren(DockModelTreeNode node, Control host)
        {
            bool vertical = node.Split == DockContainerSplit.Vertical;
            DockStyle side = vertical ? DockStyle.Top : DockStyle.Left;
            List<DockModelTreeNode> shown = new List<DockModelTreeNode>();
            foreach (DockModelTreeNode child in node.Children)
                if (child.IsShown)
                    shown.Add(child);
            List<Control> ordered = new List<Control>();
            for (int i = 0; i < shown.Count; i++)
            {
                Control control = HostOf(shown[i]);
                if (i == shown.Count - 1)
                {
                    control.Dock = DockStyle.Fill;
                    ordered.Add(control);
                    break;
                }
                control.Dock = side;
                if (vertical)
                    control.Height = shown[i].Size.Height;
                else
                    control.Width = shown[i].Size.Width;
                ordered.Add(control);
                Splitter splitter = new Splitter();
                hostPanels.Add(splitter);
                splitter.Dock = side;
                int minimum = vertical ? control.MinimumSize.Height : control.MinimumSize.Width;
                if (minimum > 0)
                    splitter.MinSize = minimum;
                ordered.Add(splitter);
            }
            // WinForms docks the last-added control first, so add from the far end
            for (int i = ordered.Count - 1; i >= 0; i--)
                host.Controls.Add(ordered[i]);
        }

        // Each node is shown in a new panel: a split node's panel holds its children, a window
        // node's panel holds the window filling it. (Re-docking the same control from Fill to Top
        // keeps its filled height under Mono, so the windows themselves stay Dock = Fill.)
        private Control HostOf(DockModelTreeNode node)
        {
            Panel panel = new Panel();
            hostPanels.Add(panel);
            if (node.Window == null)
            {
                PlaceChildren(node, panel);
            }
            else
            {
                node.Window.Dock = DockStyle.Fill;
                panel.MinimumSize = node.Window.MinimumSize;
                panel.Controls.Add(node.Window);
            }
            node.Host = panel;
            return panel;
        }

        // Keeps the size of every node that the user can resize (those not filling the rest).
        private void StoreSizes()
        {
            foreach (DockModelTreeNode node in PreOrder())
                if (node.Host != null && node.Host.Parent != null && node.Host.Dock != DockStyle.Fill)
                    node.Size = node.Host.Size;
        }

        private List<DockModelTreeNode> PreOrder()
        {
            List<DockModelTreeNode> list = new List<DockModelTreeNode>();
            if (rootNode != null)
                AddPreOrder(rootNode, list);
            return list;
        }

        private static void AddPreOrder(DockModelTreeNode node, List<DockModelTreeNode> list)
        {
            list.Add(node);
            foreach (DockModelTreeNode child in node.Children)
                AddPreOrder(child, list);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // windows left out of the layout are in no panel
                foreach (DockModelTreeNode node in PreOrder())
                    if (node.Window != null)
                        node.Window.Dispose();
                foreach (Control panel in hostPanels)
                    panel.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
