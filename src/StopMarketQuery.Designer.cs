namespace O.Menu.Manage.StopMarketManagement
{
    partial class StopMarketQuery
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.oGridControl1 = new O.BizControl.GridControls.OGridControl();
            this.oGridView1 = new O.BizControl.GridControls.OGridView();
            this.oGridControl1.BeginInit();
            this.oGridView1.BeginInit();
            this.SuspendLayout();
            // 
            // oGridControl1
            // 
            this.oGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oGridControl1.Location = new System.Drawing.Point(0, 0);
            this.oGridControl1.MainView = this.oGridView1;
            this.oGridControl1.Name = "oGridControl1";
            this.oGridControl1.Size = new System.Drawing.Size(1078, 473);
            this.oGridControl1.TabIndex = 0;
            this.oGridControl1.UseDisabledStatePainter = false;
            this.oGridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.oGridView1});
            // 
            // oGridView1
            // 
            this.oGridView1.GridControl = this.oGridControl1;
            this.oGridView1.IsCustomSort = false;
            this.oGridView1.Name = "oGridView1";
            this.oGridView1.OFindControlView = null;
            this.oGridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.oGridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.oGridView1.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.oGridView1.RefreshDataAction = null;
            // 
            // StopMarketQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.oGridControl1);
            this.Name = "StopMarketQuery";
            this.Size = new System.Drawing.Size(1078, 473);
            this.oGridControl1.EndInit();
            this.oGridView1.EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private O.BizControl.GridControls.OGridControl oGridControl1;
        private O.BizControl.GridControls.OGridView oGridView1;
    }
}
