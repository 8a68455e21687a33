/*
 * Backs a stop-market panel. Two check boxes pick one market into _marketNo (1 for the Shanghai
 * box, 2 for the Shenzhen box, 0 for none), and four buttons act on that choice: stop trading,
 * cancel all orders, reopen trading, or push a message. Each request goes through the DealPresent
 * created in OnLoad, and the IDealPanelPresent callbacks here show the results. The status labels
 * filled by QueryMarketStatusCall are the shared state that showTip reads to reject an operation
 * before any confirmation is asked, and ShowSuccess re-queries them. OnLoad must run before any
 * handler, since all of them use _present.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HSUCF.Controls;
using O.BizControl.BaseControl;
using O.Common.Public;
using O.BizCommon.Cache;
using O.Common.GlobalContext;

namespace O.Menu.Manage.StopMarketManagement
{
    public partial class StopMarketDeal : OUserControl, IDealPanelPresent
    {
        //市场选择
        private int _marketNo;
        // 市场状态
        private char _marketStatusSH;
        private char _marketStatusSZ;
        // 界面规则
        private IDealPresent _present;

        private string _message;
        /// <summary>
        /// Written by ShowMessageDialog as a side effect and read by the message button handler
        /// right after that call; it is true only when the dialog closed with OK.
        /// </summary>
        private bool _isConfirmBtn;
        public StopMarketDeal()
        {
            this._message = "";
            this._isConfirmBtn = true;
            InitializeComponent();
        }
        #region 重写 OnLoad 事件
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!FormHelper.IsDesignMode())
            {
                // Both boxes start unticked and _marketNo starts at 0, so AdvanceProcess rejects
                // stop, cancel and reopen until the user ticks exactly one box.
                this.oCheckBoxSH.CheckState = CheckState.Unchecked;
                this.oCheckBoxSZ.CheckState = CheckState.Unchecked;
                this.oLabelSHStatus.Text = "";
                this.oLabelSZStatus.Text = "";
                this._marketNo = 0;

                // The presenter is assigned only here, yet both check-state handlers and every
                // button call _present, so it must exist before any of them can run.
                this._present = new DealPresent(this);

                // 清空列表
                this.oGridControl1.DataSource = new List<DealViewModel>();

                // 查询市场状态
                this._present.AsyncQueryMarketStatus();
                // 查询数据
                this._present.AsyncSelect(_marketNo);
            }
        }
        #endregion

        #region IDealPanelPresent 成员
        /// <summary>
        /// Can be called from any thread. A call off the UI thread is re-posted with BeginInvoke
        /// and returns at once, and the posted call passes the disposal check again before showing
        /// the exception on the owning form.
        /// </summary>
        public void FailHandle(Exception ex)
        {
            // Once the control is disposed a late reply is dropped, so nothing touches the
            // disposed control.
            if (this.IsDisposed)
            {
                return;
            }

            if (base.InvokeRequired)
            {
                this.BeginInvoke(new Action<Exception>(this.FailHandle), new object[] { ex });
                return;
            }

            OMsgBoxUtility.ShowException(this.FindForm(), ex,true);
        }

        /// <summary>
        /// A null or empty result is replaced by a new empty list, so the grid always gets a
        /// non-null source and shows no rows.
        /// </summary>
        public void SelectCall(List<DealViewModel> result)
        {
            if (result == null || result.Count <= 0)
            {
                this.oGridControl1.DataSource = new List<DealViewModel>();
                return;
            }
            
            this.oGridControl1.DataSource = result;
        }

        /// <summary>
        /// Uses the same disposal check and UI-thread marshalling as FailHandle, then shows the
        /// text as an error.
        /// </summary>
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

            OMsgBoxUtility.ShowError(this.FindForm(), errorInfo,true);
        }

        /// <summary>
        /// Same guard and marshalling as FailHandle. The text is wrapped before display, so a
        /// successInfo of "X" is shown as "【停市处理】X成功!".
        /// </summary>
        public void ShowSuccess(string successInfo)
        {
            if (this.IsDisposed)
            {
                return;
            }

            if (base.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(this.ShowSuccess), new object[] { successInfo });
                return;
            }
            
            //成功 字符串处理
            OMsgBoxUtility.ShowSuccess(this.FindForm(), String.Format("{0}{1}{2}", "【停市处理】", successInfo, "成功!"),true);

            // Market status is re-queried after the message so that the labels, which showTip
            // reads, reflect the operation that just succeeded.
            _present.AsyncQueryMarketStatus();
        }
        /// <summary>
        /// 查询市场状态
        /// </summary>
        /// <param name="marketStatus"></param>
        public void QueryMarketStatusCall(char[] marketStatus)
        {
            try
            {
                // Exactly two flags are expected, Shanghai first and Shenzhen second. Any other
                // length leaves both the labels and the stored flags unchanged. A null array
                // throws here, and the catch rethrows it.
                if (marketStatus.Length != 2)
                {
                    return;
                }
                _marketStatusSH = marketStatus[0];
                _marketStatusSZ = marketStatus[1];

                // The label text, not the stored char, is what the later checks compare, so an
                // unknown flag ends up as an empty label.
                this.oLabelSHStatus.Text = convertMarketStatus(_marketStatusSH);
                this.oLabelSZStatus.Text = convertMarketStatus(_marketStatusSZ);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 转换市场状态字符串
        /// </summary>
        /// <param name="marketFlag">市场状态</param>
        /// <returns>状态字符串</returns>
        private string convertMarketStatus(char marketFlag)
        {
            // Maps '0', '1' and '2' to the three label texts that showTip compares against. Any
            // other char returns an empty string, so a flag such as 'X' shows a blank label.
            string _statusStr = "";
            //状态标志
            switch (marketFlag)
            {
                case '0':
                    _statusStr = "正常";
                    break;
                case '1':
                    _statusStr = "停市成功";
                    break;
                case '2':
                    _statusStr = "全部开市";
                    break;
                default:
                    _statusStr = "";
                    break;
            }
            return _statusStr;
        }
        #endregion
        //刷新数据
        public void RefreshData()
        {
            // Reloads only the grid for the current selection. It does not re-query market status,
            // so the labels keep their last values.
            this._present.AsyncSelect(_marketNo);
        }
        private int AdvanceProcess()
        {
            // The button handlers use the return value: 1 or 2 is the selected market, and -1
            // means a tip was already shown. A value of 0 means no box is ticked, and any other
            // value gets the tip about ticking both markets.
            if (_marketNo == 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), "请选择一个市场进行停市处理", true);
                return -1;
            }
            else if (_marketNo == 1 || _marketNo == 2)
            {
                return _marketNo;
            }
            else
            {
                OMsgBoxUtility.ShowTips(FindForm(), "请选择一个市场进行停市处理，不能同时选择深圳和上海", true);
                return -1;

            }
        }
        /// <summary>
        /// 根据市场状态判断操作是否合法
        /// </summary>
        /// <param name="operatorFlag">操作标志</param>
        /// <returns></returns>
        private bool showTip(char operatorFlag)
        {
            // A true result means the operation is blocked and a tip was shown. Each group tests
            // both markets first, then the selected one. For a stop with SH at 停市成功, SZ at 正常 and
            // _marketNo 2, the first test fails on SZ, the second needs _marketNo 1, and the third
            // needs SZ stopped. So false is returned and the stop may go ahead.
            bool _bvalue = false;
            // The checks read the status label texts, not the stored status chars, so they depend
            // on the exact strings produced by convertMarketStatus. An unknown flag shows an empty
            // label and never matches "停市成功".
            string _shStatus = this.oLabelSHStatus.Text;
            string _szStatus = this.oLabelSZStatus.Text;
            if (operatorFlag == Const.CNS_停市处理)
            {
                //全停
                if (_shStatus == "停市成功" && _szStatus == "停市成功")
                {
                    OMsgBoxUtility.ShowTips(this.FindForm(), "市场不在正常状态，不能进行全停！", true);
                    _bvalue = true;
                }
                else if (_shStatus == "停市成功" && _marketNo == 1)
                {
                    OMsgBoxUtility.ShowTips(this.FindForm(), "市场不在正常状态，不能进行停市", true);
                    _bvalue = true;
                }
                else if (_szStatus == "停市成功" && _marketNo == 2)
                {
                    OMsgBoxUtility.ShowTips(this.FindForm(), "市场不在正常状态，不能进行停市", true);
                    _bvalue = true;
                }
            }
            else if (operatorFlag == Const.CNS_取消停市)
            {
                //全撤
                if ((_shStatus == "正常" || _shStatus == "全部开市")
                    && (_szStatus == "正常" || _szStatus == "全部开市"))
                {
                    // Here only 正常 and 全部开市 count as not stopped. An empty label from an unknown
                    // flag therefore does not block cancelling, unlike the != 停市成功 tests used for
                    // reopening below.
                    OMsgBoxUtility.ShowTips(this.FindForm(), "市场不在停市状态，不能进行全撤,请等待系统自动撤单！", true);
                    _bvalue = true;
                }
                else if ((_shStatus == "正常" || _shStatus == "全部开市")
                    && _marketNo == 1)
                {
                    OMsgBoxUtility.ShowTips(this.FindForm(), "市场不在停市状态，不能进行撤单,请等待系统自动撤单！", true);
                    _bvalue = true;
                }
                else if ((_szStatus == "正常" || _szStatus == "全部开市")
                    && _marketNo == 2)
                {
                    OMsgBoxUtility.ShowTips(this.FindForm(), "市场不在停市状态，不能进行撤单,请等待系统自动撤单！", true);
                    _bvalue = true;
                }
            }
            else if (operatorFlag == Const.CNS_恢复交易)
            {
                //全开
                if (_shStatus != "停市成功" && _szStatus != "停市成功")
                {
                    // Any label other than 停市成功 counts as not stopped, including an empty one.
                    // With neither market stopped, reopening is refused whichever box is ticked.
                    OMsgBoxUtility.ShowTips(this.FindForm(), "市场在正常状态，不能全开市", true);
                    _bvalue = true;
                }
                else if (_shStatus != "停市成功" && _marketNo == 1)
                {
                    OMsgBoxUtility.ShowTips(this.FindForm(), "市场在正常状态，不能开市", true);
                    _bvalue = true;
                }
                else if ((_szStatus!="停市成功" && _marketNo == 2))
                {
                    OMsgBoxUtility.ShowTips(this.FindForm(), "市场在正常状态，不能开市", true);
                    _bvalue = true;
                }
            }
            return _bvalue;
        }
        /// <summary>
        /// 停市处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void oFlatButtonH28Deal_Click(object sender, EventArgs e)
        {
            try
            {
                //确认对话框 提示
                //判断市场目前状态 可以停市 或者不可以停市
                string _marketStr = "";
                // The order matters. A missing or double selection is reported before the status
                // rules run, and both checks finish before the cached market lookup and the Yes/No
                // prompt.
                int _marketValue = AdvanceProcess();
                if (_marketValue == -1)
                {
                    return;
                }

                if (showTip(Const.CNS_停市处理))
                {
                    return;
                }
                // The market number is used as the primary key of the cached market record whose
                // name fills the prompt.
                _marketStr = GContext.Get<IClientCacheReader>().Market.GetPK(_marketValue).MarketName;
                if (OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), String.Format("{0}{1}{2}", "确定要对", _marketStr, "进行停市处理吗？")))
                {
                    // A request is sent only when the user answers Yes; answering No leaves
                    // everything unchanged.
                    _present.AsyncStopMarketDeal(_marketValue, Const.CNS_停市处理);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// 全部撤单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void oFlatButtonH28Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                //确认对话框 提示
                //判断市场目前状态 可以全撤 或者不可以全撤
                string _marketStr = "";
                int _marketValue = AdvanceProcess();
                if (_marketValue == -1)
                {
                    return;
                }

                // Checked against the cancel rules, which require the chosen market to be stopped.
                if (showTip(Const.CNS_取消停市))
                {
                    return;
                }
                _marketStr = GContext.Get<IClientCacheReader>().Market.GetPK(_marketValue).MarketName;
                if (OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), String.Format("{0}{1}{2}", "确定要对", _marketStr, "进行全撤处理吗？")))
                {
                    _present.AsyncStopMarketDeal(_marketValue, Const.CNS_取消停市);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// 全部开市
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void oFlatButtonH28Trade_Click(object sender, EventArgs e)
        {
            try
            {
                //确认对话框 提示
                //判断市场目前状态 可以开市 或者不可以开市
                string _marketStr = "";
                int _marketValue = AdvanceProcess();
                if (_marketValue == -1)
                {
                    return;
                }

                // Reopening passes only when the chosen market's label reads 停市成功.
                if (showTip(Const.CNS_恢复交易))
                {
                    return;
                }
                _marketStr = GContext.Get<IClientCacheReader>().Market.GetPK(_marketValue).MarketName;
                if (OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), String.Format("{0}{1}{2}", "确定要对", _marketStr, "进行全部开市处理吗？")))
                {
                    _present.AsyncStopMarketDeal(_marketValue, Const.CNS_恢复交易);
                }
            }
            catch (Exception)
            {

                throw;
            }
        }
        /// <summary>
        /// 消息处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void oFlatButtonH28Message_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog sets _isConfirmBtn before this call returns, so the check below must
                // follow it. When the dialog is cancelled, the returned text is discarded and
                // nothing is sent.
                string message = ShowMessageDialog();
                if (!this._isConfirmBtn)
                {
                    return;
                }

                _present.AsyncStopMarketMessage(message);
            }
            catch (Exception)
            {

                throw;
            }
           
        }
        /// <summary>
        /// 消息对话框
        /// </summary>
        /// <returns></returns>
        private string ShowMessageDialog()
        {
            //创建dialog类
            MessageDialog stopMarketPushMessage = new MessageDialog();
            if (stopMarketPushMessage == null
                || stopMarketPushMessage.IsDisposed
                || stopMarketPushMessage.Disposing)
            {
                return "";
            }

            //显示为对话框显示
            stopMarketPushMessage.ShowDialog(this.FindForm());

            //看用户是否点击了确定按钮
            if (stopMarketPushMessage.DialogResult == DialogResult.OK)
            {
                this._isConfirmBtn = true;
            }
            else
            {
                this._isConfirmBtn = false;
            }

            // The text is read before Dispose because the dialog is released right after.
            string message = stopMarketPushMessage.getMessage();
            stopMarketPushMessage.Dispose();
            return message;
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void oFlatButtonH28Refresh_Click(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void oCheckBoxSH_CheckStateChanged(object sender, EventArgs e)
        {
            // At most one box stays ticked. Ticking Shanghai while Shenzhen is ticked unticks
            // Shenzhen. Shenzhen's handler then sees Shanghai ticked, sets _marketNo to 1 and
            // reloads the grid, and this handler then reloads it again with that same value.
            if (this.oCheckBoxSH.CheckState == CheckState.Checked)
            {
                if (this.oCheckBoxSZ.CheckState == CheckState.Unchecked)
                {
                    this._marketNo = 1;
                }
                else
                {
                    this.oCheckBoxSZ.CheckState = CheckState.Unchecked;
                }
            }
            else
            {
                if (this.oCheckBoxSZ.CheckState == CheckState.Unchecked)
                {
                    this._marketNo = 0;
                }
                else
                {
                    this._marketNo = 2;
                }
            }
            // Runs after every state change, so swapping from one box to the other queries the
            // grid twice, once from each handler.
            _present.AsyncSelect(_marketNo);
        }

        private void oCheckBoxSZ_CheckStateChanged(object sender, EventArgs e)
        {
            // Mirror of the Shanghai handler: Shenzhen alone gives 2, Shanghai alone gives 1, and
            // neither gives 0.
            if (this.oCheckBoxSZ.CheckState == CheckState.Checked)
            {
                if (this.oCheckBoxSH.CheckState == CheckState.Unchecked)
                {
                    this._marketNo = 2;
                }
                else
                {
                    this.oCheckBoxSH.CheckState = CheckState.Unchecked;
                }
            }
            else
            {
                if (this.oCheckBoxSH.CheckState == CheckState.Unchecked)
                {
                    this._marketNo = 0;
                }
                else
                {
                    this._marketNo = 1;
                }
            }
            _present.AsyncSelect(_marketNo);
        }
       
    }
}
