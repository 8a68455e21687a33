/*
 * Shows the halt-available report in a grid and acts as the view of a QueryPresent. On load,
 * outside design mode, it builds the presenter with itself as the view, binds an empty list, then
 * calls AsyncSelect. Rows come back through SelectCall and errors through FailHandle or ShowError.
 */
using System;
using System.Collections.Generic;
using HSUCF.Controls;
using O.BizControl.BaseControl;

namespace O.Menu.Manage.StopMarketManagement
{
    /// <summary>
    /// 停市可用报表查询控件
    /// </summary>
    public partial class StopMarketQuery : OUserControl, IQueryPanelPresent
    {
        // 界面规则
        private IQueryPresent _present;

        public StopMarketQuery()
        {
            InitializeComponent();
        }
        #region 重写 OnLoad 事件
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skipped in design mode, so the designer never builds the presenter or runs the
            // query.
            if (!FormHelper.IsDesignMode())
            {
                this._present = new QueryPresent(this);

                // 清空列表
                this.oGridControl1.DataSource = new List<QueryViewModel>();

                // 查询数据
                this._present.AsyncSelect();
            }
        }
        #endregion

        #region IQueryPanelPresent 成员
        public void FailHandle(Exception ex)
        {
            // Checked before InvokeRequired because a disposed control cannot take a BeginInvoke.
            // A call from another thread then re-posts itself to the UI thread and returns.
            if (this.IsDisposed)
            {
                return;
            }

            if (base.InvokeRequired)
            {
                this.BeginInvoke(new Action<Exception>(this.FailHandle), new object[] { ex });
                return;
            }

            OMsgBoxUtility.ShowException(this.FindForm(), ex, true);
        }

        /// <summary>
        /// Binds the rows with no InvokeRequired check, so it must be called on the UI thread.
        /// </summary>
        public void SelectCall(List<QueryViewModel> result)
        {
            this.oGridControl1.DataSource = result;
        }

        public void ShowError(string errorInfo)
        {
            if (this.IsDisposed)
            {
                return;
            }

            if (base.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(this.ShowError), new object[] { errorInfo });
                return;
            }

            OMsgBoxUtility.ShowError(this.FindForm(), errorInfo, true);
        }
        #endregion
    }
}
