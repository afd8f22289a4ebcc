/*
 * Gives each spot table its own docked grid window. A subclass only names the table, and the base
 * class binds a DataView over it with the window's filter. Rows added to the table later then show
 * up with no further calls. The DX window also keeps its column widths in a text file between
 * sessions.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcObjs;
using ArcInterfaces.Filters;
using ArcShared.ArcUtils;
using WeifenLuo.WinFormsUI.Docking;

namespace ArcClientEngine.ArcForms
{
    // A docked window showing a cache in a grid, through its filter; new rows appear as housekeeping adds them.
    public abstract class SpotWindow : DockContent
    {
        private ArcClientObjMgr arcClientObjMgr;

        protected SpotWindow(string tabText)
        {
            InitializeComponent();
            TabText = tabText;
        }

        /// <summary>
        /// Both must be set before ArcClientObjMgr is assigned or Init is called, since those read
        /// them once to build the view.
        /// </summary>
        public string FilterName { get; set; }
        public string Filter { get; set; }

        public ArcClientObjMgr ArcClientObjMgr
        {
            get { return arcClientObjMgr; }
            set
            {
                arcClientObjMgr = value;
                // Assigning the manager rebinds the grid at once.
                Init(value);
            }
        }

        protected abstract SpotCache Cache(ArcClientObjMgr objMgr);

        public void Init(ArcClientObjMgr objMgr)
        {
            arcClientObjMgr = objMgr;
            // The caption is the tab text alone, or the tab text with the filter name after a
            // dash, e.g. "DX - All".
            Text = string.IsNullOrEmpty(FilterName) ? TabText : TabText + " - " + FilterName;
            // The filter goes through FormatSqlFilter first, and an expression the DataView cannot
            // parse throws here. The empty sort keeps table order, oldest row first.
            grid.DataSource = new DataView(Cache(objMgr).Table, UtilsSql.FormatSqlFilter(Filter, SqlFilterType.Full), string.Empty, DataViewRowState.CurrentRows);
        }

        public void AutoScrollGrid()
        {
            // Making a cell of the last row current scrolls that row into view; an empty grid is
            // left alone.
            if (grid.RowCount > 0)
                grid.CurrentCell = grid.Rows[grid.RowCount - 1].Cells[0];
        }

        private void InitializeComponent()
        {
            grid = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
            SuspendLayout();
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.Dock = DockStyle.Fill;
            grid.Name = "grid";
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.TabIndex = 0;
            ClientSize = new System.Drawing.Size(600, 300);
            Controls.Add(grid);
            ((System.ComponentModel.ISupportInitialize)grid).EndInit();
            ResumeLayout(false);
        }

        protected DataGridView grid;
    }

    public class DxWindow : SpotWindow
    {
        private static string GridStatePath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DxGridState.txt");

        public DxWindow() : base("DX")
        {
        }

        protected override SpotCache Cache(ArcClientObjMgr objMgr) => objMgr.Caches.Dx;

        // The grid's columns are made anew when the window is docked: their kept widths are read back then.
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!File.Exists(GridStatePath))
                return;
            string[] widths = File.ReadAllText(GridStatePath).Split(',');
            // Extra saved widths and extra columns are ignored. A width that is not an integer
            // throws.
            for (int i = 0; i < widths.Length && i < grid.Columns.Count; i++)
                grid.Columns[i].Width = int.Parse(widths[i]);
        }

        // Keeps the column widths for the next DX window.
        public void SaveGridState()
        {
            File.WriteAllText(GridStatePath, string.Join(",", grid.Columns.Cast<DataGridViewColumn>().Select(column => column.Width)));
        }
    }

    public class AnnWindow : SpotWindow
    {
        public AnnWindow() : base("Announcements")
        {
        }

        protected override SpotCache Cache(ArcClientObjMgr objMgr) => objMgr.Caches.Ann;
    }

    public class WxWindow : SpotWindow
    {
        public WxWindow() : base("WX")
        {
        }

        protected override SpotCache Cache(ArcClientObjMgr objMgr) => objMgr.Caches.Wx;
    }

    public class WwvWindow : SpotWindow
    {
        public WwvWindow() : base("WWV")
        {
        }

        protected override SpotCache Cache(ArcClientObjMgr objMgr) => objMgr.Caches.Wwv;
    }
}
