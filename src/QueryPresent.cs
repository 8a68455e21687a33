/*
 * Presenter behind the stop-market availability query panel. AsyncSelect stops a select that is
 * still running and starts a new one through AsyncManager. The select worker calls
 * QueryService.SelectResult, maps each returned record to a QueryViewModel and hands the list to
 * the view's SelectCall. A non-zero ErrorNo sends ErrorInfo to ShowError instead. context.NeedStop
 * is checked before every view call, and exceptions are rethrown into AsyncManager, which was
 * built with the view's FailHandle.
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
    /// 查询控件业务处理逻辑
    /// </summary>
    internal class QueryPresent : IQueryPresent
    {
        /// <summary>
        /// Runs select in the background and passes its results to the view through CallView.
        /// </summary>
        private AsyncManager _Async;

        private IQueryPanelPresent _view;

        private QueryService _service;

        public QueryPresent(IQueryPanelPresent view)
        {
            this._view = view;

            // Failures that select rethrows reach the view's FailHandle through this manager.
            this._Async = new AsyncManager(view.FailHandle);

            this._service = new QueryService();
        }

        /// <summary>
        /// 异步查询
        /// </summary>
        public void AsyncSelect()
        {
            //重复发起请求！
            if (this._Async.IsRunning(this.select))
            {
                // A select still running is stopped before the new one starts, so only the latest
                // request is meant to report.
                this._Async.StopInvoke(this.select);
            }
            this._Async.BeginInvoke(this.select);
        }

        private void select(AsyncContext context)
        {
            try
            {
                // Created before the call so the empty-reply branch can send an empty list.
                List<QueryViewModel> result = new List<QueryViewModel>();
                LSOUTPUT_回购_停市可用报表查询 output = _service.SelectResult();             
                // ErrorNo 0 is the only success value; anything else goes to ShowError.
                if (output.ErrorNo == 0)
                {
                    // With no rows the view still gets the empty list, so the grid is cleared, as
                    // DealPresent does in the same case.
                    if (output.JyOmarketstopenablequery == null || output.JyOmarketstopenablequery.Count <= 0)
                    {
                        if (context.NeedStop)
                        {
                            return;
                        }
                        this._Async.CallView(this._view.SelectCall, result);
                        return;
                    }

                    QueryViewModel query;
                    // One QueryViewModel per record, kept in reply order.
                    foreach (jy_omarketstopenablequery record in output.JyOmarketstopenablequery)
                    {
                        query = new QueryViewModel();
                        query.CashId = record.CapitalAccountNo;
                        query.CompanyName = record.CompanyName;
                        // The names cross over here: MaturedRepurchase takes DealBalanceJys,
                        // MaturedReverseRepurchase takes DealBalance, ReachRepurchase takes
                        // ItTotalDealBalance and ReachReverseRepurchase takes TotalDealBalance.
                        query.MaturedRepurchase = record.DealBalanceJys;
                        query.MaturedReverseRepurchase = record.DealBalance;
                        query.ReachRepurchase = record.ItTotalDealBalance;
                        query.ReachReverseRepurchase = record.TotalDealBalance;
                        // T0InsAvailable comes from T0CashAvailableValue and T0TradeAvailable from
                        // CashAvailableValue; for T+1, the Ins value is T1EnableBalance and the
                        // Trade value is T1CashAvailableValue.
                        query.T0InsAvailable = record.T0CashAvailableValue;
                        query.T0TradeAvailable = record.CashAvailableValue;
                        query.T1InsAvailable = record.T1EnableBalance;
                        query.T1TradeAvailable = record.T1CashAvailableValue;
                        query.AssetId = record.AssetId;
                        query.AssetName = record.AssetName;
                        query.CompanyId = record.CompanyId;
                        query.FundId = record.FundId;
                        query.FundName = record.FundName;
                        result.Add(query);
                    }
                    // The full list is sent only once, after mapping, and only if the worker has
                    // not been told to stop.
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
                    // On error the view gets only ErrorInfo, and its grid is left as it was.
                    this._Async.CallView(this._view.ShowError, output.ErrorInfo);
                }
            }
            catch (System.Exception)
            {
                // A bare throw keeps the stack trace and hands the exception to AsyncManager.
                throw;
            }
        }
    }
}
