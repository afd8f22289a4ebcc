// Stand-in for DockPanelSuite (WeifenLuo.WinFormsUI.Docking): every shown content becomes a tab.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public enum DocumentStyle { DockingWindow }

    public class DockPanel : Control
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly List<IDockContent> documents = new List<IDockContent>();

        public DockPanel()
        {
            Controls.Add(tabs);
        }

        public IEnumerable<IDockContent> Documents => documents.ToArray();
        /// <summary>
        /// These properties are only stored here and change nothing on screen, whereas the library
        /// uses them to lay out and draw the panel.
        /// </summary>
        public IDockContent ActiveAutoHideContent { get; set; }
        public Color DockBackColor { get; set; }
        public double DockBottomPortion { get; set; }
        public double DockLeftPortion { get; set; }
        public double DockRightPortion { get; set; }
        public double DockTopPortion { get; set; }
        public DocumentStyle DocumentStyle { get; set; }
        public DockPanelSkin Skin { get; set; }

        internal void Add(DockContent content)
        {
            if (documents.Contains(content))
            {
                tabs.SelectedTab = (TabPage)content.Parent;
                return;
            }
            content.TopLevel = false;
            content.FormBorderStyle = FormBorderStyle.None;
            content.Dock = DockStyle.Fill;
            var page = new TabPage(content.TabText);
            page.Controls.Add(content);
            documents.Add(content);
            tabs.TabPages.Add(page);
            tabs.SelectedTab = page;
            content.FormClosed += (sender, e) =>
            {
                documents.Remove(content);
                tabs.TabPages.Remove(page);
                page.Dispose();
            };
            content.Show();
        }
    }
}
