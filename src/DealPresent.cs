/*
 * Presenter behind the market stop panel: each public Async method starts a private worker through
 * AsyncManager, and the worker calls DealService and sends the reply to the IDealPanelPresent
 * view. A reply counts as success only when ErrorNo is 0. Success becomes a message, a list of
 * DealViewModel rows or a pair of stop flags; any other ErrorNo sends ErrorInfo to ShowError.
 * Before starting, every public method checks whether the same worker is still running and calls
 * StopInvoke on it first. Every worker checks context.NeedStop just before each view call and
 * returns without touching the view when it is set. Exceptions are rethrown into AsyncManager,
 * which was built with the view's FailHandle.
 */
using O.Common.Thread;
using O.Common.LogicServiceEQ;
using System;
using System.Collections.Generic;
using System.Linq;
using O.BizCommon.Cache;
using O.Common.GlobalContext;

namespace O.Menu.Manage.StopMarketManagement
{
    /// <summary>
    /// 成交控件业务处理逻辑
    /// </summary>
    internal class DealPresent : IDealPresent
    {
        /// <summary>
        /// Runs the workers in the background and carries their results back to the view through
        /// CallView.
        /// </summary>
        private AsyncManager _Async;

        private IDealPanelPresent _view;

        private DealService _service;

        public DealPresent(IDealPanelPresent view)
        {
            this._view = view;

            // The view's FailHandle is given to AsyncManager here; the workers' catch blocks
            // rethrow, so their exceptions leave through this manager.
            this._Async = new AsyncManager(view.FailHandle);

            this._service = new DealService();
        }

        /// <summary>
        /// 异步停市处理
        /// </summary>
        /// <param name="marketNo">交易市场</param>
        /// <param name="marketStopOperation">操作类型</param>
        public void AsyncStopMarketDeal(int marketNo, char marketStopOperation)
        {
            //重复发起请求！
            if (this._Async.IsRunning<int, char>(this.stopMarketDeal))
            {
                // A stopMarketDeal still running is stopped before the new one begins, so an older
                // reply is not reported over the newer request.
                this._Async.StopInvoke<int, char>(this.stopMarketDeal);
            }
            this._Async.BeginInvoke<int, char>(this.stopMarketDeal, marketNo, marketStopOperation);
        }

        private void stopMarketDeal(AsyncContext context, int marketNo, char marketStopOperation)
        {
            try
            {
                // DealService wraps any call failure in an Exception with its own message, so a
                // failed call lands in the catch below, while a server-side rejection comes back
                // as a non-zero ErrorNo.
                LSOUTPUT_回购_市场停市处理 output = _service.StopMarketDeal(marketNo, marketStopOperation);
                if (output.ErrorNo == 0)
                {
                    string message = "";
                    // The text follows the requested code; for example, '1' matches CNS_取消停市 and
                    // gives the cancel message. Any code other than the three leaves message
                    // empty, and ShowSuccess is still called with "".
                    switch (marketStopOperation)
                    {
                        case Const.CNS_停市处理:
                            message = "操作成功！ 停市处理成功";
                            break;
                        case Const.CNS_取消停市:
                            message = "操作成功！ 取消停市成功";
                            break;
                        case Const.CNS_恢复交易:
                            message = "操作成功！ 恢复交易成功";
                            break;
                    }
                    // The message is built before this check, but when NeedStop is set the worker
                    // returns without calling the view.
                    if (context.NeedStop)
                    {
                        return;
                    }
                    this._Async.CallView(this._view.ShowSuccess, message);
                }
                else
                {
                    if (context.NeedStop)
                    {
                        return;
                    }
                    this._Async.CallView(this._view.ShowError, output.ErrorInfo);
                }
            }
            catch (System.Exception)
            {
                // A bare throw keeps the exception's stack trace, so DealService's wrapped
                // exception reaches AsyncManager unchanged.
                throw;
            }
        }

        /// <summary>
        /// 异步市场停市消息
        /// </summary>
        /// <param name="message">市场停市消息</param>
        public void AsyncStopMarketMessage(string message)
        {
            //重复发起请求！
            if (this._Async.IsRunning<string>(this.stopMarketMessage))
            {
                this._Async.StopInvoke<string>(this.stopMarketMessage);
            }
            this._Async.BeginInvoke<string>(this.stopMarketMessage, message);
        }

        private void stopMarketMessage(AsyncContext context, string message)
        {
            try
            {
                // The message text goes to the service exactly as passed in, without trimming or a
                // blank check here.
                LSOUTPUT_回购_市场停市消息提醒 output = _service.StopMarketMessage(message);
                if (output.ErrorNo == 0)
                {
                    // The success text is fixed and does not echo the announced message.
                    string successMessage = "操作成功！公告停市信息成功";
                    if (context.NeedStop)
                    {
                        return;
                    }
                    this._Async.CallView(this._view.ShowSuccess, successMessage);
                }
                else
                {
                    if (context.NeedStop)
                    {
                        return;
                    }
                    this._Async.CallView(this._view.ShowError, output.ErrorInfo);
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Starts the query of the day's deals and in-transit repurchase records for marketNo,
        /// first stopping a select that is still running.
        /// </summary>
        public void AsyncSelect(int marketNo)
        {
            //重复发起请求！
            if (this._Async.IsRunning<int>(this.select))
            {
                this._Async.StopInvoke<int>(this.select);
            }
            this._Async.BeginInvoke<int>(this.select,marketNo);
        }

        private void select(AsyncContext context, int marketNo)
        {
            try
            {
                // Created up front so the empty-reply branch below can hand the view an empty list
                // rather than nothing.
                List<DealViewModel> result = new List<DealViewModel>();
                LSOUTPUT_回购_当天成交和到期购回的在途记录查询 output = this._service.SelectHGRecord(marketNo);
                if (output.ErrorNo == 0)
                {
                    // 如果没有数据
                    if (output.JyOsecurepotddealghhgregister == null || output.JyOsecurepotddealghhgregister.Count <= 0)
                    {
                        // An empty reply still calls SelectCall with an empty list, so the grid is
                        // cleared. QueryPresent does the same.
                        if (context.NeedStop)
                        {
                            return;
                        }
                        this._Async.CallView(this._view.SelectCall, result);
                        return;
                    }
                    DealViewModel deal;
                    // Each record becomes one DealViewModel, kept in the order the reply lists
                    // them.
                    foreach (jy_osecurepohgregister_out record in output.JyOsecurepotddealghhgregister)
                    {
                        deal = new DealViewModel();
                        // Several source fields arrive under other names: UseDays fills
                        // ActualDaysSpent, CapitalAccountNo fills CashId, ReportCode fills HGCode
                        // and DealPrice fills HGRate.
                        deal.ActualDaysSpent = record.UseDays;
                        deal.AssetId = record.AssetId;
                        deal.AssetName = record.AssetName;
                        deal.CompanyId = record.CompanyId;
                        deal.CompanyName = record.CompanyName;
                        deal.CashId = record.CapitalAccountNo;
                        // Every date field is turned into a string with the pattern yyyyMMdd, so
                        // the view gets eight-digit year-month-day text instead of a date value.
                        deal.DeliveryDate = record.SettleDate.ToString("yyyyMMdd");
                        // The numeric direction code is turned into a string and looked up in the
                        // client cache dictionary under key 610403; the SubDicName of the entry
                        // found becomes the displayed text.
                        deal.EntrustDirection = GContext.Get<IClientCacheReader>().Dictionary.GetPK(
                            610403, record.EntrustDirection.ToString(), false).SubDicName;
                        deal.FundId = record.FundId;
                        deal.FundName = record.FundName;
                        // GHDate and HGDate come from the Original dates, while GHNewDate takes
                        // ActualGhDate and HGNewDate takes HgDealDate.
                        deal.GHDate = record.OriginalGhDate.ToString("yyyyMMdd");
                        deal.GHNewDate = record.ActualGhDate.ToString("yyyyMMdd");
                        deal.HGBalance = record.DealBalance;
                        deal.HGCode = record.ReportCode;
                        deal.HGDate = record.OriginalHgDate.ToString("yyyyMMdd");
                        deal.HGNewDate = record.HgDealDate.ToString("yyyyMMdd");
                        deal.HGRate = record.DealPrice;
                        // The market number is looked up the same way as the direction, but under
                        // dictionary key 610400.
                        deal.Market = GContext.Get<IClientCacheReader>().Dictionary.GetPK(610400, record.MarketNo.ToString(), false).SubDicName;
                        result.Add(deal);
                    }
                    // The list is handed over only after every record has been mapped, and only if
                    // the worker was not told to stop meanwhile.
                    if (context.NeedStop)
                    {
                        return;
                    }
                    this._Async.CallView(this._view.SelectCall, result);
                }
                else
                {
                    if (context.NeedStop)
                    {
                        return;
                    }
                    // A non-zero ErrorNo shows ErrorInfo and sends no list, so the grid keeps
                    // whatever it showed before.
                    this._Async.CallView(this._view.ShowError, output.ErrorInfo);
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 异步查询市场停市状态
        /// </summary>
        public void AsyncQueryMarketStatus()
        {
            //重复发起请求！
            if (this._Async.IsRunning(this.QueryMarketStatus))
            {
                // Takes no arguments, so the non-generic IsRunning, StopInvoke and BeginInvoke
                // overloads are used for this worker.
                this._Async.StopInvoke(this.QueryMarketStatus);
            }
            this._Async.BeginInvoke(this.QueryMarketStatus);
        }

        private void QueryMarketStatus(AsyncContext context)
        {
            try
            {
                LSOUTPUT_回购_交易市场停市标志查询 output = this._service.QueryStopMarketFlag();
                // The error case is handled first and returns early, so the flag scan below runs
                // only on a successful reply.
                if (output.ErrorNo != 0)
                {
                    if (context.NeedStop)
                    {
                        return;
                    }
                    this._Async.CallView(this._view.ShowError, output.ErrorInfo);
                    return;
                }
                // new char() is '\0', so a market missing from the reply leaves its slot as '\0'
                // in the result.
                char shMarketStatus = new char();
                char szMarketStatus = new char();
                // Market number 1 fills the first slot and 2 the second; other market numbers are
                // ignored, and if a market appears twice the later entry wins.
                foreach (pub_omarketinfo info in output.PubOmarketinfo)
                {
                    if (info.MarketNo == 1)
                    {
                        shMarketStatus = info.MarketStopFlag;
                    }
                    else if (info.MarketNo == 2)
                    {
                        szMarketStatus = info.MarketStopFlag;
                    }
                }
                // Example: a reply holding entries only for markets 1 and 3 gives { flag of market
                // 1, '\0' }.
                char[] result = new char[] { shMarketStatus, szMarketStatus };
                if (context.NeedStop)
                {
                    return;
                }
                // The view always gets a two-element array in the fixed order market 1, market 2.
                this._Async.CallView(this._view.QueryMarketStatusCall, result);

            }
            catch (System.Exception)
            {
                throw;
            }
        }
    }
}
