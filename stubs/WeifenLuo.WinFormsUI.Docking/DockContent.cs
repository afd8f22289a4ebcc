// Stand-in for DockPanelSuite (WeifenLuo.WinFormsUI.Docking): a form that can be shown as a tab of a DockPanel.
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public interface IDockContent
    {
        DockContentHandler DockHandler { get; }
    }

    public class DockContentHandler
    {
        public DockContentHandler(DockContent content)
        {
            Content = content;
        }

        public DockContent Content { get; }
        public string TabText => Content.TabText;
    }

    public class DockContent : Form, IDockContent
    {
        private string tabText;

        public DockContent()
        {
            DockHandler = new DockContentHandler(this);
        }

        public DockContentHandler DockHandler { get; }

        public string TabText
        {
            get => tabText ?? Text;
            set
            {
                tabText = value;
                if (Parent is TabPage page)
                    page.Text = TabText;
            }
        }

        /// <summary>
        /// In this stub, Show only adds the form to the panel as a tab, whereas the library places
        /// it by its dock state.
        /// </summary>
        public void Show(DockPanel dockPanel)
        {
            dockPanel.Add(this);
        }
    }
}
