using O.BizControl.GridControls;
namespace O.Menu.Manage.StopMarketManagement
{
    partial class StopMarketDeal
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
            this.oPanel1 = new O.BizControl.BaseControl.OPanel();
            this.oLabelSHStatus = new O.BizControl.BaseControl.OLabel();
            this.oLabelSZStatus = new O.BizControl.BaseControl.OLabel();
            this.oFlatButtonH28Message = new O.BizControl.BaseControl.OFlatButtonH28();
            this.oFlatButtonH28Refresh = new O.BizControl.BaseControl.OFlatButtonH28();
            this.oFlatButtonH28Trade = new O.BizControl.BaseControl.OFlatButtonH28();
            this.oFlatButtonH28Cancel = new O.BizControl.BaseControl.OFlatButtonH28();
            this.oFlatButtonH28Deal = new O.BizControl.BaseControl.OFlatButtonH28();
            this.oCheckBoxSH = new O.BizControl.BaseControl.OCheckBox();
            this.oCheckBoxSZ = new O.BizControl.BaseControl.OCheckBox();
            this.oGridControl1 = new O.BizControl.GridControls.OGridControl();
            this.oGridView1 = new O.BizControl.GridControls.OGridView();
            this.oPanel1.SuspendLayout();
            this.oGridControl1.BeginInit();
            this.oGridView1.BeginInit();
            this.SuspendLayout();
            // 
            // oPanel1
            // 
            this.oPanel1.BorderColorStyle = O.BizControl.BaseControl.PnlBorderColorEnum.Default;
            this.oPanel1.Controls.Add(this.oLabelSHStatus);
            this.oPanel1.Controls.Add(this.oLabelSZStatus);
            this.oPanel1.Controls.Add(this.oFlatButtonH28Message);
            this.oPanel1.Controls.Add(this.oFlatButtonH28Refresh);
            this.oPanel1.Controls.Add(this.oFlatButtonH28Trade);
            this.oPanel1.Controls.Add(this.oFlatButtonH28Cancel);
            this.oPanel1.Controls.Add(this.oFlatButtonH28Deal);
            this.oPanel1.Controls.Add(this.oCheckBoxSH);
            this.oPanel1.Controls.Add(this.oCheckBoxSZ);
            this.oPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.oPanel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.oPanel1.Location = new System.Drawing.Point(0, 0);
            this.oPanel1.Name = "oPanel1";
            this.oPanel1.Size = new System.Drawing.Size(1078, 53);
            this.oPanel1.TabIndex = 0;
            // 
            // oLabelSHStatus
            // 
            this.oLabelSHStatus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.oLabelSHStatus.Location = new System.Drawing.Point(248, 19);
            this.oLabelSHStatus.Name = "oLabelSHStatus";
            this.oLabelSHStatus.Size = new System.Drawing.Size(90, 19);
            this.oLabelSHStatus.TabIndex = 7;
            this.oLabelSHStatus.Text = "oLabelSHStatus";
            this.oLabelSHStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oLabelSZStatus
            // 
            this.oLabelSZStatus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.oLabelSZStatus.Location = new System.Drawing.Point(84, 19);
            this.oLabelSZStatus.Name = "oLabelSZStatus";
            this.oLabelSZStatus.Size = new System.Drawing.Size(90, 19);
            this.oLabelSZStatus.TabIndex = 6;
            this.oLabelSZStatus.Text = "oLabelSZStatus";
            this.oLabelSZStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oFlatButtonH28Message
            // 
            this.oFlatButtonH28Message.EButtonType = O.BizControl.BaseControl.EButtonTypeH28.Common;
            this.oFlatButtonH28Message.Location = new System.Drawing.Point(686, 14);
            this.oFlatButtonH28Message.Name = "oFlatButtonH28Message";
            this.oFlatButtonH28Message.Size = new System.Drawing.Size(76, 28);
            this.oFlatButtonH28Message.TabIndex = 5;
            this.oFlatButtonH28Message.Text = "推送消息";
            this.oFlatButtonH28Message.Click += new System.EventHandler(this.oFlatButtonH28Message_Click);
            // 
            // oFlatButtonH28Refresh
            // 
            this.oFlatButtonH28Refresh.EButtonType = O.BizControl.BaseControl.EButtonTypeH28.Common;
            this.oFlatButtonH28Refresh.Location = new System.Drawing.Point(784, 14);
            this.oFlatButtonH28Refresh.Name = "oFlatButtonH28Refresh";
            this.oFlatButtonH28Refresh.Size = new System.Drawing.Size(76, 28);
            this.oFlatButtonH28Refresh.TabIndex = 8;
            this.oFlatButtonH28Refresh.Text = "刷新";
            this.oFlatButtonH28Refresh.Click += new System.EventHandler(this.oFlatButtonH28Refresh_Click);
            // 
            // oFlatButtonH28Trade
            // 
            this.oFlatButtonH28Trade.EButtonType = O.BizControl.BaseControl.EButtonTypeH28.Common;
            this.oFlatButtonH28Trade.Location = new System.Drawing.Point(588, 14);
            this.oFlatButtonH28Trade.Name = "oFlatButtonH28Trade";
            this.oFlatButtonH28Trade.Size = new System.Drawing.Size(76, 28);
            this.oFlatButtonH28Trade.TabIndex = 4;
            this.oFlatButtonH28Trade.Text = "全部开市";
            this.oFlatButtonH28Trade.Click += new System.EventHandler(this.oFlatButtonH28Trade_Click);
            // 
            // oFlatButtonH28Cancel
            // 
            this.oFlatButtonH28Cancel.EButtonType = O.BizControl.BaseControl.EButtonTypeH28.Common;
            this.oFlatButtonH28Cancel.Location = new System.Drawing.Point(490, 14);
            this.oFlatButtonH28Cancel.Name = "oFlatButtonH28Cancel";
            this.oFlatButtonH28Cancel.Size = new System.Drawing.Size(76, 28);
            this.oFlatButtonH28Cancel.TabIndex = 3;
            this.oFlatButtonH28Cancel.Text = "全部撤单";
            this.oFlatButtonH28Cancel.Click += new System.EventHandler(this.oFlatButtonH28Cancel_Click);
            // 
            // oFlatButtonH28Deal
            // 
            this.oFlatButtonH28Deal.EButtonType = O.BizControl.BaseControl.EButtonTypeH28.Common;
            this.oFlatButtonH28Deal.Location = new System.Drawing.Point(392, 14);
            this.oFlatButtonH28Deal.Name = "oFlatButtonH28Deal";
            this.oFlatButtonH28Deal.Size = new System.Drawing.Size(76, 28);
            this.oFlatButtonH28Deal.TabIndex = 2;
            this.oFlatButtonH28Deal.Text = "停市处理";
            this.oFlatButtonH28Deal.Click += new System.EventHandler(this.oFlatButtonH28Deal_Click);
            // 
            // oCheckBoxSH
            // 
            this.oCheckBoxSH.Location = new System.Drawing.Point(180, 19);
            this.oCheckBoxSH.Name = "oCheckBoxSH";
            this.oCheckBoxSH.Size = new System.Drawing.Size(63, 19);
            this.oCheckBoxSH.TabIndex = 1;
            this.oCheckBoxSH.Text = "上海";
            this.oCheckBoxSH.UseVisualStyleBackColor = false;
            this.oCheckBoxSH.CheckStateChanged += new System.EventHandler(this.oCheckBoxSH_CheckStateChanged);
            // 
            // oCheckBoxSZ
            // 
            this.oCheckBoxSZ.Location = new System.Drawing.Point(16, 19);
            this.oCheckBoxSZ.Name = "oCheckBoxSZ";
            this.oCheckBoxSZ.Size = new System.Drawing.Size(63, 19);
            this.oCheckBoxSZ.TabIndex = 0;
            this.oCheckBoxSZ.Text = "深圳";
            this.oCheckBoxSZ.UseVisualStyleBackColor = false;
            this.oCheckBoxSZ.CheckStateChanged += new System.EventHandler(this.oCheckBoxSZ_CheckStateChanged);
            // 
            // oGridControl1
            // 
            this.oGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oGridControl1.Location = new System.Drawing.Point(0, 53);
            this.oGridControl1.MainView = this.oGridView1;
            this.oGridControl1.Name = "oGridControl1";
            this.oGridControl1.Size = new System.Drawing.Size(1078, 420);
            this.oGridControl1.TabIndex = 1;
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
            // StopMarketDeal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.oGridControl1);
            this.Controls.Add(this.oPanel1);
            this.Name = "StopMarketDeal";
            this.Size = new System.Drawing.Size(1078, 473);
            this.oPanel1.ResumeLayout(false);
            this.oPanel1.PerformLayout();
            this.oGridControl1.EndInit();
            this.oGridView1.EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BizControl.BaseControl.OPanel oPanel1;
        private O.BizControl.BaseControl.OFlatButtonH28 oFlatButtonH28Message;
        private O.BizControl.BaseControl.OFlatButtonH28 oFlatButtonH28Refresh;
        private O.BizControl.BaseControl.OFlatButtonH28 oFlatButtonH28Trade;
        private O.BizControl.BaseControl.OFlatButtonH28 oFlatButtonH28Cancel;
        private O.BizControl.BaseControl.OFlatButtonH28 oFlatButtonH28Deal;
        private O.BizControl.BaseControl.OLabel oLabelSZStatus;
        private O.BizControl.BaseControl.OLabel oLabelSHStatus;
        private O.BizControl.GridControls.OGridControl oGridControl1;
        private O.BizControl.GridControls.OGridView oGridView1;
        private O.BizControl.BaseControl.OCheckBox oCheckBoxSH;
        private O.BizControl.BaseControl.OCheckBox oCheckBoxSZ;


    }
}
