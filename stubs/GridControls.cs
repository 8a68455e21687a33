// Stand-in for the host framework's grid (O.BizControl.GridControls), which is not to be had here: a
// DataGridView that shows the rows of DataSource, one column per public property, the header from
// DisplayName, hidden when Browsable(false), and sized by ColumnWidth.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using O.Common.Public;

namespace O.BizControl.GridControls
{
    public class OGridControl : DataGridView
    {
        public OGridControl()
        {
            this.ReadOnly = true;
            this.ViewCollection = new List<BaseView>();
        }

        public BaseView MainView { get; set; }
        public List<BaseView> ViewCollection { get; private set; }
        public bool UseDisabledStatePainter { get; set; }

        public void BeginInit()
        {
            ((ISupportInitialize)this).BeginInit();
        }

        public void EndInit()
        {
            ((ISupportInitialize)this).EndInit();
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            PropertyInfo property = ListBindingHelper.GetListItemType(this.DataSource).GetProperty(e.Column.DataPropertyName);
            ColumnWidthAttribute width = property == null ? null
                : (ColumnWidthAttribute)Attribute.GetCustomAttribute(property, typeof(ColumnWidthAttribute));
            if (width == null)
            {
                return;
            }
            e.Column.Width = width.Width;
            if (width.MinWidth > 0)
            {
                e.Column.MinimumWidth = width.MinWidth;
            }
            e.Column.Resizable = width.Resizable ? DataGridViewTriState.True : DataGridViewTriState.False;
        }
    }

    public class OGridView : BaseView
    {
        public OGridView()
        {
            this.OptionsView = new OGridOptionsView();
        }

        public OGridControl GridControl { get; set; }
        public bool IsCustomSort { get; set; }
        public object OFindControlView { get; set; }
        public OGridOptionsView OptionsView { get; private set; }
        public Action RefreshDataAction { get; set; }
    }

    public class OGridOptionsView
    {
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
    }
}
