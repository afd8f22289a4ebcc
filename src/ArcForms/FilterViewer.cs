/*
 * Lists the name and text of each filter from one of three configured filter lists, chosen by
 * FilterType, with a Close button. FilterPicker builds on that list and adds an Ok button. On Ok,
 * the DxFilter stored in the selected row's Tag fills FilterName and Filter, and the dialog result
 * is set to OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ArcClientEngine.ArcCfg.Filters;
using ArcClientEngine.ArcObjs;

namespace ArcClientUi.ArcForms
{
    public enum FilterType
    {
        Dx,
        Ann,
        Wx
    }

    public class FilterViewer : Form
    {
        public FilterViewer(ArcClientObjMgr objMgr, FilterType filterType)
        {
            this.InitializeComponent();
            this.Text = filterType + " Filters";
            // Any value other than Dx and Ann takes the Wx list.
            FilterCfg filters = filterType == FilterType.Dx ? objMgr.Cfg.Filters.Dx
                : filterType == FilterType.Ann ? objMgr.Cfg.Filters.Ann : objMgr.Cfg.Filters.Wx;
            foreach (DxFilter filter in filters.List)
            {
                ListViewItem item = new ListViewItem(new string[] { filter.Name, filter.Filter });
                item.Tag = filter;
                this.listFilters.Items.Add(item);
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.listFilters = new ListView();
            this.columnName = new ColumnHeader();
            this.columnFilter = new ColumnHeader();
            this.btnClose = new Button();
            this.SuspendLayout();

            this.listFilters.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listFilters.Columns.AddRange(new ColumnHeader[] { this.columnName, this.columnFilter });
            this.listFilters.FullRowSelect = true;
            this.listFilters.HideSelection = false;
            this.listFilters.Location = new Point(12, 12);
            this.listFilters.MultiSelect = false;
            this.listFilters.Name = "listFilters";
            this.listFilters.Size = new Size(460, 200);
            this.listFilters.TabIndex = 0;
            this.listFilters.View = View.Details;

            this.columnName.Text = "Name";
            this.columnName.Width = 120;

            this.columnFilter.Text = "Filter";
            this.columnFilter.Width = 330;

            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new Point(397, 222);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.CloseButton_Click);

            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 257);
            this.Controls.Add(this.listFilters);
            this.Controls.Add(this.btnClose);
            this.Name = "FilterViewer";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        protected ListView listFilters;
        private ColumnHeader columnName;
        private ColumnHeader columnFilter;
        private Button btnClose;
    }

    public class FilterPicker : FilterViewer
    {
        public FilterPicker(ArcClientObjMgr objMgr, FilterType filterType) : base(objMgr, filterType)
        {
            // This runs after the base constructor has filled the list. Being private, it adds the
            // Ok button alongside the base controls rather than replacing them.
            this.InitializeComponent();
        }

        public string FilterName { get; private set; }

        public string Filter { get; private set; }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // With no row selected, Ok does nothing and the dialog stays open.
            if (this.listFilters.SelectedItems.Count == 0)
            {
                return;
            }
            DxFilter filter = (DxFilter)this.listFilters.SelectedItems[0].Tag;
            this.FilterName = filter.Name;
            this.Filter = filter.Filter;
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.btnOk = new Button();
            this.SuspendLayout();

            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(316, 222);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.OkButton_Click);

            this.Controls.Add(this.btnOk);
            this.AcceptButton = this.btnOk;
            this.Name = "FilterPicker";
            this.ResumeLayout(false);
        }

        private Button btnOk;
    }
}
