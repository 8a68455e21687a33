/*
 * Dialog for typing the market stop message: the memo takes up to 5000 characters, Clear empties
 * it, and OK accepts it only when it is not blank. The caller reads the text back through
 * getMessage after the dialog closes.
 */
using O.BizControl.BaseControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace O.Menu.Manage.StopMarketManagement
{
    /// <summary>
    /// 市场停市消息输入窗口
    /// </summary>
    public class MessageDialog : FlatForm
    {
        /// <summary>
        /// Stays null until the first OK click creates it.
        /// </summary>
        private O.BizControl.BaseControl.OToolTipEx toolTip;
        private System.ComponentModel.IContainer components;
        private OFlatButtonH30 btnOk;
        private OFlatButtonH30 btnReset;
        private O.BizControl.BaseControl.OMemoEdit oMemoEdit1;
        private O.BizControl.BaseControl.OLabel oLabel2;

        /// <summary>
        /// 构造方法
        /// </summary>
        public MessageDialog()
        {
            // Builds the memo, the two buttons and the label, and wires both button click
            // handlers.
            InitializeComponent();
        }

        /// <summary>
        /// 取得消息
        /// </summary>
        /// <returns>消息内容</returns>
        public string getMessage()
        {
            // Returns the raw text, so leading and trailing spaces are kept even though the blank
            // check trims.
            return this.oMemoEdit1.Text;
        }

        /// <summary>
        /// 确定按钮事件
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // The first click builds the tooltip bound to the memo; later clicks reuse it. It is
            // shown only when the blank check below fails.
            this.toolTip = this.toolTip ?? new OToolTipEx();
            this.toolTip.TipText = "请输入市场停市消息";
            this.toolTip.TargetControl = this.oMemoEdit1;
            this.toolTip.TimeSpan = 2;

            // Whitespace counts as blank: "   " trims to "" and is rejected.
            if (this.oMemoEdit1.Text.Trim() == "")
            {
                this.toolTip.Show();
                // btnOk carries DialogResult.OK; setting the form's DialogResult back to None
                // keeps a modal dialog open so the user can type.
                this.DialogResult = DialogResult.None;
            }
            else
            {
                // On valid input any tip left from an earlier blank attempt is hidden.
                this.toolTip.Hide();
            }
        }

        /// <summary>
        /// 清除按钮事件
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Clearing only empties the memo; it sets no DialogResult.
            this.oMemoEdit1.Text = "";
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改内容
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new O.BizControl.BaseControl.OFlatButtonH30();
            this.btnReset = new O.BizControl.BaseControl.OFlatButtonH30();
            this.oMemoEdit1 = new O.BizControl.BaseControl.OMemoEdit();
            this.oLabel2 = new O.BizControl.BaseControl.OLabel();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.EButtonType = O.BizControl.BaseControl.EButtonTypeH30.WorkFlowNav;
            this.btnOk.EnabledValidate = true;
            this.btnOk.Font = new System.Drawing.Font("宋体", 10F);
            this.btnOk.Location = new System.Drawing.Point(295, 312);
            this.btnOk.Name = "btnOk";
            this.btnOk.ShowMessageBox = true;
            this.btnOk.Size = new System.Drawing.Size(76, 30);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确定";
            this.btnOk.ValidateGroup = "";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnReset
            // 
            this.btnReset.EButtonType = O.BizControl.BaseControl.EButtonTypeH30.Default;
            this.btnReset.Font = new System.Drawing.Font("宋体", 10F);
            this.btnReset.Location = new System.Drawing.Point(390, 312);
            this.btnReset.Name = "btnReset";
            this.btnReset.ShowMessageBox = true;
            this.btnReset.Size = new System.Drawing.Size(76, 30);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "清 空";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // oMemoEdit1
            // 
            this.oMemoEdit1.AppearanceFont = new System.Drawing.Font("宋体", 9F);
            this.oMemoEdit1.EditValue = "";
            this.oMemoEdit1.Location = new System.Drawing.Point(37, 59);
            this.oMemoEdit1.MaxLength = 5000;
            this.oMemoEdit1.Name = "oMemoEdit1";
            this.oMemoEdit1.NewBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.oMemoEdit1.ReadOnly = false;
            this.oMemoEdit1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.oMemoEdit1.Size = new System.Drawing.Size(479, 235);
            this.oMemoEdit1.TabIndex = 0;
            this.oMemoEdit1.UseBackColor = true;
            this.oMemoEdit1.UseFont = false;
            this.oMemoEdit1.UseForeColor = true;
            this.oMemoEdit1.UseOptimizedRendering = true;
            // 
            // oLabel2
            // 
            this.oLabel2.ForeColorStyle = O.BizControl.BaseControl.LblForeColorEnum.Title;
            this.oLabel2.Location = new System.Drawing.Point(20, 61);
            this.oLabel2.Name = "oLabel2";
            this.oLabel2.Size = new System.Drawing.Size(11, 16);
            this.oLabel2.TabIndex = 6;
            this.oLabel2.Text = " ";
            this.oLabel2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // MessageDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 376);
            this.Controls.Add(this.oLabel2);
            this.Controls.Add(this.oMemoEdit1);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnOk);
            this.MaximumSize = new System.Drawing.Size(800, 400);
            this.Name = "MessageDialog";
            this.Text = "输入市场停市消息";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
